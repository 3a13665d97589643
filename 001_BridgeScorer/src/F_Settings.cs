// PLACEHOLDER — to be written from its callers
namespace Bridge_Scorer
{
public class F_Settings : Form {}
}
