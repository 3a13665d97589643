/*
 * Lets the user view and edit the results-reporting settings held in C_Settings. The Load handler
 * copies each setting into the controls, and the Leave handler writes the control values back into
 * C_Settings. Each boolean setting maps to a pair of radio buttons, where true selects one button
 * and false selects its partner. Three Validating handlers check the text boxes and cancel
 * validation on bad input, which keeps focus in the box until it holds an acceptable value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    public partial class UC_BridgeMate : UserControl
    {
        public UC_BridgeMate()
        {
            InitializeComponent();
        } // End of UC_BridgeMate Constructor

        private void UC_BridgeMate_Load(object sender, EventArgs e)
        {
            // The title comes from the RRSs entry at the index given by the ReportingSystem
            // setting cast to int, so that value must be a valid index into RRSs.
            L_BridgeMate.Text = C_ReportingSystem.RRSs[(int)C_Settings.ReportingSystem].UserName;
            Chb_LeadEnter.Checked = C_Settings.LeadEnter;
            Chb_LeadValidate.Checked = C_Settings.LeadValidate;
            // Both buttons of each pair are assigned, so exactly one stays checked; setting one
            // button to false would not, on its own, check its partner.
            Rb_NS.Checked = !C_Settings.PointsPerspective;
            Rb_Declarer.Checked = C_Settings.PointsPerspective;
            Rb_NbrTricks.Checked = C_Settings.ResultsEntry;
            Rb_Difference.Checked = !C_Settings.ResultsEntry;
            Rb_MatchPoints.Checked = !C_Settings.ResultsSummary;
            Rb_Percentage.Checked = C_Settings.ResultsSummary;
            Tb_PowerTimeOut.Text = C_Settings.PowerTimeOut.ToString();
            Tb_VerificationTime.Text = C_Settings.VerificationTime.ToString();
            Tb_TD_PIN.Text = C_Settings.TD_PIN;
        } // End of UC_BridgeMate_Load

        private void UC_BridgeMate_Leave(object sender, EventArgs e)
        {
            // The settings are the reverse of the Load mapping. For example, Rb_Declarer checked
            // stores PointsPerspective as true, and Rb_Percentage checked stores ResultsSummary as
            // true.
            C_Settings.LeadEnter = Chb_LeadEnter.Checked;
            C_Settings.LeadValidate  = Chb_LeadValidate.Checked ;
            C_Settings.PointsPerspective = Rb_Declarer.Checked ;
            C_Settings.ResultsEntry = Rb_NbrTricks.Checked ;
            C_Settings.ResultsSummary = Rb_Percentage.Checked ;
            // The PIN is stored as raw text without parsing.
            C_Settings.TD_PIN = Tb_TD_PIN.Text;
            int powerTimeOut;
            // If parsing fails, the stored value is left unchanged. For example, an empty box
            // keeps the previous PowerTimeOut rather than writing zero.
            if (int.TryParse(Tb_PowerTimeOut.Text, out powerTimeOut))
                C_Settings.PowerTimeOut = powerTimeOut;
            int verificationTime;
            if (int.TryParse(Tb_VerificationTime.Text, out verificationTime))
                C_Settings.VerificationTime = verificationTime;
        } // End of UC_BridgeMate_Leave

        private void Tb_PowerTimeOut_Validating(object sender, CancelEventArgs e)
        {
            var TB = sender as TextBox;
            // The handler detaches itself while it runs, so a Validating event raised while the
            // message box is open does not re-enter it.
            Tb_PowerTimeOut.Validating -= new System.ComponentModel.CancelEventHandler(Tb_PowerTimeOut_Validating);
            int i;
            if (!int.TryParse(TB.Text, out i))
            {
                // The warning is shown inside a CenterWinDialog scope tied to the parent form, and
                // that scope is disposed when the box closes.
                using (var center = new CenterWinDialog(this.ParentForm))
                {
                    MessageBox.Show(this.ParentForm,
                            "Invalid Time-out" + "\n" + "Must be an integer in the range 5 to 60",
                            "Bridge Gem (" + S_Globals.VersionNumber + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
                // Cancelling the event keeps focus in the text box until the entry is corrected.
                e.Cancel = true;
            }
            else if (i < 5 || i > 60)
            {
                // A value that parses but falls outside 5 to 60 reaches this branch. For example,
                // 4 and 61 are rejected here, while 5 and 60 pass.
                using (var center = new CenterWinDialog(this.ParentForm))
                {
                    MessageBox.Show(this.ParentForm,
                            "Invalid Time-out" + "\n" + "Must be an integer in the range 5 to 60",
                            "Bridge Gem (" + S_Globals.VersionNumber + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
                e.Cancel = true;
            }
            // The handler is re-attached on every path through the method; otherwise, later edits
            // to this box would no longer be checked.
            Tb_PowerTimeOut.Validating += new System.ComponentModel.CancelEventHandler(Tb_PowerTimeOut_Validating);
        } // End of Tb_PowerTimeOut_Validating

        private void Tb_TD_PIN_Validating(object sender, CancelEventArgs e)
        {
            var TB = sender as TextBox;
            Tb_TD_PIN.Validating -= new System.ComponentModel.CancelEventHandler(Tb_TD_PIN_Validating);
            int i;
            // The text is parsed only to confirm it is an integer, and the length check below
            // works on the text itself. So "0042" is accepted because it has four characters,
            // while "42" parses but fails the length check.
            if (!int.TryParse(TB.Text, out i))
            {
                using (var center = new CenterWinDialog(this.ParentForm))
                {
                    MessageBox.Show(this.ParentForm,
                            "Invalid Tournament Director PIN" + "\n" + "Must be a 4-digit integer",
                            "Bridge Gem (" + S_Globals.VersionNumber + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
                e.Cancel = true;
            }
            else if (TB.Text.Length != 4)
            {
                using (var center = new CenterWinDialog(this.ParentForm))
                {
                    MessageBox.Show(this.ParentForm,
                            "Invalid Tournament Director PIN" + "\n" + "Must be a 4-digit integer",
                            "Bridge Gem (" + S_Globals.VersionNumber + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
                e.Cancel = true;
            }
            Tb_TD_PIN.Validating += new System.ComponentModel.CancelEventHandler(Tb_TD_PIN_Validating);
        } // End of Tb_TD_PIN_Validating

        private void Tb_VerificationTime_Validating(object sender, CancelEventArgs e)
        {
            var TB = sender as TextBox;
            Tb_VerificationTime.Validating -= new System.ComponentModel.CancelEventHandler(Tb_VerificationTime_Validating);
            int i;
            if (!int.TryParse(TB.Text, out i))
            {
                using (var center = new CenterWinDialog(this.ParentForm))
                {
                    MessageBox.Show(this.ParentForm,
                            "Invalid Time-out" + "\n" + "Must be an integer in the range 1 to 7",
                            "Bridge Gem (" + S_Globals.VersionNumber + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
                e.Cancel = true;
            }
            else if (i < 1 || i > 7)
            {
                using (var center = new CenterWinDialog(this.ParentForm))
                {
                    MessageBox.Show(this.ParentForm,
                            "Invalid Time-out" + "\n" + "Must be an integer in the range 1 to 7",
                            "Bridge Gem (" + S_Globals.VersionNumber + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
                e.Cancel = true;
            }
            // The handler is re-attached here, matching the detach at the start of the method.
            Tb_VerificationTime.Validating += new System.ComponentModel.CancelEventHandler(Tb_VerificationTime_Validating);
        } // End of Tb_VerificationTime_Validating
    }
}
