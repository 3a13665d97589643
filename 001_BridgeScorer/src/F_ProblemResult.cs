/*
 * Shows one round's problem results in a read-only grid, one row per entry in
 * Round.ProblemResults, with a status line that counts missing, wrong-way and unexpected results.
 * The constructor stores the round and the parent form. Load then uses the parent's event class to
 * choose pairs or individual seat columns, and the parent's section when the movement view is
 * opened. Load positions the window from Owner, so the form must be shown with an owner set. The
 * OK button, the Close menu item and an unmodified Escape key all close the form.
 */
using System.Runtime.Versioning;
using System.Text;
using System.Text.RegularExpressions;

namespace Bridge_Scorer
{
    [SupportedOSPlatform("windows")]
    public partial class F_ProblemResult : Form
    {
        C_Round Round;
        F_SectionInProgress FormParent; 

        public F_ProblemResult(Form parentForm, C_Round round)
        {
            InitializeComponent();
            Round = round;
            // The as-cast gives null for a parent of any other type, and Load and the Movement
            // menu both read FormParent, so the parent must be an F_SectionInProgress.
            FormParent = parentForm as F_SectionInProgress;
        }

        private void F_ProblemResult_Activated(object sender, EventArgs e)
        {
            C_BridgeScorer.CurrentActiveForm = this;
        }

        private void F_ProblemResult_Load(object sender, EventArgs e)
        {
            C_HistoryLog.Log("F_ProblemResult_Load - Displaying Problem Reports for Round " + Round.RoundNbr);
            // Owner is dereferenced here, so showing the form without an owner throws before any
            // rows are filled.
            this.Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);
            this.Text = "Round " + Round.RoundNbr + " Problems";
            B_OK.Enabled = true;

            #region ExtraColumns
            // extra columns when an Individual Movement
            if (FormParent.ThisEvent.Class == S_Globals.MovementClass.Individual)
            {
                DataGridViewTextBoxColumn Col_S = new DataGridViewTextBoxColumn
                {
                    Name = "Col_S",
                    HeaderText = "S",
                    Width = 30,
                    DefaultCellStyle = DGV_Results.Columns["Col_NS"].DefaultCellStyle,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                };

                DataGridViewTextBoxColumn Col_W = new DataGridViewTextBoxColumn
                {
                    Name = "Col_W",
                    HeaderText = "W",
                    Width = 30,
                    DefaultCellStyle = DGV_Results.Columns["Col_NS"].DefaultCellStyle,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                };

                // Order matters here. Inserting S at index 3, after NS at 2, pushes EW to 4, so W
                // inserted at 5 follows it. The old NS and EW at indices 2 and 4 are then renamed
                // N and E, giving N, S, E, W, the names the row loop writes to.
                DGV_Results.Columns.Insert(3, Col_S);
                DGV_Results.Columns.Insert(5, Col_W);

                DGV_Results.Columns[2].Name = "Col_N";
                DGV_Results.Columns[2].HeaderText = "N";
                DGV_Results.Columns[2].Width = 30;
                DGV_Results.Columns[4].Name = "Col_E";
                DGV_Results.Columns[4].HeaderText = "E";
                DGV_Results.Columns[4].Width = 30;
                DGV_Results.Columns["Col_Board"].Width = 40;
                DGV_Results.Columns["Col_Bid"].Width = 50;
                DGV_Results.Columns["Col_By"].Width = 30;
                DGV_Results.Columns["Col_Lead"].Width = 43;
                DGV_Results.Columns["Col_Tricks"].Width = 55;
            }
            #endregion   

