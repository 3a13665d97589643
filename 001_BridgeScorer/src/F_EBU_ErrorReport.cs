/*
 * Shows the player mismatches found in a results submission, one grid row per C_EBUProblem with
 * its type, EBU number and the submitted and EBU surnames. The form is centred on its owner. Its
 * one button closes it with an OK result and is also the cancel button, so Escape closes it too.
 * Rows are sorted by problem type, then EBU number.
 */
using System.Runtime.Versioning;

namespace Bridge_Scorer;

[SupportedOSPlatform("windows")]
public partial class F_EBU_ErrorReport : Form
{
    private List<C_Event.C_EBUProblem> Problems;

    public F_EBU_ErrorReport(List<C_Event.C_EBUProblem> problems)
    {
        InitializeComponent();
        Problems = problems;
    }

    private void F_EBU_ErrorReport_Load(object sender, EventArgs e)
    {
        Location = new Point(Owner.Location.X + (Owner.Width - Width) / 2, Owner.Location.Y + (Owner.Height - Height) / 2);
        CancelButton = B_OK;
        B_OK.DialogResult = DialogResult.OK;

        DGV_ErrorReport.MultiSelect = false;
        DGV_ErrorReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        DGV_ErrorReport.Rows.Clear();
        for (int i = 0; i < Problems.Count; i++)
        {
            DGV_ErrorReport.Rows.Add();
            DGV_ErrorReport.Rows[i].Cells["C_ProblemType"].Value = Problems[i].Type;
            DGV_ErrorReport.Rows[i].Cells["C_EbuNbrSent"].Value = Problems[i].EbuId;
            DGV_ErrorReport.Rows[i].Cells["C_ClubName"].Value = Problems[i].ClubName;
            DGV_ErrorReport.Rows[i].Cells["C_EBUName"].Value = Problems[i].EbuName;
        }

        DGV_ErrorReport.Sort(new C_2ColumnSorter());
    }

    /// <summary>
    /// Both columns are compared as text, so EBU numbers order by character: "123" sorts before
    /// "45" because '1' comes before '4'.
    /// </summary>
    private class C_2ColumnSorter : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            DataGridViewRow DGX = x as DataGridViewRow;
            DataGridViewRow DGY = y as DataGridViewRow;

            int cf = String.Compare(DGX.Cells["C_ProblemType"].Value.ToString(), DGY.Cells["C_ProblemType"].Value.ToString());

            if (cf == 0)
            {
                cf = String.Compare(DGX.Cells["C_EbuNbrSent"].Value.ToString(), DGY.Cells["C_EbuNbrSent"].Value.ToString());
            }

            return cf;
        }
    }
}
