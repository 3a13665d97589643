// PLACEHOLDER — to be written from its callers
namespace Bridge_Scorer
{
public class C_Event { public class C_EBUProblem{} public class C_BaseAward{} }
}
