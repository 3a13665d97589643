/*
 * Refreshes the section-in-progress form when the user enters or leaves its Boards, Players,
 * Results and Tables-and-Rounds tabs, and writes edited player details to the PlayerNumbers
 * database table. Each tab-enter handler sets the window and full-screen buttons and the status
 * strip, then calls a refresh routine. UpdateBoardStatus and UpdatePlayerStatus can be called from
 * any thread, because they use Invoke to run on the UI thread. While they write cells, they unhook
 * the grid's validation and edit handlers, so their own writes are not handled as user edits.
 * UpdatePlayerStatus picks a grid-fill routine by event class and winner count, and both refresh
 * paths save the event afterwards while its New flag is set.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    public partial class F_SectionInProgress : F_Bridge_Scorer
    {
        /// <summary>
        /// Sets up the Boards tab and then queues a redraw of the board selected in
        /// NUD_Progress_Board.
        /// </summary>
        public void Tp_Boards_Enter(object sender, EventArgs e)
        {
            // Returning here leaves any edit in progress untouched, because the rest of this
            // method clears the grid's current cell and may release the board mutex.
            if (DGV_Boards.IsCurrentCellInEditMode) return;     // Mono: focus moving into the grid's editing control
            string Mess = "F_SectionInProgress.Tp_Boards_Enter - Event " +
                (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter + ", " +
                "Board Nbr: " + ((int)NUD_Progress_Board.Value).ToString();
            C_HistoryLog.Log(Mess);

            // The Boards tab always shows at normal size with maximize turned off.
            // Tp_Results_Enter turns MaximizeBox and Pb_FullScreen back on.
            this.WindowState = FormWindowState.Normal;
            this.MaximizeBox = false;

            Pb_FullScreen.Visible = false;
            Pb_FullScreen.Enabled = false;

            Pb_NormalScreen.Visible = false;
            Pb_NormalScreen.Enabled = false;

            // The spinner range follows the section's board count, so only existing boards can be
            // chosen; for example, 24 boards gives 1 to 24.
            NUD_Progress_Board.Minimum = 1;
            NUD_Progress_Board.Maximum = ThisSection.NbrBoards;

            Ss_Progress.Text = string.Empty;
            Ss_Hint.Text = "Select, then type, Right-click or Double-click for advanced features";
            Ss_Hint.ForeColor = Color.Blue;
            // Update repaints the status strip at once, before the longer work below runs.
            F_SIP_StatusStrip.Update();

            // In a multi-section section only, the event's cross-section lists and this section's
            // team points are refreshed on entry.
            if (ThisSection.Status == C_Section.State.MultiSection)
            {
                ThisEvent.UpdateMultiSectionLists();
                ThisSection.UpdateTeamPoints();
            }

            // BeginInvoke queues this block until the current message has been handled, so the
            // grid is redrawn after the tab change has settled.
            this.BeginInvoke(new Action(() =>
            {
                C_HistoryLog.Log("F_SectionInProgress.Tp_Boards_Enter.BeginInvoke - Event " +
                (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter + ", " +
                "Current Cell " + DGV_Boards.CurrentCellAddress + ", Edit Timer " + EditTimer.Enabled);

                // An enabled EditTimer means a board cell edit was still open when the tabs
                // changed. This block undoes it: it releases the mutex, drops the TextChanged
                // subscription and stops the timer.
                if (EditTimer.Enabled)
                {
                    C_HistoryLog.Log("F_SectionInProgress.Tp_Boards_Enter - Section " + ThisSection.Letter + ", Current Cell " + DGV_Boards.CurrentCellAddress + " Releasing Boards' Mutex", true, false, Color.Olive);
                    // Mutex.ReleaseMutex must be called by the thread that owns the mutex, and
                    // this block runs on the UI thread.
                    Mut_Board.ReleaseMutex();

                    // If no editing control is stored, the null-conditional skips the unsubscribe.
                    EditCtrl?.TextChanged -= new EventHandler(EditCtrl_TextChanged);
                    C_HistoryLog.Log("F_SectionInProgress.Tp_Boards_Enter - Unsubscribed from Editing Control Text Changed event", true, true, Color.Red);

                    EditTimer.Enabled = false;
                    C_HistoryLog.Log("F_SectionInProgress.Tp_Boards_Enter - Disabled the Edit Timer", true, false, Color.Magenta);
                }

                // The int overload does nothing unless its argument matches the spinner, and here
                // it is the spinner's own value.
                UpdateBoardStatus((int)NUD_Progress_Board.Value);

                // Clearing the current cell leaves no board cell selected, so typing goes nowhere
                // until the user picks a cell.
                DGV_Boards.CurrentCell = null;
            }));
        }

        /// <summary>
        /// Sets up the Players tab at normal size with no full-screen buttons, then rebuilds the
        /// player grid.
        /// </summary>
        private void Tp_Players_Enter(object sender, EventArgs e)
        {
            string Mess = "F_SectionInProgress.Tp_Players_Enter - Event " +
                (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter;
            C_HistoryLog.Log(Mess);

            int S = ThisEvent.SectionIndex;
            
            this.WindowState = FormWindowState.Normal;
            this.MaximizeBox = false;

            Pb_FullScreen.Visible = false;
            Pb_FullScreen.Enabled = false;

            Pb_NormalScreen.Visible = false;
            Pb_NormalScreen.Enabled = false;

            // The grid-fill routines UpdateIndividual and UpdatePlayers1Winner return without work
            // unless the Players tab is selected.
            UpdatePlayerStatus(ThisSection);

            Ss_Progress.ForeColor = Color.Black;
            // UnidentifiedPlayers was just recomputed by the fill routine; for example, 3 gives "3
            // players not yet reported".
            if (ThisSection.UnidentifiedPlayers > 0)
            {
                Ss_Progress.Text = ThisSection.UnidentifiedPlayers.ToString() + " players not yet reported";
            }
            else
            {
                Ss_Progress.Text = "All players have been reported";
            }

            Ss_Hint.Text = "Select and type, or Double-click for Player List/EBU Number";
            Ss_Progress.Text = string.Empty;
            Ss_Hint.ForeColor = Color.Blue;
            Ss_Progress.ForeColor = Color.Black;
            F_SIP_StatusStrip.Update();

        }

        /// <summary>
        /// Sets up the Results tab, which is the tab that turns on maximize and the full-screen
        /// button. It refreshes the results and decides whether DisplayMasterPoints can be used.
        /// </summary>
        public void Tp_Results_Enter(object sender, EventArgs e)
        {
            string Mess = "F_SectionInProgress.Tp_Results_Enter - Event " +
                (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter;
            C_HistoryLog.Log(Mess);

            this.MaximizeBox = true;

            Pb_FullScreen.Visible = true;
            Pb_FullScreen.Enabled = true;

            Pb_NormalScreen.Visible = false;
            Pb_NormalScreen.Enabled = false;

            // For a multi-section section, the event lists and the results grid layout are rebuilt
            // before UpdateResultStatus fills the grid.
            if (ThisSection.Status == C_Section.State.MultiSection)
            {
                ThisEvent.UpdateMultiSectionLists();
                ThisSection.ProgressForm.ConfigureResultsDGV();
            }
            UpdateResultStatus();
            
            Ss_Hint.Text = string.Empty;
            Ss_Progress.Text = string.Empty;
            Ss_Hint.ForeColor = Color.Black;
            NotifyResultNeuberg();
            F_SIP_StatusStrip.Update();

            // The master-points control starts disabled in a regular font, and is made enabled and
            // bold only when one of the checks below passes.
            DisplayMasterPoints.Enabled = false;
            DisplayMasterPoints.Font =
                new Font(DisplayMasterPoints.Font, FontStyle.Regular);
            C_HistoryLog.Log("F_SectionInProgress.Tp_Results_Enter - Section " + ThisSection.Letter + ", DisplayMasterPoint 'false'");

            // In a single-section event, master points are offered as soon as this section is no
            // longer In_Progress.
            if (ThisEvent.Sections.Count == 1 &&
                ThisSection.Status != C_Section.State.In_Progress)
            {
                DisplayMasterPoints.Enabled = true;
                DisplayMasterPoints.Font =
                    new Font(DisplayMasterPoints.Font, FontStyle.Bold);
            }
            else
            {
                // In a multi-section event, master points are offered only when no section of the
                // event is In_Progress. For example, if section A is finished but B is still
                // In_Progress, the control stays disabled.
                if (ThisSection.Status == C_Section.State.MultiSection)
                {
                    bool Completed = true;
                    // The scan stops at the first section found still In_Progress.
                    foreach (C_Section Sect in ThisEvent.Sections)
                    {
                        if (Sect.Status == C_Section.State.In_Progress)
                        {
                            Completed = false; // NOT InProgress;
                            break;
                        }
                    }

                    if (Completed)
                    {
                        DisplayMasterPoints.Enabled = true;
                        DisplayMasterPoints.Font =
                            new Font(DisplayMasterPoints.Font, FontStyle.Bold);
                        C_HistoryLog.Log("F_SectionInProgress.Tp_Results_Enter - Section " + ThisSection.Letter + ", DisplayMasterPoint 'true'");
                    }
                }
            }
        }

        /// <summary>
        /// Leaving Results returns the window to normal size and disables master points, so the
        /// control is off on every other tab.
        /// </summary>
        private void Tp_Results_Leave(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            DisplayMasterPoints.Enabled = false;
            DisplayMasterPoints.Font =
                new Font(DisplayMasterPoints.Font, FontStyle.Regular);
            C_HistoryLog.Log("F_SectionInProgress.Tp_Results_Leave - Section " + ThisSection.Letter + ", DisplayMasterPoint 'false'");
        }

        /// <summary>
        /// Sets up the Tables-and-Rounds tab, shows the number of logged-on tables and refreshes
        /// the round grid.
        /// </summary>
        private void Tp_TablesAndRounds_Enter(object sender, EventArgs e)
        {
          string Mess = "F_SectionInProgress.Tp_TablesAndRounds_Enter - Event " +
                (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter;
            C_HistoryLog.Log(Mess);

            this.WindowState = FormWindowState.Normal;
            this.MaximizeBox = false;

            Pb_FullScreen.Visible = false;
            Pb_FullScreen.Enabled = false;

            Pb_NormalScreen.Visible = false;
            Pb_NormalScreen.Enabled = false;

            // For example, 5 started tables shows "5  Tables Logged On".
            Ss_Hint.Text = ThisSection.TablesStarted.ToString() + "  Tables Logged On";
            Ss_Hint.ForeColor = Color.Black;
            F_SIP_StatusStrip.Update();

            UpdateRoundStatus(ThisSection);
            // Clearing the selection and the current cell leaves no table row looking chosen after
            // the refresh.
            ThisSection.ProgressForm.DGV_Tables.ClearSelection();
            ThisSection.ProgressForm.DGV_Tables.CurrentCell = null;
        }

        /// <summary>
        /// Redraws whichever board the spinner shows. If called off the UI thread, it first moves
        /// the call to the UI thread, so the spinner is read there.
        /// </summary>
        public void UpdateBoardStatus()
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateBoardStatusThreadSafeDelegate(UpdateBoardStatus));
            }
            else
            {
                UpdateBoardStatus((int)NUD_Progress_Board.Value);
            }
        }

        /// <summary>
        /// Redraws a board only if it is the one on display. For example, a call for board 7 while
        /// the spinner shows 3 returns at once.
        /// </summary>
        public void UpdateBoardStatus(int BoardNbr)
        {
            if ((int)NUD_Progress_Board.Value != BoardNbr)
            {
                return;
            }

            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has finished the redraw.
                Invoke(new UpdateBoardStatusThreadSafeDelegate2(UpdateBoardStatus), BoardNbr);
            }
            else
            {
                string Mess = "F_SectionInProgress.UpdateBoardStatus(2) - Event " +
                    (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter + ", " +
                    "Board " + BoardNbr.ToString();
                C_HistoryLog.Log(Mess);

                // The four grid handlers are unhooked while SetUpBoard writes cells, so its own
                // writes do not run the validation, change and edit logic meant for typing. They
                // are hooked back on straight after.
                DGV_Boards.CellValidating -= new DataGridViewCellValidatingEventHandler(DGV_Boards_CellValidating);
                DGV_Boards.CellValueChanged -= new DataGridViewCellEventHandler(DGV_Boards_CellValueChanged);
                DGV_Boards.CellBeginEdit -= new DataGridViewCellCancelEventHandler(DGV_Boards_CellBeginEdit);
                DGV_Boards.CellEndEdit -= new DataGridViewCellEventHandler(DGV_Boards_CellEndEdit);

                // FindIndex returns -1 when no board has that number, and SetUpBoard receives it
                // unchanged.
                int BoardIndex = ThisSection.Boards.FindIndex(x => x.BoardNbr == BoardNbr);
                SetUpBoard(BoardIndex);

                DGV_Boards.CellValidating += new DataGridViewCellValidatingEventHandler(DGV_Boards_CellValidating);
                DGV_Boards.CellValueChanged += new DataGridViewCellEventHandler(DGV_Boards_CellValueChanged);
                DGV_Boards.CellBeginEdit += new DataGridViewCellCancelEventHandler(DGV_Boards_CellBeginEdit);
                DGV_Boards.CellEndEdit += new DataGridViewCellEventHandler(DGV_Boards_CellEndEdit);

                // Status is tested as a bit flag, so the event is saved after every refresh while
                // the New bit is set, whatever other bits are set.
                if ((ThisEvent.Status & C_Event.State.New) == C_Event.State.New)
                {
                    ThisEvent.SaveEvent(false);
                }
            }
        }

        /// <summary>
        /// Fills DGV_PlayerPairs for individual movements, where each team has one member: column 0
        /// holds the name and column 1 the number. It also recounts how many players are
        /// unidentified.
        /// </summary>
        private void UpdateIndividual(C_Section ThisSection)
        {
            C_Movement ThisMovement = ThisSection.Movements[0];
            DataGridView DGV = ThisSection.ProgressForm.DGV_PlayerPairs;

            int UnidentifiedPlayers = 0;
            int Row;
            bool Valid;
            Valid = false;

            // Does nothing unless this form's Players tab is selected.
            if (Tab_InProgress.SelectedTab != Tp_Players)
            {
                return;
            }

            // The validation handlers are unhooked so the cell writes below are not validated as
            // user input.
            DGV.CellValidating -= new DataGridViewCellValidatingEventHandler(DGV_PlayerPairs_CellValidating);
            DGV.CellValidated -= new DataGridViewCellEventHandler(DGV_PlayerPairs_CellValidated);

            for (int T = 0; T < ThisSection.Teams.Count; T++)
            {
                // Missing-pair teams get no row update and are not counted.
                if (!ThisSection.Teams[T].IsMissingPair)
                {
                    Valid = false;
                    int Nbr;

                    // Any setting other than "EBU Number" uses the member number.
                    if (C_Settings.PlayerIdMethod == "EBU Number")
                    {
                        Nbr = ThisSection.Teams[T].TeamMembers[0].EBUNbr;
                    }
                    else
                    {
                        Nbr = ThisSection.Teams[T].TeamMembers[0].MemberNbr;
                    }

                    // The row is found by matching its header value to the team number, not by
                    // position, so the current row order does not matter.
                    for (Row = 0; Row < DGV.Rows.Count; Row++)
                    {
                        if (Convert.ToInt64(DGV.Rows[Row].HeaderCell.Value) == ThisSection.Teams[T].TeamNbr)
                        {
                            break;
                        }
                    }

                    // A named player gets a green name cell; a blank or whitespace name is shown
                    // empty on red.
                    if (!string.IsNullOrWhiteSpace(ThisSection.Teams[T].TeamMembers[0].Name))
                    {
                        DGV.Rows[Row].Cells[0].Value = ThisSection.Teams[T].TeamMembers[0].Name;
                        DGV.Rows[Row].Cells[0].Style.BackColor = Color.LightGreen;
                        Valid = true;
                    }
                    else
                    {
                        DGV.Rows[Row].Cells[0].Value = string.Empty;
                        DGV.Rows[Row].Cells[0].Style.BackColor = Color.Red;
                    }

                    if (Nbr > 0)
                    {
                        DGV.Rows[Row].Cells[1].Value = Nbr;
                        DGV.Rows[Row].Cells[1].Style.BackColor = Color.LightGreen;
                        Valid = true;
                    }
                    else
                    {
                        DGV.Rows[Row].Cells[1].Value = string.Empty;
                        DGV.Rows[Row].Cells[1].Style.BackColor = Color.Red;
                    }

                    // A player counts as unidentified only when both the name and the number are
                    // missing. For example, number 0 with a name present still counts as
                    // identified.
                    if (!Valid)
                    {
                        UnidentifiedPlayers += 1;
                    }
                }
            }

            // Sorting with C_TeamSorter happens after all rows are written.
            DGV.Sort(new F_SectionInProgress.C_TeamSorter());
            ThisSection.UnidentifiedPlayers = UnidentifiedPlayers;

            // The count is always stored on the section, but the status strip text changes only
            // while the Players tab is selected.
            if (ThisSection.ProgressForm.Tab_InProgress.SelectedTab ==
                ThisSection.ProgressForm.Tp_Players)
            {
                if (ThisSection.UnidentifiedPlayers > 0)
                {
                    ThisSection.ProgressForm.Ss_Progress.Text =
                        ThisSection.UnidentifiedPlayers.ToString() + " players have not yet been reported";
                }
                else
                {
                    ThisSection.ProgressForm.Ss_Progress.Text = "All players have been reported";
                }

                ThisSection.ProgressForm.Ss_Progress.ForeColor = Color.Black;
                ThisSection.ProgressForm.F_SIP_StatusStrip.Update();
            }

            DGV.CellValidating += new DataGridViewCellValidatingEventHandler(DGV_PlayerPairs_CellValidating);
            DGV.CellValidated += new DataGridViewCellEventHandler(DGV_PlayerPairs_CellValidated);
        }

        /// <summary>
        /// Stores one team member's name and number in the PlayerNumbers table. The row is keyed by
        /// section, table, round and seat direction, and the seat is found by searching the
        /// movement's rounds.
        /// </summary>
        private void UpdatePlayerNumbersTable(C_Team EditedTeam, int TeamMemberIndex)
        {
            string StrSQL = string.Empty;
            int Rnd = 0;
            int Tab = 0;
            string Nm = EditedTeam.TeamMembers[TeamMemberIndex].Name;
            int Id;
            // The number comes from the same setting the player grid uses.
            if (C_Settings.PlayerIdMethod == "EBU Number")
            {
                Id = EditedTeam.TeamMembers[TeamMemberIndex].EBUNbr;
            }
            else
            {
                Id = EditedTeam.TeamMembers[TeamMemberIndex].MemberNbr;
            }

            string Dir = string.Empty;

            DateTime Now = DateTime.Now;
            // The "MMM" month part uses the current culture's abbreviated month names.
            string Tm = Now.ToString("dd/MMM/yyyy HH:mm:ss");
            bool FoundIt = false;

            string Mess = "F_SectionInProgress. UpdatePlayerNumbersTable - Event " +
                (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter + ", " +
                "Team Number " + EditedTeam.TeamNbr + ", Player " + Nm;
            C_HistoryLog.Log(Mess);

            // Rounds are scanned in list order, and each round's table configs in order. The
            // search stops at the first config that contains the team, so the seat comes from the
            // earliest listed round in which the team plays.
            foreach (C_Round Rd in ThisMovement.Rounds)
            {
                FoundIt = false;
                foreach (C_TableConfig Tab_Cfg in Rd.TableConfigs)
                {
                    // Pairs with one winner: a pair sitting NS gets N for member 0 and S for
                    // member 1, and EW gets E and W. Switched swaps the sides; for example, an NS
                    // pair on a switched table puts member 1 at W.
                    if (ThisEvent.Class == S_Globals.MovementClass.Pairs &&
                        ThisEvent.NbrWinners == 1)
                    {
                        if (Tab_Cfg.NSPairNbr == EditedTeam.TeamNbr)
                        {
                            if (!Tab_Cfg.Switched)
                            {
                                Dir = (TeamMemberIndex == 0 ? "N" : "S");
                            }
                            else
                            {
                                Dir = (TeamMemberIndex == 0 ? "E" : "W");
                            }

                            FoundIt = true;
                        }
                        else
                        {
                            if (Tab_Cfg.EWPairNbr == EditedTeam.TeamNbr)
                            {
                                if (!Tab_Cfg.Switched)
                                {
                                    Dir = (TeamMemberIndex == 0 ? "E" : "W");
                                }
                                else
                                {
                                    Dir = (TeamMemberIndex == 0 ? "N" : "S");
                                }
                                FoundIt = true;
                            }
                        }
                    }
                    else if (ThisEvent.Class == S_Globals.MovementClass.Pairs &&
                        ThisEvent.NbrWinners == 2)
                    {
                        if (Tab_Cfg.NSPairNbr == EditedTeam.TeamNbr &&
                            EditedTeam.IsNS)
                        {
                            Dir = (TeamMemberIndex == 0 ? "N" : "S");
                            FoundIt = true;
                        }
                        else
                        if (Tab_Cfg.EWPairNbr == EditedTeam.TeamNbr &&
                            !EditedTeam.IsNS)
                        {
                            Dir = (TeamMemberIndex == 0 ? "E" : "W");
                            FoundIt = true;
                        }
                    }
                    else
                    {
                        if (Tab_Cfg.NSPairNbr == EditedTeam.TeamNbr)
                        {
                            Dir = "N";
                            FoundIt = true;
                        }
                        else
                        {
                            if (Tab_Cfg.EWPairNbr == EditedTeam.TeamNbr)
                            {
                                Dir = "E";
                                FoundIt = true;
                            }
                            else
                            {
                                if (Tab_Cfg.SPlayerNbr == EditedTeam.TeamNbr)
                                {
                                    Dir = "S";
                                    FoundIt = true;
                                }
                                else
                                {
                                    if (Tab_Cfg.WPlayerNbr == EditedTeam.TeamNbr)
                                    {
                                        Dir = "W";
                                        FoundIt = true;
                                    }
                                }
                            }
                        }
                    }

                    if (FoundIt)
                    {
                        // Round 1 is stored as 0 and later rounds keep their number; for example,
                        // round 1 gives 0 and round 4 gives 4. If nothing matched, Rnd and Tab
                        // stay 0 and Dir stays empty.
                        Rnd = ((Tab_Cfg.RoundNbr == 1) ? 0 : Tab_Cfg.RoundNbr);
                        Tab = Tab_Cfg.TableNbr;
                        break;
                    }
                }

                if (FoundIt)
                {
                    break;
                }
            }

            // The database is written only while the section is In_Progress; otherwise only the
            // log entry above is made.
            if (ThisSection.Status == C_Section.State.In_Progress)
            {
                using (OleDbConnection CnDb = new OleDbConnection())
                {
                    CnDb.ConnectionString = C_ReportingSystem.OleDbConnectionString;
                    try
                    {
                        CnDb.Open();

                        // OleDb binds "?" parameters by position, not by name. The parameters must
                        // therefore be added in the order the marks appear: Name, Number, TimeLog,
                        // Direction. Section, table and round are built into the text as integers.
                        StrSQL = "UPDATE [PlayerNumbers] SET " +
                            "Updated = '1', " +
                            "Processed = '0', " +
                            "Name = ?, " +
                            "[Number] = ?, " +
                            "TimeLog = ? " +
                            "WHERE [Section] = " + ThisSection.ID.ToString() + " AND " +
                            "[Table] = " + Tab.ToString() + " AND " +
                            "Direction = ? AND " +
                            "Round = " + Rnd.ToString();

                        OleDbCommand Cmd = new OleDbCommand(StrSQL, CnDb);
                        Cmd.Parameters.AddWithValue("@Name", Nm ?? string.Empty);
                        Cmd.Parameters.AddWithValue("@Number", Id.ToString());
                        Cmd.Parameters.AddWithValue("@TimeLog", Tm);
                        Cmd.Parameters.AddWithValue("@Direction", Dir);

                        // The UPDATE is tried first, and the INSERT runs only when no existing row
                        // matched.
                        if (Cmd.ExecuteNonQuery() > 0)
                        {
                            Mess = "F_SectionInProgress.UpdatePlayerNumbersTable - Event " +
                                (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter + " PLAYERNUMBERS table UPDATED: " +
                                "Player " + Nm + ", Id " + Id.ToString() + ", Round " + Rnd.ToString() + ", " +
                                "Table " + Tab.ToString() + ", Direction " + Dir;
                            C_HistoryLog.Log(Mess);
                        }
                        else
                        {
                            StrSQL = "INSERT INTO [PlayerNumbers] (" +
                                "[Section], Round, [Table], Direction, Name, [Number], Updated, Processed, TimeLog) VALUES (" +
                                ThisSection.ID.ToString() + ", " + Rnd.ToString() + ", " + Tab.ToString() + ", ?, ?, ?, " +
                                "'1', '0', ?)";

                            // In the INSERT the marks come in the order Direction, Name, Number,
                            // TimeLog, so the parameters are added in that different order.
                            Cmd = new OleDbCommand(StrSQL, CnDb);
                            Cmd.Parameters.AddWithValue("@Direction", Dir);
                            Cmd.Parameters.AddWithValue("@Name", Nm ?? string.Empty);
                            Cmd.Parameters.AddWithValue("@Number", Id.ToString());
                            Cmd.Parameters.AddWithValue("@TimeLog", Tm);

                            if (Cmd.ExecuteNonQuery() > 0)
                            {
                                Mess = "F_SectionInProgress.UpdatePlayerNumbersTable - Event " +
                                    (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter + " PLAYERNUMBERS table INSERTED: " +
                                    "Player " + Nm + ", Id " + Id.ToString() + ", Round " + Rnd.ToString() + ", " +
                                    "Table " + Tab.ToString() + ", Direction " + Dir;
                                C_HistoryLog.Log(Mess);
                            }
                            else
                            {
                                Mess = "F_SectionInProgress.UpdatePlayerNumbersTable - Event " +
                                    (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter + " PLAYERNUMBERS table INSERT FAILED: " +
                                    "Player " + Nm + ", Id " + Id.ToString() + ", Round " + Rnd.ToString() + ", " +
                                    "Table " + Tab.ToString() + ", Direction " + Dir;
                                C_HistoryLog.Log(Mess, true, false, Color.Red);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Mess = "F_SectionInProgress.UpdatePlayerNumbersTable - Event " +
                            (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter + " " +
                            ex.Message;
                        C_HistoryLog.Log(Mess, true, false, Color.Red);
                    }

                    // The using block would also dispose the connection; Close releases it
                    // explicitly first.
                    CnDb.Close();
                }
            }
        }

        /// <summary>
        /// Rebuilds the player grid for a section, on the UI thread, and saves a new event
        /// afterwards.
        /// </summary>
        public void UpdatePlayerStatus(C_Section ThisSection)
        {
            // Invoke blocks the calling thread until the UI thread has rebuilt the grid.
            if (InvokeRequired)
            {
                Invoke(new UpdatePlayerStatusThreadSafeDelegate(UpdatePlayerStatus), ThisSection);
            }
            else
            {
                // In Pairs events, one winner uses the one-winner layout and any other winner
                // count uses the two-winner routine. Every other class uses the individual layout.
                if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
                {
                    if (ThisSection.Event.NbrWinners == 1)
                    {
                        UpdatePlayers1Winner(ThisSection);
                    }
                    else
                    {
                        UpdatePlayers2Winner(ThisSection);
                    }
                }
                else
                {
                    UpdateIndividual(ThisSection);
                }

                // As with the board refresh, a save follows whenever the event's New bit is set.
                if ((ThisEvent.Status & C_Event.State.New) == C_Event.State.New)
                {
                    ThisEvent.SaveEvent(false);
                }
            }
        }

        /// <summary>
        /// Fills DGV_PlayerPairs for pairs with one winner. Columns 0 and 1 hold member 0's name
        /// and number, and columns 2 and 3 hold member 1's. Each member is checked separately, so a
        /// pair adds 0, 1 or 2 to the unidentified count.
        /// </summary>
        private void UpdatePlayers1Winner(C_Section ThisSection)
        {
            C_Movement ThisMovement = ThisSection.Movements[0];
            DataGridView DGV = ThisSection.ProgressForm.DGV_PlayerPairs;

            int UnidentifiedPlayers = 0;
            int Row;
            int Nbr;
            int Nbr2;
            bool Valid;
            int Idx;
            int ClmIdx = -1;

            if (Tab_InProgress.SelectedTab != Tp_Players)
            {
                return;
            }
            DGV.CellValidating -= new DataGridViewCellValidatingEventHandler(DGV_PlayerPairs_CellValidating);
            DGV.CellValidated -= new DataGridViewCellEventHandler(DGV_PlayerPairs_CellValidated);

            // The current cell's team number and column are saved before the rewrite, because the
            // sort below reorders the rows.
            Idx = -1;
            if (DGV.CurrentCell != null)
            {
                // The row header is parsed with int.Parse, so it must hold text that parses as an
                // integer.
                Idx = int.Parse(DGV.Rows[DGV.CurrentCell.RowIndex].HeaderCell.Value.ToString());
                ClmIdx = DGV.CurrentCellAddress.X;
            }

            C_HistoryLog.Log("F_SectionInProgress.UpdatePlayers1Winner - Event " +
                (ThisEvent.EventIndex + 1).ToString() + ", Section " + ThisSection.Letter + ", " +
                "Current Cell Address " + DGV.CurrentCellAddress);

            for (int T = 0; T < ThisSection.Teams.Count; T++)
            {
                if (!ThisSection.Teams[T].IsMissingPair)
                {
                    Valid = false;
                    // Both members' numbers come from the same id setting as the grid.
                    if (C_Settings.PlayerIdMethod == "EBU Number")
                    {
                        Nbr = ThisSection.Teams[T].TeamMembers[0].EBUNbr;
                        Nbr2 = ThisSection.Teams[T].TeamMembers[1].EBUNbr;
                    }
                    else
                    {
                        Nbr = ThisSection.Teams[T].TeamMembers[0].MemberNbr;
                        Nbr2 = ThisSection.Teams[T].TeamMembers[1].MemberNbr;
                    }

                    // The row is found by its header team number, so earlier sorts do not affect
                    // the match.
                    for (Row = 0; Row < DGV.Rows.Count; Row++)
                    {
                        if (Convert.ToInt64(DGV.Rows[Row].HeaderCell.Value) ==
                            ThisSection.Teams[T].TeamNbr)
                        {
                            break;
                        }
                    }

                    // First member: a name or a positive number marks them identified; if both are
                    // missing the count goes up by 1.
                    if (!string.IsNullOrWhiteSpace(ThisSection.Teams[T].TeamMembers[0].Name))
                    {
                        DGV.Rows[Row].Cells[0].Value = ThisSection.Teams[T].TeamMembers[0].Name;
                        DGV.Rows[Row].Cells[0].Style.BackColor = Color.LightGreen;
                        Valid = true;
                    }
                    else
                    {
                        DGV.Rows[Row].Cells[0].Value = string.Empty;
                        DGV.Rows[Row].Cells[0].Style.BackColor = Color.Red;
                    }

                    if (Nbr > 0)
                    {
                        DGV.Rows[Row].Cells[1].Value = Nbr;
                        DGV.Rows[Row].Cells[1].Style.BackColor = Color.LightGreen;
                        Valid = true;
                    }
                    else
                    {
                        DGV.Rows[Row].Cells[1].Value = string.Empty;
                        DGV.Rows[Row].Cells[1].Style.BackColor = Color.Red;
                    }

                    if (!Valid)
                    {
                        UnidentifiedPlayers += 1;
                    }

                    // Valid is reset so the second member is judged on their own cells only.
                    Valid = false;
                    if (!string.IsNullOrWhiteSpace(ThisSection.Teams[T].TeamMembers[1].Name))
                    {
                        DGV.Rows[Row].Cells[2].Value = ThisSection.Teams[T].TeamMembers[1].Name;
                        DGV.Rows[Row].Cells[2].Style.BackColor = Color.LightGreen;
                        Valid = true;
                    }
                    else
                    {
                        DGV.Rows[Row].Cells[2].Value = string.Empty;
                        DGV.Rows[Row].Cells[2].Style.BackColor = Color.Red;
                    }

                    if (Nbr2 > 0)
                    {
                        DGV.Rows[Row].Cells[3].Value = Nbr2;
                        DGV.Rows[Row].Cells[3].Style.BackColor = Color.LightGreen;
                        Valid = true;
                    }
                    else
                    {
                        DGV.Rows[Row].Cells[3].Value = string.Empty;
                        DGV.Rows[Row].Cells[3].Style.BackColor = Color.Red;
                    }

                    if (!Valid)
                    {
                        UnidentifiedPlayers += 1;
                    }
                }
            }

            // Sorting runs after all teams are written, and the saved current cell is restored
            // after it.
            DGV.Sort(new F_SectionInProgress.C_TeamSorter());
            ThisSection.UnidentifiedPlayers = UnidentifiedPlayers;

            // For example, 2 unidentified players gives "2 players have not yet been reported".
            if (ThisSection.UnidentifiedPlayers > 0)
            {
                ThisSection.ProgressForm.Ss_Progress.Text =
                    ThisSection.UnidentifiedPlayers.ToString() + " players have not yet been reported";
            }
            else
            {
                ThisSection.ProgressForm.Ss_Progress.Text = "All players have been reported";
            }

            ThisSection.ProgressForm.Ss_Progress.ForeColor = Color.Black;
            ThisSection.ProgressForm.F_SIP_StatusStrip.Update();

            // The current cell is put back on the row whose header matches the saved team number,
            // in the same column. When no cell was current, Idx stays -1 and this is skipped.
            if (Idx > 0)
            {
                foreach (DataGridViewRow ThisRow in DGV.Rows)
                {
                    if (int.Parse(ThisRow.HeaderCell.Value.ToString()) == Idx)
                    {
                        DGV.CurrentCell = DGV[ClmIdx, ThisRow.Index];
                        break;
                    }
                }
            }

            // The handlers are hooked back on only after the current cell is restored, so moving
            // the current cell does not trigger validation.
            DGV.CellValidating += new DataGridViewCellValidatingEventHandler(DGV_PlayerPairs_CellValidating);
            DGV.CellValidated += new DataGridViewCellEventHandler(DGV_PlayerPairs_CellValidated);
        }
    }
}
