/*
 * Builds the rows and headers of the section-progress grids, and keeps edits to the boards grid in
 * step with a shared boards mutex. The Configure methods size and label the player, round, table
 * and result grids from the section's teams, the movement's rounds, tables and relays, and the
 * event's sections. The boards-grid handlers form an edit cycle. Starting an in-cell edit takes
 * Mut_Board and starts EditTimer. Validation and value-change processing run with their own
 * handlers detached. Ending the edit, or the deferred tail of a value change, stops the timer and
 * releases the mutex. Double-clicking a cell opens a modal F_EditResult dialog instead, and the
 * follow-up runs after the click message has finished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    public partial class F_SectionInProgress : F_Bridge_Scorer
    {
        #region METHODS

        /// <summary>
        /// Fills either the single pairs grid (one winner) or the separate NS and EW grids. Every
        /// pair except the missing pair gets one row, headed by its number and painted red. Rows
        /// are appended to whatever the grid already holds; the grid is not cleared here.
        /// </summary>
        private void ConfigurePairsDGV()
        {
            // Columns 1 and 3 show the identifier chosen in settings. Any PlayerIdMethod other
            // than this exact string gets the "Club Id" heading.
            bool EBU = (C_Settings.PlayerIdMethod == "EBU Number");
            if (ThisSection.Event.NbrWinners == 1)
            {
                DGV_PlayerPairs.TopLeftHeaderCell.Value                     = "Pair";
                DGV_PlayerPairs.TopLeftHeaderCell.Style.Alignment           = DataGridViewContentAlignment.MiddleCenter;

                DGV_PlayerPairs.Columns[1].HeaderText                       = EBU ? "EBU No." : "Club Id";
                DGV_PlayerPairs.Columns[1].HeaderCell.Style.Alignment       = DataGridViewContentAlignment.MiddleCenter;
                
                DGV_PlayerPairs.Columns[3].HeaderText                       = EBU ? "EBU No." : "Club Id";
                DGV_PlayerPairs.Columns[3].HeaderCell.Style.Alignment       = DataGridViewContentAlignment.MiddleCenter;

                foreach (C_Team Pair in ThisSection.Teams)
                { if (!Pair.IsMissingPair)
                  { DGV_PlayerPairs.Rows.Add();
                    // The format right-aligns to width 2 with no leading zero. Team 7 becomes " 7"
                    // and team 12 becomes "12"; a team number of 0 would print as two spaces,
                    // because "##" prints nothing for zero.
                    DGV_PlayerPairs.Rows[^1].HeaderCell.Value               = $"{Pair.TeamNbr,2:##}";
                    DGV_PlayerPairs.Rows[^1].DefaultCellStyle.BackColor     = Color.Red;
                  }
                }
                // Drops the default selection on the first row so that no pair shows as picked.
                DGV_PlayerPairs.ClearSelection();
            }

            else
            { DGV_Players_NS.TopLeftHeaderCell.Value                        = "NS";
              DGV_Players_NS.TopLeftHeaderCell.Style.Alignment              = DataGridViewContentAlignment.MiddleCenter;

              DGV_Players_NS.Columns[1].HeaderText                          = EBU ? "EBU No." : "Club Id";
              DGV_Players_NS.Columns[1].HeaderCell.Style.Alignment          = DataGridViewContentAlignment.MiddleCenter;

              DGV_Players_NS.Columns[3].HeaderText                          = EBU ? "EBU No." : "Club Id";
              DGV_Players_NS.Columns[3].HeaderCell.Style.Alignment          = DataGridViewContentAlignment.MiddleCenter;

              DGV_Players_EW.TopLeftHeaderCell.Value                        = "EW";
              DGV_Players_EW.TopLeftHeaderCell.Style.Alignment              = DataGridViewContentAlignment.MiddleCenter;

              DGV_Players_EW.Columns[1].HeaderCell.Style.Alignment          = DataGridViewContentAlignment.MiddleCenter;
              DGV_Players_EW.Columns[1].HeaderText                          = EBU ? "EBU No." : "Club Id";
              DGV_Players_EW.Columns[3].HeaderCell.Style.Alignment          = DataGridViewContentAlignment.MiddleCenter;
              DGV_Players_EW.Columns[3].HeaderText                          = EBU ? "EBU No." : "Club Id";

              // With two winners, each pair goes to the NS grid or the EW grid according to IsNS,
              // so each grid lists only its own direction.
              foreach (C_Team Pair in ThisSection.Teams)
              { if (!Pair.IsMissingPair)
                { if (Pair.IsNS)
                  { DGV_Players_NS.Rows.Add();
                    DGV_Players_NS.Rows[^1].HeaderCell.Value                = $"{Pair.TeamNbr,2:##}";
                    DGV_Players_NS.Rows[^1].DefaultCellStyle.BackColor      = Color.Red;
                  }
                  else
                  { DGV_Players_EW.Rows.Add();
                    DGV_Players_EW.Rows[^1].HeaderCell.Value                = $"{Pair.TeamNbr,2:##}";
                    DGV_Players_EW.Rows[^1].DefaultCellStyle.BackColor      = Color.Red;
                  }
                }
              }
              DGV_Players_NS.ClearSelection();
              DGV_Players_EW.ClearSelection();
            }
        }

        /// <summary>
        /// Rebuilds the rounds grid with one row per round and the tables grid with one row per
        /// table. A "Relay" row is inserted directly after any table that is the low table of a
        /// relay.
        /// </summary>
        private void ConfigureRoundsAndTablesDGV()
        {
            int SectionIndex = ThisEvent.SectionIndex;
            C_Relay Relay = null;

            DGV_Rounds.Rows.Clear();
            DGV_Rounds.TopLeftHeaderCell.Value                              = "Round";
            DGV_Rounds.TopLeftHeaderCell.Style.Alignment                    = DataGridViewContentAlignment.MiddleCenter;

            // Rows are indexed by i, which is valid because the grid was just cleared. The loop
            // relies on ThisMovement.Rounds holding at least NbrRounds entries.
            for (int i = 0; i < ThisSection.NbrRounds; i++)
            { DGV_Rounds.Rows.Add();
              DGV_Rounds.Rows[i].HeaderCell.Value                           = $"{i + 1}";
              DGV_Rounds.Rows[i].DefaultCellStyle.BackColor                 = Color.Red;

              DGV_Rounds.Rows[i].Cells[0].Value                             = "Not Started";

              // A round whose arrow is fully or partly switched is turned yellow, overriding the
              // red set above, and column 3 is labelled to match.
              if (ThisMovement.Rounds[i].ArrowX == C_Round.ArrowXState.ArrowX)
              { DGV_Rounds.Rows[i].DefaultCellStyle.BackColor               = Color.Yellow;
                DGV_Rounds.Rows[i].Cells[3].Value                           = "Arrow Switched";
              }
              else if (ThisMovement.Rounds[i].ArrowX == C_Round.ArrowXState.Partial_ArrowX)
              { DGV_Rounds.Rows[i].DefaultCellStyle.BackColor               = Color.Yellow;
                DGV_Rounds.Rows[i].Cells[3].Value                           = "Arrow Switched (Partial)";
              }
            }

            DGV_Tables.Rows.Clear();
            DGV_Tables.TopLeftHeaderCell.Value                              = "Table";
            DGV_Tables.TopLeftHeaderCell.Style.Alignment                    = DataGridViewContentAlignment.MiddleCenter;
            for (int i = 0; i < ThisMovement.Tables.Count; i++)
            { DGV_Tables.Rows.Add();

              DGV_Tables.Rows[^1].Cells["C_TableNbr"].Value                 = ThisMovement.Tables[i].TableNbr;
              // A shared-board table overwrites the plain number with text such as "5 - Share with
              // 6". Rows.Count - 1 is the same row as [^1].
              if (ThisMovement.Tables[i].IsSharedBoard)
              { DGV_Tables.Rows[DGV_Tables.Rows.Count - 1].Cells["C_TableNbr"].Value = $"{ThisMovement.Tables[i].TableNbr} - Share with {ThisMovement.Tables[i].ShareTableNbr}";
              }
              // The LogOnOff enum value is used directly as an index into LoggedOnStatusString, so
              // the two must stay in the same order.
              DGV_Tables.Rows[^1].Cells["C_TableStatus"].Value              = C_Table.LoggedOnStatusString[(int)ThisMovement.Tables[i].LogOnOff];
              if (ThisMovement.Tables[i].LogOnOff == C_Table.State.Not_Logged_On)
              { DGV_Tables.Rows[^1].Cells["C_TableStatus"].Style.BackColor  = Color.Red;
              }
              else
              { DGV_Tables.Rows[^1].Cells["C_TableStatus"].Style.BackColor  = Color.LightGreen;
              }
              // Find returns only the first relay whose TableLo matches this table, so at most one
              // relay row follows each table.
              Relay = ThisMovement.Relays.Find(x => x.TableLo == ThisMovement.Tables[i].TableNbr);
              if (Relay != null)
              { DGV_Tables.Rows.Add();
                DGV_Tables.Rows[^1].Cells["C_TableNbr"].Value               = "Relay";
                DGV_Tables.Rows[^1].Cells["C_TableStatus"].Value            = $"{Relay.NbrBrdSets} Boardset(s)";
                DGV_Tables.Rows[^1].Cells["C_TableStatus"].Style.BackColor  = Color.Yellow;
              }
            }
        }

        /// <summary>
        /// Sizes the results grid(s) with one row per reporting pair, across one movement or, for a
        /// multi-section view, across the first movement of every real section that has started. If
        /// no movement qualifies, the grids are left exactly as they were, not even cleared.
        /// </summary>
        public void ConfigureResultsDGV()
        {
            // The 5 is only the initial list capacity; more sections can still be added.
            List<C_Movement> Movements = new(5);
            if (ThisSection.Status != C_Section.State.MultiSection)
            {
                Movements.Add(ThisSection.Movements[0]);
            }
            else
            {
                foreach (C_Section Section in ThisEvent.Sections)
                { if (Section.Status != C_Section.State.MultiSection && Section.Status != C_Section.State.Not_Started)
                  {
                      Movements.Add(Section.Movements[0]);
                  }
                }
            }
            if (Movements.Count > 0)
            {
                if (ThisSection.Event.NbrWinners == 1)
                { 
                    DGV_Results.Rows.Clear();
                    // BoardPointsName is read as a table with one row per scoring method and three
                    // column headings for grid columns 3, 4 and 5.
                    DGV_Results.Columns[3].HeaderText                       = S_Globals.BoardPointsName[(int)ThisEvent.ScoringMethod, 0];
                    DGV_Results.Columns[4].HeaderText                       = S_Globals.BoardPointsName[(int)ThisEvent.ScoringMethod, 1];
                    DGV_Results.Columns[5].HeaderText                       = S_Globals.BoardPointsName[(int)ThisEvent.ScoringMethod, 2];

                    // Adds one row per team of each movement's section. One row (row 0) is removed
                    // for each section with a missing pair, so 8 teams with one missing gives 7
                    // rows.
                    foreach (C_Movement Moverment in Movements)
                    { DGV_Results.Rows.Add(Moverment.Section.Teams.Count);
                      if (Moverment.Section.MissingPair)
                      { DGV_Results.Rows.RemoveAt(0);
                      }
                    }
                }
                else
                { int NbrNSResults;
                  int NbrEWResults;

                  DGV_Results_NS.Rows.Clear();
                  DGV_Results_EW.Rows.Clear();

                  DGV_Results_NS.Columns[3].HeaderText                      = S_Globals.BoardPointsName[(int)ThisEvent.ScoringMethod, 0];
                  DGV_Results_NS.Columns[4].HeaderText                      = S_Globals.BoardPointsName[(int)ThisEvent.ScoringMethod, 1];
                  DGV_Results_NS.Columns[5].HeaderText                      = S_Globals.BoardPointsName[(int)ThisEvent.ScoringMethod, 2];

                  DGV_Results_EW.Columns[3].HeaderText                      = S_Globals.BoardPointsName[(int)ThisEvent.ScoringMethod, 0];
                  DGV_Results_EW.Columns[4].HeaderText                      = S_Globals.BoardPointsName[(int)ThisEvent.ScoringMethod, 1];
                  DGV_Results_EW.Columns[5].HeaderText                      = S_Globals.BoardPointsName[(int)ThisEvent.ScoringMethod, 2];

                  foreach (C_Movement Moverment in Movements)
                  { NbrNSResults                                            = Moverment.Section.Teams.Count / 2;
                    NbrEWResults                                            = NbrNSResults;
                    if (Moverment.Section.MissingPair)
                    { if (Moverment.Section.IsNSMissing)
                      { NbrNSResults--;
                      }
                      else
                      { NbrEWResults--;
                      }
                    }
                    DGV_Results_NS.Rows.Add(NbrNSResults);
                    DGV_Results_EW.Rows.Add(NbrEWResults);
                  }
                }
            }
        }

        /// <summary>
        /// Chooses the pair layout for pairs events; every other movement class uses the
        /// individual-players layout.
        /// </summary>
        private void ConfigureTeamsDGV()
        {
            if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
            {
                ConfigurePairsDGV();
            }
            else
            {
                ConfigureIndividualPlayersDGV();
            }
        }

        /// <summary>
        /// Guards an in-cell edit while results can arrive from a reporting system. It tries to
        /// take Mut_Board up to 5 times, waiting 200 ms each try (about 1 second in all). On
        /// success it starts the single-shot EditTimer and lets the edit begin. After the fifth
        /// failure it cancels the edit and tells the user. In manual reporting, or when the section
        /// is not in progress, the edit starts with no mutex taken.
        /// </summary>
        private void DGV_Boards_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView Sender = sender as DataGridView;
            int RetryCounter = 0;
            if (C_Settings.ReportingSystem != S_Globals.ReportingSystem.Manual && ThisSection.Status == C_Section.State.In_Progress)
            {
                while (RetryCounter < 5)
                {
                    if (Mut_Board.WaitOne(200))
                    {
                        C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellBeginEdit - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Current Cell {Sender.CurrentCellAddress} Acquiring Boards' Mutex", true, false, Color.Olive);
                        // Later handlers treat EditTimer.Enabled as the sign that this edit holds
                        // the mutex. For that reason the timer is started only after WaitOne
                        // succeeds.
                        EditTimer.AutoReset = false;
                        EditTimer.Start();
                        C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellBeginEdit - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Enabled the Edit Timer", true, false, Color.Magenta);
                        return;
                    }
                    else
                    {
                        RetryCounter++;
                        if (RetryCounter >= 5)
                        {
                            // Cancelling here stops the cell from entering edit mode, so
                            // CellEndEdit does not try to release a mutex that was never taken.
                            e.Cancel = true;
                            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellBeginEdid - Event {ThisEvent.EventIndex + 1} Section {ThisSection.Letter} Board {(int)NUD_Progress_Board.Value} Gave up waiting for Boards' Mutex", true, true, Color.Olive);
                            using (new CenterWinDialog(this))
                            { MessageBox.Show(this, "Unable to edit the Board, try again later", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the modal F_EditResult dialog for the clicked result cell. Once the dialog closes,
        /// the deferred follow-up runs: Cancel refocuses the boards grid, Retry reopens the dialog
        /// on the same result row, and OK refreshes the board's status in the owning and
        /// multi-section progress forms. Header cells (index -1) and rows belonging to the missing
        /// pair are ignored.
        /// </summary>
        private void DGV_Boards_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView    Sender      = sender as DataGridView;
            if (ThisSection.MissingPair && e.RowIndex >= 0 && IsEditingMissingPair(Sender, e.RowIndex))
            { return;
            }
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            { if (EditTimer.Enabled)
              { EditTimer.Stop();
                C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellDoubleClick - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Current Cell {Sender.CurrentCellAddress} Stopped the Edit Timer", true, false, Color.Magenta);
              }
              else
              { C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellDoubleClick - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Current Cell {Sender.CurrentCellAddress}");
              }

              // The row header holds the result number. It is saved so that the same result can be
              // found again by header on Retry, even if the rows have been reordered by then.
              int ResultIndex                   = Convert.ToInt32(DGV_Boards.Rows[e.RowIndex].HeaderCell.Value);
              int CellIndex                     = e.ColumnIndex;

              // Detaching the double-click handler prevents a second dialog while this one is
              // open. Detaching Activated prevents the form's activation logic from running when
              // focus returns after the dialog closes.
              DGV_Boards.CellDoubleClick       -= DGV_Boards_CellDoubleClick;
              this.Activated                   -= F_SectionInProgress_Activated;
              int VulnerabilityIndex            = Vulnerability.IndexOf(TB_Vulnerability.Text);
              int BoardNumber                   = (int)NUD_Progress_Board.Value;
              F_EditResult dlg                  = new(ThisSection, DGV_Boards, BoardNumber, VulnerabilityIndex, e.RowIndex, e.ColumnIndex);
              DialogResult Result               = dlg.ShowDialog(this);

              DGV_Boards.CellDoubleClick       += DGV_Boards_CellDoubleClick;

              // BeginInvoke defers the follow-up until the current click message has finished.
              // Activated is reattached only at the end of that deferred work.
              this.BeginInvoke(() => {
                                       if (ThisSection.MissingPair && IsEditingMissingPair(Sender, e.RowIndex))
                                           return;
                                       DialogResult RetryState = Result;
                                       switch (RetryState)
                                       {
                                           case DialogResult.Cancel:
                                               ThisEvent.EventForm.Activate();
                                               ThisSection.ProgressForm.DGV_Boards.Select();
                                               break;
                                           case DialogResult.Retry:
                                               // Retry scans for the row whose header matches the
                                               // saved result number, makes that cell current, and
                                               // calls this handler again. This reopens the dialog
                                               // with its own deferred follow-up.
                                               if (Sender.Rows.Count > 0)
                                               {
                                                   foreach (DataGridViewRow Row in Sender.Rows)
                                                   { if (ResultIndex == Convert.ToInt32(Sender.Rows[Row.Index].HeaderCell.Value))
                                                     { Sender.CurrentCell = Sender[CellIndex, Row.Index];
                                                       DGV_Boards_CellDoubleClick(Sender, new DataGridViewCellEventArgs(CellIndex, Row.Index));
                                                       break;
                                                     }
                                                   }
                                               }
                                               break;
                                       }
                                       // An accepted edit is shown on the board, here and in the combined view
                                       if (RetryState == DialogResult.OK)
                                       { ResultOwner?.ProgressForm?.UpdateBoardStatus(BoardNumber);
                                         ThisEvent.MultiSection?.ProgressForm?.UpdateBoardStatus(BoardNumber);
                                       }
                                       // Runs for every dialog outcome, so the title and buttons
                                       // reflect any change the dialog made.
                                       SetUpTitleAndButtons(true);
                                       ThisEvent.EventForm.Text = ThisEvent.EventTitle();
                                       C_HistoryLog.Log($"F_SectionInProgress.Set Title to {ThisEvent.EventForm.Text}");
                                       this.Activated += F_SectionInProgress_Activated;
                                   });
            }
        }

        /// <summary>
        /// Ends a guarded in-cell edit. If EditTimer is still running, the edit holds Mut_Board, so
        /// the timer is stopped and the mutex released. The release must happen on the UI thread
        /// that acquired the mutex, because a Mutex is owned by the thread that took it.
        /// </summary>
        private void DGV_Boards_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView Sender = sender as DataGridView;
            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellEndEdit - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Current Cell {Sender.CurrentCellAddress}");
            if (EditTimer.Enabled)
            { C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellEndEdit - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Stopped the Edit Timer", true, false, Color.Magenta);
              EditTimer.Enabled = false;
              C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellEndEdit - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Current Cell {DGV_Boards.CurrentCellAddress} Releasing Boards' Mutex", true, false, Color.Olive);
              Mut_Board.ReleaseMutex();
            }
        }

        /// <summary>
        /// Rejects a changed cell value before it is committed. An unchanged value (after trimming)
        /// passes straight through. Convert.ToString gives "" for a null cell, so a blank cell left
        /// blank also counts as unchanged. Edits to the missing pair's rows are cancelled, which
        /// keeps the editor open.
        /// </summary>
        private void DGV_Boards_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView Sender = sender as DataGridView;
            string OldValue = Convert.ToString(Sender.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            if (e.FormattedValue.ToString().Trim() == OldValue)
            { return;
            }
            else
            {
                C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellValidating - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Row: {e.RowIndex},  Column: {DGV_Boards.Columns[e.ColumnIndex].Name}");
                if (ThisSection.MissingPair && IsEditingMissingPair(Sender, e.RowIndex))
                { e.Cancel = true;
                }
                else
                { DGV_Boards.CellValidating      -= DGV_Boards_CellValidating;
                  DGV_Boards.CellValueChanged    -= DGV_Boards_CellValueChanged;
                  C_HistoryLog.Log(C_HistoryLog.LogLevel.EventProcs, $"F_SectionInProgress.DGV_Boards_CellValidating - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Unsubscribed from DGV_Boards .CellValidating & .CellValueChanged", true, false, Color.Chocolate);
                  // A return of -1 means the entry was refused. Cancelling keeps the cell in edit
                  // mode with the old value still stored.
                  if (C_Utilities.ValidateEditedResult(this, Sender, e) == -1)
                  { e.Cancel = true;
                  }
                  DGV_Boards.CellValidating  += DGV_Boards_CellValidating;
                  DGV_Boards.CellValueChanged+= DGV_Boards_CellValueChanged;
                  C_HistoryLog.Log(C_HistoryLog.LogLevel.EventProcs, $"F_SectionInProgress.DGV_Boards_CellValidating - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, RE-subscribed to DGV_Boards .CellValidating & .CellValueChanged", true, false, Color.Chocolate);
                }
            }
        }

        /// <summary>
        /// Processes a committed result, then refreshes the status of the board shown by
        /// NUD_Progress_Board. In a multi-section event, it also refreshes the other view of the
        /// same board. Header-cell events are ignored.
        /// </summary>
        private void DGV_Boards_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView    Sender                      = sender as DataGridView;
            if (e.RowIndex <0  || e.ColumnIndex < 0)
            { return;
            }
            // The result number is read from the row header before processing, so that the same
            // row can be found again afterwards by header rather than by position.
            int             ResultIndex                 = Convert.ToInt32(Sender.Rows[e.RowIndex].HeaderCell.Value);
            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellValueChanged - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Row Index: {e.RowIndex},  Column Name: {DGV_Boards.Columns[e.ColumnIndex].Name},  New Value: '{Sender[e.ColumnIndex, e.RowIndex].Value}'");
            // Validation, value-change and Activated handlers are detached so that cell writes
            // made by ProcessEditedResult do not re-enter them.
            DGV_Boards.CellValidating           -= DGV_Boards_CellValidating;
            DGV_Boards.CellValueChanged         -= DGV_Boards_CellValueChanged;
            Activated                           -= F_SectionInProgress_Activated;
            C_HistoryLog.Log(C_HistoryLog.LogLevel.EventProcs, $"F_SectionInProgress.DGV_Boards_CellValueChanged - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Unsubscribed from DGV_Boards .CellValidating & .CellValueChanged", true, false, Color.Chocolate);
            C_Utilities.ProcessEditedResult(Sender);
            // Historic is tested as a flag bit. Editing an already finished event marks an
            // ordinary section as Corrected. The multi-section view's own status is left alone.
            if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic && ThisSection.Status != C_Section.State.MultiSection)
            {
                ThisSection.Status = C_Section.State.Corrected;
            }
            SetUpTitleAndButtons(true);
            ThisEvent.EventForm.Text            = ThisEvent.EventTitle();
            DGV_Boards.CellValidating           += DGV_Boards_CellValidating;
            DGV_Boards.CellValueChanged         += DGV_Boards_CellValueChanged;
            Activated                           += F_SectionInProgress_Activated;
            C_HistoryLog.Log(C_HistoryLog.LogLevel.EventProcs, $"F_SectionInProgress.DGV_Boards_CellValueChanged - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, RE-subscribed to DGV_Boards .CellValidating & .CellValueChanged", true, false, Color.Chocolate);
            // The status refresh, reselection and mutex release are deferred until the grid has
            // finished committing the value.
            this.BeginInvoke(() => 
                                   {
                                       C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellValueChanged.BeginInvoke - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Current Cell {DGV_Boards.CurrentCellAddress}, IsInEditMode {DGV_Boards.IsCurrentCellInEditMode}");
                                       UpdateBoardStatus();
                                       // Keeps both views of the board in step. An edit made in
                                       // the multi-section view updates the owning section's form,
                                       // and an edit made in a section updates the multi-section
                                       // form.
                                       if (ThisEvent.MultiSection != null)
                                       { if (ThisSection == ThisEvent.MultiSection)
                                         { ResultOwner.ProgressForm?.UpdateBoardStatus((int)NUD_Progress_Board.Value);
                                         }
                                         else
                                         { ThisEvent.MultiSection?.ProgressForm?.UpdateBoardStatus((int)NUD_Progress_Board.Value);
                                         }
                                       }
                                       // Reselects the cell in the same column of the row now
                                       // carrying the saved result number, because processing may
                                       // have moved that row.
                                       foreach (DataGridViewRow  Row in Sender.Rows)
                                       { if (Convert.ToInt32(Sender.Rows[Row.Index].HeaderCell.Value) == ResultIndex)
                                         { DataGridViewCell NewCurrentCell = Sender[Sender.CurrentCell.ColumnIndex, Row.Index];
                                           Sender.CurrentCell = NewCurrentCell;
                                           break;
                                         }
                                       }
                                       // If the edit still holds Mut_Board (timer running), this
                                       // deferred step releases it on the UI thread. This frees
                                       // the boards for incoming results once the new value has
                                       // been processed.
                                       if (EditTimer.Enabled == true)
                                       { C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellValueChanged.BeginInvoke - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Stopped the Edit Timer", true, false, Color.Magenta);
                                         EditTimer.Enabled = false;
                                         C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellValueChanged.BeginInvoke - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Current Cell {DGV_Boards.CurrentCellAddress} Releasing Boards' Mutex", true, false, Color.Olive);
                                         Mut_Board.ReleaseMutex();
                                       }
                                   });
        }

        #endregion
    }
}
