/*
 * Shows one board result from a results grid in a modal dialog so it can be edited, then writes
 * the edited values back to the stored C_Result. The constructor captures the source grid row and
 * context, Load copies that row into the single-row DGV_Result grid, and Shown looks up the
 * matching board and result and loads the remarks and any weighted-score rows. Edits go through
 * CellValidating and CellValueChanged, which recompute scores, set the status cell and remarks,
 * and decide whether OK is enabled. Most handlers unhook the grid events before writing cells and
 * rehook them afterwards, so their own writes do not re-enter the same logic. Pressing Enter or
 * clicking OK ends in B_OK_Click, which tidies the row into ThisResult and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Bridge_Scorer
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class F_EditResult : F_Bridge_Scorer
    {
        /// <summary>
        /// Result being edited; it stays null until Shown finds it on the board, so nothing that
        /// runs before Shown may use it.
        /// </summary>
        public C_Result ThisResult;
        private C_Board ThisBoard;
        private DataGridView ThisDGV;
        /// <summary>
        /// Row of the caller's grid being edited; Load copies its cells into row 0 of DGV_Result by
        /// column index, and Shown reads its first cell to find the stored result.
        /// </summary>
        private DataGridViewRow DGV_RowToBeEdited;
        private int BoardNbr;
        /// <summary>
        /// Column index that gets focus when the dialog opens, unless the result is marked
        /// Suspicious.
        /// </summary>
        private int Column;
        private int Row;
        /// <summary>
        /// Index into VulnerabilityStr for the title, so it must be 0 to 3.
        /// </summary>
        private int Vulnerability;
        /// <summary>
        /// Set by ProcessCmdKey when Enter is pressed with OK enabled; the next CellValidating or
        /// CellValueChanged then commits through B_OK_Click. B_OK_Click and CellValueChanged clear
        /// it.
        /// </summary>
        private bool EnterKeyDepressed;
        private string NSPair;
        private string EWPair;
        private string NPlayer;
        private string EPlayer;
        private string SPlayer;
        private string WPlayer;

        /// <summary>
        /// Only stores context, because the grids are not filled until Load and Shown. The row
        /// index must be valid in dgv or the indexer throws here.
        /// </summary>
        public F_EditResult(C_Section thissection, DataGridView dgv, int board, int vulnerability, int row, int column)
        {
            InitializeComponent();

            ThisDGV                         = dgv;
            Row                             = row;
            Column                          = column;
            // Keeps a reference to the caller's row, not a copy, so its values are read when Load
            // and Shown run.
            DGV_RowToBeEdited               = dgv.Rows[row];
            BoardNbr                        = board;
            Vulnerability                   = vulnerability;
            ThisEvent                       = thissection.Event;
            ThisSection                     = thissection;
            // The first movement of the section is taken as the one in use.
            ThisMovement                    = ThisSection.Movements[0];
        }

        /// <summary>
        /// Records this dialog as the program's current active form each time it gets focus.
        /// </summary>
        private void F_EditResult_Activated(object sender, EventArgs e)
        {
            C_BridgeScorer.CurrentActiveForm = this;
        }

        /// <summary>
        /// Copies the source row into the edit grid with the grid events unhooked, so filling the
        /// cells starts no validation, rescoring or OK enabling. Owner must be set, because the
        /// dialog is placed at an offset from it.
        /// </summary>
        private void F_EditResult_Load(object sender, EventArgs e)
        {
            EnterKeyDepressed               = false;
            // Offsets the dialog from its owner's top-left corner by the shared window offset.
            Location                        = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);
            // For example board 5 with vulnerability 2 gives "Board 5,  Vulnerability EW - Edit
            // Result".
            Text                            = "Board " + BoardNbr.ToString() + ",  Vulnerability " + VulnerabilityStr[Vulnerability] + " - Edit Result";

            B_OK.DialogResult               = DialogResult.OK;
            B_Cancel.DialogResult           = DialogResult.Cancel;
            AcceptButton                    = B_OK;
            CancelButton                    = B_Cancel;

            // OK starts disabled and is enabled only by a change: a cell edit, a remarks change,
            // or a weighted-score action.
            B_OK.Enabled                    = false;
            B_Add.Enabled                   = true;

            // Unhooked so that adding the row and copying its values below does not run the edit
            // handlers, which would rescore and change the OK state.
            DGV_Result.CellValidating      -= DGV_Result_CellValidating;
            DGV_Result.CellValueChanged    -= DGV_Result_CellValueChanged;
            DGV_WeightedScore.CellValidating -= DGV_WeightedScore_CellValidating;
            DGV_WeightedScore.CellValueChanged -= DGV_WeightedScore_CellValueChanged;
            // The grid has AllowUserToAddRows off, so this is the only row; everything else in the
            // form uses Rows[0].
            DGV_Result.Rows.Add();

            // In a pairs event one pair number stands for two players, so column 0 is renamed C_NS
            // and column 2 is renamed C_EW, the S and W columns are hidden, and the dividers are
            // moved to the visible pair columns. Later code finds these columns by their new
            // names.
            if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
            {
                DGV_Result.Columns[0].Name  = "C_NS";
                DGV_Result.Columns["C_NS"].HeaderText = "NS";
                DGV_Result.Columns["C_NS"].Width = 50;
                DGV_Result.Columns["C_S"].Visible = false;

                DGV_Result.Columns[2].Name  = "C_EW";
                DGV_Result.Columns["C_EW"].HeaderText = "EW";
                DGV_Result.Columns["C_EW"].Width = 50;
                DGV_Result.Columns["C_W"].Visible = false;

                DGV_Result.Columns["C_NS"].DividerWidth = 1;
                DGV_Result.Columns["C_S"].DividerWidth = 0;
                DGV_Result.Columns["C_EW"].DividerWidth = 1;
                DGV_Result.Columns["C_W"].DividerWidth = 0;
            }

            DGV_Result.Rows[0].Cells["C_NS_Points"].Value         = string.Empty;
            DGV_Result.Rows[0].Cells["C_EW_Points"].Value         = string.Empty;

            // Copies by index, so the source grid must have at least as many columns, in the same
            // order, as DGV_Result.
            for (int i = 0; i < DGV_Result.Columns.Count; i++)
            {
                DGV_Result.Rows[0].Cells[i].Value                 = DGV_RowToBeEdited.Cells[i].Value;
            }

            // The seat values must be non-null at this point, since ToString is called on them
            // directly.
            if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
            {
                NSPair                      = DGV_Result.Rows[0].Cells["C_NS"].Value.ToString();
                EWPair                      = DGV_Result.Rows[0].Cells["C_EW"].Value.ToString();
            }
            else
            {
                NPlayer = DGV_Result.Rows[0].Cells["C_N"].Value.ToString();
                EPlayer = DGV_Result.Rows[0].Cells["C_E"].Value.ToString();
                SPlayer = DGV_Result.Rows[0].Cells["C_S"].Value.ToString();
                WPlayer = DGV_Result.Rows[0].Cells["C_W"].Value.ToString();
            }

            // Enable edit, except for the Match Points columns
            DGV_Result.ReadOnly                             = false;
            // The row template is read-only, so the copied row has to be unlocked before it can be
            // edited; the match-point columns stay locked because they come only from scoring.
            DGV_Result.Rows[0].ReadOnly                     = false;
            DGV_Result.Columns["C_NS_Points"].ReadOnly      = true;
            DGV_Result.Columns["C_EW_Points"].ReadOnly      = true;

            // Hooked again only after the row is filled, so the first event a handler sees is a
            // real user edit.
            DGV_Result.CellValidating       += DGV_Result_CellValidating;
            DGV_Result.CellValueChanged     += DGV_Result_CellValueChanged;
            DGV_WeightedScore.CellValidating += DGV_WeightedScore_CellValidating;
            DGV_WeightedScore.CellValueChanged += DGV_WeightedScore_CellValueChanged;
        }

        /// <summary>
        /// Finds the stored board and result that the row stands for, then loads the remarks and
        /// weighted scores. If either lookup fails, it logs, warns and closes the dialog before
        /// anything is edited.
        /// </summary>
        private void F_EditResult_Shown(object sender, EventArgs e)
        {
            // Matches the board by number within this section only.
            ThisBoard                       = ThisSection.Boards.Find(x => x.BoardNbr == BoardNbr);
            if (ThisBoard == null)
            {
                C_HistoryLog.Log($"F_EditResult.F_EditResult_Shown - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} " +
                                $"Unable to find Board Number {BoardNbr}", true, false, Color.Red);
                using (CenterWinDialog _ = new(this))
                    MessageBox.Show(this, "Cannot find Board Number " + BoardNbr.ToString() + " in the List of Boards" + Environment.NewLine + Environment.NewLine +
                    "Edit aborted", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }
            // Column 0 holds the NS pair number in a pairs event and the N player number
            // otherwise, so the result is matched on NS or on N to suit. The cell text must parse
            // as an int or this throws.
            if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
                ThisResult                  = ThisBoard.Results.Find(x => x.NS == int.Parse(DGV_RowToBeEdited.Cells[0].Value.ToString()));
            else
                ThisResult = ThisBoard.Results.Find(x => x.N == int.Parse(DGV_RowToBeEdited.Cells[0].Value.ToString()));
            if (ThisResult == null)
            {
                C_HistoryLog.Log($"F_EditResult.F_EditResult_Shown - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} " +
                                $@"Unable to find the Board's Result with an NS Pair/N Player number {DGV_RowToBeEdited.Cells[0].Value}", true, false, Color.Red);
                using (CenterWinDialog _ = new(this))
                    MessageBox.Show(this, "Cannot find the Board's Result with an NS Pair/N Player number " + DGV_RowToBeEdited.Cells[0].Value.ToString() + Environment.NewLine + Environment.NewLine +
                    "Edit aborted", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }
            C_HistoryLog.Log($"F_EditResult.F_EditResult_Shown - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, " +
                                                        $"Board {BoardNbr},  NS Pair {ThisResult.NS},  EW Pair {ThisResult.EW}," +
                                                        $"  Bid {ThisResult.Bid},  By {ThisResult.By},  Tricks {ThisResult.Tricks}");

            // Hands the result being edited to the section's progress form.
            ThisSection.ProgressForm.EditedResult                  = ThisResult;

            // Unhooked while loading the stored remarks, because the TextChanged handler would
            // enable OK even though nothing was edited.
            Tb_Remarks.TextChanged      -= Tb_Remarks_TextChanged;
            Tb_Remarks.Text             = ThisResult.Remarks;
            Tb_Remarks.TextChanged      += Tb_Remarks_TextChanged;

            // One grid row per stored weighted score; the probability is shown with a "%" suffix,
            // which the totals checks strip off again before parsing.
            for (int i = 0; i < ThisResult.WeightedScores.Count; i++)
            {
                DGV_WeightedScore.Rows.Add();
                DGV_WeightedScore.Rows[i].Cells[0].Value = ThisResult.WeightedScores[i].Score;
                DGV_WeightedScore.Rows[i].Cells[1].Value = ThisResult.WeightedScores[i].Probability + "%";
                DGV_WeightedScore.Rows[i].Cells[2].Value = ThisResult.WeightedScores[i].Applies;
            }
            // Existing weighted rows are locked and deselected until the group box is entered,
            // where Gb_WeightedScore_Enter unlocks them.
            if (DGV_WeightedScore.Rows.Count > 0)
            {
                DGV_WeightedScore.ReadOnly = true;
                DGV_WeightedScore.ClearSelection();
            }

            // Remove and Discard work only when there are weighted rows to act on.
            if (ThisResult.WeightedScores.Count == 0)
            {
                B_Discard.Enabled       = false;
                B_Remove.Enabled        = false;
            }
            else
            {
                B_Remove.Enabled        = true;
                B_Discard.Enabled       = true;
            }

            // A Suspicious result starts the cursor on column 2, which is C_EW in a pairs event
            // and C_E otherwise; any other result starts on the column the caller passed in.
            DGV_Result.CurrentCell      = (ThisResult.Status & C_Result.State.Suspicious) == C_Result.State.Suspicious ? DGV_Result[2, 0] : DGV_Result[Column, 0];
        }

        /// <summary>
        /// When Enter is pressed with OK enabled, the current cell is moved one column so the grid
        /// leaves the cell being edited and raises CellValidating for it. That commits the value,
        /// and EnterKeyDepressed makes the handlers then call B_OK_Click. If OK is disabled, Enter
        /// goes through normal key handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int col                     = DGV_Result.CurrentCell.ColumnIndex;

            // Columns from Lead (index 6) on step left and earlier ones step right, so the move
            // stays inside the grid. For example, Tricks (7) moves to Lead (6) and Bid (4) moves
            // to By (5).
            if (col >= 6)
                col--;
            else
                col++;

            if (keyData == Keys.Enter && B_OK.Enabled)
            {
                C_HistoryLog.Log($"F_EditResult.ProcessCmdKey - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} Enter Key pressed");
                EnterKeyDepressed            = true;
                // Returning true keeps the Enter key from also reaching the grid or the accept
                // button.
                DGV_Result.CurrentCell       = DGV_Result[col, DGV_Result.CurrentCell.RowIndex];
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Escape without modifiers closes the dialog without calling B_OK_Click, so nothing is
        /// written back to the result.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Drops every weighted score and returns to a normal played result. The score is rebuilt
        /// from the contract and the match points are blanked, because they are stale until the
        /// section is rescored.
        /// </summary>
        private void B_Discard_Click(object sender, EventArgs e)
        {
            C_HistoryLog.Log($"F_EditResult.B_Discard_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} " +
                          $"Discarding all {DGV_WeightedScore.Rows.Count}  rows from the Weighted Scores List");

            // Unhooked so that writing the status and score cells does not run the
            // CellValueChanged logic, which would set the status and OK state again.
            DGV_Result.CellValidating -= DGV_Result_CellValidating;
            DGV_Result.CellValueChanged -= DGV_Result_CellValueChanged;

            DGV_WeightedScore.Rows.Clear();
            DGV_Result.Rows[0].Cells["C_Status"].Value = string.Empty;
            Tb_Remarks.Text         = string.Empty;

            // Reads Bid, By and Tricks with ToString, so those cells must hold values, even if
            // empty strings, and not null.
            ReCalculateScores();

            DGV_Result.Rows[0].Cells["C_NS_Points"].Value = string.Empty;
            DGV_Result.Rows[0].Cells["C_EW_Points"].Value = string.Empty;

            // Re-enables the result grid, which B_Add_Click disabled while weighted rows were
            // being entered.
            DGV_Result.Enabled          = true;
            DGV_Result.CurrentCell      = DGV_Result.Rows[0].Cells[0];

            B_Add.Enabled               = true;
            B_Remove.Enabled            = false;
            B_Discard.Enabled           = false;
            B_OK.Enabled                = true;

            DGV_Result.CellValidating      += DGV_Result_CellValidating;
            DGV_Result.CellValueChanged    += DGV_Result_CellValueChanged;
        }

        /// <summary>
        /// Starts entering a weighted score. It clears any adjusted status, adds a row, and moves
        /// the user into the weighted grid with the result grid disabled. OK stays disabled until
        /// B_WS_Apply_Click accepts probabilities that total correctly.
        /// </summary>
        private void B_Add_Click(object sender, EventArgs e)
        {
            // The handlers of both grids are unhooked, because this method writes into both and
            // starts an edit in the weighted grid.
            DGV_Result.CellValidating       -= DGV_Result_CellValidating;
            DGV_Result.CellValueChanged     -= DGV_Result_CellValueChanged;
            DGV_WeightedScore.CellValidating -= DGV_WeightedScore_CellValidating;
            DGV_WeightedScore.CellValueChanged -= DGV_WeightedScore_CellValueChanged;

            C_HistoryLog.Log($"F_EditResult.B_Add_Click -Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} " +
                            $"Adding Row {DGV_WeightedScore.Rows.Count}  to the Weighted Scores List");

            DGV_Result.ClearSelection();

            // Rescores only when the contract is complete, which replaces any "n/a" or adjusted
            // score with the played score; otherwise both score cells are blanked.
            if (DGV_Result.Rows[0].Cells["C_Bid"].Value != null && DGV_Result.Rows[0].Cells["C_Bid"].Value.ToString() != string.Empty &&
                DGV_Result.Rows[0].Cells["C_By"].Value != null && DGV_Result.Rows[0].Cells["C_By"].Value.ToString()  != string.Empty &&
                DGV_Result.Rows[0].Cells["C_Tricks"].Value != null && DGV_Result.Rows[0].Cells["C_Tricks"].Value.ToString() != string.Empty)
            {
                ReCalculateScores();
            }
            else
            {
                DGV_Result.Rows[0].Cells["C_NS_Score"].Value = string.Empty;
                DGV_Result.Rows[0].Cells["C_EW_Score"].Value = string.Empty;
            }

            // Clearing the remarks raises TextChanged, which enables OK; the explicit disable
            // further down has to come after it.
            DGV_Result.Rows[0].Cells["C_Status"].Value = string.Empty;
            Tb_Remarks.Text = string.Empty;

            // A new row copies Apply To from the row above it, so every row keeps the same mode
            // (all "Both", or split by NS/EW); the first row defaults to "Both".
            DGV_WeightedScore.Rows.Add();
            if (DGV_WeightedScore.Rows.Count > 1)
                DGV_WeightedScore.Rows[DGV_WeightedScore.Rows.Count-1].Cells[2].Value = DGV_WeightedScore.Rows[DGV_WeightedScore.Rows.Count - 2].Cells[2].Value;
            else
                DGV_WeightedScore.Rows[DGV_WeightedScore.Rows.Count-1].Cells[2].Value = "Both";
            // Drops any half-typed result-grid edit before that grid is disabled, so it is neither
            // committed nor left open.
            DGV_Result.CancelEdit();
            DGV_Result.Enabled                              = false;
            DGV_WeightedScore.CurrentCell                   = DGV_WeightedScore.Rows[DGV_WeightedScore.Rows.Count - 1].Cells[0];
            // Opens the NS Score cell of the new row in edit mode, with its contents selected.
            DGV_WeightedScore.BeginEdit(true);

            B_Remove.Enabled = true;
            B_Discard.Enabled = true;
            // Disabled after the remarks were cleared above, so the TextChanged handler does not
            // leave OK enabled.
            B_OK.Enabled = false;

            DGV_Result.CellValidating       += DGV_Result_CellValidating;
            DGV_Result.CellValueChanged     += DGV_Result_CellValueChanged;
            DGV_WeightedScore.CellValidating += DGV_WeightedScore_CellValidating;
            DGV_WeightedScore.CellValueChanged += DGV_WeightedScore_CellValueChanged;
        }

        /// <summary>
        /// Commits the edit. It normalises the bid text, may warn about pairs sitting the wrong way
        /// round, copies row 0 and the remarks into ThisResult, marks a historic section as
        /// corrected, refreshes the owning forms and closes with OK. It is also called directly
        /// from the grid handlers, with e null, when Enter was pressed.
        /// </summary>
        private void B_OK_Click(object sender, EventArgs e)
        {
            DataGridViewRow row             = DGV_Result.Rows[0];

            C_HistoryLog.Log($"F_EditResult.B_OK_Click - Event {ThisEvent.EventIndex + 1}  Section {ThisSection.Letter}");

            // Cleared first, so the validation that the unhook and close below can still trigger
            // does not call back into this method.
            EnterKeyDepressed = false;
            DGV_Result.CellValidating      -= DGV_Result_CellValidating;
            DGV_Result.CellValueChanged    -= DGV_Result_CellValueChanged;

            // Stores short spellings of a passed-out or unplayed board in their canonical forms,
            // for example "Pass" becomes "Passed Out".
            if (row.Cells["C_Bid"].Value.ToString() == "Pass")
                row.Cells["C_Bid"].Value    = "Passed Out";
            if (row.Cells["C_Bid"].Value.ToString() == "Passed")
                row.Cells["C_Bid"].Value    = "Passed Out";
            if (row.Cells["C_Bid"].Value.ToString() == "No Play")
                row.Cells["C_Bid"].Value = "Not Played";

            // Warn if the pairs at the first board of Round 1 appear to be sitting the wrong way round
            if (ThisSection.Status != C_Section.State.MultiSection)
            {
                // Runs only for a single-winner pairs event, not multi-section, on the first board
                // of a round in round 1 (Board % BoardsPerRound == 1; with 3 boards per round that
                // is boards 1, 4, 7). It warns when the stored NS pair now sits in the EW cell and
                // the stored EW pair in the NS cell. It only warns; the save carries on.
                if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
                    if (ThisEvent.NbrWinners == 1)
                        if (ThisResult.Round == 1 && ThisResult.Board % ThisSection.BoardsPerRound == 1)
                            if (ThisResult.NS == int.Parse(row.Cells["C_EW"].Value.ToString()))
                                if (ThisResult.EW == int.Parse(row.Cells["C_NS"].Value.ToString()))
                                {
                                    using (CenterWinDialog _ = new(this))
                                    {
                                        C_HistoryLog.Log("F_EditResult.B_Ok - Pairs are sitting the wrong way round at Table " + ThisResult.Table.ToString() + " in Round 1", true, false, Color.Red);
                                        MessageBox.Show(this, "Pairs are sitting the wrong way round at Table  " + ThisResult.Table.ToString() +
                                                              "  in Round 1" + Environment.NewLine + Environment.NewLine +
                                                              "You MAY need to swap the Players in Pairs  " + ThisResult.NS.ToString() +
                                                              "  and  " + ThisResult.EW.ToString(),
                                                        "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }

                                }
            }

            // Writes the cells of row 0 of DGV_Result into ThisResult.
            C_Utilities.TidyUpEditedResult(this, DGV_Result, 0, ThisResult);
            ThisResult.Remarks              = Tb_Remarks.Text;
            // An edit to a historic event marks its section Corrected, unless the section is
            // multi-section, whose status is kept.
            if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
                if (ThisSection.Status != C_Section.State.MultiSection)
                    ThisSection.Status      = C_Section.State.Corrected;
            // Refreshes the progress form and the event form's title so they show the changed
            // result.
            ThisSection.ProgressForm.SetUpTitleAndButtons(true);
            ThisEvent.EventForm.Text = ThisEvent.EventTitle();

            DGV_Result.CellValidating      += DGV_Result_CellValidating;
            DGV_Result.CellValueChanged    += DGV_Result_CellValueChanged;

            // Set before Close so a ShowDialog caller sees OK.
            DialogResult                    = DialogResult.OK;
            this.Close();
            // Logged after Close, from the values that were just written into ThisResult.
            C_HistoryLog.Log($"F_Edit_Result.B_OK_Click - Event {ThisEvent.EventIndex + 1}  Section {ThisSection.Letter},  Board: {BoardNbr},  NS: {ThisResult.NS},  EW: {ThisResult.EW}" +
                          $"  Bid: {ThisResult.Bid},  By: {ThisResult.By}, Tricks: {ThisResult.Tricks},  NS Score: {ThisResult.NSScore},  EW Score: {ThisResult.EWScore}," +
                          $"  Result Status: {ThisResult.Status}", true, false, Color.Blue);
        }

        /// <summary>
        /// Removes the current weighted-score row, or row 0 if no cell is current. If rows are left,
        /// OK stays enabled only when the percentages are complete. If none are left, the dialog
        /// goes back to editing a normal result.
        /// </summary>
        private void B_Remove_Click(object sender, EventArgs e)
        {
            // With no current cell, row 0 is taken as the row to remove.
            if (DGV_WeightedScore.CurrentCell == null)
                DGV_WeightedScore.CurrentCell = DGV_WeightedScore[0, 0];

            C_HistoryLog.Log($"F_EditResult.B_Remove_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} Removing Row {DGV_WeightedScore.CurrentCell.RowIndex + 1} from the Weighted Scores List");

            DGV_Result.CellValidating  -= DGV_Result_CellValidating;
            DGV_Result.CellValueChanged -= DGV_Result_CellValueChanged;

            // OK is re-enabled right after the removal; the totals check below turns it off again
            // when the rows left do not add up.
            DGV_WeightedScore.Rows.RemoveAt(DGV_WeightedScore.CurrentCell.RowIndex);
            B_Remove.Enabled = true;
            B_Discard.Enabled = true;
            B_OK.Enabled = true;

            if (DGV_WeightedScore.Rows.Count > 0)
            {
                // if there are rows remaining then check that the NS/EW values that are left are consistent with each other
                int NSTotal = 0;
                int EWTotal = 0;
                int BothTotal = 0;
                bool valid = false;
                // Rows with no probability are skipped. A row counts toward Both, NS, or otherwise
                // EW by its Apply To value. Valid means Both rows total exactly 100 with no split
                // rows, or NS and EW each total exactly 100 with no Both rows. For example, Both
                // 60 and Both 40 is valid, NS 50, NS 50 and EW 100 is valid, and Both 60 left
                // alone is not.
                for (int i = 0; i < DGV_WeightedScore.Rows.Count; i++)
                {
                    if (DGV_WeightedScore.Rows[i].Cells[1].Value != null)
                    {
                        int prob = int.Parse(DGV_WeightedScore.Rows[i].Cells[1].Value.ToString().Replace("%", ""));
                        if (DGV_WeightedScore.Rows[i].Cells[2].Value.ToString() == "Both")
                            BothTotal += prob;
                        else
                        if (DGV_WeightedScore.Rows[i].Cells[2].Value.ToString() == "NS")
                            NSTotal += prob;
                        else
                            EWTotal += prob;
                    }
                }
                if (BothTotal == 100 && NSTotal == 0 && EWTotal == 0)
                    valid = true;
                else
                    if (BothTotal == 0 && NSTotal == 100 && EWTotal == 100)
                    valid = true;

                if (!valid)
                    B_OK.Enabled = false;
            }
            // if we have just deleted the last row of the Weighted Scores List then return to Normal Edit Mode
            else
            {
                // Back to normal mode: the status and remarks that marked the weighted score are
                // cleared, the result grid is unlocked, and the score is rebuilt from the
                // contract.
                DGV_Result.Rows[0].Cells["C_Status"].Value = string.Empty;
                Tb_Remarks.Text         = string.Empty;

                DGV_Result.Enabled                  = true;
                // Column 0 holds the NS pair in a pairs event and the N player in other events.
                DGV_Result.CurrentCell              = DGV_Result.Rows[0].Cells[0];
                ReCalculateScores();

                B_Remove.Enabled = false;
                B_Discard.Enabled = false;
                B_OK.Enabled = true;
            }

            DGV_Result.CellValidating       += DGV_Result_CellValidating;
            DGV_Result.CellValueChanged     += DGV_Result_CellValueChanged;
        }

        /// <summary>
        /// Checks the weighted rows and, if they total correctly, marks the result as a weighted
        /// score in place of a single score. With no rows it falls back to the normal played score.
        /// </summary>
        private void B_WS_Apply_Click(object sender, EventArgs e)
        {
            C_HistoryLog.Log($"F_EditResult.B_WS_Apply_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} Applying {DGV_WeightedScore.Rows.Count} Weighted Score rows to Result");

            DGV_Result.CellValidating       -= DGV_Result_CellValidating;
            DGV_Result.CellValueChanged     -= DGV_Result_CellValueChanged;
            // With no rows this acts like B_Discard_Click, without changing the Add, Remove and
            // Discard buttons.
            if (DGV_WeightedScore.Rows.Count == 0)
            {
                Tb_Remarks.Text             = string.Empty;
                DGV_Result.Rows[0].Cells["C_Status"].Value = string.Empty;
                ReCalculateScores();
                DGV_Result.Rows[0].Cells["C_NS_Points"].Value = string.Empty;
                DGV_Result.Rows[0].Cells["C_EW_Points"].Value = string.Empty;

                DGV_Result.Enabled          = true;
                B_OK.Enabled                = true;
            }
            else
            {
                // The same totals rule as B_Remove_Click: all-Both rows must total 100, or NS rows
                // and EW rows must each total 100.
                int NSTotal = 0;
                int EWTotal = 0;
                int BothTotal = 0;
                bool valid = false;
                for (int i = 0; i < DGV_WeightedScore.Rows.Count; i++)
                {
                    if (DGV_WeightedScore.Rows[i].Cells[1].Value != null)
                    {
                        int prob = int.Parse(DGV_WeightedScore.Rows[i].Cells[1].Value.ToString().Replace("%", ""));
                        if (DGV_WeightedScore.Rows[i].Cells[2].Value.ToString() == "Both")
                            BothTotal += prob;
                        else
                        if (DGV_WeightedScore.Rows[i].Cells[2].Value.ToString() == "NS")
                            NSTotal += prob;
                        else
                            EWTotal += prob;
                    }
                }
                if (BothTotal == 100 && NSTotal == 0 && EWTotal == 0)
                    valid = true;
                else
                    if (BothTotal == 0 && NSTotal == 100 && EWTotal == 100)
                    valid = true;

                if (valid)
                {
                    // Row 0's Apply To decides the kind: "Both" gives Weighted, NS or EW gives
                    // Weighted combined with Split.
                    if (DGV_WeightedScore.Rows[0].Cells[2].Value.ToString() == "Both")
                    {
                        Tb_Remarks.Text = "Weighted Score";
                        DGV_Result.Rows[0].Cells["C_Status"].Value = C_Result.State.Weighted;
                    }
                    else
                    {
                        Tb_Remarks.Text = "Weighted  & Split Score";
                        DGV_Result.Rows[0].Cells["C_Status"].Value = C_Result.State.Weighted | C_Result.State.Split;
                    }
                    // The score cells show "n/a" because the result is scored from the weighted
                    // rows rather than from a single score; the match points are blanked until the
                    // section is rescored.
                    DGV_Result.Rows[0].Cells["C_NS_Score"].Value = "n/a";
                    DGV_Result.Rows[0].Cells["C_EW_Score"].Value = "n/a";

                    DGV_Result.CurrentCell          = DGV_Result.Rows[0].Cells[0];
                    DGV_Result.Enabled              = true;
                    B_OK.Enabled                    = true;

                    DGV_Result.Rows[0].Cells["C_NS_Points"].Value = string.Empty;
                    DGV_Result.Rows[0].Cells["C_EW_Points"].Value = string.Empty;
                }
                else
                {
                    // When the totals are wrong, the weighted rows are kept so they can be
                    // corrected, while the result goes back to its plain played score.
                    using (CenterWinDialog _ = new(this))
                        MessageBox.Show(this, "Probabilities of Weighted Scores do not sum to 100%", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    Tb_Remarks.Text         = string.Empty;
                    DGV_Result.Rows[0].Cells["C_Status"].Value = string.Empty;
                    ReCalculateScores();

                    // The result grid stays disabled and OK stays off, so the dialog cannot be
                    // confirmed until the rows are corrected, removed or discarded.
                    DGV_Result.Enabled      = false;
                    B_OK.Enabled            = false;
                }
            }
            DGV_Result.CellValidating      += DGV_Result_CellValidating;
            DGV_Result.CellValueChanged    += DGV_Result_CellValueChanged;
        }

        /// <summary>
        /// Puts a hint in the status strip for the column just entered. In a non-pairs event the
        /// seat columns are still named C_N to C_W, so they fall to the default and get no hint.
        /// </summary>
        private void DGV_Result_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView        thisdgv = sender as DataGridView;
            // Switches on the column name and not its index, because Load renames columns 0 and 2
            // in a pairs event.
            switch (thisdgv.Columns[e.ColumnIndex].Name)
            {
                case "C_NS":
                case "C_EW":
                    Field_Hint.Text = "Edit team members, you can only swap players or pairs around";
                    break;
                case "C_Bid":
                    Field_Hint.Text = "Edit bid, can also be \"Pass\", or \"No Play\", or delete contents";
                    break;
                case "C_NS_Score":
                case "C_EW_Score":
                    Field_Hint.Text = "Edit score, can also be an Artificial Score, ie AVE(±) or an Assigned Score, or delete contents";
                    break;
                case "C_Status":
                    Field_Hint.Text = "Enter \"Fouled\", \"F\" or \"f\" for Fouled Board, or delete contents";
                    break;
                default:
                    Field_Hint.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Checks an edit before it is committed. A changed value goes to
        /// C_Utilities.ValidateEditedResult, and a result of -1 cancels the edit so the cell stays
        /// open. An unchanged value raises no CellValueChanged, so if Enter was pressed the commit
        /// is done here directly.
        /// </summary>
        private void DGV_Result_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            _                               = ThisEvent.Sections[ThisEvent.SectionIndex].Movements[0];
            DataGridView dgv                = sender as DataGridView;

            if (DGV_Result.Rows.Count > 0 && e.ColumnIndex >= 0)
            {
                // FormattedValue is the text in the editor; it is trimmed before being compared
                // with the cell's stored value, where null counts as empty.
                string FV                   = e.FormattedValue.ToString().Trim();
                string ov                   = DGV_Result.Rows[0].Cells[e.ColumnIndex].Value != null ? ov = DGV_Result.Rows[0].Cells[e.ColumnIndex].Value.ToString() : ov = string.Empty;
                C_HistoryLog.Log($"F_EditResult.DGV_Result_CellValidating - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} Column Name: {dgv.Columns[e.ColumnIndex].Name}, Old Value: {DGV_Result.Rows[0].Cells[e.ColumnIndex].Value}, New Value: {e.FormattedValue}");

                // All three handlers are unhooked while the validator runs, since it can write
                // cells and remarks that would otherwise set off rescoring or enable OK.
                DGV_Result.CellValidating  -= DGV_Result_CellValidating;
                DGV_Result.CellValueChanged -= DGV_Result_CellValueChanged;
                Tb_Remarks.TextChanged     -= Tb_Remarks_TextChanged;

                // Retyping the same text counts as no change, so the validator does not run for
                // it.
                if (FV != ov)
                {
                    if (C_Utilities.ValidateEditedResult(this, dgv, e) == -1)
                        e.Cancel                    = true;
                }
                else
                    if (EnterKeyDepressed)
                {
                    // B_OK_Click closes the dialog from inside this validating event.
                    B_OK_Click(this, null);
                }

                DGV_Result.CellValidating      += DGV_Result_CellValidating;
                DGV_Result.CellValueChanged    += DGV_Result_CellValueChanged;
                Tb_Remarks.TextChanged         += Tb_Remarks_TextChanged;
            }
        }

        /// <summary>
        /// Runs after a result cell is committed. It upper-cases and trims the value, blanks the
        /// match points, applies the rule for the changed column (players, contract, declarer or
        /// tricks, adjusted score, or fouled status), and then works out the score and whether OK
        /// can be enabled. If Enter was pressed, it finishes with B_OK_Click.
        /// </summary>
        private void DGV_Result_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv                = sender as DataGridView;
            string        chg               = dgv.Columns[e.ColumnIndex].Name;
            // Enabled first; the branches below may turn it off again, for example while an
            // artificial score still lacks its other side.
            B_OK.Enabled                    = true;
            if (DGV_Result.Rows.Count > 0 && e.ColumnIndex >= 0)
            {
                string nv                   = string.Empty;
                StringBuilder sb            = new StringBuilder(10);

                // Unhooked because this handler writes back into the same row, which would
                // otherwise raise this event again for each write.
                DGV_Result.CellValidating      -= DGV_Result_CellValidating;
                DGV_Result.CellValueChanged    -= DGV_Result_CellValueChanged;
                Tb_Remarks.TextChanged         -= Tb_Remarks_TextChanged;


                // A cleared cell is stored as an empty string and not null, so later ToString
                // calls on it do not throw.
                if (DGV_Result.Rows[0].Cells[e.ColumnIndex].Value == null)
                    DGV_Result.Rows[0].Cells[e.ColumnIndex].Value = (nv = string.Empty);
                else
                {
                    nv                          = DGV_Result.Rows[0].Cells[e.ColumnIndex].Value.ToString();
                    // Upper-cases the value; for example "4sx " becomes "4SX".
                    nv                          = nv.ToUpper().Trim();
                    DGV_Result.Rows[0].Cells[e.ColumnIndex].Value = nv;
                }

                C_HistoryLog.Log($"F_EditResult.DGV_Result_CellValueChanged - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Column Name: {chg};  New Value: {nv}");
                // Any edit makes the stored match points stale, so they are blanked until the
                // section is rescored.
                DGV_Result.Rows[0].Cells["C_NS_Points"].Value = string.Empty;
                DGV_Result.Rows[0].Cells["C_EW_Points"].Value = string.Empty;

                //*****************
                //* Player Change *
                //*****************
                if (chg == "C_NS" || chg == "C_EW" || chg == "C_N" || chg == "C_S" || chg == "C_E" || chg == "C_W")
                    C_Utilities.ProcessPlayerChange(DGV_Result, nv, ThisResult);

                //*************
                //* Contract  *
                //*************
                else if (chg == "C_Bid")
                {
                    // Splits off a double or redouble suffix and writes it back in lower case. For
                    // example "3NXX" becomes "3Nxx" and "4SX" becomes "4Sx". A pass or no-play
                    // spelling is replaced whole, with x at 0 and nothing appended, so "PASS" is
                    // stored as "Passed Out".
                    if (nv != string.Empty)
                    {
                        int x                       = 0;
                        sb.Clear();

                        // XX is tested before X, so that a redouble is not read as a single
                        // double.
                        if (nv.Substring(nv.Length - 2).ToUpper() == "XX")
                        {
                            sb.Append("xx");
                            x                           = 2;
                        }
                        else if (nv.Substring(nv.Length - 1) == "X")
                        {
                            sb.Append("x");
                            x                           = 1;
                        }
                        else if (nv == "PASS")
                        {
                            nv                          = "Passed Out";
                            x                           = 0;
                        }
                        else if (nv == "PASSED")
                        {
                            nv                          = "Passed Out";
                            x                           = 0;
                        }
                        else if (nv == "PASSED Out")
                        {
                            nv                          = "Passed Out";
                            x                           = 0;
                        }
                        else if (nv == "NO PLAY")
                        {
                            nv                          = "Not Played";
                            x                           = 0;
                        }
                        else if (nv == "NOT PLAYED")
                        {
                            nv                          = "Not Played";
                            x                           = 0;
                        }

                        // Prepends the bid without its suffix; for "3NXX" that is "3N", giving
                        // "3N" + "xx".
                        sb.Insert(0, nv.Substring(0, nv.Length - x));
                        DGV_Result.Rows[0].Cells[e.ColumnIndex].Value = sb.ToString();
                    }
                    // A cleared, passed-out or unplayed bid leaves nothing to declare, so every
                    // cell from By to the end of the row is blanked: By, Lead, Tricks, scores,
                    // points and status.
                    if (nv == string.Empty || nv == "Passed Out" || nv == "Not Played")
                        for (int i = dgv.Columns["C_By"].Index; i < dgv.Columns.Count; i++)
                            DGV_Result.Rows[0].Cells[i].Value = string.Empty;
                }

                //*************
                //* By/Tricks *
                //*************
                else if ((chg == "C_By" || chg == "C_Tricks") && nv == string.Empty)
                {
                    // Without a declarer or a trick count the contract cannot be scored, so the
                    // bid and every cell after it are blanked.
                    for (int i = dgv.Columns["C_Bid"].Index; i < dgv.Columns.Count; i++)
                        DGV_Result.Rows[0].Cells[i].Value = string.Empty;
                }

                //*****************
                //* Artificial or *
                //*  Given Score  * 
                //*****************
                else if (chg == "C_NS_Score" || chg == "C_EW_Score")
                {
                    // An AVE, AVE+ or AVE- entry makes the result Artificial; any other non-empty
                    // entry makes it Assigned. Either way the weighted rows are dropped, since an
                    // adjusted score replaces them.
                    if (!string.IsNullOrEmpty(nv))
                    {
                        if (nv == "AVE" || nv == "AVE+" || nv == "AVE-")
                        {
                            if (chg == "C_NS_Score")
                            {
                                // The other side's score is kept only if it is also an AVE form;
                                // for example NS "AVE+" keeps EW "AVE-" but blanks EW "420". The
                                // check is a case-insensitive match of "ave" anywhere in the text.
                                if (DGV_Result.Rows[0].Cells[e.ColumnIndex + 1].Value != null && (!Regex.IsMatch(DGV_Result.Rows[0].Cells[e.ColumnIndex + 1].Value.ToString(), "(?i)ave", RegexOptions.IgnoreCase)))
                                    DGV_Result.Rows[0].Cells[e.ColumnIndex + 1].Value = string.Empty;
                            }
                            else
                            if (DGV_Result.Rows[0].Cells[e.ColumnIndex - 1].Value != null && (!Regex.IsMatch(DGV_Result.Rows[0].Cells[e.ColumnIndex - 1].Value.ToString(), "(?i)ave", RegexOptions.IgnoreCase)))
                                DGV_Result.Rows[0].Cells[e.ColumnIndex - 1].Value = string.Empty;

                            B_OK.Enabled = false;
                            // OK is enabled only when both sides hold an AVE form, so an
                            // artificial score cannot be saved for one side alone.
                            if ((DGV_Result.Rows[0].Cells["C_NS_Score"].Value != null && DGV_Result.Rows[0].Cells["C_EW_Score"].Value != null) &&
                                 (Regex.IsMatch(DGV_Result.Rows[0].Cells["C_NS_Score"].Value.ToString(), "(?i)ave", RegexOptions.IgnoreCase) &&
                                  Regex.IsMatch(DGV_Result.Rows[0].Cells["C_EW_Score"].Value.ToString(), "(?i)ave", RegexOptions.IgnoreCase)))
                                B_OK.Enabled = true;

                            // Written with the TextChanged handler unhooked, so setting the
                            // remarks does not itself enable OK.
                            Tb_Remarks.Text = "Artificial Adjusted Score";
                            DGV_Result.Rows[0].Cells["C_Status"].Value = C_Result.State.Artificial;
                            DGV_WeightedScore.Rows.Clear();
                            B_Remove.Enabled = false;
                            Gb_WeightedScore.Enabled = true;
                        }
                        else
                        {
                            // An assigned score is entered for one side only, so the opposite
                            // side's cell is blanked.
                            if (chg == "C_NS_Score")
                                DGV_Result.Rows[0].Cells[e.ColumnIndex + 1].Value = string.Empty;
                            else
                                DGV_Result.Rows[0].Cells[e.ColumnIndex - 1].Value = string.Empty;

                            Tb_Remarks.Text         = "Assigned Adjusted Score";
                            DGV_Result.Rows[0].Cells["C_Status"].Value = C_Result.State.Assigned;
                            DGV_WeightedScore.Rows.Clear();
                            B_Remove.Enabled = false;
                            Gb_WeightedScore.Enabled = true;
                        }
                    }
                    else
                    {
                        // Clearing either score clears both and the status. The final block below
                        // then rescores from a complete contract and enables OK; with no complete
                        // contract, OK stays off.
                        DGV_Result.Rows[0].Cells["C_NS_Score"].Value = string.Empty;
                        DGV_Result.Rows[0].Cells["C_EW_Score"].Value = string.Empty;
                        DGV_Result.Rows[0].Cells["C_Status"].Value = null;
                        Tb_Remarks.Text         = string.Empty;
                        DGV_WeightedScore.Rows.Clear();
                        Gb_WeightedScore.Enabled = true;
                        B_Add.Enabled = true;
                        B_Remove.Enabled = false;
                        B_Discard.Enabled = false;
                        B_OK.Enabled    = false;
                    }
                }

                //*************
                //*   Fouled  *
                //*************
                else if (chg == "C_Status")
                {
                    // Any non-empty text marks the board Fouled, whatever was typed, and drops the
                    // weighted rows.
                    if (!string.IsNullOrEmpty(nv))
                    {
                        DGV_Result.Rows[0].Cells["C_Status"].Value = C_Result.State.Fouled;
                        Tb_Remarks.Text             = "Fouled Board";
                        DGV_WeightedScore.Rows.Clear();
                        B_Remove.Enabled            = false;
                        B_Discard.Enabled           = false;
                        B_OK.Enabled                = true;
                    }
                    else
                    {
                        // A Suspicious Board can be played but the result deemed to be unreliable 
                        if ((ThisResult.Status & C_Result.State.Suspicious) == C_Result.State.Suspicious)
                        {
                            // A cleared status on a Suspicious result becomes Good only when the
                            // row is a full, well-formed contract: a level 1 to 7 with a strain
                            // and up to two X, tricks 0 to 13, and a seat N, S, E or W. For
                            // example "4Hx", "10", "S" gives Good; anything else gives NotPlayed.
                            if (Regex.Match(DGV_Result.Rows[0].Cells["C_Bid"].Value.ToString(), @"(?i)^[1-7]{1,1}(C|D|H|S|NT){1,1}X{0,2}$", RegexOptions.IgnoreCase).Success && int.TryParse(DGV_Result.Rows[0].Cells["C_Tricks"].Value.ToString(), out int t) && t >= 0 && t <= 13 && Regex.Match(DGV_Result.Rows[0].Cells["C_By"].Value.ToString(), @"(?i)^(N|S|E|W){1,1}$", RegexOptions.IgnoreCase).Success)
                            {
                                DGV_Result.Rows[0].Cells["C_Status"].Value = C_Result.State.Good;
                            }
                            else
                                DGV_Result.Rows[0].Cells["C_Status"].Value = C_Result.State.NotPlayed;
                        }
                        else
                            DGV_Result.Rows[0].Cells["C_Status"].Value = C_Result.State.NotPlayed;

                        Tb_Remarks.Text             = string.Empty;
                        DGV_WeightedScore.Rows.Clear();
                        Gb_WeightedScore.Enabled    = true;
                        B_Remove.Enabled            = false;
                        B_Discard.Enabled           = false;
                        B_OK.Enabled                = true;
                    }
                }

                // Artificial and Assigned results keep their entered scores. For any other status,
                // the score is rebuilt when the bid is "Passed Out" or Bid, By and Tricks are all
                // filled.
                string os                       = string.Empty;
                if (DGV_Result.Rows[0].Cells["C_Status"].Value != null)
                    os                          = DGV_Result.Rows[0].Cells["C_Status"].Value.ToString();

                if (os != C_Result.State.Artificial.ToString() && os != C_Result.State.Assigned.ToString())
                {
                    // Rescores and enables OK for a passed-out board or a complete contract. A bid
                    // that is "Not Played", "Passed Out" or empty also enables OK. A partial
                    // contract, such as a bid with no tricks, leaves OK off.
                    if ((DGV_Result.Rows[0].Cells["C_Bid"].Value.ToString() == "Passed Out") || (DGV_Result.Rows[0].Cells["C_Bid"].Value.ToString() != string.Empty &&
                        DGV_Result.Rows[0].Cells["C_By"].Value.ToString()   != string.Empty && DGV_Result.Rows[0].Cells["C_Tricks"].Value.ToString() != string.Empty))
                    {
                        ReCalculateScores();
                        B_OK.Enabled = true;
                    }
                    else
                        if ((DGV_Result.Rows[0].Cells["C_Bid"].Value.ToString() == "Not Played") || (DGV_Result.Rows[0].Cells["C_Bid"].Value.ToString() == "Passed Out") || DGV_Result.Rows[0].Cells["C_Bid"].Value.ToString() == string.Empty)
                        B_OK.Enabled = true;
                    else
                        B_OK.Enabled = false;

                }

                // Rehooked before the Enter check, because B_OK_Click can raise further grid
                // events while it commits.
                DGV_Result.CellValidating  += DGV_Result_CellValidating;
                DGV_Result.CellValueChanged += DGV_Result_CellValueChanged;
                Tb_Remarks.TextChanged     += Tb_Remarks_TextChanged;

                // Cleared before calling B_OK_Click, so the commit happens only once for one Enter
                // press.
                if (EnterKeyDepressed)
                {
                    EnterKeyDepressed       = false;
                    B_OK_Click(this, null);
                }
            }
        }

        /// <summary>
        /// Clears the selection and hint when focus leaves the result grid, so no cell looks
        /// selected while the weighted grid or remarks are in use.
        /// </summary>
        private void DGV_Result_Leave(object sender, EventArgs e)
        {
            DGV_Result.ClearSelection();
            Field_Hint.Text                     = string.Empty;
        }

        /// <summary>
        /// Draws group labels ("Pairs" or "Players", "Score", "Match Points") in the top half of
        /// the 40-pixel column header, above the individual column headings.
        /// </summary>
        private void DGV_Result_Paint(object sender, PaintEventArgs e)
        {
            Rectangle headerRect = new Rectangle();
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Alignment                = StringAlignment.Center;
            format.LineAlignment            = StringAlignment.Center;

            // The first label names what the seat columns hold: pairs in a pairs event, players
            // otherwise.
            string pn                       = ThisEvent.Class == S_Globals.MovementClass.Pairs ? "Pairs" : "Players";

            // Setup header for closest/NS Pair/Player
            headerRect                      = DGV_Result.GetCellDisplayRectangle(0, -1, true);
            // The span is the sum of the first four columns' set widths, hidden ones included,
            // less 14 pixels; non-pairs events shift it 6 pixels right.
            int w                           = DGV_Result.Columns[0].Width + DGV_Result.Columns[1].Width + DGV_Result.Columns[2].Width + DGV_Result.Columns[3].Width - 14;
            if (ThisEvent.Class != S_Globals.MovementClass.Pairs)
                headerRect.X                += 6;
            headerRect.Y++;
            // Halving the header height keeps the label in the upper half, so the column names
            // below stay visible.
            headerRect.Height               /= 2;
            headerRect.Width                = w;

            e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLightLight), headerRect);
            e.Graphics.DrawString(pn, DGV_Result.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(DGV_Result.ColumnHeadersDefaultCellStyle.ForeColor), headerRect, format);

            // Setup header for scores
            headerRect                      = DGV_Result.GetCellDisplayRectangle(DGV_Result.Columns.IndexOf(DGV_Result.Columns["C_NS_Score"]), -1, true);
            // The span covers both score columns plus one pixel for the divider, inset 4 pixels on
            // each side: with widths 50 and 50 it is 101 - 8 = 93 pixels.
            w                               = DGV_Result.Columns["C_NS_Score"].Width + DGV_Result.Columns["C_EW_Score"].Width + 1;
            headerRect.X                    += 4;
            headerRect.Y                    += 3;
            headerRect.Height               /= 2;
            headerRect.Width                = w - 8;

            e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLightLight), headerRect);
            e.Graphics.DrawString("Score", DGV_Result.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(DGV_Result.ColumnHeadersDefaultCellStyle.ForeColor), headerRect, format);

            // Setup header for matchpoints
            headerRect                      = DGV_Result.GetCellDisplayRectangle(DGV_Result.Columns.IndexOf(DGV_Result.Columns["C_NS_Points"]), -1, true);
            // The same span rule for the two match-point columns: 55 + 55 + 1 - 8 = 103 pixels.
            w                               = DGV_Result.Columns["C_NS_Points"].Width + DGV_Result.Columns["C_EW_Points"].Width + 1;
            headerRect.X                    += 4;
            headerRect.Y                    += 3;
            headerRect.Height               /= 2;
            headerRect.Width                = w - 8;

            e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLightLight), headerRect);
            e.Graphics.DrawString("Match Points", DGV_Result.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(DGV_Result.ColumnHeadersDefaultCellStyle.ForeColor), headerRect, format);

        }

        /// <summary>
        /// Any weighted-score cell goes straight into edit mode on entry, with its contents
        /// selected.
        /// </summary>
        private void DGV_WeightedScore_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DGV_WeightedScore.BeginEdit(true);
        }

        /// <summary>
        /// Checks a weighted-score cell before commit. A score must be an integer from -7600 to
        /// 7600, and a probability must be 1 to 3 digits, with an optional "%", no greater than
        /// 100. Apply To is only checked against a neighbouring row. Empty or unchanged input is
        /// not checked.
        /// </summary>
        private void DGV_WeightedScore_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string fv                       = e.FormattedValue.ToString().Trim();
            // Null counts as empty, so a first entry into a new row is always seen as a change.
            string ov                       = DGV_WeightedScore.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null ? ov = DGV_WeightedScore.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() : ov = string.Empty;

            // Unhooked so that the message boxes and any change of focus they cause do not raise
            // these events again while this check is still running.
            DGV_WeightedScore.CellValidating    -= DGV_WeightedScore_CellValidating;
            DGV_WeightedScore.CellValueChanged  -= DGV_WeightedScore_CellValueChanged;
            Tb_Remarks.Validated                -= Tb_Remarks_TextChanged;
            C_HistoryLog.Log("F_EditResult.DGV_WeightedScore_CellValidating - Row Index: " + e.RowIndex + ";   Column Index: " + e.ColumnIndex + "; New Value: " + e.FormattedValue + ";  Old Value: " + ov);

            if (fv != ov && fv != string.Empty)
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        // For example "420" and "-1100" pass, while "abc" or "8000" cancel the
                        // edit and keep the cell open.
                        if (!int.TryParse(fv, out int s))
                        {
                            using (CenterWinDialog _ = new(this))
                                MessageBox.Show(this, "Invalid NS Score - must be numeric", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel            = true;
                        }
                        else if (s > 7600 || s < -7600)
                        {
                            using (CenterWinDialog _ = new(this))
                                MessageBox.Show(this, "Impossible NS Score - out of range", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel            = true;
                        }
                        break;

                    case 1:
                        // For example "50", "50%" and "100%" pass, while "101", "5.5" and "50 %"
                        // fail.
                        Regex r                 = new(@"^\d{1,3}%?$");
                        Match m                 = r.Match(fv);
                        if (!m.Success || int.Parse(m.Value.Replace("%", "")) > 100)
                        {
                            using (CenterWinDialog _ = new(this))
                                MessageBox.Show(this, "Invalid Probability", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel            = true;
                        }
                        break;

                    case 2:
                        // The new Apply To value is compared with the row above, or with row 1
                        // when row 0 is edited. Setting "Both" next to NS/EW, or NS/EW next to
                        // "Both", only gives a warning: the edit is not cancelled, and
                        // B_WS_Apply_Click's totals check then rejects the mix.
                        if (DGV_WeightedScore.Rows.Count > 1)
                        {
                            int x                       = e.RowIndex - 1;
                            if (e.RowIndex == 0) x = e.RowIndex + 1;
                            if (DGV_WeightedScore.Rows[x].Cells[2].Value.ToString() == "Both" && fv != "Both" || DGV_WeightedScore.Rows[x].Cells[2].Value.ToString() != "Both" && fv == "Both")
                            {
                                using (CenterWinDialog _ = new(this))
                                    MessageBox.Show(this, "Cannot mix \"Weighted\" and \"Weighted & Split\" scores", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        break;
                }
            }
            // Rehooked at the end of every path, including a cancelled edit.
            DGV_WeightedScore.CellValidating    += DGV_WeightedScore_CellValidating;
            DGV_WeightedScore.CellValueChanged  += DGV_WeightedScore_CellValueChanged;
            Tb_Remarks.Validated                += Tb_Remarks_TextChanged;
        }

        /// <summary>
        /// Makes every probability end with exactly one "%": "50" becomes "50%", and "50%" is left
        /// as it is.
        /// </summary>
        private void DGV_WeightedScore_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            for (int i = 0; i < DGV_WeightedScore.Rows.Count; i++)
            {
                if (DGV_WeightedScore.Rows[i].Cells[1].Value != null)
                {
                    string s                    = DGV_WeightedScore.Rows[i].Cells[1].Value.ToString().Replace("%", "");
                    // Mono raises CellValueChanged again even when the value is unchanged
                    if (DGV_WeightedScore.Rows[i].Cells[1].Value.ToString() != s + "%")
                        DGV_WeightedScore.Rows[i].Cells[1].Value = s + "%";
                }
            }
        }

        /// <summary>
        /// Unlocks the weighted grid, which Shown made read-only when it had loaded rows, and shows
        /// how to enter a split score.
        /// </summary>
        private void Gb_WeightedScore_Enter(object sender, EventArgs e)
        {
            DGV_WeightedScore.ReadOnly      = false;
            Field_Hint.Text                 = "For a Weighted && Split score, set the 'Apply To' column to either 'NS' or 'EW'";
        }

        private void Gb_WeightedScore_Leave(object sender, EventArgs e)
        {
            Field_Hint.Text                 = string.Empty;
        }
        
        /// <summary>
        /// Scores the contract in row 0 through a temporary C_Result holding only the board number,
        /// bid, declarer and tricks, so ThisResult is not changed. The computed NS and EW scores
        /// are written into the grid. The Bid, By and Tricks cells must not be null.
        /// </summary>
        private void ReCalculateScores()
        {
            C_Result result                 = new C_Result
            {
                Board                       = BoardNbr,
                Bid                         = DGV_Result.Rows[0].Cells["C_Bid"].Value.ToString(),
                By                          = DGV_Result.Rows[0].Cells["C_By"].Value.ToString(),
                Tricks                      = DGV_Result.Rows[0].Cells["C_Tricks"].Value.ToString()
            };
            // C_Result.CalculateResultScore fills NSScore and EWScore on the temporary result.
            result.CalculateResultScore();

            DGV_Result.Rows[0].Cells["C_NS_Score"].Value = result.NSScore;
            DGV_Result.Rows[0].Cells["C_EW_Score"].Value = result.EWScore;
        }

        /// <summary>
        /// A remarks change enables OK. For that reason, code that sets the remarks without a user
        /// edit unhooks this handler first, or disables OK afterwards.
        /// </summary>
        private void Tb_Remarks_TextChanged(object sender, EventArgs e)
        {
            C_HistoryLog.Log($"F_EditResult.Tb_Remarks_TextChanged - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}");
            B_OK.Enabled = true;
        }
    }
}
