using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    /// <summary>
    /// Base form of the windows that work on one event: the event, its section and the section's movement.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class F_Bridge_Scorer : Form
    {
        public C_Event ThisEvent;
        public C_Section ThisSection;
        public C_Movement ThisMovement;
    }
}
