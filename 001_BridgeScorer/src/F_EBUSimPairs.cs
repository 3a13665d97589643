/*
 * Lists forthcoming EBU SIM pair events in a grid. On load it shows a progress message and asks
 * C_BridgeScorer for the registered SIMs, passing DisplaySIMs as the callback. That callback hands
 * the response to the owning F_Main, then refills the grid from C_BridgeScorer.SIMs and clears the
 * message.
 */
using System.Runtime.Versioning;

namespace Bridge_Scorer;

[SupportedOSPlatform("windows")]
public partial class F_EBUSimPairs : Form
{
    public F_EBUSimPairs()
    {
        InitializeComponent();
        C_HistoryLog.Log("F_EBU SimPairs.F_EBUSimPars - Form Displayed");
    }

    private void F_EBUSimPairs_Load(object sender, EventArgs e)
    {
        Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);
        C_HistoryLog.Log("F_EBUSimPairs.F_EBUSimPars_Load - Requesting SIM Pairs information from the EBU");
        Ss_Progress.Text = "Requesting SIM Pairs information from the EBU";
        // Repaints the status strip at once so the message is drawn before the request starts.
        Ss_EBUSimPairs.Update();
        C_BridgeScorer.GetRegisteredSIMs(DisplaySIMs);
    }

    private void B_OK_Click(object sender, EventArgs e)
    {
        Close();
    }

    public void DisplaySIMs(string Response)
    {
        F_Main? OwnerFormMain = (F_Main)Owner;
        if (OwnerFormMain == null) return;
        OwnerFormMain.GetNextSIM(Response);

        // Rows are read from C_BridgeScorer.SIMs only after the owner has handled the response.
        DGV_SimPairs.Rows.Clear();
        foreach (var SimPair in C_BridgeScorer.SIMs)
        {
            DGV_SimPairs.Rows.Add(new object[] { SimPair.Date.ToString("dd-MMM-yyyy"), SimPair.Description, SimPair.ID, SimPair.IsRegistered });
        }
        Ss_Progress.Text = "";
        Ss_EBUSimPairs.Update();
        C_HistoryLog.Log("F_EBUSimPairs.DisplaySIMS - EBU SIM Pairs successfully displayed");
    }
}
