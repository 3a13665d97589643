// PLACEHOLDER — to be written from its callers
namespace Bridge_Scorer
{
public static class C_ReportingSystem {}
}
