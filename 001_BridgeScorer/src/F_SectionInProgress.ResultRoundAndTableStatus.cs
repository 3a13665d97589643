/*
 * Refreshes the section progress form's player, results, rounds and tables grids, and its status
 * bar, from the section's in-memory teams, rounds and tables. Each public refresh first moves
 * itself onto the UI thread through Invoke when it is called from another thread. Some refreshes
 * run only while their tab is selected, and the rounds and tables refreshes write the status bar
 * only on the tables-and-rounds tab. UpdateResultStatus recalculates team points first and then
 * hands the grid filling to the one-winner or two-winner writer. While grid values are written in
 * code, the player grids' validation handlers are detached and then reattached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    public partial class F_SectionInProgress : F_Bridge_Scorer
    {
        /// <summary>In a 2 Winner event, re-create all Teams in Team Order</summary>
        private void UpdatePlayers2Winner(C_Section ThisSection)
        {
            C_Movement ThisMovement = ThisSection.Movements[0];
            DataGridView PlayerNames;
            // Counts team members that have neither a name nor an id number. The total becomes the
            // section's unidentified-player figure.
            int EmptyPlayers = 0;
            bool TeamBackColourSet;
            int TeamNbr;
            int MemberNbr;
            int MemberNbr2;
            // A value of -1 means the grid had no current cell. The restore step later in the
            // method then leaves that grid alone.
            int NS_Row = -1;
            int EW_Row = -1;
            int NS_Column = -1;
            int EW_Column = -1;

            // The two-winner players tab is the only view this method fills, so nothing is done
            // while another tab is shown.
            if (Tab_InProgress.SelectedTab != Tp_Players_2W)
                return;

            // The handlers are detached so that the cell writes, sorts and current-cell moves
            // below do not run player validation. They are reattached at the end of the method.
            DGV_Players_NS.CellValidating -= DGV_PlayerPairs_CellValidating;
            DGV_Players_NS.CellValidated -= DGV_PlayerPairs_CellValidated;
            DGV_Players_EW.CellValidating -= DGV_PlayerPairs_CellValidating;
            DGV_Players_EW.CellValidated -= DGV_PlayerPairs_CellValidated;
            NS_Row = -1;
            EW_Row = -1;
            if (DGV_Players_NS.CurrentCell != null)
            {
                // The current cell is remembered by the team number in its row header, not by row
                // index. The sort below can move the team to a different row.
                NS_Row = Int32.Parse(DGV_Players_NS.Rows[DGV_Players_NS.CurrentCell.RowIndex].HeaderCell.Value.ToString());
                NS_Column = DGV_Players_NS.CurrentCellAddress.X;
            }

            if (DGV_Players_EW.CurrentCell != null)
            {
                EW_Row = Int32.Parse(DGV_Players_EW.Rows[DGV_Players_EW.CurrentCell.RowIndex].HeaderCell.Value.ToString());
                EW_Column = DGV_Players_EW.CurrentCellAddress.X;
            }

            C_HistoryLog.Log($"F_SectionInProgress.UpdatePlayers2Winner - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Current NS Cell {DGV_Players_NS.CurrentCellAddress}, Current EW Cell {DGV_Players_EW.CurrentCellAddress}");

            //update team details
            for (int t = 0; t < ThisSection.Teams.Count; t++)
            {
                // Only teams with two members are written, because the loop reads TeamMembers[0]
                // and TeamMembers[1].
                if (!ThisSection.Teams[t].IsMissingPair)        //skip teams with no partner can happen during data entry
                {
                    TeamBackColourSet = false;
                    if (ThisSection.Teams[t].IsNS)
                    {
                        // North-South teams go into the NS grid and all other teams into the EW
                        // grid.
                        PlayerNames = ThisSection.ProgressForm.DGV_Players_NS;
                    }
                    else
                    {
                        PlayerNames = ThisSection.ProgressForm.DGV_Players_EW;
                    }
                    int r;
                    // Finds the row whose header holds this team's number. The row index r is then
                    // used for all four cells.
                    for (r = 0; r < PlayerNames.Rows.Count; r++)
                    {
                        if (Convert.ToInt64(PlayerNames.Rows[r].HeaderCell.Value) == ThisSection.Teams[t].TeamNbr)
                            break;
                    }
                    // The id columns show either the EBU number or the member number, depending on
                    // the global player-id setting.
                    if (C_Settings.PlayerIdMethod == "EBU Number")
                    {
                        MemberNbr = ThisSection.Teams[t].TeamMembers[0].EBUNbr;
                        MemberNbr2 = ThisSection.Teams[t].TeamMembers[1].EBUNbr;
                    }
                    else
                    {
                        MemberNbr = ThisSection.Teams[t].TeamMembers[0].MemberNbr;
                        MemberNbr2 = ThisSection.Teams[t].TeamMembers[1].MemberNbr;
                    }

                    // Each field with a value turns light green, and each empty field turns red
                    // and is cleared.
                    if (!String.IsNullOrWhiteSpace(ThisSection.Teams[t].TeamMembers[0].Name))
                    {
                        PlayerNames.Rows[r].Cells[0].Value = ThisSection.Teams[t].TeamMembers[0].Name;
                        PlayerNames.Rows[r].Cells[0].Style.BackColor = Color.LightGreen;
                        TeamBackColourSet = true;
                    }
                    else
                    {
                        PlayerNames.Rows[r].Cells[0].Value = string.Empty;
                        PlayerNames.Rows[r].Cells[0].Style.BackColor = Color.Red;
                    }

                    if (MemberNbr > 0)
                    {
                        PlayerNames.Rows[r].Cells[1].Value = MemberNbr;
                        PlayerNames.Rows[r].Cells[1].Style.BackColor = Color.LightGreen;
                        TeamBackColourSet = true;
                    }
                    else
                    {
                        PlayerNames.Rows[r].Cells[1].Value = string.Empty;
                        PlayerNames.Rows[r].Cells[1].Style.BackColor = Color.Red;
                    }
                    // A member counts as unidentified only when both the name and the number are
                    // missing. For example, a name with no number adds nothing, while no name and
                    // number 0 adds 1.
                    if (!TeamBackColourSet)
                        EmptyPlayers++;
                    // The flag is reset so the second member is judged on its own cells.
                    TeamBackColourSet = false;

                    if (!String.IsNullOrWhiteSpace(ThisSection.Teams[t].TeamMembers[1].Name))
                    {
                        PlayerNames.Rows[r].Cells[2].Value = ThisSection.Teams[t].TeamMembers[1].Name;
                        PlayerNames.Rows[r].Cells[2].Style.BackColor = Color.LightGreen;
                        TeamBackColourSet = true;
                    }
                    else
                    {
                        PlayerNames.Rows[r].Cells[2].Value = string.Empty;
                        PlayerNames.Rows[r].Cells[2].Style.BackColor = Color.Red;
                    }
                    if (MemberNbr2 > 0)
                    {
                        PlayerNames.Rows[r].Cells[3].Value = MemberNbr2;
                        PlayerNames.Rows[r].Cells[3].Style.BackColor = Color.LightGreen;
                        TeamBackColourSet = true;
                    }
                    else
                    {
                        PlayerNames.Rows[r].Cells[3].Value = string.Empty;
                        PlayerNames.Rows[r].Cells[3].Style.BackColor = Color.Red;
                    }
                    if (!TeamBackColourSet)
                        EmptyPlayers++;

                }

            }

            //sort on team number
            DGV_Players_NS.Sort(new C_TeamSorter());
            // Sorting happens after all values are written, which is why the current cells were
            // saved by team number.
            DGV_Players_EW.Sort(new C_TeamSorter());

            //update count in status bar and set correct status bar color
            ThisSection.UnidentifiedPlayers = EmptyPlayers;
            if (ThisSection.UnidentifiedPlayers > 0)
            {
                // For example, 3 members lacking both a name and a number give "3 players have not
                // yet been reported".
                ThisSection.ProgressForm.Ss_Progress.Text = ThisSection.UnidentifiedPlayers + " players have not yet been reported";
            }
            else
            {
                ThisSection.ProgressForm.Ss_Progress.Text = "All players have been reported";
            }
            // Black is set explicitly because the rounds refresh can leave this label blue.
            ThisSection.ProgressForm.Ss_Progress.ForeColor = Color.Black;
            ThisSection.ProgressForm.F_SIP_StatusStrip.Update();

            //reset the current cell
            if (NS_Row > 0)
            {
                foreach (DataGridViewRow R in DGV_Players_NS.Rows)
                {
                    if (Int32.Parse(R.HeaderCell.Value.ToString()) == NS_Row)
                    {
                        DGV_Players_NS.CurrentCell = DGV_Players_NS[NS_Column, R.Index];
                        break;
                    }
                }

            }

            if (EW_Row > 0)
            {
                foreach (DataGridViewRow R in DGV_Players_EW.Rows)
                {
                    if (Int32.Parse(R.HeaderCell.Value.ToString()) == EW_Row)
                    {
                        DGV_Players_EW.CurrentCell = DGV_Players_EW[EW_Column, R.Index];
                        break;
                    }

                }

            }

            // Reattaches the validation handlers detached at the start, once every programmatic
            // change is done.
            DGV_Players_NS.CellValidating += DGV_PlayerPairs_CellValidating;
            DGV_Players_NS.CellValidated += DGV_PlayerPairs_CellValidated;
            DGV_Players_EW.CellValidating += DGV_PlayerPairs_CellValidating;
            DGV_Players_EW.CellValidated += DGV_PlayerPairs_CellValidated;

        }

        /// <summary>
        /// Recalculates team points and redraws the active results view. It then sets the results
        /// heading from the section and round state.
        /// </summary>
        public void UpdateResultStatus()
        {
            C_Movement ThisMovement = ThisSection.Movements[0];
            Label Current_L_Result = null;

            // When called off the UI thread, the method re-invokes itself on the form's thread and
            // the background call returns.
            if (InvokeRequired)
            {
                Invoke(new UpdateResultStatusThreadSafeDelegate(UpdateResultStatus));
                return;
            }

            // Returns early unless one of the two results tabs (single-winner or two-winner) is
            // showing.
            if ((Tab_InProgress.SelectedTab != Tp_Results) && (Tab_InProgress.SelectedTab != Tp_Results_2W))
                return;

            C_HistoryLog.Log($"F_SectionInProgress.UpdateResultStatus - Event {ThisEvent.EventIndex + 1}, Section {L_SectionLetter.Text}");

            // The grid writers read TeamPointsSets, so the points must be up to date before either
            // of them runs.
            ThisSection.UpdateTeamPoints();     //calculate points scored by all teams which still have def
            if (ThisSection.Event.NbrWinners == 1)
            {
                UpdateResult1Winner(ThisSection);
                Current_L_Result = L_Result;
            }
            else
            {
                UpdateResult2Winner(ThisSection);
                Current_L_Result = L_Results_2W;
            }
            // Heading precedence, checked in order: section finished, then no rounds played, then
            // current round finished, then round in progress. For example, CurrentRound 3 with
            // round 3 finished gives "Results after 3 Rounds".
            if (ThisSection.Status == C_Section.State.Finished)
            {
                Current_L_Result.Text = "Final Results";
            }
            else
            if (ThisSection.RoundsPlayed < 1)
            {
                Current_L_Result.Text = "Results";
            }
            else
            if (ThisMovement.Rounds[ThisSection.CurrentRound - 1].Status == C_Round.State.Finished)
            {
                Current_L_Result.Text = "Results after " + ThisSection.CurrentRound + " Rounds";
            }
            else
            {
                Current_L_Result.Text = "Results during Round " + ThisSection.CurrentRound;
            }
            // Centres the heading in the tab. For example, a tab 800 wide and a label 200 wide
            // give Left = 300.
            Current_L_Result.Left = (ThisSection.ProgressForm.Tab_InProgress.Width - Current_L_Result.Width) / 2;
            F_SIP_StatusStrip.Update();

            //clear down the selection
            DGV_Results.CurrentCell = null;
            DGV_Results_NS.CurrentCell = null;
            DGV_Results_EW.CurrentCell = null;
        }

        /// <summary>
        /// Writes one row per real team into the single results grid, in the order of the section's
        /// Teams list. The grid must already have at least that many rows.
        /// </summary>
        private void UpdateResult1Winner(C_Section ThisSection)
        {
            List<C_Section> CombinedSections = new(5);

            DataGridView ResultsGrid = ThisSection.ProgressForm.DGV_Results;
            // A multi-section section reads points set 1; any other section reads set 0.
            int CurrentPointsSet = ThisSection.Status == C_Section.State.MultiSection ? 1 : 0;

            // RowNbr moves forward only for teams that are written, so skipped teams leave no gaps
            // in the grid.
            int RowNbr = 0;
            for (int t = 0; t < ThisSection.Teams.Count; t++)
            {
                if (!ThisSection.Teams[t].IsMissingPair)              //only add actual teams
                {
                    ResultsGrid.Rows[RowNbr].Cells["PairNumber"].Value = ThisSection.Teams[t].TeamNbr;
                    string P = string.Empty;
                    // Each known name is prefixed with " and ". The first five characters are
                    // removed later. For example, "A" and "B" build " and A and B", which becomes
                    // "A and B".
                    foreach (C_TeamMember M in ThisSection.Teams[t].TeamMembers)
                    {
                        if (!String.IsNullOrEmpty(M.Name))
                        {
                            P = P + " and " + M.Name;
                        }
                    }
                    // When no member has a name, Pairs events show two unknowns and all other
                    // classes show one.
                    if (String.IsNullOrEmpty(P))
                    {
                        ResultsGrid.Rows[RowNbr].Cells["C_Players"].Value = ThisEvent.Class == S_Globals.MovementClass.Pairs ? "Unknown and Unknown" : "Unknown";
                    }
                    else
                    {
                        ResultsGrid.Rows[RowNbr].Cells["C_Players"].Value = P.Remove(0, 5);
                        // In a Pairs event, text without " and " means only one partner's name is
                        // known, so the row is marked as having an unknown partner.
                        if ((ThisEvent.Class == S_Globals.MovementClass.Pairs) && (!ResultsGrid.Rows[RowNbr].Cells["C_Players"].Value.ToString().Contains(" and ")))
                            ResultsGrid.Rows[RowNbr].Cells["C_Players"].Value = ResultsGrid.Rows[RowNbr].Cells[2].Value?.ToString() + " and unknown";
                    }
                    ResultsGrid.Rows[RowNbr].Cells["Position"].Value = ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].Position.ToString();
                    // Zero or negative master points are shown as a blank cell rather than a
                    // number.
                    ResultsGrid.Rows[RowNbr].Cells["C_MasterPoints"].Value = ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].MasterPoints <= 0 ? String.Empty : ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].MasterPoints.ToString();
                    // Match-point events show adjusted MPs, the maximum MPs and a percentage. The
                    // percentage is left blank when the maximum is 0.
                    if (ThisEvent.ScoringMethod == S_Globals.ScoringMethod.MatchPoints)                 //MPs
                    {
                        // Formatted to fixed decimals with the event's number format.
                        ResultsGrid.Rows[RowNbr].Cells["Points"].Value = ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].AdjustedMPs.ToString("F", ThisEvent.nfi);
                        ResultsGrid.Rows[RowNbr].Cells["MaxMPs"].Value = ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].MaxMPs;
                        if (ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].MaxMPs > 0)
                        {
                            ResultsGrid.Rows[RowNbr].Cells["Percentage"].Value = ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].Percentage.ToString("P", ThisEvent.nfi);
                        }
                        else
                        {
                            ResultsGrid.Rows[RowNbr].Cells["Percentage"].Value = string.Empty;
                        }
                    }
                    else
                    {
                        // In the other scoring method the MaxMPs column holds the XIMP factor to 4
                        // places. The Percentage column holds adjusted XIMPs times that factor.
                        // For example, 12.5 × 0.8 gives 10, rounded to ResultAccuracy.
                        ResultsGrid.Rows[RowNbr].Cells["Points"].Value = Math.Round(ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].AdjustedXIMPs, C_Settings.ResultAccuracy).ToString(ThisEvent.XIMPFormat);
                        ResultsGrid.Rows[RowNbr].Cells["MaxMPs"].Value = Math.Round(ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].XIMPFactor, 4);
                        ResultsGrid.Rows[RowNbr].Cells["Percentage"].Value = Math.Round(ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].AdjustedXIMPs * ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].XIMPFactor, C_Settings.ResultAccuracy).ToString(ThisEvent.XIMPFormat);
                    }
                    RowNbr++;
                }
            }
        }

        /// <summary>
        /// Same content as the single-winner writer, split into NS and EW grids by direction. The
        /// columns are addressed by index: 0 position, 1 team number, 2 players, 3 max MPs or
        /// factor, 4 points, 5 percentage, 6 master points.
        /// </summary>
        private void UpdateResult2Winner(C_Section ThisSection)
        {
            List<C_Section> CombinedSections = new(5);

            DataGridViewRow Current_GV = null;
            int CurrentPointsSet = ThisSection.Status == C_Section.State.MultiSection ? 1 : 0;
            // Each grid has its own row counter, so NS and EW teams each fill their grid from row
            // 0 in Teams-list order.
            int RowNbr_1 = 0;
            int RowNbr_2 = 0;

            //disable validation whilst being updated
            DGV_Players_NS.CellValidating -= DGV_PlayerPairs_CellValidating;
            DGV_Players_NS.CellValidated -= DGV_PlayerPairs_CellValidated;
            DGV_Players_EW.CellValidating -= DGV_PlayerPairs_CellValidating;
            DGV_Players_EW.CellValidated -= DGV_PlayerPairs_CellValidated;
            for (int t = 0; t < ThisSection.Teams.Count; t++)
            {
                if (!ThisSection.Teams[t].IsMissingPair)                  //only add actual teams
                {
                    if (ThisSection.Teams[t].IsNS)
                    {
                        Current_GV = ThisSection.ProgressForm.DGV_Results_NS.Rows[RowNbr_1];
                        RowNbr_1++;
                    }
                    else
                    {
                        Current_GV = ThisSection.ProgressForm.DGV_Results_EW.Rows[RowNbr_2];
                        RowNbr_2++;
                    }
                    Current_GV.Cells[1].Value = ThisSection.Teams[t].TeamNbr;
                    string P = string.Empty;
                    foreach (C_TeamMember M in ThisSection.Teams[t].TeamMembers)
                    {
                        if (!String.IsNullOrEmpty(M.Name))
                        {
                            P = P + " and " + M.Name;
                        }
                    }
                    if (String.IsNullOrEmpty(P))
                        Current_GV.Cells[2].Value = ThisEvent.Class == S_Globals.MovementClass.Pairs ? "Unknown and Unknown" : "Unknown";
                    else
                    {
                        Current_GV.Cells[2].Value = P.Remove(0, 5);
                        if ((ThisEvent.Class == S_Globals.MovementClass.Pairs) && (!Current_GV.Cells[2].Value.ToString().Contains(" and ")))
                            Current_GV.Cells[2].Value = Current_GV.Cells[2].Value?.ToString() + " and unknown";
                    }
                    // Position and master points come from the same points set, chosen by
                    // multi-section status, as the scores.
                    Current_GV.Cells[0].Value = ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].Position.ToString();
                    Current_GV.Cells[6].Value = ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].MasterPoints <= 0 ? String.Empty : ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].MasterPoints.ToString();
                    if (ThisEvent.ScoringMethod == S_Globals.ScoringMethod.MatchPoints)                 //MPss
                    {
                        Current_GV.Cells[4].Value = ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].AdjustedMPs.ToString("F", ThisEvent.nfi);
                        Current_GV.Cells[3].Value = ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].MaxMPs;
                        if (ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].MaxMPs > 0)
                        {
                            Current_GV.Cells[5].Value = ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].Percentage.ToString("P", ThisEvent.nfi);
                        }
                        else
                        {
                            Current_GV.Cells[5].Value = string.Empty;
                        }
                    }
                    else
                    {
                        // Same rounding and factor product as the single-winner XIMP branch.
                        Current_GV.Cells[4].Value = Math.Round(ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].AdjustedXIMPs, C_Settings.ResultAccuracy).ToString(ThisEvent.XIMPFormat);
                        Current_GV.Cells[3].Value = Math.Round(ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].XIMPFactor, 4);
                        Current_GV.Cells[5].Value = Math.Round(ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].AdjustedXIMPs * ThisSection.Teams[t].TeamPointsSets[CurrentPointsSet].XIMPFactor, C_Settings.ResultAccuracy).ToString(ThisEvent.XIMPFormat);
                    }
                }
            }
            // Reattaches the player-grid validation handlers detached before the loop.
            DGV_Players_NS.CellValidating += DGV_PlayerPairs_CellValidating;
            DGV_Players_NS.CellValidated += DGV_PlayerPairs_CellValidated;
            DGV_Players_EW.CellValidating += DGV_PlayerPairs_CellValidating;
            DGV_Players_EW.CellValidated += DGV_PlayerPairs_CellValidated;

        }

        /// <summary>Update the Section's progress record with all current Round results</summary>
        public void UpdateRoundStatus(C_Section ThisSection)
        {
            // Rounds grid row n - 1 shows round n. The grid must already hold a row for every
            // round in the movement.
            C_Movement ThisMovement = ThisSection.Movements[0];      //all tables/Rounds in all parallel movements are identical
            DataGridView RoundsGrid = ThisSection.ProgressForm.DGV_Rounds;
            int nbrRoundsPlayed = 0;
            int RowNbr;
            bool ProblemsFound = false;

            // When called off the UI thread, the method re-invokes itself on the form's thread
            // with the same section and the background call returns.
            if (InvokeRequired)
            {
                Invoke(new UpdateRoundStatusThreadSafeDelegate(UpdateRoundStatus), new Object[] { ThisSection });
                return;
            }
            // An empty rounds grid means there is nothing to update.
            if (RoundsGrid.Rows.Count == 0)
                return;

            foreach (C_Round ThisRound in ThisMovement.Rounds)
            {
                RowNbr = ThisRound.RoundNbr - 1;
                // Each row starts red, and the status checks below overwrite that colour for the
                // states they recognise.
                RoundsGrid.Rows[RowNbr].DefaultCellStyle.BackColor = Color.Red;
                RoundsGrid.Rows[RowNbr].Cells[0].Value = (ThisRound.GetStatus());
                // Status is tested as flags in a fixed order: Not_Started, Started, Incomplete,
                // Skipped, Finished. The first flag present decides how the row is drawn.
                if ((ThisRound.Status & C_Round.State.Not_Started) == C_Round.State.Not_Started)
                {
                    // A round not yet started but with an ArrowX setting other than Not_ArrowX is
                    // shown yellow.
                    if (ThisRound.ArrowX != C_Round.ArrowXState.Not_ArrowX)
                        RoundsGrid.Rows[RowNbr].DefaultCellStyle.BackColor = Color.Yellow;
                }
                else
                if ((ThisRound.Status & C_Round.State.Started) == C_Round.State.Started)
                {
                    nbrRoundsPlayed += 1;
                    RoundsGrid.Rows[RowNbr].Cells[1].Value = ThisRound.TimeStarted.TimeOfDay.ToString(@"hh\:mm");
                    RoundsGrid.Rows[RowNbr].DefaultCellStyle.BackColor = Color.LightGreen;
                }
                else
                if ((ThisRound.Status & C_Round.State.Incomplete) == C_Round.State.Incomplete)
                {
                    RoundsGrid.Rows[RowNbr].Cells[1].Value = ThisRound.TimeStarted.TimeOfDay.ToString(@"hh\:mm");
                    RoundsGrid.Rows[RowNbr].Cells[2].Value = ThisRound.TimeFinished.TimeOfDay.ToString(@"hh\:mm");
                    RoundsGrid.Rows[RowNbr].DefaultCellStyle.BackColor = Color.Yellow;
                    if (ThisRound.NbrUnexpectedResults > 0)
                    {
                        RoundsGrid.Rows[RowNbr].Cells[3].Value = "Multiple Problem Types";
                    }
                    else
                    {
                        RoundsGrid.Rows[RowNbr].Cells[3].Value = ThisRound.NbrMissingResults + " Result(s) missing";
                    }
                    ProblemsFound = true;
                }
                else
                if ((ThisRound.Status & C_Round.State.Skipped) == C_Round.State.Skipped)
                {
                    RoundsGrid.Rows[RowNbr].Cells[1].Value = String.Empty;
                    RoundsGrid.Rows[RowNbr].Cells[2].Value = String.Empty;
                    RoundsGrid.Rows[RowNbr].DefaultCellStyle.BackColor = Color.Yellow;
                    RoundsGrid.Rows[RowNbr].Cells[3].Value = String.Empty;
                }
                else
                if ((ThisRound.Status & C_Round.State.Finished) == C_Round.State.Finished)
                {
                    // A finished round with problems is labelled by comparing wrong-way and
                    // unexpected counts. For example, 2 and 2 give "2 Wrong Way Round", 0 and 3
                    // give "3 Unexpected Result(s)", and 1 and 3 give "Multiple Problem Types".
                    if ((ThisRound.Status & C_Round.State.Problems) == C_Round.State.Problems)
                    {
                        RoundsGrid.Rows[RowNbr].Cells[1].Value = ThisRound.TimeStarted.TimeOfDay.ToString(@"hh\:mm");
                        RoundsGrid.Rows[RowNbr].Cells[2].Value = ThisRound.TimeFinished.TimeOfDay.ToString(@"hh\:mm");
                        RoundsGrid.Rows[RowNbr].DefaultCellStyle.BackColor = Color.Yellow;
                        if (ThisRound.NbrWrongWayResults == ThisRound.NbrUnexpectedResults)
                        {
                            RoundsGrid.Rows[RowNbr].Cells[3].Value = ThisRound.NbrWrongWayResults + " Wrong Way Round";
                        }
                        else
                        if (ThisRound.NbrWrongWayResults == 0)
                        {
                            RoundsGrid.Rows[RowNbr].Cells[3].Value = ThisRound.NbrUnexpectedResults + " Unexpected Result(s)";
                        }
                        else
                        {
                            RoundsGrid.Rows[RowNbr].Cells[3].Value = "Multiple Problem Types";
                        }


                        ProblemsFound = true;
                    }
                    else
                    {
                        RoundsGrid.Rows[RowNbr].Cells[1].Value = ThisRound.TimeStarted.TimeOfDay.ToString(@"hh\:mm");
                        RoundsGrid.Rows[RowNbr].Cells[2].Value = ThisRound.TimeFinished.TimeOfDay.ToString(@"hh\:mm");
                        // Duration is shown as minutes and seconds. For example, 19:00:00 to
                        // 19:07:30 gives "7m 30secs".
                        RoundsGrid.Rows[RowNbr].Cells[3].Value = (ThisRound.TimeFinished.TimeOfDay - ThisRound.TimeStarted.TimeOfDay).ToString(@"m'm 's'secs'");
                        RoundsGrid.Rows[RowNbr].DefaultCellStyle.BackColor = Color.LightGreen;
                    }

                }

                //overlay suspicious results
                if (ThisRound.NbrSuspiciousResults > 0)
                {
                    // The suspicious-results text replaces the cell text only when Status is
                    // exactly Finished with no other flag. Any round with suspicious results is
                    // still turned yellow and counted as a problem.
                    if (ThisRound.Status == C_Round.State.Finished)
                    {
                        RoundsGrid.Rows[RowNbr].Cells[3].Value = "Suspicious Result(s)";
                    }
                    RoundsGrid.Rows[RowNbr].DefaultCellStyle.BackColor = Color.Yellow;
                    ProblemsFound = true;

                }
            }

            // The status bar is shared by all tabs, so it is changed only while the
            // tables-and-rounds tab is visible.
            if (ThisSection.ProgressForm.Tab_InProgress.SelectedTab == Tp_TablesAndRounds)
            {
                ThisSection.ProgressForm.Ss_Progress.ForeColor = Color.Black;
                if (ProblemsFound)
                {
                    // Any problem round switches the hint to blue, pointing the user to
                    // double-click a round.
                    ThisSection.ProgressForm.Ss_Progress.Text = "Double Click on Round to view problems";
                    ThisSection.ProgressForm.Ss_Progress.ForeColor = Color.Blue;
                    ThisSection.ProgressForm.F_SIP_StatusStrip.Update();
                }
                else
                {
                    ThisSection.ProgressForm.Ss_Progress.Text = ThisSection.RoundsPlayed + "  Rounds played";
                    ThisSection.ProgressForm.Ss_Progress.ForeColor = Color.Black;
                    ThisSection.ProgressForm.F_SIP_StatusStrip.Update();
                }
                // Removes the selection highlight so no round appears chosen after the refresh.
                RoundsGrid.ClearSelection();
                RoundsGrid.CurrentCell = null;

            }
        }

        /// <summary>
        /// Marks each table's row in the tables grid as logged on (green) or not (red). The
        /// logged-on count is stored on the section.
        /// </summary>
        public void UpdateTableStatus(C_Section ThisSection)
        {
            int TableNbr;
            int nbrTablesLoggedOn = 0;

            // When called off the UI thread, the method re-invokes itself on the form's thread
            // with the same section and the background call returns.
            if (Tab_InProgress.InvokeRequired)
            {
                Invoke(new UpdateTableStatusThreadSafeDelegate(UpdateTableStatus), new Object[] { ThisSection });
                return;
            }

            C_HistoryLog.Log($"F_SectionInProgress.UpdateTableStatus - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}");

            // TablesStarted is zeroed first and only set to the new count once every table has
            // been checked.
            ThisSection.TablesStarted = 0;
            // For each movement table, the grid rows are scanned for the matching table number.
            // The cost grows with tables × rows.
            for (int t = 0; t < ThisSection.Movements[0].Tables.Count; t++)
            {
                foreach (DataGridViewRow r in ThisSection.ProgressForm.DGV_Tables.Rows)
                {
                    // The table number is the text before the first space in the cell, so a cell
                    // reading "5 x" parses as 5.
                    if (Int32.TryParse(r.Cells["C_TableNbr"].Value.ToString().Split(' ')[0], out TableNbr))      //check for a table number not table 0 (Bye) or *
                    {
                        if (ThisSection.Movements[0].Tables[t].TableNbr == TableNbr)
                        {
                            // The status text is looked up by the LogOnOff enum's integer value.
                            r.Cells["C_TableStatus"].Value = C_Table.LoggedOnStatusString[(int)ThisMovement.Tables[t].LogOnOff];
                            if (ThisSection.Movements[0].Tables[t].LogOnOff == C_Table.State.Logged_On)
                            {
                                r.Cells["C_TableStatus"].Style.BackColor = Color.LightGreen;
                                nbrTablesLoggedOn++;
                            }
                            else
                            {
                                r.Cells["C_TableStatus"].Style.BackColor = Color.Red;
                            }
                            // Stops at the first matching row, so each table updates at most one
                            // row.
                            break;
                        }
                    }
                }
            }
            //set the global variable
            ThisSection.TablesStarted = nbrTablesLoggedOn;

            if (ThisSection.ProgressForm.Tab_InProgress.SelectedTab == Tp_TablesAndRounds)
            {
                // The hint label shows the logged-on count only while the tables-and-rounds tab is
                // selected.
                ThisSection.ProgressForm.Ss_Hint.Text = ThisSection.TablesStarted + "  Tables Logged On";
                ThisSection.ProgressForm.Ss_Hint.ForeColor = Color.Black;
                ThisSection.ProgressForm.F_SIP_StatusStrip.Update();
                ThisSection.ProgressForm.DGV_Tables.ClearSelection();
                ThisSection.ProgressForm.DGV_Tables.CurrentCell = null;
            }
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
