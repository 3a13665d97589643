/*
 * A modal dialog that edits the pair or player numbers stored in one row of a DataGridView
 * belonging to the owner form. Load copies that row's cells into the text boxes (two in a pairs
 * event, four otherwise), replaces repeated values with "?", and saves what it shows. OK writes
 * the box texts back into the row, and Cancel writes the saved values back. The shared Validating
 * handler checks each number against the section's range and, outside pairs events, checks that no
 * two players match. The Owner must be an F_Bridge_Scorer before Load runs, because Load takes the
 * event, section and movement from it.
 */
using System;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class F_EditPlayers :F_Bridge_Scorer
    {
        /// <summary>
        /// The grid and row under edit. Both OK and Cancel write straight into this row's cells.
        /// </summary>
        DataGridView ThisDataGridView;
        F_Bridge_Scorer ThisOwner;
        /// <summary>
        /// The box texts as they stood at the end of Load, after any "?" replacement. South and
        /// West stay empty in a pairs event.
        /// </summary>
        string OrigNS;
        string OrigEW;
        string OrigSouth;
        string OrigWest;
        int RowIndex;

        /// <summary>
        /// rowIndex is not checked here. An index outside the grid's rows fails later, in Load,
        /// when Rows[RowIndex] is read.
        /// </summary>
        public F_EditPlayers(DataGridView thisDataGridView,int rowIndex)
        {
            InitializeComponent();
            ThisDataGridView = thisDataGridView;
            RowIndex = rowIndex;
        }

        private void F_EditPlayers_Load(object sender, EventArgs e)
        {
            // If Owner is not an F_Bridge_Scorer, the cast yields null and the next line throws.
            // The inherited ThisEvent, ThisSection and ThisMovement set here supply the ranges
            // that the validator uses.
            ThisOwner = this.Owner as F_Bridge_Scorer;
            ThisEvent = ThisOwner.ThisEvent;
            ThisSection = ThisOwner.ThisSection;
            ThisMovement = ThisSection.Movements[0];

            // Centres the dialog over its owner. For example, an owner at X 100 with width 600 and
            // a dialog of width 200 give X = 100 + (600 - 200) / 2 = 300.
            this.Location = new System.Drawing.Point(Owner.Location.X + (Owner.Width - Width) / 2, Owner.Location.Y + (Owner.Height - Height) / 2);

            if (ThisOwner.ThisEvent.Class == S_Globals.MovementClass.Pairs)
            {
                // A pairs event needs only two numbers. South and West are hidden, NS moves down
                // 20 and EW moves down 10 (text boxes from Y 8 to 28 and from Y 60 to 70), and the
                // labels change to pair wording.
                L_South.Visible = Tb_South.Visible = L_West.Visible = Tb_West.Visible = false;
                L_NSPair.Location = new System.Drawing.Point(L_NSPair.Location.X, L_NSPair.Location.Y + 20);
                Tb_NSPair.Location = new System.Drawing.Point(Tb_NSPair.Location.X, Tb_NSPair.Location.Y + 20);
                L_EWPair.Location = new System.Drawing.Point(L_EWPair.Location.X, L_EWPair.Location.Y + 10);
                Tb_EWPair.Location = new System.Drawing.Point(Tb_EWPair.Location.X, Tb_EWPair.Location.Y + 10);
                L_NSPair.Text = "NS Pair No";
                L_EWPair.Text = "EW Pair No";
            }

            // These settings make ShowDialog return OK or Cancel. They also tie the Enter and
            // Escape keys to the two buttons.
            B_OK.DialogResult = DialogResult.OK;
            B_Cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = B_OK;
            CancelButton = B_Cancel;

            if (ThisOwner.ThisEvent.Class == S_Globals.MovementClass.Pairs)
            {
                Tb_NSPair.Text = ThisDataGridView.Rows[RowIndex].Cells["C_NS"].Value.ToString();
                // If the NS and EW cells hold the same value in a one-winner event, the EW box
                // shows "?" instead of repeating the number. Value.ToString() throws if a cell's
                // value is null.
                if (ThisDataGridView.Rows[RowIndex].Cells["C_NS"].Value.ToString() == ThisDataGridView.Rows[RowIndex].Cells["C_EW"].Value.ToString() && ThisSection.Event.NbrWinners == 1)
                    Tb_EWPair.Text = "?";
                else
                    Tb_EWPair.Text = ThisDataGridView.Rows[RowIndex].Cells["C_EW"].Value.ToString();
                OrigNS = Tb_NSPair.Text;
                OrigEW = Tb_EWPair.Text;
                OrigSouth = string.Empty;
                OrigWest = string.Empty;
                C_HistoryLog.Log("F_EditPlayers.F_EditPlayers_Load - Enter with NS Pair: " + OrigNS + ",  EW Pair: " + OrigEW);

            }
            else
            {
                Tb_NSPair.Text = ThisDataGridView.Rows[RowIndex].Cells["C_N"].Value.ToString();
                Tb_South.Text = ThisDataGridView.Rows[RowIndex].Cells["C_S"].Value.ToString();
                Tb_EWPair.Text = ThisDataGridView.Rows[RowIndex].Cells["C_E"].Value.ToString();
                Tb_West.Text = ThisDataGridView.Rows[RowIndex].Cells["C_W"].Value.ToString();

                // The checks run in order, and each later box that equals an earlier one becomes
                // "?". For example, N 3, S 3, E 5, W 5 becomes 3, ?, 5, ?. S turns to "?" on the
                // first test, and W turns to "?" on the last.
                if (Tb_NSPair.Text == Tb_South.Text)
                    Tb_South.Text = "?";
                if (Tb_NSPair.Text == Tb_EWPair.Text)
                    Tb_EWPair.Text = "?";
                if (Tb_NSPair.Text == Tb_West.Text)
                    Tb_West.Text = "?";
                if (Tb_South.Text == Tb_EWPair.Text)
                    Tb_EWPair.Text = "?";
                if (Tb_South.Text == Tb_West.Text)
                    Tb_West.Text = "?";
                if (Tb_EWPair.Text == Tb_West.Text)
                    Tb_West.Text = "?";

                // These are taken after the "?" replacement above, so Cancel writes back the
                // displayed values, including any "?".
                OrigNS = Tb_NSPair.Text;
                OrigEW = Tb_EWPair.Text;
                OrigSouth = Tb_South.Text;
                OrigWest = Tb_West.Text;
                C_HistoryLog.Log("F_EditPlayers.F_EditPlayers_Load - Enter with North: " + OrigNS + ",  South: " + OrigSouth + ",  East: " + OrigEW + ",  West: " + OrigWest);
            }

        }

        /// <summary>
        /// Puts back exactly what Load captured.
        /// </summary>
        private void B_Cancel_Click(object sender, EventArgs e)
        {
            if (ThisOwner.ThisEvent.Class == S_Globals.MovementClass.Pairs)
            {
                ThisDataGridView.Rows[RowIndex].Cells["C_NS"].Value = OrigNS;
                ThisDataGridView.Rows[RowIndex].Cells["C_EW"].Value = OrigEW;
            }
            else
            {
                ThisDataGridView.Rows[RowIndex].Cells["C_N"].Value = OrigNS;
                ThisDataGridView.Rows[RowIndex].Cells["C_S"].Value = OrigSouth;
                ThisDataGridView.Rows[RowIndex].Cells["C_E"].Value = OrigEW;
                ThisDataGridView.Rows[RowIndex].Cells["C_W"].Value = OrigWest;
            }

            C_HistoryLog.Log("F_EditPlayers.B_Cancel_Click - User Cancelled");
            Close();
        }

        /// <summary>
        /// The cells receive the box texts as strings, not parsed numbers. Any "?" that Load placed
        /// and nobody changed is written back as it is.
        /// </summary>
        private void B_OK_Click(object sender, EventArgs e)
        {
            if (ThisOwner.ThisEvent.Class == S_Globals.MovementClass.Pairs)
            {
                ThisDataGridView.Rows[RowIndex].Cells["C_NS"].Value = Tb_NSPair.Text;
                ThisDataGridView.Rows[RowIndex].Cells["C_EW"].Value = Tb_EWPair.Text;
                C_HistoryLog.Log("F_EditPlayers.B_OK_Click - Return with NS Pair: " + Tb_NSPair.Text + ",  EW Pair: " + Tb_EWPair.Text);

            }
            else
            {
                ThisDataGridView.Rows[RowIndex].Cells["C_N"].Value = Tb_NSPair.Text;
                ThisDataGridView.Rows[RowIndex].Cells["C_S"].Value = Tb_South.Text;
                ThisDataGridView.Rows[RowIndex].Cells["C_E"].Value = Tb_EWPair.Text;
                ThisDataGridView.Rows[RowIndex].Cells["C_W"].Value = Tb_West.Text;
                C_HistoryLog.Log("F_EditPlayers.B_OK_Click - Return with North: " + Tb_NSPair.Text + ",  South: " + Tb_South.Text + ",  East: " + Tb_EWPair.Text + ",  West: " + Tb_West.Text);

            }
            Close();
        }

        private void Tb_PairNbr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The sender is one of the four boxes wired to this handler in InitializeComponent.
            TextBox thisTextBox = sender as TextBox;

            C_HistoryLog.Log("F_EditPlayers.Tb_PairNbr_Validating - " + thisTextBox.Name + ":  " + thisTextBox.Text);

            // When focus is heading to Cancel, validation is skipped; Cancel's click restores the
            // row. Without this, an invalid entry would show a warning and keep focus, and the
            // dialog could not be cancelled. (Restoring from here re-entered on Mono, whose Close
            // validates again, the hidden South and West boxes of a pairs event too: they are skipped.)
            if (ActiveControl == this.B_Cancel || !thisTextBox.Visible)
            {
                return;
            }

            //Turn off Validation to allow for possible message when validation fails
            Tb_NSPair.Validating -= new System.ComponentModel.CancelEventHandler(this.Tb_PairNbr_Validating);
            Tb_EWPair.Validating -= new System.ComponentModel.CancelEventHandler(this.Tb_PairNbr_Validating);

            // TryParse rejects empty text, "?" and any other non-numeric text, so a "?" from Load
            // fails whenever its box is validated.
            if (!int.TryParse(thisTextBox.Text, out int pNbr))
            {
                using (CenterWinDialog cWD = new CenterWinDialog(this))
                { MessageBox.Show(this, "Invalid Pair/Player Number", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                e.Cancel = true;
            }
            else if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
            {
                if (ThisEvent.NbrWinners == 1)
                {
                    // With one winner, NS and EW share one range. The upper bound is exclusive.
                    // For example, with LowestTeam 1 and 10 teams, 1 to 10 is accepted.
                    if (pNbr < ThisMovement.Section.LowestTeam || pNbr >= ThisMovement.Section.LowestTeam + ThisSection.Teams.Count)
                    {
                        C_HistoryLog.Log($"F_EditPlayers.Tb_PairNbr_Validating - Pair Number {pNbr} out of Range");
                        using (CenterWinDialog cWD = new CenterWinDialog(this))
                        { MessageBox.Show(this, $"Pair Number - {pNbr} - out of Range", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                        e.Cancel = true;
                    }
                }
                else
                {
                    if (thisTextBox.Name == "Tb_NSPair")
                    {
                        // With more than one winner, NS numbers start at LowestTeam and cover half
                        // the team count, using integer division. For example, LowestTeam 1 with
                        // 10 teams accepts 1 to 5, and with 9 teams it accepts 1 to 4.
                        if (pNbr < ThisMovement.Section.LowestTeam || pNbr >= ThisMovement.Section.LowestTeam + ThisSection.Teams.Count / 2)
                        {
                            using (CenterWinDialog cWD = new CenterWinDialog(this))
                            {
                                C_HistoryLog.Log($"F_EditPlayers.Tb_PairNbr_Validating - NS Pair Number {pNbr} out of Range");
                                MessageBox.Show(this, $"NS Pair Number - {pNbr} - out of Range", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            e.Cancel = true;
                        }
                    }
                    else if (thisTextBox.Name == "Tb_EWPair" && (pNbr < ThisMovement.Section.LowestEWTeam || pNbr >= ThisMovement.Section.LowestEWTeam + ThisSection.Teams.Count / 2))
                    {
                        using (CenterWinDialog cWD = new CenterWinDialog(this))
                        {
                            C_HistoryLog.Log($"F_EditPlayers.Tb_PairNbr_Validating - EW Pair Number {pNbr} out of Range");
                            MessageBox.Show(this, $"EW Pair Number - {pNbr} - out of Range", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                // In an individual event, each of the four boxes uses the full team-count range,
                // with the same exclusive upper bound as the one-winner pairs case.
                if (pNbr < ThisMovement.Section.LowestTeam || pNbr >= ThisMovement.Section.LowestTeam + ThisSection.Teams.Count)
                {
                    using (CenterWinDialog cWD = new CenterWinDialog(this))
                    { MessageBox.Show(this, "Player Number out of Range", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                    e.Cancel = true;
                }
                else if (SamePlayer(Tb_NSPair.Text, Tb_EWPair.Text) || SamePlayer(Tb_NSPair.Text, Tb_South.Text) || SamePlayer(Tb_NSPair.Text, Tb_West.Text) ||
                         SamePlayer(Tb_EWPair.Text, Tb_South.Text) || SamePlayer(Tb_EWPair.Text, Tb_West.Text) || SamePlayer(Tb_South.Text, Tb_West.Text))
                {
                    using (CenterWinDialog cWD = new CenterWinDialog(this))
                    { MessageBox.Show(this, "Player Numbers cannot be the same", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                    e.Cancel = true;
                }
            }

            // The handlers are reattached on every path that detached them. The early return above
            // exits before the detach, so it needs no reattach.
            Tb_NSPair.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_PairNbr_Validating);
            Tb_EWPair.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_PairNbr_Validating);
        }

        /// <summary>
        /// Two values count as the same player only if the strings are equal and are not the "?"
        /// placeholder. For example, "4" and "4" match, while "?" and "?" do not.
        /// </summary>
        private static bool SamePlayer(string a, string b)
        {
            return a == b && a != "?";
        }
    }
}
