// PLACEHOLDER — to be written from its callers
namespace Bridge_Scorer
{
public class C_Section {}
}