            // Rows are added one at a time, so row index r matches the index r of the problem
            // result it shows.
            for (int r = 0; r < Round.ProblemResults.Count; r++)
            {
                DGV_Results.Rows.Add();
                DGV_Results.Rows[r].HeaderCell.Value = r.ToString();
                DGV_Results.Rows[r].Cells["Col_Type"].Value = Round.ProblemResults[r].GetProblemType();
                DGV_Results.Rows[r].Cells["Col_Table"].Value = Round.ProblemResults[r].Table;
                // Events that are not Pairs write to the N/E/S/W columns, which exist only after
                // the Individual branch above has added and renamed them.
                if (FormParent.ThisEvent.Class == S_Globals.MovementClass.Pairs)
                {
                    DGV_Results.Rows[r].Cells["Col_NS"].Value = Round.ProblemResults[r].NS;
                    DGV_Results.Rows[r].Cells["Col_EW"].Value = Round.ProblemResults[r].EW;
                }
                else // Individual
                {
                    DGV_Results.Rows[r].Cells["Col_N"].Value = Round.ProblemResults[r].N;
                    DGV_Results.Rows[r].Cells["Col_E"].Value = Round.ProblemResults[r].E;
                    DGV_Results.Rows[r].Cells["Col_S"].Value = Round.ProblemResults[r].S;
                    DGV_Results.Rows[r].Cells["Col_W"].Value = Round.ProblemResults[r].W;
                }
                DGV_Results.Rows[r].Cells["Col_Board"].Value = Round.ProblemResults[r].Board;
                DGV_Results.Rows[r].Cells["Col_Bid"].Value = Round.ProblemResults[r].Bid;
                DGV_Results.Rows[r].Cells["Col_By"].Value = Round.ProblemResults[r].By;
                // A null or empty lead is shown as it is. Any other lead is reordered to card then
                // suit, so "S10" becomes "10S" and "HQ" becomes "QH". A part that does not match
                // gives an empty string.
                if (String.IsNullOrEmpty(Round.ProblemResults[r].Lead))
                {
                    DGV_Results.Rows[r].Cells["Col_Lead"].Value = Round.ProblemResults[r].Lead;
                }
                else
                {
                    string sSuit = Regex.Match(Round.ProblemResults[r].Lead.ToUpper(), @"(C|D|H|S)").Value;
                    string sCard = Regex.Match(Round.ProblemResults[r].Lead, @"(\d+|A|K|Q|J)").Value;
                    DGV_Results.Rows[r].Cells["Col_Lead"].Value = sCard + sSuit;
                }
                DGV_Results.Rows[r].Cells["Col_Tricks"].Value = Round.ProblemResults[r].Tricks;
            }

            StringBuilder sb = new StringBuilder(2);
            sb.Clear();
            if (Round.NbrMissingResults > 0)
            {
                sb.Append(Round.NbrMissingResults.ToString() + "  Missing Result(s)");
            }
            if (Round.NbrWrongWayResults > 0)
            {
                sb.Append(";  " + Round.NbrWrongWayResults + "  Result(s) played the wrong way");
            }
            // The unexpected count includes the wrong-way results, so only the excess is reported:
            // with 5 unexpected and 2 wrong way, the text reads "3  Unexpected Result(s)".
            if (Round.NbrUnexpectedResults > Round.NbrWrongWayResults)
            {
                sb.Append(";  " + (Round.NbrUnexpectedResults - Round.NbrWrongWayResults).ToString() + "  Unexpected Result(s)");
            }
            if (sb.Length > 0)
            {
                // With no missing results, the text begins with the separator ";  ". Removing its
                // three characters turns ";  2  Result(s) played the wrong way" into "2  Result(s)
                // played the wrong way".
                if (sb[0] == ';')
                {
                    sb.Remove(0, 3);
                }
                Sl_Information.Text = sb.ToString();
                Sl_Information.ForeColor = Color.Black;
                Ss_ProblemResult.Update();
            }
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void movementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a non-modal view of the first movement in the parent's section, so this form
            // stays usable while the view is open.
            F_ViewMovement f = new F_ViewMovement(FormParent.ThisSection.Movements[0], false);
            f.Show();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a bare Escape closes the form, and returning true marks the key as handled.
            // Every other key falls through to the base handling.
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
