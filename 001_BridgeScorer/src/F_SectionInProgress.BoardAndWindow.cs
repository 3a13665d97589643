using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace Bridge_Scorer {
	public partial class F_SectionInProgress:F_Bridge_Scorer {

		/// <summary>
		/// Get the Member name corresponding to the EBU member number from the EBU website
		/// and if the member is new let the user edit the name and add a new record to the player database
		/// </summary>
		/// <param name="PlayerData">The player's details, including the EBU member number</param>
		/// <param name="ThisDGV">The DGV containing the player data used to refresh the display</param>
		/// <param name="MemberNbr">The order of the player - for refreshing the display</param>
		/// <param name="RowNbr">The Row in the DGV - for refreshing the display</param>
		private async void GetEBUMemberName(C_PlayerDetails PlayerData, DataGridView ThisDGV, int MemberNbr, int RowNbr) {
			int Start;
			string ErrorText;
			C_HttpClient Http=new();
			F_InfoMsg InfoMsg=new("Downloading the Member's Name from the EBU");
			HttpResponseMessage? Response;
			C_PlayerDatabase.C_PlayerData? dbPlayerData=new();
			string Command=Properties.Settings.Default.EBUAPIURL+"members/"+PlayerData.EBUNbr.ToString("D8");
			string Key=Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(C_Settings.EbuClubNumber+":"+C_Settings.EbuPassword));
			InfoMsg.Show(this);
			try {
				C_HistoryLog.Log($"F_SectionInProgress.GetEBUMemberName - Event {ThisEvent.EventIndex+1}, Section {ThisSection.Letter}, Requesting name of EBU Member {PlayerData.EBUNbr}");
				Response=await Http.SendGetRequest(S_Globals.RemoteRequestType.EBUGetMemberName, Command, Key);
				Http.Response=await Http.ReceiveHttpResponse(Response, S_Globals.RemoteRequestType.EBUGetMemberName);
				InfoMsg.Close();
				// The information window is closed before the null check so it never stays open
				// when no response was received.
				if(Response==null) {
					return;
				}
				Response.EnsureSuccessStatusCode();
				if(!string.IsNullOrEmpty(Http.Response)) {
					string lCaseResponse=Http.Response.ToLower();
					// The response is searched in lower case so "Failure" in any case is found;
					// the absence of a failure key is what marks the request as successful.
					int used=lCaseResponse.IndexOf("failure\":");
					if(used==-1) {                        // Success
						PlayerData.Surname=string.Empty;
						PlayerData.FirstName=string.Empty;
						Regex rxSurname=new("Surname\":\"[^\"]*");
						MatchCollection Matches=rxSurname.Matches(Http.Response);
						// The slice offsets skip the matched prefix: "Surname\":\"" is 10
						// characters, so a match of Surname":"Smith yields Smith. The Forenames
						// prefix below is 12 characters and the EBU prefix is 6; changing a
						// pattern means changing its offset to match.
						PlayerData.Surname=Matches.Count>0 ? Matches[0].Value[10..] : string.Empty;
						Regex rxForenames=new("Forenames\":\"[^\"]*");
						Matches=rxForenames.Matches(Http.Response);
						PlayerData.FirstName=Matches.Count>0 ? Matches[0].Value[12..] : string.Empty;
						Regex rxEBU=new("EBU\":\"[^\"]*");
						Matches=rxEBU.Matches(Http.Response);
						PlayerData.EBUNbr=Matches.Count>0 ? int.Parse(Matches[0].Value[6..]) : PlayerData.EBUNbr;
						// The validation handlers are detached while the player is edited so the
						// edit dialog's changes to the grid do not trigger validation, then
						// reattached afterwards; an exception inside EditPlayer would leave them
						// detached.
						ThisDGV.CellValidating-=DGV_PlayerPairs_CellValidating;
						ThisDGV.CellValidated-=DGV_PlayerPairs_CellValidated;
						EditPlayer(PlayerData, ThisDGV, MemberNbr, RowNbr);
						ThisDGV.CellValidating+=DGV_PlayerPairs_CellValidating;
						ThisDGV.CellValidated+=DGV_PlayerPairs_CellValidated;


						// The database is matched on the member number returned by the service,
						// which may replace the number that was requested.
						dbPlayerData=C_PlayerDatabase.pDatabase.Find(x => x.ebu==PlayerData.EBUNbr);
						// A member not yet in the database is added with today's join date and
						// status MemberState[4]; an existing record only has its names overwritten
						// when the service returned a non-empty value, so blanks never erase
						// stored names.
						if(dbPlayerData==null) {
							PlayerData.JoinDate=DateTime.Now.ToShortDateString();
							PlayerData.Status=S_Globals.MemberState[4];
							C_PlayerDatabase.AddPlayerDetails(PlayerData);
						} else {
							if(!string.IsNullOrEmpty(PlayerData.Surname)) {
								dbPlayerData.Surname=PlayerData.Surname;
							}
							if(!string.IsNullOrEmpty(PlayerData.FirstName)) {
								dbPlayerData.FirstName=PlayerData.FirstName;
							}
						}
						C_PlayerDatabase.WritePlayerDatabase();
						return;
					} else {                            // Look for an error response from EBU
						Start=lCaseResponse.IndexOf("process_time");
						if(Start==-1)
							Start=Http.Response.Length+3;
						// The error text runs from 10 characters past "failure\":" to 3 characters
						// before "process_time", trimming the quotes and separators around the
						// value. With no "process_time", Start is set to Length+3 so the substring
						// ends exactly at the end of the response.
						ErrorText=Http.Response.Substring(used+10, Start-used-13);
						C_HistoryLog.Log($"F_SectionInProgress.GetEBUMemberName - Event {ThisEvent.EventIndex+1}, Section {ThisSection.Letter}, EBU Id {PlayerData.EBUNbr}, Error getting the EBU Member's Name - {ErrorText}", false, true, Color.Red);
						using(new CenterWinDialog(this)) {
							MessageBox.Show(this, $"EBU returned the following error for an EBU Id {PlayerData.EBUNbr}"+Environment.NewLine+Environment.NewLine+ErrorText, "Bridge Gem ("+S_Globals.VersionNumber+")", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				} else {
					C_HistoryLog.Log($"F_SectionInProgress.GetEBUMemberName - Event {ThisEvent.EventIndex+1}, Section {ThisSection.Letter}, EBU Id {PlayerData.EBUNbr}, Error getting the EBU Member's Name - no data returned", false, true, Color.Red);
					using(new CenterWinDialog(this)) {
						MessageBox.Show(this, $"Error getting the EBU Member's Name for EBU Id {PlayerData.EBUNbr}"+Environment.NewLine+Environment.NewLine+"No data returned", "Bridge Gem ("+S_Globals.VersionNumber+")", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			} catch(Exception error) {
				C_HistoryLog.Log($"F_SectionInProgress.GetEBUMemberName - Event {ThisEvent.EventIndex+1}, Section {ThisSection.Letter}, EBU Id {PlayerData.EBUNbr}, Error getting the EBU Member's Name - {error.Message}", false, true, Color.Red);
				using(new CenterWinDialog(this)) {
					MessageBox.Show(this, $"Error getting EBU Member's Name corresponding to EBU Id {PlayerData.EBUNbr}"+Environment.NewLine+Environment.NewLine+error.Message, "Bridge Gem ("+S_Globals.VersionNumber+")", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Check that the cell being edited is not for a missing Pair
		/// </summary>
		/// <param name="DGV_Sender">The DGV being edited</param>
		/// <param name="RowIndex">The Row being edited</param>
		/// <returns>True if we are editing a row for a missing Pair</returns>
		private bool IsEditingMissingPair(DataGridView DGV_Sender, int RowIndex) {
			// Only the columns to the left of C_Bid hold pair or player numbers, so the scan stops
			// there. Every non-null cell in those columns must parse as an integer, otherwise
			// int.Parse throws.
			for(int Result=0; Result<DGV_Sender.Columns["C_Bid"].Index; Result++) {
				if(DGV_Sender.Rows[RowIndex].Cells[Result].Value!=null && int.Parse(DGV_Sender.Rows[RowIndex].Cells[Result].Value.ToString())==ThisSection.MissingPairNbr){
					using(new CenterWinDialog(this)) {
						MessageBox.Show(this, "Cannot edit the Result of a Missing Pair", "Bridge Gem ("+S_Globals.VersionNumber+")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					DGV_Sender.CancelEdit();	// Don't save the edit
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Report on the status strip which Results of this Board had Under-played Adjustments applied
		/// </summary>
		/// <param name="ThisBoard">The Board being displayed</param>
		public void NotifyBoardAdjustment(C_Board ThisBoard) {
			StringBuilder Sb;
			List<int> Adjusted=new(15);
			// In a multi-section event the second points set is the one shown and checked;
			// otherwise the first is used. PointsNS and PointsEW make the same choice.
			int AdjIndex=ThisSection.Status==C_Section.State.MultiSection ? 1 : 0;

			if(ThisBoard==null) {
				return;
			}
			if(!ThisBoard.IsUnderplayedAdjusted) {
				Ss_Progress.Text=string.Empty;
				F_SIP_StatusStrip.Update();
				return;
			}
			Ss_Hint.ForeColor=Color.Blue;
			Sb=new StringBuilder();
			Sb.Clear();
			if(ThisEvent.Class==S_Globals.MovementClass.Pairs) {
				Sb.Append("Under-played Adjustments were applied to NS Results: ");
			} else {
				Sb.Append("Under-played Adjustments were applied to N Results: ");
			}
			foreach(C_Result Result in ThisBoard.Results) {
				// Artificial, Suspicious and Empty results are left out, since only a result whose
				// adjusted points differ from its raw points is reported as adjusted.
				if((Result.Status&C_Result.State.Artificial)!=C_Result.State.Artificial && (Result.Status&C_Result.State.Suspicious)!=C_Result.State.Suspicious && Result.Status!=C_Result.State.NotPlayed) {
					if((ThisEvent.ScoringMethod==S_Globals.ScoringMethod.MatchPoints && Result.PointsSets[AdjIndex].NSAdjustedMPs!=Result.PointsSets[AdjIndex].NSMPs) ||
						(ThisEvent.ScoringMethod==S_Globals.ScoringMethod.XIMP && Result.PointsSets[AdjIndex].NSAdjustedXIMPs!=Result.PointsSets[AdjIndex].NSXIMPs)) {
						if(ThisEvent.Class==S_Globals.MovementClass.Pairs) {
							Adjusted.Add(Result.NS);
						} else {
							Adjusted.Add(Result.N);
						}
					}
				}
			}
			if(Adjusted.Count>0) {
				Adjusted.Sort();
				// When every result was adjusted a single summary replaces the list. The
				// comparison is against all results, including those skipped above, so the summary
				// only appears when none were skipped.
				if(Adjusted.Count==ThisBoard.Results.Count) {
					Ss_Progress.Text="Under-played Adjustments were applied to all the Results for this Board";
				} else {
					foreach(int Table in Adjusted) {
						_=Sb.Append(Table).Append(", ");
					}
					// Removes the trailing ", " left after the last number, e.g. "3, 5, " becomes
					// "3, 5". Adjusted is non-empty here, so at least one separator is present.
					_=Sb.Remove(Sb.Length-2, 2);		// last ,
					Ss_Progress.Text=Sb.ToString();
				}
				Ss_Progress.ForeColor=Color.Black;
				F_SIP_StatusStrip.Update();
			}
		}

		/// <summary>
		/// Report Adjustments made
		/// </summary>
		private void NotifyResultNeuberg() {
			StringBuilder Sb=new();
			int BoardsAdjusted=0;

			_=Sb.Append("Under-played Adjustments were applied to Board(s) ");
			foreach(C_Board Board in ThisSection.Boards) {
				if(Board.IsUnderplayedAdjusted) {
					BoardsAdjusted++;
					_=Sb.Append(Board.BoardNbr.ToString()+", ");
				}
			}
			if(BoardsAdjusted>0) {
				// The trailing-comma removal is only reached when at least one board was appended,
				// so the Remove call always has a ", " to strip.
				if(BoardsAdjusted==ThisSection.Boards.Count) {
					Ss_Progress.Text="Under-played Adjustments were applied to all Boards";
				} else {
					Sb.Remove(Sb.Length-2, 2);		// last ,
					Ss_Progress.Text=Sb.ToString();
				}
				Ss_Progress.ForeColor=Color.Black;
			} else {
				Ss_Progress.ForeColor=Color.Black;
				Ss_Progress.Text=string.Empty;
			}
		}

		/// <summary>
		/// Callback routine to select the data for a new Board
		/// </summary>
		/// <param name="sender">Always the Board NUD</param>
		/// <param name="e">NA but event wants this</param>
		private void NUD_Progress_Board_ValueChanged(object sender, EventArgs e) {
			int Tries=0;

			C_HistoryLog.Log($"F_SectionInProgress.NUD_Progress_Board_ValueChanged - Event {ThisEvent.EventIndex+1} Section {ThisSection.Letter} Board {(int)NUD_Progress_Board.Value} Acquiring Boards' Mutex", true, false, Color.Olive);
			// The board mutex is tried up to five times at 200 ms each, about one second in all,
			// before the user is told to try again.
			while(Tries<5) {
				if(Mut_Board.WaitOne(200)) {
					// ValueChanged is detached while the board is updated so any change to the
					// control's value made during the update does not re-enter this handler while
					// the mutex is held.
					NUD_Progress_Board.ValueChanged-=NUD_Progress_Board_ValueChanged;
					UpdateBoardStatus((int)NUD_Progress_Board.Value);
					DGV_Boards.CurrentCell=null;
					DGV_Boards.ClearSelection();
					NUD_Progress_Board.ValueChanged+=NUD_Progress_Board_ValueChanged;
					C_HistoryLog.Log($"F_SectionInProgress.NUD_Progress_Board_ValueChanged - Event {ThisEvent.EventIndex+1}, Section {ThisSection.Letter}, Releasing Boards' Mutex", true, false, Color.Olive);
					Mut_Board.ReleaseMutex();
					return;
				}
				Tries++;
				if(Tries>=5) {
					C_HistoryLog.Log($"F_SectionInProgress.NUD_Progress_Board_ValueChanged - Event {ThisEvent.EventIndex+1} Section {ThisSection.Letter} Board {(int)NUD_Progress_Board.Value} Gave up waiting for Boards' Mutex", true, true, Color.Olive);
					using(new CenterWinDialog(this)) {
						_=MessageBox.Show(this, "Unable to select a different Board, try again later", "Bridge Gem ("+S_Globals.VersionNumber+")", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
		}

		/// <summary>
		/// The time limit for changing an entry has passed, so terminate the edit
		/// </summary>
		/// <param name="sender">NA</param>
		/// <param name="e">NA but event wants this</param>
		private void OnEditTimeout(object sender, EventArgs e) {
			// Timer events can arrive off the UI thread, and grid and mutex operations must run on
			// the thread that owns them, so the call is re-dispatched to the form's thread.
			if(InvokeRequired) {    // Invoked on another thread, so need to marshal it onto the right one
				_=Invoke(new OnEditTimeoutThreadSafeDelegate(OnEditTimeout), sender, e);
				return;
			} 
			C_HistoryLog.Log($"F_SectionInProgress.OnEditTimeout - Event {ThisEvent.EventIndex+1}, Section {ThisSection.Letter} Edit Timer stopped and edit cancelled", true, false, Color.Magenta);
			EditTimer.Stop();
			DGV_Boards.CancelEdit();
			// The edit timer's expiry releases the board mutex, so the mutex must have been taken
			// when the edit started; releasing it from a thread that does not own it throws.
			Mut_Board.ReleaseMutex();
			C_HistoryLog.Log($"F_SectionInProgress.OnEditTimeout - Event {ThisEvent.EventIndex+1}, Section {ThisSection.Letter}, Current Cell {DGV_Boards.CurrentCellAddress} Releasing Boards' Mutex", true, false, Color.Olive);
			DGV_Boards.EndEdit();
		}

		/// <summary>
		/// Resize display
		/// </summary>
		/// <param name="sender">NA</param>
		/// <param name="e">NA but event wants this</param>
		public void Pb_FullScreen_Click(object sender, EventArgs e) {
			WindowState=FormWindowState.Maximized;
			C_HistoryLog.Log($"F_SectionInProgress.Pb_FullScreen_Click - Event {ThisEvent.EventIndex+1}, Section {ThisSection.Letter}, DGV Height {DGV_Results.Height}, DGV Width {DGV_Results.Width}");
		}

		/// <summary>
		/// Resize display
		/// </summary>
		/// <param name="sender">NA</param>
		/// <param name="e">NA but event wants this</param>
		private void Pb_NormalScreen_Click(object sender, EventArgs e) {
			WindowState=FormWindowState.Normal;
			C_HistoryLog.Log($"F_SectionInProgress.Pb_NormalScreen_Click - Event {ThisEvent.EventIndex+1}, Section {ThisSection.Letter}, DGV Height {DGV_Results.Height}, DGV Width {DGV_Results.Width}");
		}

		/// <summary>
		/// Fills the DGV with the Points awarded to EW.
		/// </summary>
		/// <param name="ThisResult">The Result containing the Points</param>
		/// <returns>A suitable object Points or null if zero, for putting in the DGV</returns>
		private object PointsEW(C_Result ThisResult) {
			int Points=ThisSection.Status==C_Section.State.MultiSection ? 1 : 0;

			switch(ThisEvent.ScoringMethod) {
			case S_Globals.ScoringMethod.MatchPoints: 
				// For match points a zero total is shown as a blank cell, while for XIMPs only an
				// empty result is blank, because zero is a valid XIMP score.
				return ThisResult.PointsSets[Points].EWAdjustedMPs==0 ? null : Math.Round(ThisResult.PointsSets[Points].EWAdjustedMPs, C_Settings.ResultAccuracy);
			case S_Globals.ScoringMethod.XIMP: 
				return ThisResult.Status==C_Result.State.NotPlayed ? null : Math.Round(ThisResult.PointsSets[Points].EWAdjustedXIMPs, C_Settings.ResultAccuracy);
			default: 
				return null;
			}
		}

		/// <summary>
		/// Fills the DGV with the Points awarded to NS.
		/// </summary>
		/// <param name="ThisResult">The Result containing the Points</param>
		/// <returns>A suitable object Points for putting in the DGV</returns>
		private object PointsNS(C_Result ThisResult) {
			int Points=ThisSection.Status==C_Section.State.MultiSection ? 1 : 0;

			switch(ThisEvent.ScoringMethod) {
			case S_Globals.ScoringMethod.MatchPoints:
				return ThisResult.PointsSets[Points].NSAdjustedMPs==0 ? null : Math.Round(ThisResult.PointsSets[Points].NSAdjustedMPs, C_Settings.ResultAccuracy);
			case S_Globals.ScoringMethod.XIMP:
				return ThisResult.Status==C_Result.State.NotPlayed ? null : Math.Round(ThisResult.PointsSets[Points].NSAdjustedXIMPs, C_Settings.ResultAccuracy);
			default:
				return null;
			}
		}

		/// <summary>
		/// Intercept the Up/Down arrow when the cursor is on the Board control
		/// </summary>
		/// <param name="msg">The window message</param>
		/// <param name="keyData">Which key was it</param>
		/// <returns>True if the key was handled here, otherwise the base class result</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if(ActiveControl==null) {
				return base.ProcessCmdKey(ref msg, keyData);
			}
			if(ActiveControl.Name!="NUD_Progress_Board") {
				return base.ProcessCmdKey(ref msg, keyData);
			}
			C_HistoryLog.Log("F_SectionInProgress.ProcessCmdKey - Active Control "+ActiveControl.Name+", Cmd Key "+keyData);
			int Index=(int)NUD_Progress_Board.Value;
			// Up and Down step the board number within the control's range, so the control stays
			// focused and the keys do not move focus elsewhere.
			if(keyData==Keys.Up && Index<NUD_Progress_Board.Maximum) {
				NUD_Progress_Board.Value++;
				ActiveControl=NUD_Progress_Board;
				return true;
			}
			if(keyData==Keys.Down && Index>0) {
				NUD_Progress_Board.Value--;
				ActiveControl=NUD_Progress_Board;
				return true;
			}
			if(keyData==Keys.Enter) {           // User is releasing focus to something else
				ActiveControl=null;
				return true;
			}
			if(keyData==Keys.Tab) {				// Move to the DGV
				// Tab lands on column 4 of the first row, which assumes the grid has at least one
				// row.
				DGV_Boards.CurrentCell=DGV_Boards.Rows[0].Cells[4];
				DGV_Boards.CurrentCell.Selected=true;
				DGV_Boards.Focus();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Initialise the display for the board selected or chosen by the user.
		/// Both scoring methods included - setting the DGV to show only what is
		/// relevant to the scoring method.
		/// </summary>
		/// <param name="BoardIndex">Zero based Board number</param>
		private void SetUpBoard(int BoardIndex) {
			int SaveHeader=-1;
			int SaveColumn=DGV_Boards.CurrentCellAddress.X;
			bool SuspiciousFound=false;
			C_Board ThisBoard=ThisSection.Boards[BoardIndex];

			C_HistoryLog.Log($"F_SectionInProgress.SetupBoard - Section {ThisSection.Letter} Board {ThisBoard.BoardNbr}, Current Cell {DGV_Boards.CurrentCellAddress}", true, false, Color.Blue);
			// The header value is the row's original result index, so the current row can be found
			// again after the rows are rebuilt and sorted.
			if(DGV_Boards.CurrentCell!=null)
				SaveHeader=Convert.ToInt32(DGV_Boards.Rows[DGV_Boards.CurrentCellAddress.Y].HeaderCell.Value);
			DGV_Boards.Rows.Clear();
			for(int Index=0; Index<ThisBoard.Results.Count; Index++) {
				DGV_Boards.Rows.Add();
				// Each row's header holds its index into Results, which stays valid after the sort
				// below reorders the rows.
				DGV_Boards.Rows[Index].HeaderCell.Value=Index.ToString();   // Mono's row header holds text only
				DGV_Boards.Rows[Index].ReadOnly=false;
			}
			for(int Index=0; Index<ThisBoard.Results.Count; Index++) {
				if(ThisEvent.Class==S_Globals.MovementClass.Pairs) {
					DGV_Boards.Rows[Index].Cells["C_NS"].Value=ThisBoard.Results[Index].NS.ToString();
					DGV_Boards.Rows[Index].Cells["C_EW"].Value=ThisBoard.Results[Index].EW.ToString();
				} else { 
					DGV_Boards.Rows[Index].Cells["C_N"].Value=ThisBoard.Results[Index].N.ToString();
					DGV_Boards.Rows[Index].Cells["C_E"].Value=ThisBoard.Results[Index].E.ToString();
					DGV_Boards.Rows[Index].Cells["C_S"].Value=ThisBoard.Results[Index].S.ToString();
					DGV_Boards.Rows[Index].Cells["C_W"].Value=ThisBoard.Results[Index].W.ToString();
				}
				DGV_Boards.Rows[Index].Cells["C_Bid"].Value=ThisBoard.Results[Index].Bid;
				DGV_Boards.Rows[Index].Cells["C_Bid"].ContextMenuStrip=BoardsContextMenu;
				DGV_Boards.Rows[Index].Cells["C_By"].Value=ThisBoard.Results[Index].By;
				DGV_Boards.Rows[Index].Cells["C_By"].ContextMenuStrip=BoardsContextMenu;
				DGV_Boards.Rows[Index].Cells["C_Lead"].Value=ThisBoard.Results[Index].Lead;
				DGV_Boards.Rows[Index].Cells["C_Lead"].ContextMenuStrip=BoardsContextMenu;
				DGV_Boards.Rows[Index].Cells["C_Tricks"].Value=ThisBoard.Results[Index].Tricks;
				DGV_Boards.Rows[Index].Cells["C_Tricks"].ContextMenuStrip=BoardsContextMenu;
				DGV_Boards.Rows[Index].Cells["C_NS_Score"].Value=ThisBoard.Results[Index].NSScore;
				DGV_Boards.Rows[Index].Cells["C_EW_Score"].Value=ThisBoard.Results[Index].EWScore;
				DGV_Boards.Rows[Index].Cells["C_NS_Points"].Value=PointsNS(ThisBoard.Results[Index]);
				DGV_Boards.Rows[Index].Cells["C_EW_Points"].Value=PointsEW(ThisBoard.Results[Index]);
				if(ThisBoard.Results[Index].Status!=C_Result.State.Good && ThisBoard.Results[Index].Status!=C_Result.State.NotPlayed) {
					DGV_Boards.Rows[Index].Cells["C_Status"].Value=ThisBoard.Results[Index].Status;
					if((ThisBoard.Results[Index].Status&C_Result.State.Suspicious)==C_Result.State.Suspicious) {
						SuspiciousFound=true;
					}
				} else {
					DGV_Boards.Rows[Index].Cells["C_Status"].Value=string.Empty;
				}
				if(ThisBoard.Results[Index].Status==C_Result.State.NotPlayed) {
					DGV_Boards.Rows[Index].DefaultCellStyle.BackColor=Color.Red;
				} else if(ThisBoard.Results[Index].Status==C_Result.State.Good) {
					DGV_Boards.Rows[Index].DefaultCellStyle.BackColor=Color.LightGreen;
				} else {
					DGV_Boards.Rows[Index].DefaultCellStyle.BackColor=Color.Yellow;
				}
			}
			// Rows are sorted by the first column before the saved cell is restored, so the
			// restore must search by header value rather than by row position.
			DGV_Boards.Sort(DGV_Boards.Columns[0], ListSortDirection.Ascending);
			if(SaveHeader>=0) {					// Restore the cell that was current before the refresh
				foreach(DataGridViewRow Row in DGV_Boards.Rows) {
					if(Convert.ToInt32(Row.HeaderCell.Value)==SaveHeader) {
						DGV_Boards.CurrentCell=DGV_Boards[SaveColumn, Row.Index];
						DGV_Boards.CurrentCell.Selected=true;
						break;
					}
				}
			}
			// CalculateVulnerability takes a one-based board number, so one is added to the
			// zero-based index.
			TB_Vulnerability.Text=Vulnerability[C_Utilities.CalculateVulnerability(BoardIndex+1)];
			ThisBoard.Status="Played "+ThisBoard.NbrResultsRxd.ToString()+" times";
			Tb_Status.Text=ThisBoard.Status;
			// While a section is being played, suspicious results are flagged; once play is over
			// the status strip shows under-played adjustments instead.
			if(ThisSection.Status==C_Section.State.Hosting || ThisSection.Status==C_Section.State.In_Progress) {
				if(SuspiciousFound) {
					Ss_Progress.Text="Suspicious hands are treated as played; Teams get no Points";
					Ss_Progress.ForeColor=Color.Red;
				} else {
					Ss_Progress.Text=string.Empty;
					Ss_Progress.ForeColor=Color.Black;
				}
			} else {
				NotifyBoardAdjustment(ThisBoard);
			}
			F_SIP_StatusStrip.Update();
		}

		/// <summary>
		/// Set the form's title and the End/Abort buttons according to the state of the Section
		/// </summary>
		/// <param name="Focus">Not used here</param>
		public void SetUpTitleAndButtons(bool Focus = true) {
			if(ThisSection.Status==C_Section.State.MultiSection) {
				Text=$"Section {ThisSection.Letter} ( {C_Section.StateName[(int)ThisSection.Status]} )";
			} else {
				Text=$"Section {ThisSection.Letter} - {ThisMovement.MvmtName} ( {C_Section.StateName[(int)ThisSection.Status]} )";
			}
			switch(ThisSection.Status) {
			case C_Section.State.In_Progress:
				B_End.Visible=true;
				B_End.Enabled=true;
				B_End.Text="&End";
				// Abort sits right of centre beside the End button, and is moved to the centre
				// when End is hidden.
				B_Abort.Left=Width/2+27;
				B_Abort.Text="&Abort";
				B_Abort.Visible=true;
				B_Abort.Enabled=true;
				break;
			case C_Section.State.Finished:
			case C_Section.State.Corrected:
				B_End.Visible=true;
				// Saving is blocked for an across-the-field multi-section event.
				B_End.Enabled=(ThisEvent.MultiSection!=null && ThisEvent.AcrossTheField) ? false : true;
				B_End.Text="&Save";
				B_Abort.Left=Width/2+27;
				B_Abort.Text="&Abort";
				B_Abort.Visible=true;
				B_Abort.Enabled=true;
				break;
			case C_Section.State.Saved:
				B_End.Visible=false;
				B_End.Enabled=false;
				B_End.Text="&End";
				B_Abort.Left=Width/2-37;
				B_Abort.Text="&Close";
				B_Abort.Visible=true;
				B_Abort.Enabled=true;
				break;
			case C_Section.State.Reviewed:
				B_End.Visible=false;
				B_End.Enabled=false;
				B_End.Text="&End";
				B_Abort.Left=Width/2-37;
				B_Abort.Text="&Close";
				B_Abort.Visible=true;
				B_Abort.Enabled=true;
				break;
			case C_Section.State.MultiSection:
				ThisEvent.ConfigureMultiSectionButtons();
				break;
			default:
				B_End.Visible=false;
				B_End.Enabled=false;
				B_End.Text="&End";
				B_Abort.Left=Width/2-37;
				B_Abort.Enabled=true;
				B_Abort.Visible=true;
				B_Abort.Text="&Abort";
				break;
			}
		}
		
		/// <summary>
		/// A tab has been selected, make sure we use the latest results
		/// </summary>
		/// <param name="sender">The tab control we are using</param>
		/// <param name="e">NA but compiler wants it</param>
		public void Tab_InProgress_SelectedIndexChanged(object? sender, EventArgs e) {
			if(sender is TabControl Tab) {
				C_HistoryLog.Log($"F_SectionInProgress.Tab_InProgress_SelectedIndexChanged - Event {ThisEvent.EventIndex+1}, Section {ThisSection.Letter}, TabPage {Tab.SelectedTab.Name}");
				// Selecting a tab runs that page's Enter handler so it redisplays the latest
				// results; the two-winner pages share the handlers of their standard counterparts.
				if(Tab.SelectedTab.Name=="Tp_Boards") {
					Tp_Boards_Enter(sender, e);
				} else if(Tab.SelectedTab.Name=="Tp_Players" || Tab.SelectedTab.Name=="Tp_Players_2W") {
					Tp_Players_Enter(sender, e);
				} else if(Tab.SelectedTab.Name=="Tp_Results" || Tab.SelectedTab.Name=="Tp_Results_2W") {
					Tp_Results_Enter(sender, e);
				} else if(Tab.SelectedTab.Name=="Tp_TablesAndRounds") {
					Tp_TablesAndRounds_Enter(sender, e);
				}
			}
		}
	}
}
