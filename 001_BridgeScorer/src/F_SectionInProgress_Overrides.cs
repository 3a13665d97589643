/*
 * Runs the Abort and End buttons of the section progress form and builds that form for a new,
 * historic or multi-section section. Both click handlers set C_Bridgemate.DisableMessages while
 * their confirmation dialogs are up and clear it again on each return path. After that they change
 * ThisSection's status and refresh this form's grids, and also the "Section Across the Field" form
 * when it is open. The three Add…SIP builders report a load failure through AbortLoad, configure
 * the grids and centre the header labels. ConfigureBoardsDGV and ConfigureIndividualPlayersDGV
 * adapt the designer grids to the movement class and to one player per row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Mail;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace Bridge_Scorer;

public partial class F_SectionInProgress : F_Bridge_Scorer
{
    /// <summary>
    /// How the abort is confirmed depends on the section state. In_Progress uses the red box only
    /// after more than one round has been played. Finished always uses the red box, and Corrected
    /// asks about aborting the edit instead. Answering No clears OKtoClose and leaves the form
    /// open. Any other state asks nothing, and with a results tab selected it captures the form
    /// into ResultsBitmap before the abort.
    /// </summary>
    private void B_Abort_Click(object sender, EventArgs e)
	{
		string message = "Do you really want to Abort this Section ?";
		var dialog = DialogResult.No;
		C_HistoryLog.Log($"F_SectionInProgress.B_Abort_Click - Event {ThisEvent.EventIndex + 1} State {ThisEvent.Status}, Section {ThisSection.Letter} State {ThisSection.Status}");
		F_ModelessMsgBox.Clear();
		// Stays true for the whole time a dialog can be shown. Every early return below resets it,
		// so any new return path must reset it too.
		C_Bridgemate.DisableMessages = true;
		using (CenterWinDialog _ = new CenterWinDialog(this))
		{
			if (ThisSection.Status == C_Section.State.In_Progress)
			{
				// For example, with RoundsPlayed 1 the ordinary question box is shown, and with 2
				// the red warning box is shown.
				if (ThisSection.RoundsPlayed > 1)
				{
					dialog = new F_MsgBoxRed(message, caption: "Confirm Abort", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Warning).ShowDialog(this);
				}
				else
				{
					dialog = MessageBox.Show(this, message, caption: "Confirm Abort", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Question);
				}

				if (dialog == DialogResult.No)
				{
					OKtoClose = false;
					C_Bridgemate.DisableMessages = false;
					return;
				}
			}
			else if (ThisSection.Status == C_Section.State.Finished)
			{
				dialog = new F_MsgBoxRed(message, caption: "Confirm Abort", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Warning).ShowDialog(this);
				if (dialog == DialogResult.No)
				{
					OKtoClose = false;
					C_Bridgemate.DisableMessages = false;
					return;
				}
			}
			else if (ThisSection.Status == C_Section.State.Corrected)
			{
				dialog = MessageBox.Show(this, "Do you really want to Abort this Edit ?", caption: "Confirm Abort", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Question);
				if (dialog == DialogResult.No)
				{
					OKtoClose = false;
					C_Bridgemate.DisableMessages = false;
					return;
				}
			}
			else if (Tab_InProgress.SelectedTab == Tp_Results || Tab_InProgress.SelectedTab == Tp_Results_2W)
			{
				// && binds tighter than ||, so this reads (Results tab and more than 15 teams) or
				// (two-winner Results tab and more than 10 teams).
				if (Tab_InProgress.SelectedTab == Tp_Results && ThisSection.NbrTeams > 15 || Tab_InProgress.SelectedTab == Tp_Results_2W && ThisSection.NbrTeams > 10)
				{
					WindowState = FormWindowState.Maximized;
				}

				// The window (what of it is on the screen) is copied from the screen: under Mono
				// DrawToBitmap paints only the form's own background, none of its controls
				ThisSection.ResultsBitmap = new Bitmap(Width, Height);
				// Repaints the form, possibly just maximized, before its pixels are read, so the
				// capture is not of stale contents.
				Refresh();
				// Clips the capture to the screen that holds the form. For example, with Left =
				// -50 the visible part starts at screen X 0 and lands at X 50 in the bitmap; the
				// off-screen strip stays blank.
				Rectangle OnScreen = Rectangle.Intersect(Bounds, Screen.FromControl(this).Bounds);
				using (Graphics Picture = Graphics.FromImage(ThisSection.ResultsBitmap))
					Picture.CopyFromScreen(OnScreen.Location, new Point(OnScreen.X - Left, OnScreen.Y - Top), OnScreen.Size);
				C_HistoryLog.Log($"F_SectionInProgress.B_Abort_Click - Results Bitmap created for Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}", true, true, Color.Blue);
			}
		}

		C_Bridgemate.DisableMessages = false;
		// Reached for every state whose confirmation was accepted or not required, so AbortSection
		// runs before the form closes.
		ThisSection.AbortSection();
		Close();
	}

	/// <summary>
	/// Has two paths. An In_Progress section is confirmed and marked Finished, its master points
	/// are recomputed and the reporting-system user count is decremented. A Finished, Corrected or
	/// MultiSection section, a Modified event, or manual reporting saves the event instead. After a
	/// successful save each non-multisection section becomes Saved and the event becomes Historic.
	/// </summary>
	private void B_End_Click(object sender, EventArgs e)
	{
		F_ModelessMsgBox.Clear();
		C_Bridgemate.DisableMessages = true;
		string message;
		var dialog = DialogResult.No;
        C_HistoryLog.Log($"F_SectionInProgress.B_End_Click - Event {ThisEvent.EventIndex + 1} State {ThisEvent.Status}, Section {ThisSection.Letter} State {ThisSection.Status}");
        if (ThisSection.Status == C_Section.State.In_Progress)
		{
			if (C_Settings.ReportingSystem == S_Globals.ReportingSystem.Manual)
			{
				// The Activated handler is detached around the dialog so that
				// F_SectionInProgress_Activated does not run when focus comes back from it; it is
				// re-attached straight afterwards.
				Activated -= F_SectionInProgress_Activated;

				using (new CenterWinDialog(this))
				{
					dialog = MessageBox.Show(this, text: "End this Section ?",
						caption: "Confirm End", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Question);
				}

				Activated += F_SectionInProgress_Activated;
				if (dialog == DialogResult.No)
				{
					C_Bridgemate.DisableMessages = false;
					return;
				}
			}
			else
			{
				if (ThisSection.RoundsPlayed == ThisSection.NbrRounds)
				{
					Activated -= F_SectionInProgress_Activated;

					using (new CenterWinDialog(this))
					{
						dialog = MessageBox.Show(this, text: "End this Section ?"
								+ Environment.NewLine + Environment.NewLine
								+ " Any further Results received will be ignored !",
							caption: "Confirm End", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Warning);
					}

					Activated += F_SectionInProgress_Activated;
					if (dialog == DialogResult.No)
					{
						C_Bridgemate.DisableMessages = false;
						return;
					}
				}
				else
				{
					message = $"Do you really want to End this Section when only {ThisSection.RoundsPlayed} of {ThisSection.NbrRounds} rounds have been played ?"
						+ Environment.NewLine + Environment.NewLine
						+ " Any further Results received will be ignored !";
					Activated -= F_SectionInProgress_Activated;
					// The float cast avoids integer division, which would give 0 for any partial
					// count. For example, 5 of 8 rounds is 0.625 and gets the red box, while 6 of
					// 8 is 0.75 and gets the ordinary one.
					if (ThisSection.RoundsPlayed / (float)ThisSection.NbrRounds < .75)
					{
						dialog = new F_MsgBoxRed(message, caption: "Confirm End", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Warning).ShowDialog(this);
					}
					else
					{
						using CenterWinDialog _ = new CenterWinDialog(this);
						dialog = MessageBox.Show(this, message, caption: "Confirm End", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Question);
					}

					Activated += F_SectionInProgress_Activated;
					// Anything but Yes, including closing the dialog, counts as refusal.
					if (dialog != DialogResult.Yes)
					{
						C_Bridgemate.DisableMessages = false;
						return;
					}
				}
			}

			// Set before SetUpTitleAndButtons so that the title and buttons are built for the
			// Finished state.
			ThisSection.Status = C_Section.State.Finished;
            C_HistoryLog.Log($"F_SectionInProgress.B_End_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} State {ThisSection.Status}", true, true, Color.Blue);
            SetUpTitleAndButtons(true);
            ThisEvent.UpdateMstrPntSchemas();
			ThisSection.UpdateTeamPoints();
			// The master points button is switched off first and switched back on only when a
			// results tab is showing and the event is not an across-the-field multisection.
			DisplayMasterPoints.Enabled = false;
			DisplayMasterPoints.Font = new Font(DisplayMasterPoints.Font, FontStyle.Regular);
			if (Tab_InProgress.SelectedTab == Tp_Results || Tab_InProgress.SelectedTab == Tp_Results_2W)
			{
				UpdateResultStatus();
				if (ThisEvent.MultiSection == null || ThisEvent.MultiSection != null && !ThisEvent.AcrossTheField)
				{
					DisplayMasterPoints.Enabled = true;
					DisplayMasterPoints.Font = new Font(DisplayMasterPoints.Font, FontStyle.Bold);
				}
			}
			else if (Tab_InProgress.SelectedTab == Tp_Boards)
			{
				UpdateBoardStatus((int)NUD_Progress_Board.Value);
			}

			// The multisection form is found by its name in OpenForms; when it is not open, only
			// this section's data is updated.
			if (ThisEvent.MultiSection != null && System.Windows.Forms.Application.OpenForms["Section Across the Field"] != null)
			{
				ThisEvent.MultiSection.UpdateTeamPoints();
				if (ThisEvent.MultiSection.ProgressForm.Tab_InProgress.SelectedTab == ThisEvent.MultiSection.ProgressForm.Tp_Boards)
				{
					ThisEvent.MultiSection.ProgressForm.UpdateBoardStatus((int)ThisEvent.MultiSection.ProgressForm.NUD_Progress_Board.Value);
				}
				else if (ThisEvent.MultiSection.ProgressForm.Tab_InProgress.SelectedTab == ThisEvent.MultiSection.ProgressForm.Tp_Results)
				{
					ThisEvent.MultiSection.ProgressForm.UpdateResultStatus();
					// The multisection form's master points button is enabled only when no section
					// in the event is still In_Progress.
					var allFinished = true;
					foreach (C_Section section in ThisEvent.Sections)
					{
						if (section.Status == C_Section.State.In_Progress)
						{
							allFinished = false;
							break;
						}
					}

					if (allFinished)
					{
						ThisEvent.MultiSection.ProgressForm.DisplayMasterPoints.Enabled = true;
						ThisEvent.MultiSection.ProgressForm.DisplayMasterPoints.Font = new Font(ThisEvent.MultiSection.ProgressForm.DisplayMasterPoints.Font, FontStyle.Bold);
					}
				}
			}

			// Runs once for each section ended from In_Progress: the section's read timer
			// reference is dropped and the reporting-system user count is decremented.
			ThisSection.AccessReadTimer = null;
			C_ReportingSystem.DecrementUsers(ThisEvent);
		}
		else if (ThisSection.Status == C_Section.State.Finished
		    || ThisSection.Status == C_Section.State.Corrected
		    || (ThisEvent.Status & C_Event.State.Modified) == C_Event.State.Modified
		    || C_Settings.ReportingSystem == S_Globals.ReportingSystem.Manual
		    || ThisSection.Status == C_Section.State.MultiSection)
		{
			// An in-section multisection event refuses to save while any section is still
			// In_Progress. It shows a message and returns with messages re-enabled.
			if (ThisEvent.MultiSection != null && !ThisEvent.AcrossTheField)
			{
				foreach (C_Section section in ThisEvent.Sections)
				{
					if (section.Status == C_Section.State.In_Progress)
					{
						using (new CenterWinDialog(this))
						{
							dialog = MessageBox.Show(this, text: "An 'In Section' Multisection Event cannot be saved until all Sections are Finished",
								caption: $"Bridge Gem ({S_Globals.VersionNumber})", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Question);
						}

						C_Bridgemate.DisableMessages = false;
						return;
					}
				}
			}

			ThisEvent.UpdateMstrPntSchemas();
			ThisSection.UpdateTeamPoints();
			UpdateBoardStatus((int)NUD_Progress_Board.Value);
			UpdateResultStatus();
			// An empty string from SaveEvent is taken as success; any other result leaves every
			// status unchanged.
			if (ThisEvent.SaveEvent(true) == string.Empty)
			{
				foreach (C_Section section in ThisEvent.Sections)
				{
					// The multisection pseudo-section keeps its own status; only real sections
					// become Saved.
					if (section.Status != C_Section.State.MultiSection)
					{
						section.Status = C_Section.State.Saved;
						section.ProgressForm?.SetUpTitleAndButtons(true);
						section.UserControl.ConfigureSectionControls();
						C_HistoryLog.Log($"F_SectionInProgress.B_End_Click - Event {ThisEvent.EventIndex + 1} State {ThisEvent.Status},  Section {section.Letter} State {section.Status}", true, true, Color.Blue);
					}
				}

				ThisEvent.Status = C_Event.State.Historic;
				ThisEvent.EventForm.ConfigureEventControls();
				ThisEvent.EventForm.Text = ThisEvent.EventTitle();
			}
		}

		C_Bridgemate.DisableMessages = false;
	}

	/// <summary>
	/// Loads a saved section. It builds the board list and grids, then reads players and results
	/// through XMLDescriptor and scores them. At the first failure it stops and leaves AbortLoad at
	/// NbrBoardSetsError, PlayerReadError or ResultReadError.
	/// </summary>
	private void AddHistoricSIP()
	{
        C_HistoryLog.Log($"F_SectionInProgress.AddHistoricalSIP - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Event State {ThisEvent.Status}");

        AbortLoad = State.Ok;
		if (!ThisSection.CreateBoardList())
		{
			AbortLoad = State.NbrBoardSetsError;
			return;
		}

		ConfigureBoardsDGV();
		ConfigureTeamsDGV();
		ConfigureRoundsAndTablesDGV();
		ConfigureResultsDGV();

		L_SectionLetter.Text = ThisSection.Letter;
		L_EventNumber.Text = (ThisEvent.EventIndex + 1).ToString();
		// The label width allows 14 pixels per letter, so "AB" gives 28.
		L_SectionLetter.Size = new Size(ThisSection.Letter.Length * 14, L_SectionLetter.Size.Height);
		C_Utilities.CentreHeaders(L_Section, L_SectionLetter, L_Event, L_EventNumber, Width);
		AbortLoad = State.Ok;
		if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
		{
			// A historic event has no tables-and-rounds tab.
			Tab_InProgress.TabPages.Remove(Tp_TablesAndRounds);
		}

		if (ThisEvent.XMLDescriptor.ReadPlayers(ThisSection))
		{
			UpdatePlayerStatus(ThisSection);
		}
		else
		{
			AbortLoad = State.PlayerReadError;
			return;
		}

		if (ThisEvent.XMLDescriptor.ReadResults(ThisSection))
		{
			// Scoring runs only after the results were read successfully, and master points are
			// recomputed from those scores below.
			ThisSection.ScoreResults();
		}

		else
		{
			AbortLoad = State.ResultReadError;
			return;
		}

		ThisEvent.UpdateMstrPntSchemas();
		ThisSection.UpdateTeamPoints();
		UpdateResultStatus();
		if (ThisEvent.MultiSection != null)
		{
			ThisEvent.UpdateMultiSectionLists();
			if (System.Windows.Forms.Application.OpenForms["Section Across the Field"] != null)
			{
				// The tabs here are matched by their Name strings, not by reference as in
				// B_End_Click.
				if (ThisEvent.MultiSection.ProgressForm.Tab_InProgress.SelectedTab.Name == "Tp_Boards")
				{
					ThisEvent.MultiSection.ProgressForm.UpdateBoardStatus((int)ThisEvent.MultiSection.ProgressForm.NUD_Progress_Board.Value);
				}
				else if (ThisEvent.MultiSection.ProgressForm.Tab_InProgress.SelectedTab.Name == "Tp_Results" || ThisEvent.MultiSection.ProgressForm.Tab_InProgress.SelectedTab.Name == "Tp_Results_2W")
				{
					// Unlike AddNewSIP, this reconfigures the multisection results grid before
					// refreshing it.
					ThisEvent.MultiSection.ProgressForm.ConfigureResultsDGV();
					ThisEvent.MultiSection.ProgressForm.UpdateResultStatus();
				}
			}
		}
	}

	/// <summary>
	/// Builds the view of the multisection pseudo-section, which keeps only the boards tab and one
	/// results tab. Single-winner events keep Tp_Results and others keep Tp_Results_2W.
	/// </summary>
	private void AddMultiSIP()
	{

		L_SectionLetter.Text = ThisSection.Letter;
		L_EventNumber.Text = (ThisEvent.EventIndex + 1).ToString();
		L_SectionLetter.Size = new Size(ThisSection.Letter.Length * 14, L_SectionLetter.Size.Height);
		C_Utilities.CentreHeaders(L_Section, L_SectionLetter, L_Event, L_EventNumber, Width);
        C_HistoryLog.Log($"F_SectionInProgress.AddMultiSIP - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}");
        ConfigureBoardsDGV();
		ConfigureResultsDGV();
		// SelectedIndexChanged is detached while pages are removed, because removing the selected
		// page changes the selected index and would otherwise fire the handler.
		Tab_InProgress.SelectedIndexChanged -= Tab_InProgress_SelectedIndexChanged;
		Tab_InProgress.TabPages.Remove(Tp_TablesAndRounds);
		Tab_InProgress.TabPages.Remove(Tp_Players);
		Tab_InProgress.TabPages.Remove(Tp_Players_2W);
		if (ThisEvent.NbrWinners == 1)
		{
			Tab_InProgress.TabPages.Remove(Tp_Results_2W);
		}
		else
		{
			Tab_InProgress.TabPages.Remove(Tp_Results);
		}

		Tab_InProgress.SelectedIndexChanged += Tab_InProgress_SelectedIndexChanged;

		ThisEvent.UpdateMultiSectionLists();
		UpdateBoardStatus();
		// Disables the event form's multi-section View button while this form is open;
		// F_Event.MultiSIPClosed is hooked to run when it closes.
		ThisEvent.EventForm.Tab_Sections.TabPages["Multi-section"].Controls["B_View"].Enabled = false;
		this.FormClosed += F_Event.MultiSIPClosed;
	}

	/// <summary>
	/// Prepares a section that has just started. With automatic reporting the round and table
	/// counters are zeroed and the status strip shows zero tables logged on and zero rounds
	/// started. Manual reporting drops the tables-and-rounds tab instead.
	/// </summary>
	private void AddNewSIP()
	{
		C_HistoryLog.Log($"F_SectionInProgress.AddNewSIP - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}");

		AbortLoad = State.Ok;
		if (!ThisSection.CreateBoardList())
		{
			AbortLoad = State.NbrBoardSetsError;
			return;
		}

		ConfigureBoardsDGV();
		ConfigureTeamsDGV();
		ConfigureRoundsAndTablesDGV();
		ConfigureResultsDGV();

		L_SectionLetter.Text = ThisSection.Letter;
		L_EventNumber.Text = (ThisEvent.EventIndex + 1).ToString();
		L_SectionLetter.Size = new Size(ThisSection.Letter.Length * 14, L_SectionLetter.Size.Height);
		C_Utilities.CentreHeaders(L_Section, L_SectionLetter, L_Event, L_EventNumber, Width);
		AbortLoad = State.Ok;
		if (C_Settings.ReportingSystem != S_Globals.ReportingSystem.Manual)
		{
			ThisSection.RoundsPlayed = 0;
			ThisSection.RoundsSkipped = 0;
			ThisSection.TablesStarted = 0;
			Ss_Hint.Text = $"{ThisSection.TablesStarted}  Tables Logged On";
			Ss_Hint.ForeColor = Color.Black;
			Ss_Progress.Text = $"{ThisSection.TablesStarted}  Rounds started";
			Ss_Progress.ForeColor = Color.Black;
			// Forces the status strip to repaint now rather than at the next paint cycle.
			F_SIP_StatusStrip.Update();
		}
		else
		{
			Tab_InProgress.TabPages.Remove(Tp_TablesAndRounds);
		}

		if (ThisEvent.MultiSection != null)
		{
			ThisEvent.UpdateMultiSectionLists();
			if (System.Windows.Forms.Application.OpenForms["Section Across the Field"] != null)
			{
				if (ThisEvent.MultiSection.ProgressForm.Tab_InProgress.SelectedTab.Name == "Tp_Boards")
				{
					ThisEvent.MultiSection.ProgressForm.UpdateBoardStatus((int)ThisEvent.MultiSection.ProgressForm.NUD_Progress_Board.Value);
				}
				else if (ThisEvent.MultiSection.ProgressForm.Tab_InProgress.SelectedTab.Name == "Tp_Results" || ThisEvent.MultiSection.ProgressForm.Tab_InProgress.SelectedTab.Name == "Tp_Results_2W")
				{
					ThisEvent.MultiSection.ProgressForm.UpdateResultStatus();
				}
			}
		}
	}

	private void ConfigureBoardsDGV()
	{
		// Pairs events hide the seat-direction columns and relabel the first and third
		// columns NS and EW.
		if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
		{
			// Columns 0 and 2 are renamed here before the lookups by their new names "C_NS" and
			// "C_EW" further down, which need those names.
			DGV_Boards.Columns["C_S"].Visible = false;
			DGV_Boards.Columns["C_W"].Visible = false;

			DGV_Boards.Columns[0].Name = "C_NS";
			DGV_Boards.Columns[0].HeaderText = "NS";
			DGV_Boards.Columns[0].Width = 45;
			DGV_Boards.Columns[2].Name = "C_EW";
			DGV_Boards.Columns[2].HeaderText = "EW";
			DGV_Boards.Columns[2].Width = 45;

			DGV_Boards.Columns["C_NS"].DividerWidth = 1;
			DGV_Boards.Columns["C_EW"].DividerWidth = 1;
		}
		// Value is reset to 1 with its handler detached, so no board update runs; Maximum is then
		// set to NbrBoards.
		NUD_Progress_Board.ValueChanged -= NUD_Progress_Board_ValueChanged;
		NUD_Progress_Board.Value = 1;
		NUD_Progress_Board.ValueChanged += NUD_Progress_Board_ValueChanged;
		NUD_Progress_Board.Maximum = ThisSection.NbrBoards;
		Tb_Status.Text = "Not started";

        // A new context menu is built on each call. Each item's Name is set equal to its Text,
        // such as "Cut Result", and all four share DGV_Boards_ContextMenu_Click.
        BoardsContextMenu = new System.Windows.Forms.ContextMenuStrip();
        BoardsContextMenu.Name = "BridgeGem Menu";
		BoardsContextMenu.Items.Add("Cut Result", null, DGV_Boards_ContextMenu_Click);
		BoardsContextMenu.Items[BoardsContextMenu.Items.Count - 1].Name = BoardsContextMenu.Items[BoardsContextMenu.Items.Count - 1].Text;
		BoardsContextMenu.Items.Add("Copy Result", null, DGV_Boards_ContextMenu_Click);
		BoardsContextMenu.Items[BoardsContextMenu.Items.Count - 1].Name = BoardsContextMenu.Items[BoardsContextMenu.Items.Count - 1].Text;
		BoardsContextMenu.Items.Add("Paste Result", null, DGV_Boards_ContextMenu_Click);
		BoardsContextMenu.Items[BoardsContextMenu.Items.Count - 1].Name = BoardsContextMenu.Items[BoardsContextMenu.Items.Count - 1].Text;
		BoardsContextMenu.Items.Add("Delete Result", null, DGV_Boards_ContextMenu_Click);
		BoardsContextMenu.Items[BoardsContextMenu.Items.Count - 1].Name = BoardsContextMenu.Items[BoardsContextMenu.Items.Count - 1].Text;
		BoardsContextMenu.Opening += DGV_Boards_ContextMenu_Opening;

	}

	/// <summary>
	/// Reshapes the player grid to one player per row, with one row for each team that is present.
	/// </summary>
	private void ConfigureIndividualPlayersDGV()
	{
		bool EBUnbr = (C_Settings.PlayerIdMethod == "EBU Number");
		// Removing index 2 twice takes out the original columns 2 and 3, because after the first
		// removal the old column 3 moves to index 2.
		DGV_PlayerPairs.Columns.RemoveAt(2); // remove a 2nd player column
		DGV_PlayerPairs.Columns.RemoveAt(2); // remove a 2nd player column
		DGV_PlayerPairs.Columns["Name1"].Width *= 2;
		DGV_PlayerPairs.Columns["EBUNbr1"].Width *= 2;
		L_Player1.Visible = false;
		L_Player2.Visible = false;
		DGV_PlayerPairs.TopLeftHeaderCell.Value = "Player";
		DGV_PlayerPairs.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
		// The header is "EBU No." only when PlayerIdMethod is exactly "EBU Number"; any other
		// setting gives "Club Id".
		DGV_PlayerPairs.Columns[1].HeaderText = EBUnbr ? "EBU No." : "Club Id";
		DGV_PlayerPairs.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
		foreach (C_Team team in ThisSection.Teams)
		{
			// Teams flagged IsMissingPair get no row. The header uses width 2 with "##", so team 7
			// shows as " 7"; each new row starts with a red background.
			if (!team.IsMissingPair)
			{
				DGV_PlayerPairs.Rows.Add();
				DGV_PlayerPairs.Rows[DGV_PlayerPairs.Rows.Count-1].HeaderCell.Value = $"{team.TeamNbr,2:##}";
				DGV_PlayerPairs.Rows[DGV_PlayerPairs.Rows.Count-1].DefaultCellStyle.BackColor = Color.Red;
			}

		}
		// Clears the selection so that no row starts out highlighted.
		DGV_PlayerPairs.ClearSelection();
	}
}
