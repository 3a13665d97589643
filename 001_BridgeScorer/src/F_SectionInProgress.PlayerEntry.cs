/*
 * Handles edits to the player grids of a section in progress and a few other controls on the same
 * form. When a player cell is edited, DGV_PlayerPairs_CellValidating checks the new text's format,
 * stores the accepted text in ValidatedText and sets IsUpdated. DGV_PlayerPairs_CellValidated then
 * uses that text to look the player up in C_PlayerDatabase by name or by id, writes the name, id
 * and colours back into the row, updates the team member, and moves the current cell on.
 * EditPlayer applies a full player record to a row in the same way. Both take Sem_Players around
 * their grid changes. The rest sorts result rows numerically, opens problem rounds and shows or
 * hides the master points columns.
 */
using MailKit;
using System;
using System.Collections.Generic;
using System.Configuration.Internal;
using System.Drawing;
using System.Linq;
using System.Reflection.Emit;
using System.Reflection.Metadata;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Policy;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using static Bridge_Scorer.C_Section;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;

namespace Bridge_Scorer
{
    public partial class F_SectionInProgress : F_Bridge_Scorer
    {
        // The text CellValidating accepted: Mono's grid puts it into the cell only after CellValidated
        private string ValidatedText = string.Empty;

        /// <summary>
        /// Runs after DGV_PlayerPairs_CellValidating has accepted a change. Name cells are columns
        /// 0 and 2, and their id cells sit one column to the right, in columns 1 and 3. A name is
        /// matched against the database and the id is filled in from it, or an id is matched and
        /// the name is filled in. The team member is updated to match, and the current cell then
        /// moves on to the next player.
        /// </summary>
        private void DGV_PlayerPairs_CellValidated(object sender, DataGridViewCellEventArgs e)

