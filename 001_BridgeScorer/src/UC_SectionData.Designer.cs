#nullable disable warnings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    partial class UC_SectionData
    {
        public UC_SectionData(C_Event thisEvent, C_Section thisSection, F_Event eventForm)
        {
            InitializeComponent();
            ThisEvent                = thisEvent;
            ThisSection              = thisSection;
            EventForm                = eventForm;			// Note - EventForm can be NULL
            Name                     = "UC_Section" + ThisSection.Letter;

            L_NumberOfTeams.Text      = ThisEvent.Class == S_Globals.MovementClass.Pairs ? "Number of Pairs" : "Number of Players";
        }

        public C_Section ThisSection { get; private set; }

        //********************************
        //**** Button Processing Methods

        // End Section or Revert to defaults event buttons
        private void B_Cancel_Click(object sender, EventArgs e)
        {
            C_HistoryLog.Log($"UC_Section.B_Cancel.Click - Event {ThisEvent.EventIndex + 1} Section {ThisSection.Letter} in State  {ThisSection.Status}");
            if (ThisSection.Status != C_Section.State.New)
            {
                using (new CenterWinDialog(EventForm))
                    MessageBox.Show(this, $"Section {ThisSection.Letter} has been started, hence it cannot be removed from the Event" + Environment.NewLine + Environment.NewLine +
                                          "To abort the Event, click on the 'End Event' button", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (ThisEvent.Sections.Count <= 1)
            {
                using (new CenterWinDialog(EventForm))
                    MessageBox.Show(this, $"Section {ThisSection.Letter} is the only Section in the Event, hence it cannot be removed from the Event" + Environment.NewLine + Environment.NewLine +
                                           "To abort the Event, click on the 'End Event' button", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ThisEvent.EventForm.RemoveSection(ThisSection, true);		// Noting that the section will NOT be displayed at this time
            C_Section newSection = ThisEvent.Sections.Find(x => x.TabControl == ThisEvent.EventForm.Tab_Sections.SelectedTab);
            ThisEvent.SectionIndex = newSection != null ? ThisEvent.Sections.IndexOf(newSection) : 0;
            C_BridgeScorer.UpdateHiAndLowSectionIDs(); ;
            C_HistoryLog.Log($"UC_Section.B_Cancel_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisEvent.Sections[ThisEvent.SectionIndex].Letter}, " +
                             $"Section Index {ThisEvent.SectionIndex} has been activated. Highest Section ID {C_BridgeScorer.HighestSectionID}");

            //  Renumber remaining Sections
            for (int i = 0; i < ThisEvent.Sections.Count; i++)
            {
                ThisEvent.Sections[i].Index = i;
            }

            ThisEvent.EventForm.Ss_Progress.Text = string.IsNullOrEmpty(ThisEvent.Sections[ThisEvent.SectionIndex].DealFile) ? "No Deal file found" :
                                                                                                                               "Deal file " + Path.GetFileName(ThisEvent.Sections[ThisEvent.SectionIndex].DealFile) + " found";
            ThisEvent.EventForm.Ss_Progress.ForeColor = Color.Black;
            ThisEvent.EventForm.Event_StatusStrip.Update();
            C_HistoryLog.Log($"UC_Section.B_Cancel_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} Removed", true, true, Color.Blue);
        }


        // Change the Movement settings: Number of Tables, Number of Boards, Missing Pair, Arrow Switch, etc.
        private void B_Change_Click(object sender, EventArgs e)
        {
            //  Invoke the pop-up dialog to change the Movement settings
            new F_ChangeMovement(ThisSection).ShowDialog();

            //  Reposition the Section number to the new value assuming that it has been changed
            NUD_NumberOfRounds.ValueChanged -= NUD_NumberOfRounds_ValueChanged;
            NUD_NumberOfRounds.Value = ThisSection.NbrRounds;
            NUD_NumberOfRounds.ValueChanged += NUD_NumberOfRounds_ValueChanged;
            DisplayMovement();
        }

        // Start the Section Assuming that a Movement has been located
        private void B_Start_Click(object sender, EventArgs e)
        {
            C_HistoryLog.Log($"UC_Section.B_Start_Click - Rounds: {ThisSection.NbrRounds}, Tables: {ThisSection.Movements[0].NbrTables}, Winners:{ThisSection.Event.NbrWinners}");
            if (!B_Start.Enabled || ThisSection.NbrTeams != NUD_NumberOfTeams.Value || ThisSection.NbrRounds != NUD_NumberOfRounds.Value)
            {
                C_HistoryLog.Log($"UC_Section.B_Start_Click - Aborting Section Start: B_Start.Enabled: {B_Start.Enabled}, Teams in Section: {ThisSection.NbrTeams}, Teams Displayed: {NUD_NumberOfTeams.Value}," +
                                 $"Rounds in Movement: {ThisSection.NbrRounds}, Round Displayed: {NUD_NumberOfRounds.Value}", true, false, Color.Red);
                return;
            }

            if (EventForm == null)                                          // When the Event is being recalled
                EventForm = (F_Event)FindForm();

            if (ThisEvent == null)                                          // Alternatively, after the Event is being recalled
                ThisEvent = EventForm.ThisEvent;

            ThisSection.InitialiseStatic(this);                         // Include Movement and Control Panelt data
            ThisSection.InitialiseDynamic();                            // Having potentially changed the movement

            //  Open a form that is associated with this Section
            F_SectionInProgress sectionForm = new F_SectionInProgress(ThisSection);
            ThisSection.ProgressForm = sectionForm;

            if ((ThisEvent.Status & C_Event.State.Recovered) == C_Event.State.Recovered)
            {
                C_ReportingSystem.InterfaceFile = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + Properties.Settings.Default.BridgemateInterfaceSubFolder +
                                                  ThisEvent.EventDate.ToString("yyyy-MM-dd HH-mm") + " " + ThisEvent.CleanName + ".bws";
                C_ReportingSystem.OleDbConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + C_ReportingSystem.InterfaceFile;
                C_HistoryLog.Log($"UC_Section.B_Start_Click - Event {ThisEvent.EventIndex + 1}, Section {L_SectionLetter.Text} is being recovered");
                C_HistoryLog.Log($"{C_ReportingSystem.OleDbConnectionString}", false, true);
                ThisSection.Status = C_Section.State.In_Progress;	// Do NOT reinitiallise any of the dynamic data, when recovering
                ThisSection.SectionStart = DateTime.Now;
                EventForm.Text = ThisEvent.EventTitle();
            }
            else if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
            {
                C_HistoryLog.Log($"UC_Section.B_Start_Click - Event {ThisEvent.EventIndex + 1}, Section {L_SectionLetter.Text}, Event.State {ThisEvent.Status}");
                ThisSection.Status = C_Section.State.UnderReview;
                EventForm.Text = ThisEvent.EventTitle();
            }
            else if ((ThisEvent.Status & C_Event.State.New) == C_Event.State.New || (ThisEvent.Status & C_Event.State.Relaunched) == C_Event.State.Relaunched)
            {
                C_HistoryLog.Log($"UC_Section.B_Start_Click -  Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Event State {ThisEvent.Status}");

                //  Manual scoring does not require an interface file to be created
                if (C_Settings.ReportingSystem != S_Globals.ReportingSystem.Manual)        // For manual scoring, no RRS files
                {
                    if (!C_Bridgemate.CreateInterface(ThisSection))
                    {
                        EventForm.Ss_Progress.Text = "Failed to create the interface to " + C_ReportingSystem.RRSUserName();
                        EventForm.Ss_Progress.ForeColor = Color.Black;
                        EventForm.Event_StatusStrip.Update();
                        return;
                    }
                }

                ThisSection.Status = C_Section.State.In_Progress;
                ThisSection.SectionStart = DateTime.Now;
                EventForm.Text = ThisEvent.EventTitle();
            }

            ThisSection.ResultsPerRound = ThisSection.Movements[0].NbrTables * ThisSection.BoardsPerRound;

            if (ThisSection.MissingPair)
            {
                C_Movement ThisMovement = ThisSection.Movements[0];
                ThisSection.ResultsPerRound -= ThisSection.BoardsPerRound;

                foreach (C_Team team in ThisSection.Teams)
                {
                    if (team.TeamNbr == ThisSection.MissingPairNbr && team.IsNS == ThisSection.IsNSMissing)
                        team.IsMissingPair = true;
                    else
                        team.IsMissingPair = false;
                }
            }

            ThisEvent.EventForm.ConfigureEventControls();
            ConfigureSectionControls();
            CentreHeaders();
            sectionForm.Show();
            C_HistoryLog.Log($"UC_Section.B_Start_Click - Event {ThisEvent.EventIndex + 1}  Section {ThisSection.Letter}  has been started", true, true, Color.Blue);
        }

        //  View the recommended Movement
        private void B_View_Click(object sender, EventArgs e)
        {
            C_HistoryLog.Log("UC_Section.B_View_Click - Section " + ThisSection.Letter);
            if (EventForm == null)                                          // When the Event is being recalled
                EventForm = (F_Event)FindForm();

            if (ThisEvent == null)                                          // Alternatively, after the Event is being recalled
                ThisEvent = EventForm.ThisEvent;

            bool pairs = ThisEvent.Class == S_Globals.MovementClass.Pairs;

            if ((ThisEvent.Status & C_Event.State.New) == C_Event.State.New && ThisSection.Status == C_Section.State.New || (ThisEvent.Status & C_Event.State.Relaunched) == C_Event.State.Relaunched && ThisSection.Status == C_Section.State.New)
            {
                ThisSection.InitialiseStatic(this);                     // Include Movement and Control Panelt data
                F_ViewMovement viewMovement = new F_ViewMovement(ThisSection.Movements[0], pairs);
                viewMovement.ShowDialog(this);							// In this context, viewMovement may alter the Movement Settings
                DisplayMovement();
            }
            else
            {
                F_ViewMovement viewMovement = new F_ViewMovement(ThisSection.Movements[0], false);
                viewMovement.Show();									// Dispay read-only
            }
        }


        public void CentreHeaders()         // When only on event, the event numbering is redundant
        {
            int width;

            if (C_BridgeScorer.Events.Count == 1)
            {
                L_Event.Visible = false;
                L_EventNumber.Visible = false;
                width = L_SectionId.Width + L_SectionLetter.Width;
            }
            else
            {
                L_Event.Visible = true;
                L_EventNumber.Visible = true;
                width = L_SectionId.Width + L_SectionLetter.Width + L_Event.Width + L_EventNumber.Width;
            }

            L_SectionId.Location = new Point((Width - width) / 2, L_SectionId.Location.Y);
            L_SectionLetter.Location = new Point(L_SectionId.Location.X + L_SectionId.Width, L_SectionLetter.Location.Y);
            L_Event.Location = new Point(L_SectionLetter.Location.X + L_SectionLetter.Width, L_Event.Location.Y);
            L_EventNumber.Location = new Point(L_Event.Location.X + L_Event.Width, L_Event.Location.Y);
        }


        public void ConfigureSectionControls()     // Common routine
        {
            C_HistoryLog.Log($"UC_Section.ConfigureSectionControls - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Event State {ThisEvent.Status}, Section State {ThisSection.Status}");

            if ((ThisEvent.Status & C_Event.State.New) == C_Event.State.New)            // Too many possible combinations - for all controls
            {
                switch (ThisSection.Status)
                {
                    case C_Section.State.New:
                        {
                            Gb_MissingPair.Enabled = true;
                            NUD_NumberOfRounds.Enabled = true;
                            L_Rounds.Enabled = true;
                            NUD_NumberOfTeams.Enabled = true;
                            L_NumberOfTeams.Enabled = true;
                            NUD_BoardsPerRound.Enabled = true;
                            L_BoardsPerSet.Enabled = true;
                            Tb_NumberOfBoards.Enabled = false;
                            Tb_NumberOfBoards.ReadOnly = true;
                            Tb_NbrTables.Enabled = false;
                            Tb_NbrTables.ReadOnly = true;
                            Tb_MvmtName.Enabled = false;
                            Tb_MvmtName.ReadOnly = true;
                            B_Remove.Text = "Re&move";
                            B_Remove.Enabled = ThisSection.Status == C_Section.State.New && ThisEvent.Sections.Count > 1;
                            B_Start.Text = "S&tart";
                            B_Start.Enabled = true;
                            B_View.Text = "&View/Edit";
                            B_View.Enabled = true;
                            B_Change.Enabled = true;
                            break;
                        }
                    case C_Section.State.In_Progress:
                    case C_Section.State.UnderReview:
                    case C_Section.State.Saved:
                    case C_Section.State.Reviewed:
                    case C_Section.State.Released:
                    default:
                        {
                            Tb_MissingPairTable.Enabled = false;
                            Rb_E.Enabled = false;
                            Rb_N.Enabled = false;
                            NUD_NumberOfRounds.Enabled = false;
                            NUD_NumberOfTeams.Enabled = false;
                            NUD_BoardsPerRound.Enabled = false;
                            Rtb_ArrowX.Enabled = false;
                            Tb_NumberOfBoards.Enabled = false;
                            Tb_NbrTables.Enabled = false;
                            Tb_MvmtName.Enabled = false;
                            B_Remove.Text = "Re&move";
                            B_Remove.Enabled = false;
                            B_Start.Text = "&Review";
                            B_Start.Enabled = false;
                            B_View.Text = "&View";
                            B_View.Enabled = true;
                            B_Change.Enabled = false;
                            break;
                        }
                }
            }

            else if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
            {
                Tb_MissingPairTable.Enabled = false;
                Rb_E.Enabled = false;
                Rb_N.Enabled = false;
                NUD_NumberOfRounds.Enabled = false;
                NUD_NumberOfTeams.Enabled = false;
                NUD_BoardsPerRound.Enabled = false;
                Rtb_ArrowX.Enabled = false;
                Tb_NumberOfBoards.Enabled = false;
                Tb_NbrTables.Enabled = false;
                Tb_MvmtName.Enabled = false;
                B_Remove.Text = "Re&move";
                B_Remove.Enabled = false;
                B_Start.Text = "&Review";
                B_Start.Enabled = ThisSection.Status == C_Section.State.New || ThisSection.Status == C_Section.State.Saved || ThisSection.Status == C_Section.State.Reviewed;
                B_View.Text = "&View";
                B_View.Enabled = true;
                B_Change.Enabled = false;
            }

            else if ((ThisEvent.Status & C_Event.State.Recovered) == C_Event.State.Recovered)
            {
                Gb_MissingPair.Enabled = false;
                NUD_NumberOfRounds.Enabled = false;
                NUD_NumberOfTeams.Enabled = false;
                NUD_BoardsPerRound.Enabled = false;
                Rtb_ArrowX.Enabled = false;
                Tb_NumberOfBoards.Enabled = false;
                Tb_NbrTables.Enabled = false;
                Tb_MvmtName.Enabled = false;
                B_Remove.Text = "Re&move";
                B_Remove.Enabled = false;
                B_Start.Text = "Re&cover";
                B_Start.Enabled = true;
                B_View.Text = "&View/Edit";
                B_View.Enabled = true;
                B_Change.Enabled = true;
            }

            else if ((ThisEvent.Status & C_Event.State.Relaunched) == C_Event.State.Relaunched)
            {
                Gb_MissingPair.Enabled = false;
                NUD_NumberOfRounds.Enabled = false;
                NUD_NumberOfTeams.Enabled = false;
                NUD_BoardsPerRound.Enabled = false;
                Rtb_ArrowX.Enabled = false;
                Tb_NumberOfBoards.Enabled = false;
                Tb_NbrTables.Enabled = false;
                Tb_MvmtName.Enabled = false;
                B_Remove.Text = "Re&move";
                B_Remove.Enabled = false;
                B_Start.Text = "Re&launch";
                B_Start.Enabled = true;
                B_View.Text = "&View/Edit";
                B_View.Enabled = true;
                B_Change.Enabled = true;
            }
        }


        public void DisableEvents()
        {
            NUD_NumberOfRounds.ValueChanged                 -= NUD_NumberOfRounds_ValueChanged;
            NUD_NumberOfTeams.ValueChanged                  -= NUD_NumberOfTeams_ValueChanged;
            NUD_BoardsPerRound.ValueChanged                 -= NUD_BoardsPerRound_ValueChanged;
            Tb_MissingPairTable.Validating                  -= Tb_MissingPairTable_Validating;
            Tb_MissingPairTable.Validated                   -= MissingPair_Changed;
            Rb_N.CheckedChanged                             -= MissingPair_Changed;
        }


        //  DisplayMovement refreshes the movement parameter display following the user modifying either the number of teams and/or the number of rounds
        private void DisplayArrowX(C_Movement ThisMovement)
        {
            Rtb_ArrowX.Clear();
            foreach (C_Round round in ThisMovement.Rounds)
            {
                if (round.ArrowX != C_Round.ArrowXState.Not_ArrowX)
                {
                    if (round.ArrowX == C_Round.ArrowXState.ArrowX)
                    { 
                        Rtb_ArrowX.SelectionColor = Color.Black;
                        if(Rtb_ArrowX.Text.Length > 0)
                            Rtb_ArrowX.AppendText(",");						// No need for a space because the RRS will only accept commas
                        Rtb_ArrowX.AppendText(round.RoundNbr.ToString());
                    }
                    else
                    {
                        if (Rtb_ArrowX.Text.Length > 0)
                        {
                            Rtb_ArrowX.SelectionColor = Color.Black;
                            Rtb_ArrowX.AppendText(",");						// No need for a space because the RRS will only accept commas
                        }
                        Rtb_ArrowX.SelectionColor = Color.Red;
                        Rtb_ArrowX.AppendText(round.RoundNbr.ToString());
                    }
                }
            }
        }

        public void DisplayMovement()
        {
            C_Movement ThisMovement = ThisSection.Movements[0];
            C_HistoryLog.Log($"UC_Section.DisplayMovement - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Movement Name {ThisMovement.MvmtName}");

            Tb_MvmtName.Text = ThisMovement.MvmtName;
            Rtb_ArrowX.Clear();
            if (ThisMovement.Type != (int)S_Globals.MovememtType.mtUnable)
            {
                Tb_MvmtName.BackColor = Color.White;                        // For some reason the BackColor of the parent container is overruled; hence the two statements
                Tb_MvmtName.ForeColor = SystemColors.GrayText;
                Tb_MvmtName.BackColor = SystemColors.Control;
                ThisSection.CalcNbrBoards();
                Tb_NumberOfBoards.Text      = ThisSection.NbrBoards.ToString();
                Tb_NbrTables.Text = ThisMovement.NbrTables.ToString();
                B_Start.Enabled           = true;
                B_View.Enabled            = true;

                if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
                {
                    L_NumberOfTeams.Text      = "Number of Pairs:";
                    if (ThisSection.MissingPair)
                    {
                        if (ThisSection.MissingPairTable > ThisMovement.NbrTables + ThisMovement.Section.LowestTable - 1 ||
                            ThisSection.MissingPairTable < ThisMovement.Section.LowestTable)
                            ThisSection.MissingPairTable = ThisMovement.NbrTables + ThisMovement.Section.LowestTable - 1;
                        Tb_MissingPairTable.Validating      -= Tb_MissingPairTable_Validating;
                        Tb_MissingPairTable.Validated       -= MissingPair_Changed;
                        Tb_MissingPairTable.Text            = ThisSection.MissingPairTable.ToString();
                        Tb_MissingPairTable.Validating      += Tb_MissingPairTable_Validating;
                        Tb_MissingPairTable.Validated       += MissingPair_Changed;
                    }

                    L_ArrowX.Visible = true;
                    Rtb_ArrowX.Enabled = ThisEvent.NbrWinners == 1;        // Arrow Switch only makes sense when choosing only ONE Winning Pair
                    Rtb_ArrowX.Visible = true;
                    Rtb_ArrowX.Validating                   -= Rtb_ArrowX_Validating;
                    Rtb_ArrowX.Validated                    -= Rtb_ArrowX_Validated;
                    DisplayArrowX(ThisMovement);
                    Rtb_ArrowX.Validating                   += Rtb_ArrowX_Validating;
                    Rtb_ArrowX.Validated                    += Rtb_ArrowX_Validated;
                }
                else
                {
                    L_NumberOfTeams.Text = "Number of Players:";
                    ThisSection.MissingPair = false;
                    Gb_MissingPair.Visible = false;
                    L_ArrowX.Visible = false;
                    Rtb_ArrowX.Visible = false;
                }
            }
            else
            {
                ThisMovement.MvmtName = "Cannot recommend a Movement";
                Tb_MvmtName.Text = ThisMovement.MvmtName;
                Tb_MvmtName.BackColor = Color.White;
                Tb_MvmtName.ForeColor = Color.Red;
                Tb_MvmtName.BackColor = SystemColors.Control;
                Tb_NumberOfBoards.Text = string.Empty;
                Tb_NbrTables.Text = string.Empty;
                B_Start.Enabled = false;
                B_View.Enabled = false;
                Gb_MissingPair.Visible = false;
                Rtb_ArrowX.Validating -= Rtb_ArrowX_Validating;
                Rtb_ArrowX.Validated -= Rtb_ArrowX_Validated;
                Rtb_ArrowX.Text = string.Empty;
                Rtb_ArrowX.Validating += Rtb_ArrowX_Validating;
                Rtb_ArrowX.Validated += Rtb_ArrowX_Validated;
            }
            ThisSection.EndOfRoundMovements();
        }


        public void EnableEvents()
        {
            NUD_NumberOfRounds.ValueChanged += NUD_NumberOfRounds_ValueChanged;
            NUD_NumberOfTeams.ValueChanged += NUD_NumberOfTeams_ValueChanged;
            NUD_BoardsPerRound.ValueChanged += NUD_BoardsPerRound_ValueChanged;
            Tb_MissingPairTable.Validating += Tb_MissingPairTable_Validating;
            Tb_MissingPairTable.Validated += MissingPair_Changed;
            Rb_N.CheckedChanged += MissingPair_Changed;
        }


        public void MissingPair_Changed(object sender, EventArgs e)
        {
            // Mono's Form.Close validates every box, the hidden, empty one of a section with no missing pair too
            if (!ThisSection.MissingPair)
                return;

            Tb_MissingPairTable.Validating -= Tb_MissingPairTable_Validating;
            Tb_MissingPairTable.Validated -= MissingPair_Changed;
            Rb_N.CheckedChanged -= MissingPair_Changed;

            ThisSection.IsNSMissing = Rb_N.Checked;
            ThisSection.MissingPairTable = int.Parse(Tb_MissingPairTable.Text);
            ThisSection.CalculateMissingPairNbr();

            if(Rb_N.Checked)
            {
                Rb_N.Font = new Font(Rb_N.Font, FontStyle.Bold);
                Rb_E.Font = new Font(Rb_N.Font, FontStyle.Regular);
            }
            else
            {
                Rb_N.Font = new Font(Rb_N.Font, FontStyle.Regular);
                Rb_E.Font = new Font(Rb_N.Font, FontStyle.Bold);
            }

            Tb_MissingPairTable.Validating += Tb_MissingPairTable_Validating;
            Tb_MissingPairTable.Validated += MissingPair_Changed;
            Rb_N.CheckedChanged += MissingPair_Changed;
        }


        private void NUD_BoardsPerRound_Validating(object sender, CancelEventArgs e)
        {
            NumericUpDown nudSender = sender as NumericUpDown;
            int boardsPerRound = (int)nudSender.Value;
            NUD_BoardsPerRound.Validating -= NUD_BoardsPerRound_Validating;

            if (ThisSection.Movements[0].IsTriple && boardsPerRound % 3 > 0)
            {
                using (new CenterWinDialog(EventForm))
                    MessageBox.Show(this, "Number of Boards per Round must be a multiple of 3 in a Triple Movement - please try again", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nudSender.Value = Math.Max(3, boardsPerRound - boardsPerRound % 3);      // Rounddown to the nearest multiple of 3
                e.Cancel = true;
                ActiveControl = NUD_BoardsPerRound;
            }
            NUD_BoardsPerRound.Validating += NUD_BoardsPerRound_Validating;
        }

        public void NUD_BoardsPerRound_ValueChanged(object sender, EventArgs e)
        {
            C_HistoryLog.Log("NUD_BoardsPerRounds_ValueChanged - " + ((int)NUD_BoardsPerRound.Value).ToString());
            ThisSection.BoardsPerRound = (int)NUD_BoardsPerRound.Value;
            ThisSection.CalcNbrBoards();
            Tb_NumberOfBoards.Text = ThisSection.NbrBoards.ToString();
        }

        private void NUD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void NUD_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }


        // When any parameter is changed, recommend a new movement
        private void NUD_NumberOfRounds_ValueChanged(object sender, EventArgs e)
        {
            C_Movement thisMovement = ThisSection.Movements[0];

            C_HistoryLog.Log($"UC_Section.NUD_NumberOfRounds_ValueChanged - Section {ThisSection.Letter}, Number of Rounds {(int)NUD_NumberOfRounds.Value}");
            ThisSection.NbrRounds = (int)NUD_NumberOfRounds.Value;

            thisMovement.RecommendMovement();
            if (thisMovement.Type != (int)S_Globals.MovememtType.mtUnable)
            {
                if (thisMovement.ReadMovement(out string error) != 0)
                {
                    C_HistoryLog.Log($"UC_Section.NUD_NumberOfBoards_ValueChanged - Error reading Movements File {thisMovement.LibraryName}\\M{thisMovement.FileNbr:D5}.mvt", true, false, Color.Red);
                    C_HistoryLog.Log($"{error}", false, false, Color.Red);
                    using (new CenterWinDialog(this.ParentForm))
                        MessageBox.Show(this, $"Error reading Movements File\n{thisMovement.LibraryName}\\M{thisMovement.FileNbr:D5}.mvt\n\n{error}", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            SetupMissingPair();
            ThisSection.UpdateSectionData();
            DisplayMovement();
        }

        private void NUD_NumberOfTeams_ValueChanged(object sender, EventArgs e)
        {
            C_Section thisSection = ThisSection;
            C_Movement thisMovement = thisSection.Movements[0];
            int rounds = (int)NUD_NumberOfRounds.Value;

            C_HistoryLog.Log($"UC_Section.NUD_NumberOfTeams_ValueChanged - Section {ThisSection.Letter}, Number of Teams {(int)NUD_NumberOfTeams.Value}");
            thisSection.NbrTeams = (int)NUD_NumberOfTeams.Value;

            thisMovement.RecommendMovement();
            if (thisMovement.Type != (int)S_Globals.MovememtType.mtUnable)
            {
                if (thisMovement.ReadMovement(out string error) != 0)
                {
                    C_HistoryLog.Log($"UC_Section.NUD_NumberOfTeams_ValueChanged - Error reading Movements File {thisMovement.LibraryName}\\M{thisMovement.FileNbr:D5}.mvt", true, false, Color.Red);
                    C_HistoryLog.Log($"{error}", false, false, Color.Red);
                    using (new CenterWinDialog(this.ParentForm))
                        MessageBox.Show(this, $"Error reading Movements File\n{thisMovement.LibraryName}\\M{thisMovement.FileNbr:D5}.mvt\n\n{error}", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            SetupMissingPair();
            ThisSection.UpdateSectionData();
            DisplayMovement();
        }

        //  Mono's NumericUpDown drops every other number typed over the last (its ChangingText flag stays set after a commit), so commit the number shown
        public static void NUD_Validating(object sender, CancelEventArgs e)
        {
            NumericUpDown nudSender = sender as NumericUpDown;
            if (decimal.TryParse(nudSender.Text, out decimal shown) && shown != nudSender.Value)
                nudSender.Value = Math.Max(nudSender.Minimum, Math.Min(nudSender.Maximum, shown));
        }

        private void NUD_SelectAll(Object sender, EventArgs e)
        {
            NumericUpDown nudSender = sender as NumericUpDown;
            nudSender.Select(0, nudSender.Value.ToString().Length);
        }

        private void NUD_SelectAll(Object sender, MouseEventArgs e)
        {
            NumericUpDown nudSender = sender as NumericUpDown;
            nudSender.Select(0, nudSender.Value.ToString().Length);
        }

        private void Rtb_ArrowX_Enter(object sender, EventArgs e)
        {
            ThisEvent.EventForm.Ss_Hint.Text = "To edit the Arrow Switch settings permanently, click 'View/Edit' and select the 'Details' tab";
            ThisEvent.EventForm.Ss_Hint.ForeColor = Color.Blue;
            ThisEvent.EventForm.Event_StatusStrip.Update();
        }

        //  Flag the table configurations of the listed rounds as Arrow Switched
        private void Rtb_ArrowX_Validated(object sender, EventArgs e)
        {
            C_Movement ThisMovement = ThisSection.Movements[0];
            string[] roundStr;
            List<int> arrowSwitchedRounds = new List<int>(5);

            Rtb_ArrowX.Validating -= Rtb_ArrowX_Validating;
            Rtb_ArrowX.Validated -= Rtb_ArrowX_Validated;

            roundStr = Rtb_ArrowX.Text.Split(SepArray, StringSplitOptions.RemoveEmptyEntries);
            arrowSwitchedRounds.Clear();
            if (!string.IsNullOrEmpty(Rtb_ArrowX.Text))
                foreach (string s in roundStr)
                    arrowSwitchedRounds.Add(int.Parse(s));

            foreach (C_Round round in ThisMovement.Rounds) 
            {
                bool switched = arrowSwitchedRounds.IndexOf(round.RoundNbr) != -1 ? true : false;
                foreach (C_TableConfig tableConfig in round.TableConfigs)
                    tableConfig.Switched = switched;
            }

            ThisMovement.ArrowSwitchedRound();
            Rtb_ArrowX.Validating += Rtb_ArrowX_Validating;
            Rtb_ArrowX.Validated += Rtb_ArrowX_Validated;

            C_HistoryLog.Log("UC_Section.Rtb_ArrowX_Validated - New Arrow Switched Rounds are  " + Rtb_ArrowX.Text);
            ThisEvent.EventForm.Ss_Hint.Text = string.Empty;
            ThisEvent.EventForm.Ss_Hint.ForeColor = Color.Black;
            ThisEvent.EventForm.Event_StatusStrip.Update();
        }


        //  Validate all rounds in the movement rounds are flagged as Arrow Switched > 0
        private void Rtb_ArrowX_Validating(object sender, CancelEventArgs e)
        {
            C_Movement ThisMovement = ThisSection.Movements[0];
            List<string> roundStr = new List<string>(4);

            C_HistoryLog.Log("Rtb_ArrowX_Validating - Enter: " + Rtb_ArrowX.Text);

            Rtb_ArrowX.Validating -= Rtb_ArrowX_Validating;
            Rtb_ArrowX.Validated -= Rtb_ArrowX_Validated;

            // Validate that the rounds specifed in Rtb_ArrowX.Text consist of numbers and commas
            if (System.Text.RegularExpressions.Regex.Match(Rtb_ArrowX.Text, @"[^\d, ]").Success)
            {
                using (new CenterWinDialog(EventForm))
                    MessageBox.Show("Only Numbers, Spaces and Commas are valid", $"Bridge Gem (v{S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                Rtb_ArrowX.Validating += Rtb_ArrowX_Validating;
                Rtb_ArrowX.Validated += Rtb_ArrowX_Validated;
                return;
            }

            string[] rStr = Rtb_ArrowX.Text.Split(SepArray, StringSplitOptions.RemoveEmptyEntries);

            roundStr.Clear();
            foreach (string rs in rStr)
            {
                if (int.TryParse(rs, out int ArrowRound))
                {
                    if (!(ThisMovement.Rounds.Find(x => x.RoundNbr == ArrowRound) is C_Round))
                    { 
                        using (new CenterWinDialog(EventForm))
                            MessageBox.Show($"Invalid Round: {ArrowRound}", $"Bridge Gem (v{S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Cancel = true;
                        Rtb_ArrowX.Validating += Rtb_ArrowX_Validating;
                        Rtb_ArrowX.Validated += Rtb_ArrowX_Validated;
                        return;
                    }
                    roundStr.Add(rs);
                }
                else
                {
                    using (new CenterWinDialog(EventForm))
                        MessageBox.Show("Invalid Round: " + rs, $"Bridge Gem (v{S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                    Rtb_ArrowX.Validating += Rtb_ArrowX_Validating;
                    Rtb_ArrowX.Validated += Rtb_ArrowX_Validated;
                    return;
                }
            }
            // Check for duplicates in the Arrow Switch
            if (roundStr.Count > 0)
            {
                for (int i = 0; i < (roundStr.Count - 1); i++)
                {
                    for (int j = i + 1; j < roundStr.Count; j++)
                    {
                        if (roundStr[i] == roundStr[j])
                        {
                            using (new CenterWinDialog(EventForm))
                                MessageBox.Show("Duplicate Round specificed: " + roundStr[i], $"Bridge Gem (v{S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            Rtb_ArrowX.Validating += Rtb_ArrowX_Validating;
                            Rtb_ArrowX.Validated += Rtb_ArrowX_Validated;
                            return;
                        }
                    }
                }
            }

            Rtb_ArrowX.ForeColor = Color.Black;
            Rtb_ArrowX.Clear();
            for (int i = 0; i < roundStr.Count; i++)
            {
                if (i > 0)
                    Rtb_ArrowX.AppendText(", ");
                Rtb_ArrowX.AppendText(roundStr[i]);
            }

            Rtb_ArrowX.Validating += Rtb_ArrowX_Validating;
            Rtb_ArrowX.Validated += Rtb_ArrowX_Validated;
        }


        public void SetupMissingPair()
        {
            DisableEvents();

            if (ThisEvent.Class == S_Globals.MovementClass.Individual)
            {
                Gb_MissingPair.Visible = false;
                ThisSection.MissingPair = false;
            }
            else if (ThisSection.Movements[0].FileNbr != 0 && (NUD_NumberOfTeams.Value %2 == 1 && (ThisEvent.Class == S_Globals.MovementClass.Pairs))) 
            {
                Gb_MissingPair.Visible = true;
                Gb_MissingPair.Enabled = true;
                Rb_E.Enabled = true;
                Rb_N.Enabled = true;
                Rb_E.Checked = ThisSection.IsNSMissing ? false : true;
                Rb_N.Checked = ThisSection.IsNSMissing ? true : false;
                if (Rb_N.Checked)
                {
                    Rb_N.Font = new Font(Rb_N.Font, FontStyle.Bold);
                    Rb_E.Font = new Font(Rb_N.Font, FontStyle.Regular);
                }
                else
                {
                    Rb_N.Font = new Font(Rb_N.Font, FontStyle.Regular);
                    Rb_E.Font = new Font(Rb_N.Font, FontStyle.Bold);
                }

                L_MissingTable.Enabled = true;
                Tb_MissingPairTable.Enabled = true;
                ThisSection.MissingPair = true;
                if (ThisSection.MissingPairTable == 0)
                {
                    ThisSection.MissingPairTable = ThisSection.Movements[0].NbrTables;
                    Tb_MissingPairTable.Text = ThisSection.MissingPairTable.ToString();
                }
                C_HistoryLog.Log($"UC_Section.SetupMissingPair - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} Missing Pairs groupbox displayed");
            }
            else
            {
                Gb_MissingPair.Visible = false;
                Gb_MissingPair.Enabled = false;
                Rb_E.Enabled = false;
                Rb_N.Enabled = false;
                Rb_N.Checked = false;
                L_MissingTable.Enabled = false;
                Tb_MissingPairTable.Enabled = false;
                Tb_MissingPairTable.Text = string.Empty;
                ThisSection.MissingPair = false;
                ThisSection.MissingPairTable = 0;
                C_HistoryLog.Log($"UC_Section.SetupMissingPair - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} Missing Pairs groupbox hidden");
            }

            ThisSection.CalculateMissingPairNbr();
            EnableEvents();
        }


        private void Tb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void Tb_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }


        //  UC_Sections are a series of text-boxes which hsve no Tab Stop
        private void Tb_Movement_Enter(object sender, EventArgs e)
        {
            B_View.Select();
        }

        private void Tb_Rounds_Enter(object sender, EventArgs e)
        {
            B_View.Select();
        }

        public void Tb_MissingPairTable_Validating(object sender, CancelEventArgs e)
        {
            if (!ThisSection.MissingPair)
                return;

            Tb_MissingPairTable.Validating          -= Tb_MissingPairTable_Validating;
            Tb_MissingPairTable.Validated           -= MissingPair_Changed;

            if (!int.TryParse(Tb_MissingPairTable.Text, out int t))
            {
                using (new CenterWinDialog(EventForm))
                    MessageBox.Show(this, "Non-numeric Missing Pair Table Number - try again", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            else if (t < ThisSection.LowestTable || t > ThisSection.Movements[0].NbrTables + ThisSection.LowestTable - 1)
            {
                using (new CenterWinDialog(EventForm))
                    MessageBox.Show(this, "Missing Pair Table Number is out of range - try again", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            else
                ThisSection.MissingPairTable = t;

            Tb_MissingPairTable.Validating          += Tb_MissingPairTable_Validating;
            Tb_MissingPairTable.Validated           += MissingPair_Changed;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.L_BoardsPerSet = new System.Windows.Forms.Label();
            this.Gb_MissingPair = new System.Windows.Forms.GroupBox();
            this.Tb_MissingPairTable = new System.Windows.Forms.TextBox();
            this.Rb_N = new System.Windows.Forms.RadioButton();
            this.Rb_E = new System.Windows.Forms.RadioButton();
            this.L_MissingTable = new System.Windows.Forms.Label();
            this.L_NumberOfBoards = new System.Windows.Forms.Label();
            this.L_NumberOfTeams = new System.Windows.Forms.Label();
            this.NUD_NumberOfTeams = new System.Windows.Forms.NumericUpDown();
            this.B_Remove = new System.Windows.Forms.Button();
            this.B_Start = new System.Windows.Forms.Button();
            this.L_SectionId = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.L_Event = new System.Windows.Forms.Label();
            this.L_SectionLetter = new System.Windows.Forms.Label();
            this.L_EventNumber = new System.Windows.Forms.Label();
            this.L_MovementName = new System.Windows.Forms.Label();
            this.B_Change = new System.Windows.Forms.Button();
            this.B_View = new System.Windows.Forms.Button();
            this.L_Rounds = new System.Windows.Forms.Label();
            this.Gb_Movement = new System.Windows.Forms.GroupBox();
            this.Tb_MvmtName = new System.Windows.Forms.TextBox();
            this.Tb_NbrTables = new System.Windows.Forms.TextBox();
            this.L_NbrTables = new System.Windows.Forms.Label();
            this.Tb_NumberOfBoards = new System.Windows.Forms.TextBox();
            this.Rtb_ArrowX = new System.Windows.Forms.RichTextBox();
            this.L_ArrowX = new System.Windows.Forms.Label();
            this.NUD_NumberOfRounds = new System.Windows.Forms.NumericUpDown();
            this.NUD_BoardsPerRound = new System.Windows.Forms.NumericUpDown();
            this.Gb_MissingPair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NumberOfTeams)).BeginInit();
            this.Gb_Movement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NumberOfRounds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BoardsPerRound)).BeginInit();
            this.SuspendLayout();
            // 
            // L_BoardsPerSet
            // 
            this.L_BoardsPerSet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_BoardsPerSet.AutoSize = true;
            this.L_BoardsPerSet.Location = new System.Drawing.Point(15, 91);
            this.L_BoardsPerSet.Name = "L_BoardsPerSet";
            this.L_BoardsPerSet.Size = new System.Drawing.Size(96, 13);
            this.L_BoardsPerSet.TabIndex = 0;
            this.L_BoardsPerSet.Text = "Boards per Round:";
            // 
            // Gb_MissingPair
            // 
            this.Gb_MissingPair.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Gb_MissingPair.Controls.Add(this.Tb_MissingPairTable);
            this.Gb_MissingPair.Controls.Add(this.Rb_N);
            this.Gb_MissingPair.Controls.Add(this.Rb_E);
            this.Gb_MissingPair.Controls.Add(this.L_MissingTable);
            this.Gb_MissingPair.Location = new System.Drawing.Point(363, 27);
            this.Gb_MissingPair.Name = "Gb_MissingPair";
            this.Gb_MissingPair.Size = new System.Drawing.Size(176, 88);
            this.Gb_MissingPair.TabIndex = 5;
            this.Gb_MissingPair.TabStop = false;
            this.Gb_MissingPair.Text = "Missing Pair";
            // 
            // Tb_MissingPairTable
            // 
            this.Tb_MissingPairTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_MissingPairTable.Location = new System.Drawing.Point(97, 19);
            this.Tb_MissingPairTable.Name = "Tb_MissingPairTable";
            this.Tb_MissingPairTable.Size = new System.Drawing.Size(30, 22);
            this.Tb_MissingPairTable.TabIndex = 1;
            this.Tb_MissingPairTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_KeyDown);
            this.Tb_MissingPairTable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Tb_KeyUp);
            this.Tb_MissingPairTable.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_MissingPairTable_Validating);
            this.Tb_MissingPairTable.Validated += new System.EventHandler(this.MissingPair_Changed);
            // 
            // Rb_N
            // 
            this.Rb_N.AutoSize = true;
            this.Rb_N.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Rb_N.Location = new System.Drawing.Point(40, 43);
            this.Rb_N.Name = "Rb_N";
            this.Rb_N.Size = new System.Drawing.Size(40, 17);
            this.Rb_N.TabIndex = 2;
            this.Rb_N.Text = "&NS";
            this.Rb_N.UseVisualStyleBackColor = true;
            this.Rb_N.CheckedChanged += new System.EventHandler(this.MissingPair_Changed);
            // 
            // Rb_E
            // 
            this.Rb_E.AutoSize = true;
            this.Rb_E.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Rb_E.Location = new System.Drawing.Point(40, 63);
            this.Rb_E.Name = "Rb_E";
            this.Rb_E.Size = new System.Drawing.Size(43, 17);
            this.Rb_E.TabIndex = 3;
            this.Rb_E.Text = "&EW";
            this.Rb_E.UseVisualStyleBackColor = true;
            // 
            // L_MissingTable
            // 
            this.L_MissingTable.AutoSize = true;
            this.L_MissingTable.Enabled = false;
            this.L_MissingTable.Location = new System.Drawing.Point(20, 23);
            this.L_MissingTable.Name = "L_MissingTable";
            this.L_MissingTable.Size = new System.Drawing.Size(74, 13);
            this.L_MissingTable.TabIndex = 100;
            this.L_MissingTable.Text = "Table Number";
            // 
            // L_NumberOfBoards
            // 
            this.L_NumberOfBoards.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_NumberOfBoards.AutoSize = true;
            this.L_NumberOfBoards.Location = new System.Drawing.Point(9, 53);
            this.L_NumberOfBoards.Name = "L_NumberOfBoards";
            this.L_NumberOfBoards.Size = new System.Drawing.Size(95, 13);
            this.L_NumberOfBoards.TabIndex = 100;
            this.L_NumberOfBoards.Text = "Number of Boards:";
            // 
            // L_NumberOfTeams
            // 
            this.L_NumberOfTeams.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_NumberOfTeams.AutoSize = true;
            this.L_NumberOfTeams.Location = new System.Drawing.Point(15, 31);
            this.L_NumberOfTeams.Name = "L_NumberOfTeams";
            this.L_NumberOfTeams.Size = new System.Drawing.Size(88, 13);
            this.L_NumberOfTeams.TabIndex = 20;
            this.L_NumberOfTeams.Text = "Number of Pairs: ";
            // 
            // NUD_NumberOfTeams
            // 
            this.NUD_NumberOfTeams.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.NUD_NumberOfTeams.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_NumberOfTeams.Location = new System.Drawing.Point(125, 27);
            this.NUD_NumberOfTeams.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.NUD_NumberOfTeams.Name = "NUD_NumberOfTeams";
            this.NUD_NumberOfTeams.Size = new System.Drawing.Size(42, 22);
            this.NUD_NumberOfTeams.TabIndex = 1;
            this.NUD_NumberOfTeams.Value = new decimal(new int[] { 24, 0, 0, 0 });
            this.NUD_NumberOfTeams.ValueChanged += new System.EventHandler(this.NUD_NumberOfTeams_ValueChanged);
            this.NUD_NumberOfTeams.Enter += new System.EventHandler(this.NUD_SelectAll);
            this.NUD_NumberOfTeams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NUD_KeyDown);
            this.NUD_NumberOfTeams.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NUD_KeyUp);
            this.NUD_NumberOfTeams.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NUD_SelectAll);
            this.NUD_NumberOfTeams.Validating += new System.ComponentModel.CancelEventHandler(NUD_Validating);
            // 
            // B_Remove
            // 
            this.B_Remove.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.B_Remove.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.B_Remove.Location = new System.Drawing.Point(300, 277);
            this.B_Remove.Name = "B_Remove";
            this.B_Remove.Size = new System.Drawing.Size(75, 25);
            this.B_Remove.TabIndex = 8;
            this.B_Remove.Text = "&Remove";
            this.B_Remove.UseVisualStyleBackColor = false;
            this.B_Remove.Click += new System.EventHandler(this.B_Cancel_Click);
            // 
            // B_Start
            // 
            this.B_Start.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.B_Start.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.B_Start.Location = new System.Drawing.Point(180, 277);
            this.B_Start.Name = "B_Start";
            this.B_Start.Size = new System.Drawing.Size(75, 25);
            this.B_Start.TabIndex = 7;
            this.B_Start.Text = "S&tart";
            this.B_Start.UseVisualStyleBackColor = false;
            this.B_Start.Click += new System.EventHandler(this.B_Start_Click);
            // 
            // L_SectionId
            // 
            this.L_SectionId.AutoSize = true;
            this.L_SectionId.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.L_SectionId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_SectionId.Location = new System.Drawing.Point(183, 3);
            this.L_SectionId.Name = "L_SectionId";
            this.L_SectionId.Size = new System.Drawing.Size(70, 20);
            this.L_SectionId.TabIndex = 100;
            this.L_SectionId.Text = "Section";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // L_Event
            // 
            this.L_Event.AutoSize = true;
            this.L_Event.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.L_Event.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Event.Location = new System.Drawing.Point(266, 3);
            this.L_Event.Name = "L_Event";
            this.L_Event.Size = new System.Drawing.Size(65, 20);
            this.L_Event.TabIndex = 102;
            this.L_Event.Text = ", Event";
            // 
            // L_SectionLetter
            // 
            this.L_SectionLetter.AutoSize = true;
            this.L_SectionLetter.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.L_SectionLetter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_SectionLetter.Location = new System.Drawing.Point(251, 3);
            this.L_SectionLetter.Name = "L_SectionLetter";
            this.L_SectionLetter.Size = new System.Drawing.Size(21, 20);
            this.L_SectionLetter.TabIndex = 103;
            this.L_SectionLetter.Text = "A";
            // 
            // L_EventNumber
            // 
            this.L_EventNumber.AutoSize = true;
            this.L_EventNumber.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.L_EventNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_EventNumber.Location = new System.Drawing.Point(332, 3);
            this.L_EventNumber.Name = "L_EventNumber";
            this.L_EventNumber.Size = new System.Drawing.Size(19, 20);
            this.L_EventNumber.TabIndex = 104;
            this.L_EventNumber.Text = "1";
            // 
            // L_MovementName
            // 
            this.L_MovementName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_MovementName.AutoSize = true;
            this.L_MovementName.Location = new System.Drawing.Point(9, 83);
            this.L_MovementName.Name = "L_MovementName";
            this.L_MovementName.Size = new System.Drawing.Size(91, 13);
            this.L_MovementName.TabIndex = 100;
            this.L_MovementName.Text = "Movement Name:";
            // 
            // B_Change
            // 
            this.B_Change.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.B_Change.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.B_Change.Location = new System.Drawing.Point(435, 110);
            this.B_Change.Name = "B_Change";
            this.B_Change.Size = new System.Drawing.Size(75, 25);
            this.B_Change.TabIndex = 6;
            this.B_Change.Text = "C&hange";
            this.B_Change.UseVisualStyleBackColor = false;
            this.B_Change.Click += new System.EventHandler(this.B_Change_Click);
            // 
            // B_View
            // 
            this.B_View.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.B_View.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.B_View.Location = new System.Drawing.Point(350, 110);
            this.B_View.Name = "B_View";
            this.B_View.Size = new System.Drawing.Size(75, 25);
            this.B_View.TabIndex = 5;
            this.B_View.Text = "&View / Edit";
            this.B_View.UseVisualStyleBackColor = false;
            this.B_View.Click += new System.EventHandler(this.B_View_Click);
            // 
            // L_Rounds
            // 
            this.L_Rounds.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_Rounds.AutoSize = true;
            this.L_Rounds.Location = new System.Drawing.Point(15, 61);
            this.L_Rounds.Name = "L_Rounds";
            this.L_Rounds.Size = new System.Drawing.Size(99, 13);
            this.L_Rounds.TabIndex = 21;
            this.L_Rounds.Text = "Number of Rounds:";
            // 
            // Gb_Movement
            // 
            this.Gb_Movement.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Gb_Movement.Controls.Add(this.Tb_MvmtName);
            this.Gb_Movement.Controls.Add(this.Tb_NbrTables);
            this.Gb_Movement.Controls.Add(this.L_NbrTables);
            this.Gb_Movement.Controls.Add(this.Tb_NumberOfBoards);
            this.Gb_Movement.Controls.Add(this.Rtb_ArrowX);
            this.Gb_Movement.Controls.Add(this.L_ArrowX);
            this.Gb_Movement.Controls.Add(this.B_View);
            this.Gb_Movement.Controls.Add(this.B_Change);
            this.Gb_Movement.Controls.Add(this.L_MovementName);
            this.Gb_Movement.Controls.Add(this.L_NumberOfBoards);
            this.Gb_Movement.Location = new System.Drawing.Point(15, 122);
            this.Gb_Movement.Name = "Gb_Movement";
            this.Gb_Movement.Size = new System.Drawing.Size(524, 146);
            this.Gb_Movement.TabIndex = 6;
            this.Gb_Movement.TabStop = false;
            this.Gb_Movement.Text = "Recommended Movement";
            // 
            // Tb_MvmtName
            // 
            this.Tb_MvmtName.BackColor = System.Drawing.SystemColors.Control;
            this.Tb_MvmtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_MvmtName.Location = new System.Drawing.Point(110, 80);
            this.Tb_MvmtName.Name = "Tb_MvmtName";
            this.Tb_MvmtName.Size = new System.Drawing.Size(400, 22);
            this.Tb_MvmtName.TabIndex = 110;
            // 
            // Tb_NbrTables
            // 
            this.Tb_NbrTables.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Tb_NbrTables.Enabled = false;
            this.Tb_NbrTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_NbrTables.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Tb_NbrTables.Location = new System.Drawing.Point(110, 19);
            this.Tb_NbrTables.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Tb_NbrTables.Name = "Tb_NbrTables";
            this.Tb_NbrTables.ReadOnly = true;
            this.Tb_NbrTables.Size = new System.Drawing.Size(42, 22);
            this.Tb_NbrTables.TabIndex = 1;
            this.Tb_NbrTables.TabStop = false;
            // 
            // L_NbrTables
            // 
            this.L_NbrTables.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_NbrTables.AutoSize = true;
            this.L_NbrTables.Location = new System.Drawing.Point(9, 24);
            this.L_NbrTables.Name = "L_NbrTables";
            this.L_NbrTables.Size = new System.Drawing.Size(94, 13);
            this.L_NbrTables.TabIndex = 109;
            this.L_NbrTables.Text = "Number of Tables:";
            // 
            // Tb_NumberOfBoards
            // 
            this.Tb_NumberOfBoards.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Tb_NumberOfBoards.Enabled = false;
            this.Tb_NumberOfBoards.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_NumberOfBoards.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Tb_NumberOfBoards.Location = new System.Drawing.Point(110, 49);
            this.Tb_NumberOfBoards.Name = "Tb_NumberOfBoards";
            this.Tb_NumberOfBoards.ReadOnly = true;
            this.Tb_NumberOfBoards.Size = new System.Drawing.Size(42, 22);
            this.Tb_NumberOfBoards.TabIndex = 2;
            this.Tb_NumberOfBoards.TabStop = false;
            // 
            // Rtb_ArrowX
            // 
            this.Rtb_ArrowX.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Rtb_ArrowX.BackColor = System.Drawing.SystemColors.Window;
            this.Rtb_ArrowX.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Rtb_ArrowX.Location = new System.Drawing.Point(435, 20);
            this.Rtb_ArrowX.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Rtb_ArrowX.Name = "Rtb_ArrowX";
            this.Rtb_ArrowX.ReadOnly = true;
            this.Rtb_ArrowX.Size = new System.Drawing.Size(75, 22);
            this.Rtb_ArrowX.TabIndex = 4;
            this.Rtb_ArrowX.Text = "";
            this.Rtb_ArrowX.Enter += new System.EventHandler(this.Rtb_ArrowX_Enter);
            this.Rtb_ArrowX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_KeyDown);
            this.Rtb_ArrowX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NUD_KeyUp);
            this.Rtb_ArrowX.Validating += new System.ComponentModel.CancelEventHandler(this.Rtb_ArrowX_Validating);
            this.Rtb_ArrowX.Validated += new System.EventHandler(this.Rtb_ArrowX_Validated);
            // 
            // L_ArrowX
            // 
            this.L_ArrowX.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_ArrowX.AutoSize = true;
            this.L_ArrowX.Location = new System.Drawing.Point(308, 24);
            this.L_ArrowX.Name = "L_ArrowX";
            this.L_ArrowX.Size = new System.Drawing.Size(124, 13);
            this.L_ArrowX.TabIndex = 100;
            this.L_ArrowX.Text = "Arrow Switched Rounds:";
            // 
            // NUD_NumberOfRounds
            // 
            this.NUD_NumberOfRounds.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.NUD_NumberOfRounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_NumberOfRounds.Location = new System.Drawing.Point(125, 57);
            this.NUD_NumberOfRounds.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.NUD_NumberOfRounds.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.NUD_NumberOfRounds.Name = "NUD_NumberOfRounds";
            this.NUD_NumberOfRounds.Size = new System.Drawing.Size(42, 22);
            this.NUD_NumberOfRounds.TabIndex = 2;
            this.NUD_NumberOfRounds.Value = new decimal(new int[] { 12, 0, 0, 0 });
            this.NUD_NumberOfRounds.ValueChanged += new System.EventHandler(this.NUD_NumberOfRounds_ValueChanged);
            this.NUD_NumberOfRounds.Enter += new System.EventHandler(this.NUD_SelectAll);
            this.NUD_NumberOfRounds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NUD_KeyDown);
            this.NUD_NumberOfRounds.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NUD_KeyUp);
            this.NUD_NumberOfRounds.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NUD_SelectAll);
            this.NUD_NumberOfRounds.Validating += new System.ComponentModel.CancelEventHandler(NUD_Validating);
            // 
            // NUD_BoardsPerRound
            // 
            this.NUD_BoardsPerRound.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.NUD_BoardsPerRound.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_BoardsPerRound.Location = new System.Drawing.Point(125, 87);
            this.NUD_BoardsPerRound.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.NUD_BoardsPerRound.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NUD_BoardsPerRound.Name = "NUD_BoardsPerRound";
            this.NUD_BoardsPerRound.Size = new System.Drawing.Size(42, 22);
            this.NUD_BoardsPerRound.TabIndex = 4;
            this.NUD_BoardsPerRound.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.NUD_BoardsPerRound.ValueChanged += new System.EventHandler(this.NUD_BoardsPerRound_ValueChanged);
            this.NUD_BoardsPerRound.Enter += new System.EventHandler(this.NUD_SelectAll);
            this.NUD_BoardsPerRound.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NUD_KeyDown);
            this.NUD_BoardsPerRound.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NUD_KeyUp);
            this.NUD_BoardsPerRound.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NUD_SelectAll);
            this.NUD_BoardsPerRound.Validating += new System.ComponentModel.CancelEventHandler(NUD_Validating);
            this.NUD_BoardsPerRound.Validating += new System.ComponentModel.CancelEventHandler(this.NUD_BoardsPerRound_Validating);
            // 
            // UC_SectionData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.NUD_BoardsPerRound);
            this.Controls.Add(this.NUD_NumberOfRounds);
            this.Controls.Add(this.B_Remove);
            this.Controls.Add(this.B_Start);
            this.Controls.Add(this.L_Rounds);
            this.Controls.Add(this.L_EventNumber);
            this.Controls.Add(this.L_SectionLetter);
            this.Controls.Add(this.L_BoardsPerSet);
            this.Controls.Add(this.L_Event);
            this.Controls.Add(this.L_SectionId);
            this.Controls.Add(this.Gb_Movement);
            this.Controls.Add(this.Gb_MissingPair);
            this.Controls.Add(this.L_NumberOfTeams);
            this.Controls.Add(this.NUD_NumberOfTeams);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UC_SectionData";
            this.Size = new System.Drawing.Size(554, 310);
            this.Gb_MissingPair.ResumeLayout(false);
            this.Gb_MissingPair.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NumberOfTeams)).EndInit();
            this.Gb_Movement.ResumeLayout(false);
            this.Gb_Movement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NumberOfRounds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BoardsPerRound)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label L_BoardsPerSet;
        private System.Windows.Forms.Label L_NumberOfBoards;
        public System.Windows.Forms.Button B_Remove;
        public System.Windows.Forms.Button B_Start;
        public System.Windows.Forms.GroupBox Gb_MissingPair;
        public System.Windows.Forms.TextBox Tb_MissingPairTable;
        public System.Windows.Forms.RadioButton Rb_N;
        public System.Windows.Forms.RadioButton Rb_E;
        public System.Windows.Forms.NumericUpDown NUD_NumberOfTeams;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.Label L_SectionId;
        public System.Windows.Forms.Label L_Event;
        public System.Windows.Forms.Label L_SectionLetter;
        public System.Windows.Forms.Label L_EventNumber;
        private System.Windows.Forms.Label L_MovementName;
        public System.Windows.Forms.Button B_Change;
        public System.Windows.Forms.Button B_View;
        private System.Windows.Forms.Label L_Rounds;
        public System.Windows.Forms.GroupBox Gb_Movement;
        public System.Windows.Forms.RichTextBox Rtb_ArrowX;
        public System.Windows.Forms.NumericUpDown NUD_NumberOfRounds;
        public System.Windows.Forms.TextBox Tb_NumberOfBoards;
        public System.Windows.Forms.NumericUpDown NUD_BoardsPerRound;
        public System.Windows.Forms.Label L_ArrowX;
        public System.Windows.Forms.TextBox Tb_NbrTables;
        private System.Windows.Forms.Label L_NbrTables;
        public System.Windows.Forms.Label L_NumberOfTeams;
        public System.Windows.Forms.Label L_MissingTable;
        public System.Windows.Forms.TextBox Tb_MvmtName;
    }
}
