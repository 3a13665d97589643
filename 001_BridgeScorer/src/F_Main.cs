// PLACEHOLDER — to be written from its callers
namespace Bridge_Scorer
{
public class F_Main : Form {}
}