        {
            DataGridView ThisDGV = null;
            C_PlayerDatabase.C_PlayerData DataTest = null;
            C_Team MyTeam = null;
            int Identifier = 0;
            int TeamMember = -1;
            string[] PlayerNames;
            string CellValue = string.Empty;
            // Ids shown in the grid are EBU numbers when this setting is "EBU Number", otherwise
            // club ids. The same flag picks which field a typed id is matched against.
            bool UseNbr = C_Settings.PlayerIdMethod == "EBU Number" ? true: false; 

            // IsUpdated is false when CellValidating found the text unchanged or the sender was
            // not a grid, so there is nothing to apply.
            if ((ThisDGV = sender as DataGridView) == null || !IsUpdated)
            {
                return;
            }
            // Mono raises CellValidated before it puts the text into the cell, over what this writes: finish once it has
            if (ThisDGV.IsCurrentCellInEditMode)
            {
                // Queues this handler to run again after the current message has been handled. It
                // keeps requeuing itself until the cell has left edit mode, so the writes below
                // are not overwritten by the editor's own commit.
                BeginInvoke(new Action(() => DGV_PlayerPairs_CellValidated(sender, e)));
                return;
            }

            // Avoid this method, Cell Validated, being triggered while it is still in progress by deactivating the delegates

            ThisDGV.CellValidating -= new DataGridViewCellValidatingEventHandler(DGV_PlayerPairs_CellValidating);
            // The cell writes below would otherwise raise these events again inside this handler.
            // All three handlers are subscribed again at the end of the method.
            ThisDGV.CellValidated -= new DataGridViewCellEventHandler(DGV_PlayerPairs_CellValidated);
            ThisDGV.CellDoubleClick -= new DataGridViewCellEventHandler(DGV_PlayerPairs_CellDoubleClick);

            if (ThisEvent.NbrWinners == 1)
            {
                var _ = ThisDGV.Parent; // Tab page
            }
            else
            {
                var _ = ThisDGV.Parent.Parent; // Tab page.
            }

            // The cell may not yet hold the typed text, so the text CellValidating accepted is
            // used instead.
            CellValue = ValidatedText;
            ThisDGV[e.ColumnIndex, e.RowIndex].Value = CellValue;     // Mono may have refilled the grid from the teams since
            C_HistoryLog.Log($"F_SectionInProgress.DGV_PlayerPairs_CellValidated - Event {ThisEvent.EventIndex + 1},  Section {ThisSection.Letter}, RowIndex: {e.RowIndex}, Column Index: {e.ColumnIndex}, Cell Value: {CellValue}");

            // Held until the end of the method, so EditPlayer cannot change the same grid and team
            // data while this runs.
            Sem_Players.WaitOne(); C_HistoryLog.Log($"F_SectionInProgress.DGV_PlayerPairs_CellValidated - Event {ThisEvent.EventIndex + 1},  Section {ThisSection.Letter} Acquired Players' semaphore ", true, false, Color.Coral);

            // The row header holds the team number. The row index is not used because rows may not
            // be validated in order.
            int TeamNbr = Convert.ToInt32(ThisDGV.Rows[e.RowIndex].HeaderCell.Value);

            // TeamMember is 0 for columns 0 and 1 and 1 for columns 2 and 3. It is passed to
            // UpdatePlayerNumbersTable later on.
            TeamMember = 0;

            if (e.ColumnIndex >= 2)
            {
                TeamMember = 1;

            }
            // The NS and EW grids each need the team with the matching direction. Any other grid
            // matches on the team number alone.
            if (ThisDGV.Name == "DGV_Players_NS")
            {
                // As Cell Validation does not seem to always occur row by row, we cannot use e.RowIndex to identify the team. 

                MyTeam = ThisSection.Teams.Find(x=>x.TeamNbr==TeamNbr && x.IsNS);
            }

            else if (ThisDGV.Name == "DGV_Players_EW")
            {
                MyTeam = ThisSection.Teams.Find(x => x.TeamNbr == TeamNbr && x.IsNS == false);
            }
            
            else
            {
                MyTeam = ThisSection.Teams.Find(x => x.TeamNbr == TeamNbr);
            } 

            // With no team, only the log entry is written. The tidy-up, cell move, semaphore
            // release and resubscription below still run.
            if (MyTeam == null)
            {
                C_HistoryLog.Log($"F_SectionInProgress.DGV_PlayerPairs_CellValidated - Event {ThisEvent.EventIndex + 1},  Section {ThisSection.Letter} Unable to locate Team Number  {TeamNbr}  in Teams' List", true, true, Color.Red);
            }
            else
            {
                if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
                {
                    // Player names changed

                    if (CellValue != string.Empty)
                    {
                        // Splits at the first space into at most two parts. "Anne Marie Smith"
                        // gives "Anne" and "Marie Smith". A single word such as "Smith" is looked
                        // up as a surname with an empty first name.
                        PlayerNames = CellValue.Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                        if (PlayerNames.Length == 1)
                        {
                            // Matching ignores case and trims trailing spaces from the typed
                            // surname.
                            DataTest = C_PlayerDatabase.pDatabase.Find(x => x.FirstName == string.Empty && x.Surname.ToLower() == PlayerNames[0].ToLower().Trim());
                        }
                        else
                        {
                            DataTest = C_PlayerDatabase.pDatabase.Find(x => x.FirstName.ToLower() == PlayerNames[0].ToLower() && x.Surname.ToLower() == PlayerNames[1].ToLower().Trim());
                        }

                        if (DataTest != null)
                        {
                            // Player found in database

                            Identifier = UseNbr ? DataTest.ebu : DataTest.ClubId;
                            // The cell is rewritten with the database's own spelling, so "john
                            // smith" becomes "John Smith".
                            CellValue = DataTest.FirstName + " " + DataTest.Surname;
                            ThisDGV[e.ColumnIndex, e.RowIndex].Value = CellValue;
                            ThisDGV[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.LightGreen;
                            // An identifier of 0 shows as a blank red cell rather than "0".
                            ThisDGV[e.ColumnIndex + 1, e.RowIndex].Value = Identifier;
                            if (ThisDGV[e.ColumnIndex + 1, e.RowIndex].Value.ToString() == "0")
                            {
                                ThisDGV[e.ColumnIndex + 1, e.RowIndex].Value = string.Empty;
                            }
                            ThisDGV[e.ColumnIndex + 1, e.RowIndex].Style.BackColor = Identifier == 0 ? Color.Red : Color.LightGreen;

                            if (e.ColumnIndex == 0)
                            {
                                // Both the EBU number and the club id are stored, whichever one
                                // the grid is showing.
                                MyTeam.TeamMembers[0].EBUNbr = DataTest.ebu;
                                MyTeam.TeamMembers[0].MemberNbr = DataTest.ClubId;
                            }
                            else 
                            {
                                MyTeam.TeamMembers[1].EBUNbr = DataTest.ebu;
                                MyTeam.TeamMembers[1].MemberNbr = DataTest.ClubId;
                            }
                        }
                        else
                        {
                            // Player not found in database

                            if (e.ColumnIndex == 0)
                            {
                                // The typed name is kept but both numbers are cleared, and the id
                                // cell is shown blank and red.
                                MyTeam.TeamMembers[0].EBUNbr = 0;
                                MyTeam.TeamMembers[0].MemberNbr = 0;
                            }
                            else
                            {
                                MyTeam.TeamMembers[1].EBUNbr = 0;
                                MyTeam.TeamMembers[1].MemberNbr = 0;
                            }

                            ThisDGV[e.ColumnIndex + 1, e.RowIndex].Value = string.Empty;
                            ThisDGV[e.ColumnIndex + 1, e.RowIndex].Style.BackColor = Color.Red;
                        }
                        // The name cell turns green whether or not the player was found.
                        ThisDGV[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.LightGreen;

                        if (e.ColumnIndex == 0)
                        {
                            // CellValue holds the database spelling if a match was found,
                            // otherwise the text as typed.
                            MyTeam.TeamMembers[0].Name = CellValue;
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            MyTeam.TeamMembers[1].Name = CellValue;
                        }
                    }
                    else
                    {
                        // Id to remove

                        ThisDGV[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                        // A cleared name also clears the id next to it, and the member's name and
                        // numbers are reset.
                        ThisDGV[e.ColumnIndex + 1, e.RowIndex].Style.BackColor = Color.Red;
                        ThisDGV[e.ColumnIndex + 1, e.RowIndex].Value = string.Empty;

                        if (e.ColumnIndex == 0)
                        {
                            MyTeam.TeamMembers[0].Name = string.Empty;
                            MyTeam.TeamMembers[0].EBUNbr = 0;
                            MyTeam.TeamMembers[0].MemberNbr = 0;
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            MyTeam.TeamMembers[1].Name = string.Empty;
                            MyTeam.TeamMembers[1].EBUNbr = 0;
                            MyTeam.TeamMembers[1].MemberNbr = 0;
                        }
                    }

                    // OrigValue is logged as the old player next to the new text.
                    C_HistoryLog.Log($"F_SectionInProgress.DGV_PlayerPairs_CellValidated - Event {ThisEvent.EventIndex + 1},  Section {ThisSection.Letter}, Team {MyTeam.TeamNbr}, Old Player {OrigValue}, New Player {CellValue}");
                }
                else
                {
                    // This branch handles id columns 1 and 3. The name cell is one column to the
                    // left.
                    if (CellValue != string.Empty)
                    {
                        // Id Number changed

                        ThisDGV[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.LightGreen;

                        // The format check in CellValidating lets only one to six digits through,
                        // so the parsed value is at most 999999. Which field it is matched against
                        // depends on UseNbr.
                        DataTest = UseNbr ? C_PlayerDatabase.pDatabase.Find(x => x.ebu == int.Parse(CellValue)) : C_PlayerDatabase.pDatabase.Find(x => x.ClubId == int.Parse(CellValue));

                        if (DataTest != null)
                        {
                            // Player found in database

                            ThisDGV[e.ColumnIndex - 1, e.RowIndex].Style.BackColor = Color.LightGreen;
                            // The name is trimmed, so a record with an empty first name does not
                            // show a leading space.
                            ThisDGV[e.ColumnIndex - 1, e.RowIndex].Value = (DataTest.FirstName + " " + DataTest.Surname).Trim();

                            if (e.ColumnIndex == 1)
                            {
                                MyTeam.TeamMembers[0].Name = DataTest.FirstName + " " + DataTest.Surname;
                                MyTeam.TeamMembers[0].EBUNbr = DataTest.ebu;
                                MyTeam.TeamMembers[0].MemberNbr = DataTest.ClubId;
                            }
                            else
                            {
                                MyTeam.TeamMembers[1].Name = DataTest.FirstName + " " + DataTest.Surname;
                                MyTeam.TeamMembers[1].EBUNbr = DataTest.ebu;
                                MyTeam.TeamMembers[1].MemberNbr = DataTest.ClubId;
                            }
                        }
                        else
                        {
                            // Player not found in database, is the reporting system the EBU?

                            if (UseNbr)
                            {
                                // The team member is not changed in this branch. The new number,
                                // the grid and the cell position are handed to GetEBUMemberName.
                                C_PlayerDetails NewPlayer = new C_PlayerDetails() { EBUNbr = int.Parse(CellValue) };

                                C_HistoryLog.Log($"F_SectionInProgress.DGV_PlayerPairs_CellValidated - Event {ThisEvent.EventIndex + 1},  Section {ThisSection.Letter}, Team {MyTeam.TeamNbr}, New Id {CellValue}, getting Player NName from the EBU");
                                // ColumnIndex/2 gives the player position: column 1 gives 0 and
                                // column 3 gives 1.
                                GetEBUMemberName(NewPlayer,ThisDGV,e.ColumnIndex/2, e.RowIndex);
                            }
                            else
                            {
                                // Must be the Master Points Id

                                if (e.ColumnIndex == 1)
                                {
                                    // An unmatched club id is kept with a placeholder name, for
                                    // example "Unknown - 1234", and an EBU number of 0.
                                    MyTeam.TeamMembers[0].Name = "Unknown - " + CellValue;
                                    MyTeam.TeamMembers[0].EBUNbr = 0;
                                    MyTeam.TeamMembers[0].MemberNbr = int.Parse(CellValue);
                                }
                                else
                                {
                                    MyTeam.TeamMembers[1].Name = "Unknown - " + CellValue;
                                    MyTeam.TeamMembers[1].EBUNbr = 0;
                                    MyTeam.TeamMembers[1].MemberNbr = int.Parse(CellValue);
                                }
                            }
                        }
                    }

                    else
                    {
                        // Id number removed

                        ThisDGV[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                        // Clearing an id also clears the name next to it, and the member's name
                        // and numbers are reset.
                        ThisDGV[e.ColumnIndex - 1, e.RowIndex].Value = string.Empty;
                        ThisDGV[e.ColumnIndex - 1, e.RowIndex].Style.BackColor = Color.Red;

                        if (e.ColumnIndex == 1)
                        {
                            MyTeam.TeamMembers[0].Name = string.Empty;
                            MyTeam.TeamMembers[0].EBUNbr = 0;
                            MyTeam.TeamMembers[0].MemberNbr = 0;
                        }
                        else
                        {
                            MyTeam.TeamMembers[1].Name = string.Empty;
                            MyTeam.TeamMembers[1].EBUNbr = 0;
                            MyTeam.TeamMembers[1].MemberNbr = 0;
                        }

                    }

                    C_HistoryLog.Log($"F_SectionInProgress.DGV_PlayerPairs_CellValidated - Event {ThisEvent.EventIndex + 1},  Section {ThisSection.Letter}, Team {MyTeam.TeamNbr}, Old Id {OrigValue}, New Id {CellValue}");
                }

                // The player numbers table is only updated while the section is In_Progress and a
                // reporting system other than Manual is set.
                if (C_Settings.ReportingSystem != S_Globals.ReportingSystem.Manual && ThisSection.Status == C_Section.State.In_Progress)
                {
                    UpdatePlayerNumbersTable(MyTeam, TeamMember);
                }

                // If the event was historic, it has not been corrected so update the result status

                if (((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic) && ThisSection.Status != C_Section.State.MultiSection)
                {
                    // A historic event that is edited is marked Corrected, unless the section is a
                    // multi-section one.
                    ThisSection.Status = C_Section.State.Corrected;
                }

                // The across-the-field form is refreshed only when it is open and showing its
                // results tab.
                if (Application.OpenForms["Section Across the Field"] != null && ThisEvent.MultiSection.ProgressForm.Tab_InProgress.SelectedTab.Name == "Tp_Results")
                {
                    // Refresh the across the fiels tab result status

                    ThisEvent.MultiSection.ProgressForm.UpdateResultStatus();
                }            
            }

            // Do any tidying up

            SetUpTitleAndButtons(true);  // Show any Team changes.
            // Refreshes the event window's title, which may show team changes.
            ThisEvent.EventForm.Text = ThisEvent.EventTitle();

            // Keeps focus on the grid so that setting CurrentCell below moves the edit position
            // there.
            ActiveControl = ThisDGV;

            if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
            {
                // Move across to next player

                if (e.ColumnIndex >= 2 && e.RowIndex == ThisDGV.Rows.Count - 1)
                {
                    // Going off the last cell so back to first cell
                    ThisDGV.CurrentCell = ThisDGV[0, 0];
                }
                else
                {
                    // For pairs, a cell in column 0 or 1 moves to the second player in column 2 of
                    // the same row. A cell in column 2 or 3 moves to column 0 of the next row. For
                    // example, row 3, column 1 moves to row 3, column 2, and the last row's second
                    // player wraps to the first cell.
                    ThisDGV.CurrentCell = (e.ColumnIndex <= 1) ? ThisDGV[2, e.RowIndex] : ThisDGV[0, e.RowIndex + 1];
                }
            }
            else
            {
                // Just move straight down a row
                ThisDGV.CurrentCell = e.RowIndex == ThisDGV.Rows.Count - 1 ? ThisDGV[0, 0] : ThisDGV[0,e.RowIndex + 1];

            }
            // Released before the handlers are reattached, so any validation raised by the cell
            // move above found no handler attached.
            Sem_Players.Release(); C_HistoryLog.Log("F_SectionInProgress.DGV_PlayerPairs_CellValidated - Released Players' semaphore ", true, false, Color.Coral);

            // Reattaches the three handlers detached at the start.
            ThisDGV.CellValidating += new DataGridViewCellValidatingEventHandler(DGV_PlayerPairs_CellValidating);
            ThisDGV.CellValidated += new DataGridViewCellEventHandler(DGV_PlayerPairs_CellValidated);
            ThisDGV.CellDoubleClick += new DataGridViewCellEventHandler(DGV_PlayerPairs_CellDoubleClick);

            C_HistoryLog.Log($"F_SectionInProgress.DGV_PlayerPairs_CellValidated - Exit with Active Control {this.ActiveControl.Name}, Current Cell {ThisDGV.CurrentCellAddress}");
        }

        /// <summary>
        /// Runs before a player cell's value is committed. An unchanged value sets IsUpdated to
        /// false so CellValidated skips it. A changed value sets IsUpdated, stores the text in
        /// ValidatedText and checks its format, cancelling the edit when the format is wrong.
        /// </summary>
        private void DGV_PlayerPairs_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView ThisDGV = sender as DataGridView;

            if (ThisDGV == null)
            {
                C_HistoryLog.Log($"F_SectionInProgress.DGV_PlayerPairs_CellValidating - Section {L_SectionLetter.Text}, Unable to caste sender, {sender}, as a DataGridView", true, false, Color.Red);
                // Clearing IsUpdated stops CellValidated from acting on this cell.
                IsUpdated = false;
                return;
            }

            string NewText = e.FormattedValue.ToString();
            // An empty cell counts as an empty string, so leaving an empty cell empty is treated
            // as no change.
            string OldText = ThisDGV[e.ColumnIndex, e.RowIndex].Value == null ? string.Empty : ThisDGV[e.ColumnIndex, e.RowIndex].Value.ToString();

            C_HistoryLog.Log($"F_SectionInProgress.DGV_PlayerPairs_CellValidating - Section {L_SectionLetter.Text}, Row Index: {e.RowIndex}, Column Index: {e.ColumnIndex}, Old Value: {OldText}, New Value: {NewText}");

            if (NewText == OldText)
            {
                IsUpdated = false;
                return;
            }

            // Avoid this method, Cell Validating, being recalled while it is still in progress by deactivating the delegates

            ThisDGV.CellValidating -= new DataGridViewCellValidatingEventHandler(DGV_PlayerPairs_CellValidating);
            ThisDGV.CellValidated -= new DataGridViewCellEventHandler(DGV_PlayerPairs_CellValidated);
            ThisDGV.CellDoubleClick -= new DataGridViewCellEventHandler(DGV_PlayerPairs_CellDoubleClick);
            C_HistoryLog.Log(C_HistoryLog.LogLevel.EventProcs, "F_SectionInProgress.DGV_PlayerPairs_CellValidating - Unsubscribed from  CellValidating, CellValidated & CellDoubleClick events", true, true, Color.Blue);

            IsUpdated = true;
            // CellValidated reads this text rather than the cell value.
            ValidatedText = NewText;

            // Allows empty text, which removes the player. Otherwise the name may contain word
            // characters, apostrophes and the characters from space to full stop.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
            {
                // Player names changed

                if (NewText != string.Empty && !Regex.IsMatch(NewText, @"^[\w -.']+$"))
                {
                    using (new CenterWinDialog(this))
                    {
                        MessageBox.Show(this, "Invalid Name", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // The editor is cancelled and the old value put back. Setting e.Cancel keeps
                    // the focus in the cell so the user can retype.
                    ThisDGV.CancelEdit();

                    ThisDGV[e.ColumnIndex, e.RowIndex].Value = OldText;
                    e.Cancel = true;
                }
            }
            else
            {
                // Id number changed

                if (NewText != string.Empty && !Regex.IsMatch(NewText, @"^\d{1,6}$"))
                {
                    using (new CenterWinDialog(this))
                    {
                        MessageBox.Show(this, "Invalid Id Number", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    ThisDGV.CancelEdit();

                    ThisDGV[e.ColumnIndex, e.RowIndex].Value = OldText;
                    e.Cancel = true;
                }
            }

            // Reached on every path after the handlers were detached, so the handlers are always
            // attached again when this method returns.
            ThisDGV.CellValidating += new DataGridViewCellValidatingEventHandler(DGV_PlayerPairs_CellValidating);
            ThisDGV.CellValidated += new DataGridViewCellEventHandler(DGV_PlayerPairs_CellValidated);
            ThisDGV.CellDoubleClick += new DataGridViewCellEventHandler(DGV_PlayerPairs_CellDoubleClick);
            C_HistoryLog.Log(C_HistoryLog.LogLevel.EventProcs, "F_SectionInProgress.DGV_PlayerPairs.CellValidating - RE-subscribed to CellValidating, CellValidated & CellDoubleClick events", true, true, Color.Blue);
        }

        /// <summary>
        /// Sorts result rows by their numeric value, ignoring a trailing percent sign. "55.2%"
        /// sorts as 55.2. A null or non-numeric cell counts as 0.
        /// </summary>
        private void DGV_Results_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            DataGridView ThisDGV = sender as DataGridView;
            double X;
            double Y;

            if (e.CellValue1 == null || (!double.TryParse(e.CellValue1.ToString().TrimEnd('%'), out X)))
            {
                X = 0;
            }

            if (e.CellValue2 == null || (!double.TryParse(e.CellValue2.ToString().TrimEnd('%'), out Y)))
            {
                Y = 0;   
            }

            if (X < Y)
            {
                e.SortResult = -1;
            }
            else if (X > Y)
            {
                e.SortResult = 1;
            }
            else if (int.Parse(ThisDGV.Rows[e.RowIndex1].Cells[1].Value.ToString()) > int.Parse(ThisDGV.Rows[e.RowIndex2].Cells[1].Value.ToString()))
            {
                e.SortResult = -1;
            }
            else
            {
                e.SortResult = 1;
            }

            // Without Handled, the grid would ignore SortResult and use its default comparison.
            e.Handled = true;
        }

        private void DGV_Rounds_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row index is used directly as the round's index in ThisMovement.Rounds.
            int Rnd = e.RowIndex;

            // A double-click on the column header gives row -1.
            if (Rnd < 0)
            {
                return;
            }

            // Only rounds flagged with problems, still incomplete, or holding suspicious results
            // open the problem form. Other rounds do nothing.
            if ((ThisMovement.Rounds[Rnd].Status & C_Round.State.Problems) == C_Round.State.Problems || ThisMovement.Rounds[Rnd].Status == C_Round.State.Incomplete || ThisMovement.Rounds[Rnd].NbrSuspiciousResults > 0)
            {
                // Shown non-modally with this form as owner, so the section form stays usable.
                new F_ProblemResult(this, ThisMovement.Rounds[Rnd]).Show(this);
                return;
            }
        }

        /// <summary>
        /// The button's text records the current state. Showing the master points column narrows
        /// the players column from 400 to 340, both scaled by Multiplier. With Multiplier 1.25 the
        /// widths are 500 and 425.
        /// </summary>
        private void DisplayMasterPoints_Click(object sender, EventArgs e)
        {
            if (DisplayMasterPoints.Text == "Display Master Points")
            {
                // With one winner there is a single results grid. Otherwise the NS and EW grids
                // are both changed.
                if (ThisEvent.NbrWinners == 1)
                {
                    DGV_Results.Columns["C_Players"].Width = (int)(340 * Multiplier);
                    DGV_Results.Columns["C_MasterPoints"].Visible = true;
                }
                else
                {
                    DGV_Results_NS.Columns["C_NS_Players"].Width = (int)(340 * Multiplier);
                    DGV_Results_NS.Columns["C_NS_MasterPoints"].Visible = true;

                    DGV_Results_EW.Columns["C_EW_Players"].Width = (int)(340 * Multiplier);
                    DGV_Results_EW.Columns["C_EW_MasterPoints"].Visible = true;


                }

                DisplayMasterPoints.Text = "Hide Master Points";
            }
            else
            {
                if (ThisEvent.NbrWinners == 1)
                {
                    DGV_Results.Columns["C_Players"].Width = (int)(400 * Multiplier);
                    DGV_Results.Columns["C_MasterPoints"].Visible = false;
                }
                else
                {
                    DGV_Results_NS.Columns["C_NS_Players"].Width = (int)(400 * Multiplier);
                    DGV_Results_NS.Columns["C_NS_MasterPoints"].Visible = false;

                    DGV_Results_EW.Columns["C_EW_Players"].Width = (int)(400 * Multiplier);
                    DGV_Results_EW.Columns["C_EW_MasterPoints"].Visible = false;
                }

                DisplayMasterPoints.Text = "Display Master Points";
            }
        }

        /// <summary>
        /// Compares the editor's text with the value stored in the current cell. On the first
        /// change it detaches itself and turns EditTimer off, so this happens only once until the
        /// handler is attached again.
        /// </summary>
        private void EditCtrl_TextChanged(object sender, EventArgs e)
        {
            // Try to disable any further editing events as the player will possibly be changing the Player Id next

            DataGridViewTextBoxEditingControl EditControl = sender as DataGridViewTextBoxEditingControl;
            DataGridView ThisDGV = EditControl.EditingControlDataGridView;
            string UpdateValue = string.Empty;

            string NewText;
            string OldText;

            if (ThisDGV.CurrentCell == null)
            {
                return;
            }

            // A null cell value counts as an empty string.
            UpdateValue = ThisDGV.CurrentCell.Value == null ? string.Empty : ThisDGV.CurrentCell.Value.ToString();

            NewText = EditCtrl.Text;
            OldText = UpdateValue;

            if (NewText == OldText)
            {
                return;
            }

            // Detaching here keeps later keystrokes in the same edit from reaching this handler.
            EditCtrl.TextChanged -= new EventHandler(EditCtrl_TextChanged); C_HistoryLog.Log("F_SectionInProgress.EditCtrl_TextChanged - Unsubscribed from Editing Control Text Changed event", true, true, Color.Red);

            EditTimer.Enabled = false; C_HistoryLog.Log("F_SectionInProgress.EditCtrl_TextChanged - Disabled the Edit Timer", true, false, Color.Magenta);

        }

        /// <summary>
        /// Writes a chosen player's details into the row at index r. PlayerNbr 0 uses columns 0 and
        /// 1, and PlayerNbr 1 uses columns 2 and 3. It then updates the team member and the count
        /// of unreported players, and refreshes the section status and titles.
        /// </summary>
        private void EditPlayer(C_PlayerDetails PlayerData, DataGridView ThisDGV, int PlayerNbr, int r)
        {
            // r is the row index, not he row number. A required identifier for methods in this class that acessess the DataGridView cells.

            int TeamNbr = 0;
            C_Team MyTeam = null;
            bool ExistingPair = false; 
            string PlayerName = string.Empty;

            C_HistoryLog.Log($"F_SectionInProgress.EditPlayer - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Player {PlayerData.FirstName} {PlayerData.Surname}");

            // Only edit if a change is made

            if (PlayerData.FirstName != null || PlayerData.FirstName != null || PlayerData.EBUNbr > 0 || PlayerData.MemberNbr > 0)
            {
                // ExistingPair is set only when both the name and id cells were empty before this
                // edit. The player is then newly reported, and UnidentifiedPlayers is reduced
                // below.
                if (ThisDGV.Rows[r].Cells[2 * PlayerNbr].Value == null || ThisDGV.Rows[r].Cells[2 * PlayerNbr].Value.ToString() == "")
                {
                    if (ThisDGV.Rows[r].Cells[(2 * PlayerNbr) + 1].Value == null || ThisDGV.Rows[r].Cells[(2 * PlayerNbr) + 1].Value.ToString() == "")
                    {
                        ExistingPair = true;
                    }
                }

                // Held only while the grid cells are written, the same data
                // DGV_PlayerPairs_CellValidated changes under this semaphore.
                Sem_Players.WaitOne(); C_HistoryLog.Log("F_SectionInProgress.EditPlayer - Acquired Players' semaphore", true, false, Color.Coral);

                // Update the player's name

                PlayerName = (PlayerData.FirstName + " " + PlayerData.Surname).Trim();
                // The name is trimmed, so a player with no first name does not get a leading
                // space.
                ThisDGV.Rows[r].Cells[2 * PlayerNbr].Value = PlayerName;

                // Shows the EBU number or the club id, depending on the setting. A value of 0 is
                // shown as a blank cell.
                ThisDGV.Rows[r].Cells[(2 * PlayerNbr) + 1].Value = C_Settings.PlayerIdMethod == "EBU Number" ? PlayerData.EBUNbr : PlayerData.MemberNbr;
                if (ThisDGV.Rows[r].Cells[(2 * PlayerNbr) + 1].Value.ToString() == "0")
                {
                    ThisDGV.Rows[r].Cells[(2 * PlayerNbr) + 1].Value = string.Empty;
                }

                // With manual entry we do not know if the Id number is incorrect, so colour both cells green

                ThisDGV.Rows[r].Cells[2 * PlayerNbr].Style.BackColor = (!string.IsNullOrEmpty(PlayerName)) ? Color.LightGreen : Color.Red;

                // The id cell is green whenever it shows a number and red when it is blank.
                ThisDGV.Rows[r].Cells[(2 * PlayerNbr) + 1].Style.BackColor = !string.IsNullOrEmpty(ThisDGV.Rows[r].Cells[(2 * PlayerNbr) + 1].Value.ToString()) ? Color.LightGreen : Color.Red;

                Sem_Players.Release(); C_HistoryLog.Log("F_SectionInProgress.EditPlayer - Released Players' semaphore", true, false, Color.Coral);

                // Find and update the team member

                TeamNbr = Convert.ToInt32(ThisDGV.Rows[r].HeaderCell.Value);

                // With one winner a team is found by number alone. Otherwise the NS or EW team is
                // chosen by the grid's name.
                if (ThisEvent.NbrWinners == 1) 
                {
                    MyTeam = ThisSection.Teams.Find(x => x.TeamNbr == TeamNbr);
                }
                else
                {
                    MyTeam = ThisSection.Teams.Find(x => x.TeamNbr == TeamNbr &&  x.IsNS == (ThisDGV.Name == "DGV_Players_NS" ? true: false)); 
                }

                if (MyTeam != null)
                {
                    // All three fields are overwritten, including zeros, from PlayerData.
                    MyTeam.TeamMembers[PlayerNbr].Name = PlayerName;
                    MyTeam.TeamMembers[PlayerNbr].EBUNbr = PlayerData.EBUNbr;
                    MyTeam.TeamMembers[PlayerNbr].MemberNbr = PlayerData.MemberNbr;
                }

                if (C_Settings.ReportingSystem != S_Globals.ReportingSystem.Manual)
                {
                    // Passes PlayerNbr, which the table update uses to pick the player.
                    UpdatePlayerNumbersTable(MyTeam, PlayerNbr);
                }

                // Update the status

                // Work out how many players in this section are unnamed. Display them every time a name is entered. Don't display unless non-0.

                if (ExistingPair)
                {
                    // For example, 6 unreported players become 5, and the status strip then reads
                    // "5 players have not yet been reported".
                    ThisSection.UnidentifiedPlayers--;
                    if (ThisSection.UnidentifiedPlayers > 0)
                    {
                        Ss_Progress.Text = ThisSection.UnidentifiedPlayers + " players have not yet been reported";
                    }
                    else
                    {
                        Ss_Progress.Text = "All players have been reported";
                    }
                    Ss_Progress.ForeColor = Color.Black; // Just in case it has been red
                    // Forces the status strip to repaint now rather than waiting for the next
                    // paint message.
                    F_SIP_StatusStrip.Update();
                }

            }


            // If the event was historic, it has not been corrected so update the result status

            if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
            {
                // An edit to a historic event marks the section Corrected. Otherwise a Saved
                // section drops back to Finished.
                ThisSection.Status = C_Section.State.Corrected;
            }
            else if (ThisSection.Status == C_Section.State.Saved)
            {
                ThisSection.Status = C_Section.State.Finished;
            }

            // Goes through the section's own progress form to refresh its title and buttons.
            ThisSection.ProgressForm.SetUpTitleAndButtons(true);  // Show any Team changes.

            ThisEvent.EventForm.Text = ThisEvent.EventTitle(); // Ditto

            // Update the across the field page

            if (Application.OpenForms["Section Across the Field"] != null && ThisEvent.MultiSection.ProgressForm.Tab_InProgress.SelectedTab.Name == "Tp_Results")
            {
                // Refresh the across the field tab result status

                ThisEvent.MultiSection.ProgressForm.UpdateResultStatus();
            }

        }
    }
}
