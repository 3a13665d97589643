/*
 * Runs the window for one bridge event. It fills the event fields from an event file or from saved
 * defaults, and gives each section a tab page with a UC_SectionData card, keeping
 * ThisEvent.Sections, the tabs and each section's Index in Section ID order. With two or more
 * sections a multi-section tab is appended, and its list view follows each section's state through
 * PropertyChanged. F_Event_Shown picks AddNewEvent or AddHistoricEvent from the status flags; both
 * detach the field handlers while loading, so setting values neither adds sections nor marks the
 * event modified. Validating handlers copy edits into ThisEvent, and the menu handlers write
 * USEBIO result files or email result screenshots.
 */
using MailKit.Net.Smtp;
using MimeKit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net.Security;
using System.Runtime.Versioning;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;


namespace Bridge_Scorer
{
    [SupportedOSPlatform("windows")]
    public partial class F_Event : F_Bridge_Scorer
    {
        /// <summary>
        /// Built from the en-GB culture with user overrides turned off, so ToTitleCase behaves the
        /// same on every machine. ComboDS_KeyDown and ComboDS_Validating use it, so typing 'john
        /// smith' stores 'John Smith'.
        /// </summary>
        private readonly TextInfo TInfo = new CultureInfo("en-GB", false).TextInfo;  // Title case leaves acronyms unchanged

        #region Initialisation
        /// <summary>
        /// Stores the event before any handler runs. Load, Shown and every later handler read
        /// ThisEvent, and F_Event_Load links the event back to this form.
        /// </summary>
        public F_Event(C_Event thisEvent)
        {
            InitializeComponent();
            ThisEvent = thisEvent;
        }

        /// <summary>
        /// Runs each time the window gains focus. It refreshes the enabled state of the event
        /// controls and of the current section card, re-syncs SectionIndex from the card's letter,
        /// and registers this form as C_BridgeScorer.CurrentActiveForm.
        /// </summary>
        private void F_Event_Activated(object sender, EventArgs e)
        {
            if (ThisEvent.Sections.Count == 0) return;  // Skip if there are no sections in this event (shouldn't happen)

            // The section at SectionIndex is taken as the one on show. The checks below skip a
            // multi-section entry and a section that has no card.
            C_Section thisSection = ThisEvent.Sections[ThisEvent.SectionIndex];
            UC_SectionData UCS = thisSection.UserControl;

            // ConfigureEventControls runs first because it disables the scoring method controls
            // for a relaunched event. The block below then turns them back on; running the two in
            // the other order would leave them disabled.
            ConfigureEventControls();

            if ((ThisEvent.Status & C_Event.State.Relaunched) == C_Event.State.Relaunched)  //allow scoring method to be changed if it was changed in the F_NewEvent form after a relaunch
            {
                L_ScoringMethod.Enabled = true;
                Cb_ScoringMethod.Enabled = true;
            }
            if (thisSection.Status != C_Section.State.MultiSection)
                if (UCS != null)
                {
                    UCS.ConfigureSectionControls();
                    UCS.CentreHeaders();
                    // SectionIndex is derived from the first character of the section letter
                    // label: 'A' is 65, so 'A' gives 1, 'B' gives 2. SetSectionIndex turns this
                    // letter number into the index of that section in Sections.
                    ThisEvent.SetSectionIndex(UCS.L_SectionLetter.Text[0] - 64);
                }

            // The title is rebuilt on every activation, so changes to the event name or status
            // made elsewhere show up when the user returns to this window.
            Text = ThisEvent.EventTitle();
            C_BridgeScorer.CurrentActiveForm = this;
            C_HistoryLog.Log($"F_Event.F_Event_Activated - Event {ThisEvent.EventIndex + 1}, Event State {ThisEvent.Status}  activated");
        }

        public void F_Event_Deactivate(object sender, EventArgs e)
        {
            C_HistoryLog.Log($"F_Event.F_Event_Deactivated - Event {ThisEvent.EventIndex + 1}, Event State {ThisEvent.Status}  de-activated\"");
            // If this event has been deactivated (eg because we've opened a new event), make sure the focus is moved off any edit boxes so that they are deactivated
            SelectNextControl(ActiveControl, true, false, false, true);
            // Stepping forward and then back brings focus back to where it started. On the way,
            // leaving the focused field fires its Validating and Validated handlers, which write
            // the edit into ThisEvent.
            SelectNextControl(ActiveControl, false, false, false, true);
        }

        /// <summary>
        /// After the window closes, the main window is looked up by its form name and brought
        /// forward if it is still open.
        /// </summary>
        private void F_Event_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Application.OpenForms["F_Main"] != null) Application.OpenForms["F_Main"].Activate();
        }

        /// <summary>
        /// Closing is cancelled unless CheckEventClosure agrees, and that method also tears down
        /// the event's sections. Only after it agrees are the director and scorer lists written to
        /// the user settings.
        /// </summary>
        public void F_Event_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CheckEventClosure())
            {
                e.Cancel = true;
                return;
            }

            // Joins the combo items with semicolons, the separator that F_Event_Shown splits on.
            // Items 'Ann' and 'Bob' become 'Ann;Bob', and an empty list stores an empty string.
            string NewList = string.Empty;
            foreach (string Name in Cb_Director.Items)
            {
                if (NewList == string.Empty) NewList = Name;
                else NewList = NewList + ";" + Name;
            }
            Properties.Settings.Default.DirectorList = NewList;

            NewList = string.Empty;
            foreach (string Name in Cb_Scorer.Items)
            {
                if (NewList == string.Empty) NewList = Name;
                else NewList = NewList + ";" + Name;
            }
            Properties.Settings.Default.ScorerList = NewList;
            // A single Save call persists both lists together.
            Properties.Settings.Default.Save();

            // Validation is switched off so that a focused field whose Validating handler cancels
            // cannot stop the form from finishing its close.
            AutoValidate = AutoValidate.Disable;
            C_HistoryLog.Log("F_Event_FormClosing - Event " + (ThisEvent.EventIndex + 1) + " closed", true, true, Color.Blue);
        }

        /// <summary>
        /// Positions the window, makes the End Event button the Escape key target and links the
        /// event back to this form, all before Shown fills in any data.
        /// </summary>
        private void F_Event_Load(object sender, EventArgs e)
        {
            // Each event window is shifted right and down from the main window by the number of
            // open events times S_Globals.WndOffset. With the main window at (100, 100), two
            // events and an offset of 20, the window opens at (140, 140).
            Location = new Point(Application.OpenForms["F_Main"].Location.X + C_BridgeScorer.Events.Count * S_Globals.WndOffset, Application.OpenForms["F_Main"].Location.Y + C_BridgeScorer.Events.Count * S_Globals.WndOffset);
            AutoValidate = AutoValidate.EnablePreventFocusChange;
            // With CancelButton set, pressing Escape clicks End Event, which closes the form
            // through the usual FormClosing check.
            CancelButton = B_EndEvent;
            B_EndEvent.DialogResult = DialogResult.OK;
            // The Validated handlers use this back reference to retitle the window, and
            // MultiSIPClosed uses it to reach this form's tabs.
            ThisEvent.EventForm = this;
        }

        /// <summary>
        /// Fills the drop-downs and name lists, then branches on the status flags. A New event gets
        /// a fresh first section; a Historic, Recovered or Relaunched event is rebuilt from its
        /// event file; any other status closes the window after an error message.
        /// </summary>
        private void F_Event_Shown(object sender, EventArgs e)
        {
            // Binding the data sources can raise SelectedIndexChanged.
            // Cb_Class_SelectedIndexChanged returns at once while the event has no sections.
            Cb_Class.DataSource = S_Globals.MovementClassName;
            Cb_ScoringMethod.DataSource = S_Globals.ScoringMethodName;
            ThisEvent.IsDealUpload = C_Settings.BridgewebsUploadDealFiles;

            string NameList = Properties.Settings.Default.DirectorList;
            if (!string.IsNullOrEmpty(NameList))
            {
                // Names are split on semicolons and added only if not already present, so a name
                // saved twice appears once. The combo's Sorted setting keeps the names in
                // alphabetical order.
                foreach (string Name in NameList.Split(';'))
                    if (!Cb_Director.Items.Contains(Name))
                        _ = Cb_Director.Items.Add(Name);
            }

            // Preselects the first name in sorted order, or clears the text when the saved list
            // was empty.
            if (Cb_Director.Items.Count > 0) Cb_Director.SelectedIndex = 0;
            else Cb_Director.Text = "";



            NameList = Properties.Settings.Default.ScorerList;
            if (!string.IsNullOrEmpty(NameList))
            {
                foreach (string Name in NameList.Split(';'))
                    if (!Cb_Scorer.Items.Contains(Name))
                        _ = Cb_Scorer.Items.Add(Name);
            }

            if (Cb_Scorer.Items.Count > 0) Cb_Scorer.SelectedIndex = 0;
            else Cb_Scorer.Text = "";

            // Status is a set of flags, so each state is tested by masking. New is tested first,
            // so an event that carries New together with another flag takes the new-event path.
            if ((ThisEvent.Status & C_Event.State.New) == C_Event.State.New)
            {
                AddNewEvent();
                if (IsDisposed) return;     // Closed: no movement suits its first section
                Tb_EventName.Focus();
            }
            else if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic ||
                    (ThisEvent.Status & C_Event.State.Recovered) == C_Event.State.Recovered ||
                    (ThisEvent.Status & C_Event.State.Relaunched) == C_Event.State.Relaunched)
            {
                // If the event file cannot be read, the window closes before any section exists.
                // Validation is disabled first so that the close cannot be blocked.
                if (!AddHistoricEvent())
                {
                    using (_ = new CenterWinDialog(this))
                    {
                        _ = MessageBox.Show(this, "Unable to Open or Parse the Event file '" + ThisEvent.XMLDescriptor.XMLFileName + "'", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    C_HistoryLog.Log($"F_Event_Load - Event {ThisEvent.EventIndex + 1} - Unable to Open or Parse the Event file '{ThisEvent.XMLDescriptor.XMLFileName}'", true, true, Color.Red);
                    AutoValidate = AutoValidate.Disable;
                    Close();
                    return;
                }

                // Controls[0] of the selected tab page is its UC_SectionData card, so focus lands
                // on that card's B_Start button.
                Tab_Sections.SelectedTab.Controls[0].Controls["B_Start"].Focus();
            }
            else
            {
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Unrecognised Event type", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                C_HistoryLog.Log("F_Event_Load - Unrecognised Event type", true, true, Color.Red);
                AutoValidate = AutoValidate.Disable;
                Close();
                return;
            }
            ThisEvent.RRSInterfaceName();

            C_BridgeScorer.CurrentActiveForm = this;
            float DeviceDpi = CreateGraphics().DpiX;   // Control.DeviceDpi does not exist under Mono
            C_HistoryLog.Log($"F_Event.F_Event_Shown - Device DPI: {DeviceDpi}", false);
            // The scaling is the X DPI divided by the 96 DPI baseline and shown as a whole
            // percentage: 120 DPI logs 125% and 144 DPI logs 150%.
            C_HistoryLog.Log("F_Event.F_Event_Shown - Display Scaling: " + (DeviceDpi / 96f).ToString("P0"), false);
            C_HistoryLog.Log("F_Event.F_Event_Shown - Font Name: " + Font.Name, false);
            C_HistoryLog.Log($"F_Event.F_Event_Shown - Font Size: {Font.Size}", false);
            C_HistoryLog.Log($"F_Event.F_Event_Shown - Font Height: {Font.Height}", false);
            C_HistoryLog.Log($"F_Event.F_Event_Shown - Autoscale Mode: {AutoScaleMode}", false);
            C_HistoryLog.Log($"F_Event.F_Event_Shown - Current Autoscale Dimensions: {CurrentAutoScaleDimensions}", false);
            C_HistoryLog.Log($"F_Event.F_Event_Shown - Autoscale Dimensions: {AutoScaleDimensions}", false);
        }
        #endregion Initialisation

        #region Add Events & Sections

        /// <summary>
        /// Rebuilds a saved event. It reads the event header, copies it into the controls with the
        /// change handlers detached, recreates each section from the file, adds the multi-section
        /// tab when there is more than one section, and reloads the deal file. It returns false
        /// only when the event header cannot be read; a section that fails is logged and left out.
        /// </summary>
        private bool AddHistoricEvent()
        {
            if (!ThisEvent.XMLDescriptor.ReadEvent(ThisEvent)) return false;

            // Disable the event handlers so they cant change the Section and event details while we are loading the event and creating the sections
            Tb_Date.Validating -= Tb_Date_Validating;
            Tb_EventName.Validating -= Tb_EventName_Validating;
            Cb_Class.SelectedIndexChanged -= Cb_Class_SelectedIndexChanged;
            Cb_Director.Validated -= Cb_Director_Validated;
            Cb_Director.Validating -= ComboDS_Validating;
            Cb_Scorer.Validated -= Cb_Scorer_Validated;
            Cb_Scorer.Validating -= ComboDS_Validating;
            Cb_ScoringMethod.SelectedIndexChanged -= Cb_ScoringMethod_SelectedIndexChanged;
            NUD_NumberOfSections.ValueChanged -= NUD_NumberOfSections_ValueChanged;
            NUD_NumberOfWinners.ValueChanged -= NUD_NumberOfWinners_ValueChanged;
            Rb_Across.CheckedChanged -= Rb_Across_CheckedChanged;
            // Each AddHistoricSection call selects the tab it has just inserted. With this handler
            // detached, those selections do not try to configure an event that is only partly
            // built.
            Tab_Sections.SelectedIndexChanged -= Tab_Sections_SelectedIndexChanged;

            // Initialise event details
            Tb_Date.Text = ThisEvent.EventDate == DateTime.MinValue ? string.Empty : ThisEvent.EventDate.ToString("dd-MMM-yyyy");
            Tb_EventName.Text = ThisEvent.EventName;
            // The enum values are used directly as list positions. This is the same mapping the
            // change handlers use when they turn a list index back into a class or scoring method.
            Cb_Class.SelectedIndex = (int)ThisEvent.Class;
            Cb_Director.Text = ThisEvent.DirectorName;
            Cb_Scorer.Text = ThisEvent.ScorerName;
            Cb_ScoringMethod.SelectedIndex = (int)ThisEvent.ScoringMethod;
            NUD_NumberOfWinners.Value = ThisEvent.NbrWinners;
            // With its handler attached, setting the section count here would add or remove
            // sections. Instead, the sections are recreated from the file below.
            NUD_NumberOfSections.Value = ThisEvent.NbrSections;

            // Add the Sections. Do these in Section ID order, so as to ensure that these, and the matching Team IDs are presented in the correct order
            Tab_Sections.TabPages.Clear();
            // Sections are read in file order, and each one is inserted at the position of its
            // Section ID. The list and the tabs therefore end up in ID order whatever order the
            // file uses.
            for (int sectn = 0; sectn < ThisEvent.NbrSections; sectn++)
            {
                // A section that fails to load is logged and left out, and the loop carries on
                // with the next one.
                if (AddHistoricSection(sectn) < 0) _ = C_HistoryLog.Log($"F_Event.AddHistoricEvent - Event {ThisEvent.EventIndex + 1}, Section {sectn + 1} - Unable to create this section from XMLDescriptor File", true, true, Color.Red);
            }

            // Multisection stuff
            if (ThisEvent.NbrSections > 1)
            {
                Gb_Multsection.Visible = true;
                Gb_Multsection.Enabled = false;  // Blocks changes to 'Across the field' or 'Within a section' if the event is historic or relaunched
                Rb_Across.Checked = ThisEvent.AcrossTheField;
                Rb_InSection.Checked = !ThisEvent.AcrossTheField;
                // The bold font marks whichever option is in force. It is set here by hand because
                // Rb_Across_CheckedChanged, which normally sets it, is detached at this point.
                if (Rb_Across.Checked)
                {
                    Rb_Across.Font = new Font(Rb_Across.Font, FontStyle.Bold);
                    Rb_InSection.Font = new Font(Rb_InSection.Font, FontStyle.Regular);
                }
                else
                {
                    Rb_Across.Font = new Font(Rb_Across.Font, FontStyle.Regular);
                    Rb_InSection.Font = new Font(Rb_InSection.Font, FontStyle.Bold);
                }
                // AddMultiSection has to come after all the sections exist, because it totals
                // their teams and subscribes to each section's changes.
                AddMultiSection();
            }

            // Now enable the event handlers
            Tb_Date.Validating += Tb_Date_Validating;
            Tb_EventName.Validating += Tb_EventName_Validating;
            Cb_Class.SelectedIndexChanged += Cb_Class_SelectedIndexChanged;
            Cb_Director.Validated += Cb_Director_Validated;
            Cb_Director.Validating += ComboDS_Validating;
            Cb_Scorer.Validated += Cb_Scorer_Validated;
            Cb_Scorer.Validating += ComboDS_Validating;
            Cb_ScoringMethod.SelectedIndexChanged += Cb_ScoringMethod_SelectedIndexChanged;
            NUD_NumberOfSections.ValueChanged += NUD_NumberOfSections_ValueChanged;
            NUD_NumberOfWinners.ValueChanged += NUD_NumberOfWinners_ValueChanged;
            Rb_Across.CheckedChanged += Rb_Across_CheckedChanged;
            Tab_Sections.SelectedIndexChanged += Tab_Sections_SelectedIndexChanged;

            //  Wait until all the Sections have been created before enabling the SectionIndexChanged section
            Tab_Sections.SelectedTab = Tab_Sections.TabPages[0];

            _ = C_HistoryLog.Log($"F_Event.AddHistoricEvent - Event {ThisEvent.EventIndex + 1}, State {ThisEvent.Status} created", true, true, Color.Blue);

            // Runs the same deal-file check and read that the date and name validators run after a
            // change.
            ThisEvent.CheckForDealFile();
            ThisEvent.ReadDealFile();
            return true;
        }
        /// <summary>
        /// Recreates the section at file position XMLSectIndex. It reads the section's ID, inserts
        /// the section into Sections and a new tab in ID order, and builds its card; then it reads
        /// the section's data, movement, arrow switches and the movement library's description. On
        /// success it returns the section's index in Sections; each failure returns a value of zero
        /// or less derived from an index.
        /// </summary>
        private int AddHistoricSection(int XMLSectIndex)
        {
            string errmsg = string.Empty;
            C_Section TargetSection = new C_Section(out int SectionID);

            if (!ThisEvent.XMLDescriptor.ReadSectionID(TargetSection, XMLSectIndex)) return (-1 * XMLSectIndex);

            // Work out where to insert the section card in the current list of sections based on what is already in the list
            int index;
            // Finds the first section with a larger ID. With existing IDs 1 and 3, a new ID 2
            // stops at index 1; an ID larger than all of them, or equal to the last, falls through
            // to the end.
            for (index = 0; index < ThisEvent.Sections.Count; index++)
            {
                if (TargetSection.ID < ThisEvent.Sections[index].ID)
                {
                    break;
                }
            }

            ThisEvent.Sections.Insert(index, TargetSection);
            ThisEvent.SectionIndex = ThisEvent.Sections.IndexOf(TargetSection);
            TargetSection.Index = ThisEvent.SectionIndex;

            TabPage TargetTab = new TabPage("Section " + TargetSection.Letter)
            {
                BackColor = SystemColors.ControlLightLight
            };
            // The tab page goes in at the same index as the section, so tab order and Sections
            // order stay identical. Other handlers depend on this when they read Index from the
            // card on the selected tab.
            Tab_Sections.TabPages.Insert(ThisEvent.SectionIndex, TargetTab);
            UC_SectionData UCs = new UC_SectionData(ThisEvent, TargetSection, this)
            {
                L_SectionLetter =
                {
                    Text = TargetSection.Letter
                }
            };

            Tab_Sections.TabPages[ThisEvent.SectionIndex].Controls.Add(UCs);
            Tab_Sections.SelectedTab = TargetTab;

            C_BridgeScorer.UpdateHiAndLowSectionIDs();

            UCs.B_Start.DialogResult = DialogResult.OK;
            UCs.B_Remove.DialogResult = DialogResult.Cancel;
            TargetSection.Status = C_Section.State.Not_Started;
            TargetSection.Event = ThisEvent;
            // TabControl is set to this section's own tab page, so anything that finds a
            // section by its tab page finds this one through its own tab.
            TargetSection.TabControl = TargetTab;
            TargetSection.UserControl = UCs;

            //  Read the section data from the XMLDescription file - ie this is a relaunched or restored event
            if ((int)ThisEvent.Class == (int)S_Globals.MovementClass.Pairs)
            {
                // A Pairs event labels the count as pairs and shows the arrow-switch box. Other
                // classes count players and hide the missing pair group and the arrow switches.
                UCs.L_NumberOfTeams.Text = "Number of Pairs:";
                UCs.L_ArrowX.Visible = true;
                UCs.Rtb_ArrowX.Visible = true;
            }
            else
            {
                UCs.L_NumberOfTeams.Text = "Number of Players:";
                UCs.Gb_MissingPair.Visible = false;
                UCs.L_ArrowX.Visible = false;
                UCs.Rtb_ArrowX.Visible = false;
            }

            C_Utilities.CentreHeaders(UCs.L_SectionId, UCs.L_SectionLetter, UCs.L_Event, UCs.L_EventNumber, UCs.Width);

            // The data is read only after the card exists, because the values are written into the
            // card's controls next.
            if (!ThisEvent.XMLDescriptor.ReadSectionData(TargetSection)) return (-1 * ThisEvent.SectionIndex);

            // The card's own change handlers are detached while the stored values are written, so
            // loading them does not start the card's own change logic.
            UCs.DisableEvents();

            UCs.NUD_NumberOfTeams.Value = TargetSection.NbrTeams;
            // The missing pair group shows only for class value 0 with an odd number of teams: 13
            // pairs shows it, while 14 pairs, or any number of players, hides it.
            UCs.Gb_MissingPair.Visible = !((int)ThisEvent.Class != 0 || (TargetSection.NbrTeams % 2) != 1);
            UCs.NUD_NumberOfRounds.Value = TargetSection.NbrRounds;
            UCs.NUD_BoardsPerRound.Value = TargetSection.BoardsPerRound;
            UCs.Tb_NbrTables.Text = TargetSection.Movements[0].NbrTables.ToString();
            UCs.Tb_NumberOfBoards.Text = TargetSection.NbrBoards.ToString();
            UCs.Tb_MvmtName.Text = TargetSection.Movements[0].MvmtName;
            UCs.L_EventNumber.Text = (ThisEvent.EventIndex + 1).ToString();
            UCs.EnableEvents();

            // Read movement
            if (TargetSection.Movements[0].ReadMovement(out errmsg) != 0)
            {
                // D5 pads the movement file number to five digits, so file 42 of a library is
                // named M00042.mvt.
                _ = C_HistoryLog.Log($"F_Event.AddHistoricSection - Section {TargetSection.Letter},  Error reading Movements File {TargetSection.Movements[0].LibraryName}\\M{ TargetSection.Movements[0].FileNbr.ToString("D5")}.mvt", true, false, Color.Red);
                _ = C_HistoryLog.Log(errmsg, false, false, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, $"Error reading Movements File\n{TargetSection.Movements[0].LibraryName}\\M{TargetSection.Movements[0].FileNbr.ToString("D5")}.mvt\n\n" + errmsg, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return -1 * ThisEvent.SectionIndex;
            }

            TargetSection.UpdateSectionData(); // Force recalculation

            //  Read out any arrow switches
            _ = ThisEvent.XMLDescriptor.ReadArrowSwitchData(TargetSection);
            // Lists every round in which at least one table has its arrows switched. The inner
            // break adds each round once, however many of its tables are switched.
            StringBuilder sb = new StringBuilder();
            sb.Clear();
            foreach (C_Round round in TargetSection.Movements[0].Rounds)
            {
                foreach (C_TableConfig TableConfig in round.TableConfigs)
                {
                    if (TableConfig.Switched)
                    {
                        _ = sb.Append(round.RoundNbr.ToString() + ", ");
                        break;
                    };
                }
            }
            if (sb.Length > 0)
            {
                // Drops the trailing separator: switched rounds 3 and 5 build '3, 5, ', which
                // shows as '3, 5'. With no switched rounds the box is left unchanged.
                sb.Length -= 2;
                UCs.Rtb_ArrowX.Text = sb.ToString();
            }

            // Show the missing pair table
            UCs.Tb_MissingPairTable.Text = !TargetSection.MissingPair ? string.Empty : TargetSection.MissingPairTable.ToString();
            UCs.SetupMissingPair();

            // Read the Movement Library header file, 'head.txt', and put the name of the library on the Movement tab page
            try
            {
                // The first line of head.txt in the section's library folder becomes the library
                // description. A missing file or an empty one ends in the catch, and the section
                // is reported as failed.
                string[] Lines = File.ReadAllLines(Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder) + C_Settings.MovementLibSubFolder + TargetSection.Movements[0].LibraryName + "\\head.txt");

                TargetSection.Movements[0].LibraryDescription = Lines[0];
            }
            catch (Exception ex)
            {
                _ = C_HistoryLog.Log("F_Event.AddHistoricSection - Section " + TargetSection.Letter + ",  Unable to read Library Header File, \"\\head.txt\"\", in Movements Library, " + TargetSection.Movements[0].LibraryName, true, false, Color.Red);
                _ = C_HistoryLog.Log(ex.Message, false, false, Color.Red);
                return -1 * ThisEvent.SectionIndex;
            }

            // During a full reload MultiSection is still null here, so subscribing is left to
            // AddMultiSection. The flag stops a section from being subscribed twice when both
            // paths run.
            if (ThisEvent.MultiSection != null && !TargetSection.IsStatusChangeSubscribed)
            {
                TargetSection.PropertyChanged += UpdateMultiSectionStates;
                TargetSection.IsStatusChangeSubscribed = true;
            }
            ConfigureEventControls();
            UCs.ConfigureSectionControls();

            UCs.CentreHeaders();

            return ThisEvent.SectionIndex;
        }

        /// <summary>
        /// Builds the extra tab that sums up all the sections. It creates a section object with ID
        /// 1000, held in ThisEvent.MultiSection rather than in Sections, a list view that
        /// Tab_Sections_SelectedIndexChanged fills and UpdateMultiSectionStates keeps current, and
        /// a View button that opens the combined progress window.
        /// </summary>
        private void AddMultiSection()
        {
            TabPage MsTabPage = new TabPage();
            ListView MSLV = new ListView();
            Button MVB = new Button();

            // Index -1 marks this section as outside the Sections list. Its ID of 1000 is turned
            // into its letter just below.
            ThisEvent.MultiSection = new C_Section(out _)
            {
                Event = ThisEvent,
                Index = -1,
                ID = 1000  // Set Section ID to 1000 to centre it on the Section Header boards in 'Section across the field'
            };
            ThisEvent.MultiSection.Letter = ThisEvent.MultiSection.SectionIDToLetter(1000);
            ThisEvent.MultiSection.Movements.Clear();
            // Movements keeps a single null entry so that the first slot exists, but this section
            // has no movement of its own to read.
            ThisEvent.MultiSection.Movements.Add(null);
            ThisEvent.MultiSection.Status = C_Section.State.MultiSection;
            ThisEvent.MultiSection.TabControl = MsTabPage;
            // The team count is the sum over all physical sections, so sections of 12, 14 and 10
            // pairs give 36.
            ThisEvent.MultiSection.NbrTeams = 0;

            foreach (C_Section Section in ThisEvent.Sections)  // A multi-section is created AFTER all the physical sections have been created, so we can count their teams - which are 'AcrossTheField' IDs
            {
                ThisEvent.MultiSection.NbrTeams += Section.NbrTeams;
            }

            MsTabPage.Name = "Multi-section";
            MsTabPage.BackColor = SystemColors.ControlLightLight;
            MsTabPage.Controls.Add(MVB);
            MsTabPage.Controls.Add(MSLV);
            // The tab shows the multi-section's letter when scoring across the field, and a plain
            // 'MultiSection' label when scoring within sections. Rb_Across_CheckedChanged switches
            // between the two.
            MsTabPage.Text = ThisEvent.AcrossTheField ? ThisEvent.MultiSection.Letter : "MultiSection";
            Tab_Sections.TabPages.Add(MsTabPage);

            MVB.Text = "View";
            MVB.Name = "B_View";
            MVB.Enabled = false;
            MVB.Size = new Size(75, 25);
            // Sizes are worked out from the page after it has been added. On a 564 by 314 page the
            // button sits at (244, 284), and the list, 544 by 249, sits at (10, 25).
            MVB.Location = new Point((MsTabPage.Width - MVB.Width) / 2, MsTabPage.Height - 30);
            MVB.Click += B_View_Click;
            MVB.Visible = ThisEvent.AcrossTheField;

            MSLV.Name = "Multi-section List View";
            MSLV.Size = new Size(MsTabPage.Width - 20, MsTabPage.Height - 65);
            MSLV.Location = new Point((MsTabPage.Width - MSLV.Width) / 2, 25);
            MSLV.View = View.Details;
            MSLV.GridLines = true;
            MSLV.BackColor = SystemColors.Control;
            // The columns depend on the event class, and Cb_Class_SelectedIndexChanged rebuilds
            // them when the class changes.
            ConfigureMultiSectionListview(MSLV);

            // Subscribe to changes in the section states, and finished, to update the multi-section button states and enable/disable the 'View' button
            foreach (C_Section Section in ThisEvent.Sections)
            {
                // From now on every physical section reports its changes to
                // UpdateMultiSectionStates. Sections added later subscribe themselves in
                // AddNewSection.
                if (Section.Status != C_Section.State.MultiSection && !Section.IsStatusChangeSubscribed)
                {
                    Section.PropertyChanged += UpdateMultiSectionStates;
                    Section.IsStatusChangeSubscribed = true;
                }
            }

            _ = C_HistoryLog.Log($"F_Event.AddMultiSection - Event {ThisEvent.EventIndex + 1} Multisection added", true, true, Color.Blue);
        }

        /// <summary>
        /// Starts a new event. It resolves the results reporting system, fills the fields from the
        /// saved defaults with the handlers detached, copies those values into ThisEvent and builds
        /// the first section on the designer's Section A tab page. If the first section cannot be
        /// created, the window closes.
        /// </summary>
        private void AddNewEvent()
        {
            // Assigning replaces every other status flag, leaving New alone.
            ThisEvent.Status = C_Event.State.New; // New Event

            try
            {
                // If the saved value cannot be parsed, Manual is used instead and the corrected
                // setting is saved, so the error is not met again on the next new event.
                C_Settings.ReportingSystem = (S_Globals.ReportingSystem)Enum.Parse(typeof(S_Globals.ReportingSystem), Properties.Settings.Default.ReportingSystem);
            }
            catch
            {
                _ = C_HistoryLog.Log("F_Event.AddNewEvent - Unrecognised Value of Results Reporting System '" + Properties.Settings.Default.ReportingSystem + "'", true, false, Color.Red);
                C_Settings.ReportingSystem = S_Globals.ReportingSystem.Manual;
                Properties.Settings.Default.ReportingSystem = "Manual";
                Properties.Settings.Default.Save();
            }

            // F_Event_Shown has already loaded the same lists, and the Contains checks keep this
            // second pass from adding duplicates.
            string NameList = Properties.Settings.Default.DirectorList;
            if (!string.IsNullOrEmpty(NameList))
            {
                foreach (string Name in NameList.Split(';'))
                    if (!Cb_Director.Items.Contains(Name))
                        _ = Cb_Director.Items.Add(Name);
            }

            NameList = Properties.Settings.Default.ScorerList;
            if (!string.IsNullOrEmpty(NameList))
            {
                foreach (string Name in NameList.Split(';'))
                    if (!Cb_Scorer.Items.Contains(Name))
                        _ = Cb_Scorer.Items.Add(Name);
            }

            // Disable the event handlers so they cant change the Section and event details while we are loading the event and creating the sections
            Tb_Date.Validating -= Tb_Date_Validating;
            Tb_EventName.Validating -= Tb_EventName_Validating;
            Cb_Class.SelectedIndexChanged -= Cb_Class_SelectedIndexChanged;
            Cb_Director.Validated -= Cb_Director_Validated;
            Cb_Director.Validating -= ComboDS_Validating;
            Cb_Scorer.Validated -= Cb_Scorer_Validated;
            Cb_Scorer.Validating -= ComboDS_Validating;
            Cb_ScoringMethod.SelectedIndexChanged -= Cb_ScoringMethod_SelectedIndexChanged;
            NUD_NumberOfSections.ValueChanged -= NUD_NumberOfSections_ValueChanged;
            NUD_NumberOfWinners.ValueChanged -= NUD_NumberOfWinners_ValueChanged;

            // Initialise event details
            Tb_Date.Text = DateTime.Now.ToString("dd-MMM-yyyy");
            Tb_EventName.Text = Properties.Settings.Default.EventName;
            Cb_Class.Text = S_Globals.MovementClassName[0];
            // The current selection is kept, and MySelectedIndex is set to match it, so
            // ComboDS_Validating edits that item rather than adding a new one.
            Cb_Director.SelectedIndex = (Cb_Director.Items.Count > 0 ? Cb_Director.SelectedIndex : -1);
            Cb_Director.MySelectedIndex = Cb_Director.SelectedIndex;
            Cb_Scorer.SelectedIndex = (Cb_Scorer.Items.Count > 0 ? Cb_Scorer.SelectedIndex : -1);
            Cb_Scorer.MySelectedIndex = Cb_Scorer.SelectedIndex;
            // The scoring method is chosen by its enum name, so the drop-down list must contain
            // that exact text for the choice to take effect.
            Cb_ScoringMethod.Text = S_Globals.ScoringMethod.MatchPoints.ToString();
            NUD_NumberOfSections.Value = 1;
            NUD_NumberOfWinners.Value = Properties.Settings.Default.NbrWinners;

            // Now enable the event handlers
            Tb_Date.Validating += Tb_Date_Validating;
            Tb_EventName.Validating += Tb_EventName_Validating;
            Cb_Class.SelectedIndexChanged += Cb_Class_SelectedIndexChanged;
            Cb_Director.Validated += Cb_Director_Validated;
            Cb_Director.Validating += ComboDS_Validating;
            Cb_Scorer.Validated += Cb_Scorer_Validated;
            Cb_Scorer.Validating += ComboDS_Validating;
            Cb_ScoringMethod.SelectedIndexChanged += Cb_ScoringMethod_SelectedIndexChanged;
            NUD_NumberOfSections.ValueChanged += NUD_NumberOfSections_ValueChanged;
            NUD_NumberOfWinners.ValueChanged += NUD_NumberOfWinners_ValueChanged;

            // Add the first section card
            ThisEvent.EventName = Tb_EventName.Text;
            // The event's values are set directly because the change handlers did not run while
            // the controls were being filled.
            ThisEvent.EventDate = DateTime.Now;
            ThisEvent.Class = S_Globals.MovementClass.Pairs;
            ThisEvent.ScoringMethod = S_Globals.ScoringMethod.MatchPoints;
            ThisEvent.NbrWinners = (int)NUD_NumberOfWinners.Value;
            ThisEvent.DirectorName = Cb_Director.Text;
            ThisEvent.ScorerName = Cb_Scorer.Text;

            // TabPages[0] is the designer's Section A page, reused for the first section. Any
            // negative result from AddNewSection closes the window.
            if ((ThisEvent.SectionIndex = AddNewSection(Tab_Sections.TabPages[0], out _)) < 0) Close();

            C_BridgeScorer.UpdateHiAndLowSectionIDs();
            Tb_EventName.Focus();
            _ = C_HistoryLog.Log("F_Event.AddNewEvent - Event " + (ThisEvent.EventIndex + 1).ToString() + " created", true, true, Color.Blue);
        }

        /// <summary>
        /// Creates a section and its card on TargetTab and inserts the section into Sections in ID
        /// order. It sizes the section from a neighbouring section or from the saved defaults, then
        /// picks or copies a movement and reads it. It returns the section's new index, -3 when no
        /// movement can be recommended, or -2 when the movement file cannot be read; on both
        /// failures the section is removed again. When TargetTab is not yet in the tab control, the
        /// caller inserts it at the returned index.
        /// </summary>
        private int AddNewSection(TabPage TargetTab, out int SectionID)
        {
            int result, LinkedSection = -1;

            // SectionID goes back to the caller exactly as the constructor produced it, before
            // GapEliminator turns it into the ID the section keeps.
            C_Section NewSection = new C_Section(out SectionID)
            {
                ID = C_BridgeScorer.GapEliminator(SectionID)
            };
            NewSection.Letter = NewSection.SectionIDToLetter(NewSection.ID);
            NewSection.Status = C_Section.State.Not_Started;

            UC_SectionData NewSectionData = new UC_SectionData(ThisEvent, NewSection, this);

            TargetTab.Name = "Tp_Section" + NewSection.Letter;
            TargetTab.Text = "Section " + NewSection.Letter;
            TargetTab.Controls.Add(NewSectionData);
            NewSectionData.Location = new Point(5, 5);

            NewSectionData.B_Start.DialogResult = DialogResult.OK;
            NewSectionData.B_Remove.DialogResult = DialogResult.Cancel;
            NewSectionData.B_Start.Enabled = true;

            NewSection.Event = ThisEvent;
            NewSection.TabControl = TargetTab;
            NewSection.UserControl = NewSectionData;

            // Work out where to insert the section card in the current list of sections based on what is already in the list
            int index;
            // Uses the same insertion rule as AddHistoricSection: the section goes before the
            // first section with a larger ID, and after any section with an equal ID.
            for (index = 0; index < ThisEvent.Sections.Count; index++)
            {
                if (NewSection.ID < ThisEvent.Sections[index].ID)
                {
                    break;
                }
            }
            ThisEvent.Sections.Insert(index, NewSection);
            ThisEvent.SectionIndex = ThisEvent.Sections.IndexOf(NewSection);
            NewSection.Index = ThisEvent.SectionIndex;

            _ = C_HistoryLog.Log($"F_Event.AddNewSection - Event {ThisEvent.EventIndex + 1} Section {NewSection.Letter} Section ID {NewSection.ID} Section Index {NewSection.Index}");

            //  Get number of teams, etc from previous section for convenience
            if ((ThisEvent.Status & C_Event.State.Relaunched) != C_Event.State.Relaunched)  // Disable for relaunched event - number of teams, movement, etc will be read from the xmldescriptor file
            {

                // Disable the event handlers so they cant change the Section and event details while we are loading the event and creating the sections
                NewSectionData.DisableEvents();

                // The new section copies its size from a neighbour: the section after it when it
                // becomes the first section, otherwise the section before it. Relaunched events
                // skip this block, so LinkedSection stays -1 for them.
                if (ThisEvent.Sections.Count > 1)
                {
                    // With sections at indexes 0 to 2, a new section inserted at index 0 links to
                    // index 1, and one inserted at index 2 also links to index 1.
                    LinkedSection = NewSection.Index == 0 ? NewSection.Index + 1 : NewSection.Index - 1;
                    NewSectionData.NUD_NumberOfTeams.Value = ThisEvent.Sections[LinkedSection].NbrTeams;
                    NewSectionData.NUD_NumberOfRounds.Value = ThisEvent.Sections[LinkedSection].NbrRounds;
                    NewSectionData.NUD_BoardsPerRound.Value = ThisEvent.Sections[LinkedSection].BoardsPerRound;
                }
                else
                {
                    // A lone first section takes its numbers of teams, rounds and boards per round
                    // from the saved defaults.
                    NewSectionData.NUD_NumberOfTeams.Value = Properties.Settings.Default.NbrTeams;
                    NewSectionData.NUD_NumberOfRounds.Value = Properties.Settings.Default.NbrRounds;
                    NewSectionData.NUD_BoardsPerRound.Value = Properties.Settings.Default.BoardsPerSet;
                }
                // The section's counts are copied back from the controls so that the section and
                // its card agree.
                NewSection.NbrTeams = (int)NewSectionData.NUD_NumberOfTeams.Value;
                NewSection.NbrRounds = (int)NewSectionData.NUD_NumberOfRounds.Value;
                NewSection.BoardsPerRound = (int)NewSectionData.NUD_BoardsPerRound.Value;

                // Now enable the event handlers
                NewSectionData.EnableEvents();
            }

            // The card's handlers stay detached until the movement and the missing pair are set
            // up. On both failure paths below, the section is removed instead.
            NewSectionData.DisableEvents();
            if ((int)ThisEvent.Class == (int)S_Globals.MovementClass.Pairs)
            {
                NewSectionData.L_ArrowX.Visible = true;
                NewSectionData.Rtb_ArrowX.Visible = true;
            }
            else
            {
                NewSectionData.Gb_MissingPair.Visible = false;
                NewSectionData.L_ArrowX.Visible = false;
                NewSectionData.Rtb_ArrowX.Visible = false;
            }

            NewSectionData.L_SectionLetter.Text = NewSection.Letter;
            // The letter label is 14 pixels wide per character, so 'A' gets 14 pixels and 'AB'
            // gets 28.
            NewSectionData.L_SectionLetter.Size = new Size(NewSection.Letter.Length * 14, NewSectionData.L_SectionLetter.Size.Height);
            NewSectionData.L_EventNumber.Text = (ThisEvent.EventIndex + 1).ToString();
            NewSectionData.CentreHeaders();

            NewSection.InitialiseStatic(NewSectionData);

            // Get movement
            if (LinkedSection == -1)
            {
                // If this is the 1st section of the event just recommend a suitable Mitchell Movement
                NewSection.Movements[0].RecommendMovement();
                // LinkedSection is -1 for the first section and for any relaunched section, so
                // both ask for a recommended movement. If none fits, the section is removed and -3
                // is returned.
                if (NewSection.Movements[0].Type == (int)S_Globals.MovememtType.mtUnable)
                {
                    _ = C_HistoryLog.Log($"F_Event.AddNewSection - Section {NewSection.Letter}, Unable to recommend a Movement for {NewSection.NbrTeams} Teams and {NewSection.NbrRounds} Rounds", true, false, Color.Red);
                    using (_ = new CenterWinDialog(this))
                    {
                        _ = MessageBox.Show(this, $"Unable to recommend a Movement for {NewSection.NbrTeams} Teams and {NewSection.NbrRounds} Rounds", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    RemoveSection(NewSection, false);
                    result = -3;
                    return result;
                }
            }
            else
            {
                // if this is not the 1st section of the event then use the same movement (No. of rounds is set above so will match the 'Linked' section and number of teams will be 'fixed')
                NewSection.Movements[0].FileNbr = ThisEvent.Sections[LinkedSection].Movements[0].FileNbr;
                NewSection.Movements[0].LibraryDescription = ThisEvent.Sections[LinkedSection].Movements[0].LibraryDescription;
                NewSection.Movements[0].LibraryName = ThisEvent.Sections[LinkedSection].Movements[0].LibraryName;
                NewSection.Movements[0].MvmtName = ThisEvent.Sections[LinkedSection].Movements[0].MvmtName;
                NewSection.Movements[0].NbrBrdSets = ThisEvent.Sections[LinkedSection].Movements[0].NbrBrdSets;
                NewSection.Movements[0].NbrTables = ThisEvent.Sections[LinkedSection].Movements[0].NbrTables;
                NewSection.Movements[0].Source = ThisEvent.Sections[LinkedSection].Movements[0].Source;
                NewSection.Movements[0].Type = ThisEvent.Sections[LinkedSection].Movements[0].Type;
            }

            // The movement file is read whether the movement was recommended or copied. A read
            // failure removes the section and returns -2.
            if (NewSection.Movements[0].ReadMovement(out string errmsg) != 0)
            {
                _ = C_HistoryLog.Log($"F_Event.AddNewSection - Section {NewSection.Letter}, Error reading the Movements File {NewSection.Movements[0].LibraryName}\\M" + NewSection.Movements[0].FileNbr.ToString("D5") + ".mvt", true, false, Color.Red);
                _ = C_HistoryLog.Log(errmsg, false, false, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, $"Error reading Movements File\n{NewSection.Movements[0].LibraryName}\\M{NewSection.Movements[0].FileNbr.ToString("D5")}.mvt\n\n" + errmsg, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                RemoveSection(NewSection, false);
                result = -2;
                return result;
            }

            NewSection.UpdateSectionData(); // Force recalculation

            // If we are relaunching an event, and as such using the same movement for each section, then re-allocate any missing pair - in case the number of teams has changed
            if ((ThisEvent.Status & C_Event.State.Relaunched) == C_Event.State.Relaunched && NewSection.MissingPair)
            {
                // Finds the missing pair's table in the first round and takes that table's NS or
                // EW pair number, depending on which side is missing. If no table matches, the
                // number is left as it was.
                C_TableConfig TC = NewSection.Movements[0].Rounds[0].TableConfigs.Find(t => t.TableNbr == NewSection.MissingPairTable);

                if (TC != null) NewSection.MissingPairNbr = NewSection.IsNSMissing ? TC.NSPairNbr : TC.EWPairNbr;

                // With one winner, the lowest table number is lowered to the missing pair number
                // when that is smaller. With two winners, the lowest NS or EW team number is
                // lowered instead, matching the side that is missing.
                if (ThisEvent.NbrWinners == 1)
                {
                    if (NewSection.MissingPairNbr < NewSection.LowestTable) NewSection.LowestTable = NewSection.MissingPairNbr;
                }
                else
                {
                    if (NewSection.IsNSMissing)
                    {
                        if (NewSection.MissingPairNbr < NewSection.LowestTeam) NewSection.LowestTeam = NewSection.MissingPairNbr;
                    }
                    else
                    {
                        if (NewSection.MissingPairNbr < NewSection.LowestEWTeam) NewSection.LowestEWTeam = NewSection.MissingPairNbr;
                    }
                }
            }

            // if this is not the 1st section of the event then preserve the number of missing pairs if any. Use the same missing pair table number and type (NS or EW) by preference, else re-allocate as per the new movement
            if (LinkedSection != -1 && ThisEvent.Sections[LinkedSection].MissingPair)
            {
                NewSection.MissingPair = true;
                NewSection.IsNSMissing = ThisEvent.Sections[LinkedSection].IsNSMissing;
                NewSectionData.Rb_N.Checked = NewSection.IsNSMissing;

                // Keeps the missing pair at the same position within the section. A linked section
                // starting at table 1 with table 7 missing gives an offset of 6, so a new section
                // starting at table 11 gets table 17.
                int TableIndex = ThisEvent.Sections[LinkedSection].MissingPairTable - ThisEvent.Sections[LinkedSection].LowestTable;
                NewSection.MissingPairTable = NewSection.LowestTable + TableIndex;
                NewSectionData.Tb_MissingPairTable.Text = NewSection.MissingPairTable.ToString();
            }

            // Configure the Section Data UC
            NewSectionData.EnableEvents();
            NewSectionData.SetupMissingPair();
            NewSectionData.DisplayMovement();

            // Check for a new deal file
            ThisEvent.CheckForDealFile();
            ThisEvent.ReadDealFile();

            // Subscribe to changes in the section states, and finished, to update the multi-section button states and enable/disable the 'View' button
            if (ThisEvent.MultiSection != null && !NewSection.IsStatusChangeSubscribed)
            {
                NewSection.PropertyChanged += UpdateMultiSectionStates;
                NewSection.IsStatusChangeSubscribed = true;
            }

            _ = C_HistoryLog.Log($"F_Event.AddNewSection - Event {ThisEvent.EventIndex + 1}, Section {NewSection.Letter} added", true, true, Color.Blue);
            // SectionIndex was set to the new section's position during insertion, and that is the
            // value returned.
            return ThisEvent.SectionIndex;
        }

        /// <summary>
        /// Prepares a new event whose first section's start button reads 'Restore' instead of
        /// starting play. Only the reporting system whose name matches the check below is accepted;
        /// any other is refused with a warning, and false is returned.
        /// </summary>
        private bool AddRestoredEvent()
        {
            C_Settings.ReportingSystem = (S_Globals.ReportingSystem)Enum.Parse(typeof(S_Globals.ReportingSystem), Properties.Settings.Default.ReportingSystem);

            // The test compares the enum value's name as a string, so exactly one reporting system
            // passes.
            if (C_Settings.ReportingSystem.ToString() != "Bridgemate")
            {
                _ = C_HistoryLog.Log("F_Event.AddRestoredEvent - Cannot restore an event from " + Properties.Settings.Default.ReportingSystem + "'", true, false, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Cannot restore an Event from " + Properties.Settings.Default.ReportingSystem, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }

            string NameList = Properties.Settings.Default.DirectorList;
            if (!string.IsNullOrEmpty(NameList))
            {
                foreach (string Name in NameList.Split(';'))
                    if (!Cb_Director.Items.Contains(Name))
                        Cb_Director.Items.Add(Name);
            }

            NameList = Properties.Settings.Default.ScorerList;
            if (!string.IsNullOrEmpty(NameList))
            {
                foreach (string Name in NameList.Split(';'))
                    if (!Cb_Scorer.Items.Contains(Name))
                        Cb_Scorer.Items.Add(Name);
            }

            // Disable the event handlers so they cant change the Section and event details while we are loading the event and creating the sections
            Tb_Date.Validating -= Tb_Date_Validating;
            Tb_EventName.Validating -= Tb_EventName_Validating;
            Cb_Class.SelectedIndexChanged -= Cb_Class_SelectedIndexChanged;
            Cb_Director.Validated -= Cb_Director_Validated;
            Cb_Director.Validating -= ComboDS_Validating;
            Cb_Scorer.Validated -= Cb_Scorer_Validated;
            Cb_Scorer.Validating -= ComboDS_Validating;
            Cb_ScoringMethod.SelectedIndexChanged -= Cb_ScoringMethod_SelectedIndexChanged;
            NUD_NumberOfSections.ValueChanged -= NUD_NumberOfSections_ValueChanged;
            NUD_NumberOfWinners.ValueChanged -= NUD_NumberOfWinners_ValueChanged;

            // Initialise event details
            Tb_Date.Text = DateTime.Now.ToString("dd-MMM-yyyy");
            Tb_EventName.Text = Properties.Settings.Default.EventName;
            Cb_Class.Text = S_Globals.MovementClassName[0];
            Cb_Director.SelectedIndex = (Cb_Director.Items.Count > 0 ? Cb_Director.SelectedIndex : -1);
            Cb_Director.MySelectedIndex = Cb_Director.SelectedIndex;
            Cb_Scorer.SelectedIndex = (Cb_Scorer.Items.Count > 0 ? Cb_Scorer.SelectedIndex : -1);
            Cb_Scorer.MySelectedIndex = Cb_Scorer.SelectedIndex;
            Cb_ScoringMethod.Text = S_Globals.ScoringMethod.MatchPoints.ToString();
            NUD_NumberOfSections.Value = 1;
            NUD_NumberOfWinners.Value = Properties.Settings.Default.NbrWinners;

            // Now enable the event handlers
            Tb_Date.Validating += Tb_Date_Validating;
            Tb_EventName.Validating += Tb_EventName_Validating;
            Cb_Class.SelectedIndexChanged += Cb_Class_SelectedIndexChanged;
            Cb_Director.Validated += Cb_Director_Validated;
            Cb_Director.Validating += ComboDS_Validating;
            Cb_Scorer.Validated += Cb_Scorer_Validated;
            Cb_Scorer.Validating += ComboDS_Validating;
            Cb_ScoringMethod.SelectedIndexChanged += Cb_ScoringMethod_SelectedIndexChanged;
            NUD_NumberOfSections.ValueChanged += NUD_NumberOfSections_ValueChanged;
            NUD_NumberOfWinners.ValueChanged += NUD_NumberOfWinners_ValueChanged;

            // Add the first section card
            ThisEvent.EventName = Tb_EventName.Text;
            ThisEvent.EventDate = DateTime.Now;
            ThisEvent.Class = S_Globals.MovementClass.Pairs;
            ThisEvent.ScoringMethod = S_Globals.ScoringMethod.MatchPoints;
            ThisEvent.NbrWinners = (int)NUD_NumberOfWinners.Value;
            ThisEvent.DirectorName = Cb_Director.Text;
            ThisEvent.ScorerName = Cb_Scorer.Text;

            // As in AddNewEvent, a failure to create the section closes the window.
            if ((ThisEvent.SectionIndex = AddNewSection(Tab_Sections.TabPages[0], out _)) < 0) Close();

            C_BridgeScorer.UpdateHiAndLowSectionIDs();
            ThisEvent.Sections[0].UserControl.B_Start.Text = "Restore";
            Tb_EventName.Focus();
            _ = C_HistoryLog.Log("F_Event.AddRestoredEvent - Event " + (ThisEvent.EventIndex + 1).ToString() + " created", true, true, Color.Blue);
            return true;
        }
        #endregion Add Events & Sections

        #region Button Pressed

        /// <summary>
        /// Only closes the form. CheckEventClosure, called from FormClosing, decides whether the
        /// close goes ahead.
        /// </summary>
        private void B_EndEvent_Click(object sender, EventArgs e)
        {
            _ = C_HistoryLog.Log($"F_Event.B_End.Click - Enter: Event {ThisEvent.EventIndex + 1} State {ThisEvent.Status}");
            Close();
        }

        /// <summary>
        /// Saves a historic event after edits. Sections without board data have their lists built
        /// first, the combined across-the-field lists are refreshed, and then the event is written.
        /// An empty string from SaveEvent is taken as success, which clears Modified and retitles
        /// the window.
        /// </summary>
        private void B_SaveEvent_Click(object sender, EventArgs e)
        {
            foreach (C_Section Section in ThisEvent.Sections)
            {
                if (Section.Status == C_Section.State.MultiSection) continue;

                if (Section.Boards.Count == 0 && !Section.UpdateSectionLists(this)) return;  // this forces the calculation of the Total Match Points and the Board Match Points for this session for older, historic events

                // The combined lists are refreshed inside the loop, once after each physical
                // section has been handled.
                if (ThisEvent.MultiSection != null && ThisEvent.AcrossTheField)
                {
                    ThisEvent.UpdateMultiSectionLists();
                    ThisEvent.MultiSection.UpdateTeamPoints();
                }
            }
            if (ThisEvent.SaveEvent(true) == string.Empty)
            {
                ThisEvent.Status &= ~C_Event.State.Modified;    // Changes saved so no longer modified - still historic 
                Text = ThisEvent.EventTitle();
                ConfigureEventControls();
            }
        }

        /// <summary>
        /// Opens a single combined progress window for the multi-section. If a window with that
        /// name is already open, the button is disabled instead of opening a second one.
        /// </summary>
        private void B_View_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms["Section Across the Field"] != null) Tab_Sections.TabPages["Multi-section"].Controls["B_View"].Enabled = false;
            else
            {
                // Boards are cleared so the new window starts from an empty board list.
                ThisEvent.MultiSection.Boards.Clear();
                ThisEvent.MultiSection.ProgressForm = new F_SectionInProgress(ThisEvent.MultiSection);
                ThisEvent.MultiSection.ProgressForm.Show();
            }
        }
        #endregion Button Pressed

        #region Control Change Events

        /// <summary>
        /// Writes a USEBIO results file with ResultType.Bridgewebs and uploads it; nothing is
        /// uploaded if the file cannot be created. The name is the event file's name without its
        /// extension, plus ' USEBIO (Bridgewebs).xml', so 'Club Pairs.evnt' gives 'Club Pairs
        /// USEBIO (Bridgewebs).xml'.
        /// </summary>
        private void bridgewebsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ThisEvent.USEBIO_BW = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + Properties.Settings.Default.ResultsSubFolder + Path.GetFileNameWithoutExtension(ThisEvent.EventFileName) + " USEBIO (Bridgewebs).xml";

            if (!ThisEvent.CreateUSEBIOResultFile(S_Globals.ResultType.Bridgewebs)) return;

            Ss_Progress.Text = "Uploading Results to Bridgewebs";
            Ss_Progress.ForeColor = Color.Black;
            Event_StatusStrip.Update();
            _ = C_HistoryLog.Log($"F_Event.bridgewebsToolStripMenuItem - Event {ThisEvent.EventIndex + 1}, Uploading Results file to Bridgewebs");
            _ = ThisEvent.UploadResultsBridgewebs();
        }

        /// <summary>
        /// Changing the event class resets the scoring method to match points and the multi-section
        /// option to across the field. It relabels every card, then recommends and reads a movement
        /// for each section again under the new class.
        /// </summary>
        private void Cb_Class_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Binding the data source in F_Event_Shown raises this event before any section
            // exists, and with no sections there is nothing to update.
            if (ThisEvent.Sections.Count <= 0) return;

            string errmsg = string.Empty;
            _ = C_HistoryLog.Log($"F_Event.Cb_Class_SelectedIndexChanged - Event {ThisEvent.EventIndex + 1} New selection: {Cb_Class.Text}");
            ThisEvent.Class = (S_Globals.MovementClass)Cb_Class.SelectedIndex;
            NUD_NumberOfSections.Maximum = 10;  // Restore the Maximum if changed by team scoring in a previous section / event

            foreach (C_Section sectCard in ThisEvent.Sections)
            {
                sectCard.UserControl.L_NumberOfTeams.Text = (int)ThisEvent.Class == (int)S_Globals.MovementClass.Pairs ? "Number of Pairs" : "Number of Players";
            }

            Cb_ScoringMethod.SelectedIndex = 0;
            Cb_ScoringMethod.Enabled = true;
            ThisEvent.ScoringMethod = S_Globals.ScoringMethod.MatchPoints;

            Rb_Across.Enabled = true;
            Rb_Across.Checked = true;
            Rb_InSection.Enabled = true;
            Rb_InSection.Checked = false;
            ThisEvent.AcrossTheField = true;

            foreach (C_Section Section in ThisEvent.Sections)
            {
                C_Movement Movement = Section.Movements[0];
                Movement.RecommendMovement();
                // When no movement fits the new class, the file read is skipped, but the card is
                // still refreshed below.
                if (Movement.Type != (int)S_Globals.MovememtType.mtUnable)
                {
                    if (Movement.ReadMovement(out errmsg) != 0)
                    {
                        _ = C_HistoryLog.Log($"F_Event.Cb_Class_SelectedIndexChanged - Event {ThisEvent.EventIndex + 1}, Section {Section.Letter} ${errmsg}", true, true, Color.Red);
                        using (_ = new CenterWinDialog(ParentForm))
                        {
                            _ = MessageBox.Show(this, "Error reading Movements File" + Environment.NewLine + Environment.NewLine + errmsg, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // A read error ends the method. Sections after the failing one are not
                        // refreshed, and the multi-section columns are not rebuilt.
                        return;
                    }
                }
                Section.UserControl.SetupMissingPair();     // An odd number of pairs has a missing pair, players none
                Section.UpdateSectionData();
                Section.UserControl.DisplayMovement();
            }

            // The list view is looked up by its control name and rebuilt with the column layout
            // for the new class.
            if (Tab_Sections.TabPages["Multi-section"] != null) ConfigureMultiSectionListview((ListView)Tab_Sections.TabPages["Multi-section"].Controls["Multi-section List View"]);
        }

        /// <summary>
        /// Runs after the director box passes validation. It stores a changed name, marks a
        /// historic event as modified, clears the BeingEdited flag and refreshes the controls and
        /// the title.
        /// </summary>
        private void Cb_Director_Validated(object sender, EventArgs e)
        {
            if (!(sender is ComboBox TargetComboBox)) return;  // Skip if the sender isn't a ComboBox


            if (TargetComboBox.Text != ThisEvent.DirectorName)
            {
                ThisEvent.DirectorName = Cb_Director.Text;    // Do this control by control instead of in 'Event_Shown()' so as to catch Null values etc
                _ = C_HistoryLog.Log("F_Event.Cb_Director_Validated - New Director's Name: " + Cb_Director.Text);

                if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
                {
                    // The assignment replaces the whole flag set with Historic and Modified, so
                    // any other flag the event had is dropped.
                    ThisEvent.Status = C_Event.State.Historic | C_Event.State.Modified;
                    Ss_Hint.Text = "Click on 'Save Event' to save your changes";
                    Ss_Hint.ForeColor = Color.Blue;
                    Event_StatusStrip.Update();
                }
            }
            // BeingEdited is cleared whether or not the name changed, so leaving the field
            // unchanged also ends the editing state.
            ThisEvent.Status &= ~C_Event.State.BeingEdited;
            ConfigureEventControls();
            ThisEvent.EventForm.Text = ThisEvent.EventTitle();
        }

        /// <summary>
        /// Moves focus straight on to the sections box for every event except the first.
        /// </summary>
        private void Cb_ReportResults_Enter(object sender, EventArgs e)
        {
            if (ThisEvent.EventIndex != 0) NUD_NumberOfSections.Select();
        }

        /// <summary>
        /// Applies the same steps as Cb_Director_Validated to the scorer's name.
        /// </summary>
        private void Cb_Scorer_Validated(object sender, EventArgs e)
        {
            if (!(sender is ComboBox)) return;  // Skip if the sender isn't a ComboBox

            if (Cb_Scorer.Text != ThisEvent.ScorerName)
            {
                ThisEvent.ScorerName = Cb_Scorer.Text;     // Do this control by control instead of in 'Event_Shown()' so as to catch Null values etc
                _ = C_HistoryLog.Log("F_Event.Cb_Scorer_Validated - New Scorer's Name: " + Cb_Scorer.Text);

                if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
                {
                    ThisEvent.Status = C_Event.State.Historic | C_Event.State.Modified;
                    Ss_Hint.Text = "Click on 'Save Event' to save your changes";
                    Ss_Hint.ForeColor = Color.Blue;
                    Event_StatusStrip.Update();
                }
            }
            ThisEvent.Status &= ~C_Event.State.BeingEdited;
            ConfigureEventControls();
            ThisEvent.EventForm.Text = ThisEvent.EventTitle();
        }

        /// <summary>
        /// Stores the chosen scoring method unless it is XIMP on an Individual event. That pair is
        /// refused, and the list is set back to the method already stored.
        /// </summary>
        private void Cb_ScoringMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox TargetComboBox = sender as ComboBox;
            _ = C_HistoryLog.Log($"F_Event.Cb_ScoringMethod_SelectedIndexChanged - Event {ThisEvent.EventIndex + 1}  Scoring Method: {Cb_ScoringMethod.Text}");

            if (Cb_ScoringMethod.SelectedIndex == (int)S_Globals.ScoringMethod.XIMP && Cb_Class.SelectedIndex == (int)S_Globals.MovementClass.Individual)
            {
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Invalid combination of Event Type and Scoring Method - please try again", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                ThisEvent.ScoringMethod = (S_Globals.ScoringMethod)Cb_ScoringMethod.SelectedIndex;
                return;
            }
            // Resetting the index raises this handler again, this time with the stored method.
            TargetComboBox.SelectedIndex = (int)ThisEvent.ScoringMethod;
        }

        /// <summary>
        /// Decides whether the event may close and, if so, tears it down. Any physical section that
        /// is in progress, finished or corrected blocks the close, and a modified event asks for
        /// confirmation. On the way out, each section's progress window is closed, its boards,
        /// movements and teams are cleared, and the sections and the event are removed from the
        /// global lists.
        /// </summary>
        private bool CheckEventClosure()
        {

            DialogResult result;

            // Check if Sections are in state that prevents closure
            foreach (C_Section Sect in ThisEvent.Sections)
            {
                if (Sect.Status == C_Section.State.MultiSection) continue;   // Skip this section card and go to the next one if this is a multisection in progress

                if (Sect.Status == C_Section.State.In_Progress || Sect.Status == C_Section.State.Finished || Sect.Status == C_Section.State.Corrected)
                {
                    using (_ = new CenterWinDialog(this))
                    {
                        _ = MessageBox.Show(this, " Section " + Sect.Letter + " has Edits and/or Results that have not been saved" + Environment.NewLine + Environment.NewLine + "You Must Save or Abort the Section before ending the Event", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
            }

            // Ask if sure you want to end the event
            if ((ThisEvent.Status & C_Event.State.Modified) == C_Event.State.Modified)
            {
                // Unsaved edits need a Yes before the close carries on, while an unmodified event
                // skips the question.
                using (_ = new CenterWinDialog(this))
                {
                    result = MessageBox.Show(this, "Do you really want to end this Event" + Environment.NewLine + "    without saving your Edits ?", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
            }
            else
            {
                result = DialogResult.None;
            }

            if (result == DialogResult.No) return false;


            // The combined across-the-field window is closed by its name before its sections are
            // emptied.
            if (Application.OpenForms["Section Across the Field"] != null) Application.OpenForms["Section Across the Field"].Close();

            for (int Index = ThisEvent.Sections.Count - 1; Index >= 0; Index--)     // remove last Section card first to avoid index shifts, etc
            {
                if (ThisEvent.Sections[Index].ProgressForm != null) ThisEvent.Sections[Index].ProgressForm.Close();  // Just in case they pressed the END EVENT button with a session in progress - Should never happen cos the button should be disabled
                ThisEvent.Sections[Index].Boards.Clear();
                ThisEvent.Sections[Index].Movements.Clear();
                ThisEvent.Sections[Index].Teams.Clear();
                _ = C_BridgeScorer.Sections.Remove(ThisEvent.Sections[Index]);
            }

            // The event's own list is cleared only after each section has been removed from
            // C_BridgeScorer.Sections; then the event itself is dropped from
            // C_BridgeScorer.Events.
            ThisEvent.Sections.Clear();
            _ = C_BridgeScorer.Events.Remove(ThisEvent);

            return true;
        }

        /// <summary>
        /// Editing keys for the director and scorer lists: Delete removes the selected name, Insert
        /// adds the typed name in title case, and Enter moves to the next control.
        /// </summary>
        private void ComboDS_KeyDown(object sender, KeyEventArgs e)
        {
            if (!(sender is C_MyCombobox CBDS)) return;

            _ = C_HistoryLog.Log($"ComboDS_KeyDown - Enter key {e.KeyCode} - {CBDS.SelectedIndex} - {CBDS.Text}");

            // If 'Delete' is pressed remove the currently selected item from the list
            if (e.KeyCode == Keys.Delete && CBDS.SelectedIndex >= 0 && CBDS.SelectedText == CBDS.Items[CBDS.SelectedIndex].ToString())
            {
                // Delete acts only when the whole text of the chosen item is selected, so pressing
                // Delete while editing part of a name still deletes characters.
                CBDS.Items.RemoveAt(CBDS.SelectedIndex);
                // After the removal, SelectedIndex is read again and copied into MySelectedIndex
                // so the two stay in step.
                CBDS.MySelectedIndex = CBDS.SelectedIndex;
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }

            // If 'Insert' is pressed  in the edit box add the item to the list
            if (e.KeyCode == Keys.Insert)
            {
                CBDS.Text = TInfo.ToTitleCase(CBDS.Text); // Title case leaves acronyms unchanged
                // Items.Add does not check for duplicates, and IndexOf then selects the first item
                // with that text.
                CBDS.Items.Add(CBDS.Text);
                CBDS.SelectedIndex = CBDS.Items.IndexOf(CBDS.Text);
                CBDS.MySelectedIndex = CBDS.SelectedIndex;
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }

            // Avoid the 'Ding' if the the 'Enter' key is pressed
            if (e.KeyCode == Keys.Enter)
            {
                // Moves to the next control in tab order, wrapping at the end, as the Tab key
                // would.
                _ = SelectNextControl((Control)sender, true, true, true, true);
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// MySelectedIndex keeps the list position that ComboDS_Validating will overwrite if the
        /// user then edits the name text.
        /// </summary>
        private void ComboDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(sender is C_MyCombobox CBDS)) return;

            CBDS.MySelectedIndex = CBDS.SelectedIndex;
            _ = C_HistoryLog.Log($"{CBDS.Name}_SelectedIndexChanged - Item index change {CBDS.MySelectedIndex} - {CBDS.Text}");
        }

        /// <summary>
        /// Validation routine for ComboBox items
        /// 
        /// It has to cope with:
        ///  -  Edited existing names
        ///  -  New names added via the edit box
        ///  -  Name case is title case
        /// </summary>
        /// <param name="sender"> The ComboBox that is being validated </param>
        /// <param name="e"></param>
        private void ComboDS_Validating(object sender, CancelEventArgs e)
        {
            // Only C_MyCombobox senders are handled; any other control passes validation
            // untouched.
            if (!(sender is C_MyCombobox CBDS)) return;

            // Disable events in case we change the combobox item text
            CBDS.Validating -= ComboDS_Validating;
            // Both handlers are detached because setting Text, an item or SelectedIndex below
            // would raise them again.
            CBDS.SelectedIndexChanged -= ComboDS_SelectedIndexChanged;
            CBDS.Text = TInfo.ToTitleCase(CBDS.Text); // Title case leaves acronyms unchanged
            _ = C_HistoryLog.Log($"{CBDS.Name}_Validating - Enter with Selected Index {CBDS.SelectedIndex}, MySelectedIndex {CBDS.MySelectedIndex}, Text '{CBDS.Text}'");

            if (!string.IsNullOrEmpty(CBDS.Text))
            {
                if (CBDS.MySelectedIndex >= 0) // If editing an existing name
                {
                    // Editing an existing name replaces that item in place, so renaming 'Ann' to
                    // 'Anne' leaves one entry rather than two.
                    CBDS.Items[CBDS.MySelectedIndex] = CBDS.Text;
                    CBDS.SelectedIndex = CBDS.MySelectedIndex;
                }
                else // New selection, so add this 
                {
                    // Text typed while no list position is remembered is added as a new name and
                    // becomes the selection. Empty text changes nothing.
                    CBDS.Items.Add(CBDS.Text);
                    CBDS.SelectedIndex = CBDS.Items.IndexOf(CBDS.Text);
                    CBDS.MySelectedIndex = CBDS.SelectedIndex;
                }
            }

            // Re-enable events
            CBDS.Validating += ComboDS_Validating;
            CBDS.SelectedIndexChanged += ComboDS_SelectedIndexChanged;
            return;
        }
        #endregion Control Change Events

        #region Event Support Functions
        /// <summary>
        /// Enables or disables the event-level controls according to the event's status. A New
        /// event stays editable until any section leaves Not_Started. A Historic event allows edits
        /// only to the name, date and staff, and offers Save or the result menus. A Relaunched
        /// event locks the format controls. Historic is tested before Relaunched, so an event with
        /// both flags follows the Historic rules; a status with none of the three flags leaves the
        /// controls unchanged.
        /// </summary>
        public void ConfigureEventControls()
        {
            _ = C_HistoryLog.Log($"F_Event.ConfigureEventControls - Event {ThisEvent.EventIndex + 1}, State {ThisEvent.Status}, Scoring Method {Cb_ScoringMethod.Text}");
            if ((ThisEvent.Status & C_Event.State.New) == C_Event.State.New)
            {
                uploadToolStripMenuItem.Enabled = false;
                emailResultsToolStripMenuItem.Enabled = false;
                Tb_EventName.Enabled = true;
                Tb_Date.Enabled = true;
                Cb_Director.Enabled = true;
                Cb_Scorer.Enabled = true;
                Cb_Class.Enabled = true;
                L_Class.Enabled = true;
                Cb_ScoringMethod.Enabled = !(ThisEvent.Class == S_Globals.MovementClass.Individual);  // For individual events only board match points scoring is available
                L_ScoringMethod.Enabled = true;
                NUD_NumberOfWinners.Enabled = true;
                L_NumberOfWinners.Enabled = true;
                NUD_NumberOfSections.Enabled = true;
                L_NumberOfSections.Enabled = true;
                Gb_Multsection.Enabled = true;
                B_EndEvent.Enabled = true;
                B_SaveEvent.Enabled = false;

                // One section that has started is enough to lock the class, scoring method,
                // winners, section count and multi-section choice, and to disable End Event.
                foreach (C_Section Sct in ThisEvent.Sections)
                {
                    if (Sct.Status != C_Section.State.Not_Started)
                    {
                        Cb_Class.Enabled = false;
                        Cb_ScoringMethod.Enabled = false;
                        NUD_NumberOfWinners.Enabled = false;
                        NUD_NumberOfSections.Enabled = false;
                        Gb_Multsection.Enabled = false;
                        B_EndEvent.Enabled = false;
                        break;
                    }
                }
            }
            else if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
            {
                // Name, date, director and scorer stay editable; the format of a historic event
                // cannot be changed.
                Tb_EventName.Enabled = true;
                Tb_Date.Enabled = true;
                Cb_Director.Enabled = true;
                Cb_Scorer.Enabled = true;
                B_EndEvent.Enabled = true;
                Cb_Class.Enabled = false;
                Cb_ScoringMethod.Enabled = false;
                NUD_NumberOfWinners.Enabled = false;
                NUD_NumberOfSections.Enabled = false;
                Gb_Multsection.Enabled = false;

                // While there are unsaved changes, Save is offered and the upload and email menus
                // are disabled; without unsaved changes it is the other way round.
                if ((ThisEvent.Status & C_Event.State.Modified) == C_Event.State.Modified)
                {
                    uploadToolStripMenuItem.Enabled = false;
                    emailResultsToolStripMenuItem.Enabled = false;
                    B_SaveEvent.Enabled = true;
                    Ss_Hint.Text = "Click on 'Save Event' to save your changes";
                    Ss_Hint.ForeColor = Color.Blue;
                    Event_StatusStrip.Update();
                }
                else
                {
                    uploadToolStripMenuItem.Enabled = true;
                    emailResultsToolStripMenuItem.Enabled = true;
                    B_SaveEvent.Enabled = false;
                }
            }
            else if ((ThisEvent.Status & C_Event.State.Relaunched) == C_Event.State.Relaunched)
            {
                // For a relaunched event the format controls and their labels are disabled, and so
                // are both result menus.
                uploadToolStripMenuItem.Enabled = false;
                emailResultsToolStripMenuItem.Enabled = false;
                Tb_EventName.Enabled = true;
                Tb_Date.Enabled = true;
                Cb_Director.Enabled = true;
                Cb_Scorer.Enabled = true;
                Cb_Class.Enabled = false;
                L_Class.Enabled = false;
                Cb_ScoringMethod.Enabled = false;
                L_ScoringMethod.Enabled = false;
                NUD_NumberOfWinners.Enabled = false;
                L_NumberOfWinners.Enabled = false;
                NUD_NumberOfSections.Enabled = false;
                L_NumberOfSections.Enabled = false;
                B_EndEvent.Enabled = true;
            }
            _ = C_HistoryLog.Log($"F_Event.ConfigureEventControls - Event {ThisEvent.EventIndex + 1}, State {ThisEvent.Status}, Leave with Scoring Method {Cb_ScoringMethod.Enabled}");
        }

        /// <summary>
        /// Rebuilds the multi-section columns for the current class: Pairs events get eight
        /// columns, other classes seven. The rows built in Tab_Sections_SelectedIndexChanged follow
        /// the same order: blank, Section, Tables, the team ranges, Rounds, Boards and State.
        /// </summary>
        private void ConfigureMultiSectionListview(ListView ThisListView)
        {
            ThisListView.Columns.Clear();
            _ = ThisListView.Columns.Add("", 0);  // Workaround - otherwise the list is indented 1 space from the LHS
            _ = ThisListView.Columns.Add("Section", 50);
            // The Section and State columns are named so that UpdateMultiSectionStates can find
            // them by name.
            ThisListView.Columns[ThisListView.Columns.Count - 1].Name = "Section";
            _ = ThisListView.Columns.Add("Tables", 70);

            if ((int)ThisEvent.Class == (int)S_Globals.MovementClass.Pairs)
            {
                _ = ThisListView.Columns.Add("NS Teams", 70);
                _ = ThisListView.Columns.Add("EW Teams", 70);
            }
            else
            {
                _ = ThisListView.Columns.Add("Players", 140);
            }
            _ = ThisListView.Columns.Add("Rounds", 50);
            _ = ThisListView.Columns.Add("Boards", 50);
            _ = ThisListView.Columns.Add("State", 160);
            _ = ThisListView.Columns[ThisListView.Columns.Count - 1].Name = "State";

            for (int Index = 0; Index < ThisListView.Columns.Count; Index++)
            {
                ThisListView.Columns[Index].TextAlign = HorizontalAlignment.Center;
            }
        }

        /// <summary>
        /// Saves the section's results bitmap as a JPEG in the results Emails folder and adds it to
        /// MsgParts as a base64 attachment. It returns the stream opened on the saved file, which
        /// the caller must close after sending. It returns null when there is no bitmap, or after
        /// showing the error when any step fails.
        /// </summary>
        private FileStream CreateEmailAttachment(C_Section s, Multipart MsgParts)
        {
            FileStream ResultsFile = null;

            string AttachmentPath = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + Properties.Settings.Default.ResultsSubFolder + "Emails\\";

            if (s.ResultsBitmap == null) return null;

            _ = C_HistoryLog.Log($"F_Event.CreateEmailAttachment - Event {ThisEvent.EventIndex + 1}, Creating Result Attachment for Section {s.Letter}");
            // Without a multi-section the file is named 'EventName date Results.jpeg'. With one,
            // the section letter is added, so each section of a multi-section event gets its own
            // file.
            string JpegAttachment = ThisEvent.MultiSection == null ? AttachmentPath + ThisEvent.EventName + " " + ThisEvent.EventDate.ToString("dd-MMM-yyyy") + " Results.jpeg" : AttachmentPath + ThisEvent.EventName + " Section " + s.Letter + " " + ThisEvent.EventDate.ToString("dd-MMM-yyyy") + " Results.jpeg";

            // A single pass turns each double space into one, for example when the event name ends
            // with a space; three spaces in a row become two.
            JpegAttachment = JpegAttachment.Replace("  ", " ");
            try
            {
                // Saved through a FileStream so the file is found where File.OpenRead looks for it
                // (a file name given to Bitmap.Save bypasses Mono's mapping of backslash paths)
                using (FileStream Jpeg = File.Create(JpegAttachment)) s.ResultsBitmap.Save(Jpeg, ImageFormat.Jpeg);
                // The file is reopened for reading so that MimeContent can stream it when the
                // message is written.
                ResultsFile = File.OpenRead(JpegAttachment);
            }
            catch (Exception ex)
            {
                _ = C_HistoryLog.Log($"F_Event.CreateAttachment - Event {ThisEvent.EventIndex + 1}, Section {s.Letter} unable to open Results screenshot", true, true, Color.Red);
                _ = C_HistoryLog.Log(JpegAttachment, false, true, Color.Red);
                _ = C_HistoryLog.Log(ex.Message, false, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "unable to open Results screenshot" + Environment.NewLine + Environment.NewLine + JpegAttachment + Environment.NewLine + Environment.NewLine + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return null;
            }

            // Prepare the Results File for mailing

            try
            {
                MimePart attachment = new MimePart("image", "jpeg")
                {
                    Content = new MimeContent(ResultsFile, ContentEncoding.Default),
                    ContentDisposition = new MimeKit.ContentDisposition(MimeKit.ContentDisposition.Attachment),
                    ContentTransferEncoding = ContentEncoding.Base64,
                    FileName = Path.GetFileName(JpegAttachment)
                };

                MsgParts.Add(attachment);
                _ = C_HistoryLog.Log($"F_Event.CreateAttachment - Event {ThisEvent.EventIndex + 1}, Section {s.Letter} Results attachment added", true, true, Color.Blue);
                // The open stream is handed back so the caller can close it after the message has
                // been sent.
                return ResultsFile;
            }
            catch (Exception ex)
            {
                _ = C_HistoryLog.Log($"F_Event.CreateAttachment - Event {ThisEvent.EventIndex + 1}, Section {s.Letter} unable to add Results attachment", true, true, Color.Red);
                _ = C_HistoryLog.Log(ex.Message, false, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Unable to add Results attachment for Section " + s.Letter + Environment.NewLine + Environment.NewLine + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return null;
            }
        }

        /// <summary>
        /// Builds the USEBIO file with ResultType.EBU under the name ' USEBIO (EBU).xml' and
        /// uploads it. Nothing is uploaded if the file cannot be created.
        /// </summary>
        private void eBUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ThisEvent.USEBIO_EBU = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + Properties.Settings.Default.ResultsSubFolder + Path.GetFileNameWithoutExtension(ThisEvent.EventFileName) + " USEBIO (EBU).xml";

            if (!ThisEvent.CreateUSEBIOResultFile(S_Globals.ResultType.EBU)) return;

            _ = ThisEvent.UploadResultsEBU();
            Ss_Progress.Text = "Uploading Results to the EBU";
            Ss_Hint.ForeColor = Color.Black;
            Event_StatusStrip.Update();
        }

        /// <summary>
        /// Emails the results screenshots to every player with a known address. If the Emails
        /// folder cannot be created, or a screenshot is missing, the method returns at once; later
        /// failures jump to EndMethod, which closes the attachment streams and the mail connection.
        /// Connect, authenticate and send are awaited in turn on one cancellation token.
        /// </summary>
        private async void emailResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            C_PlayerDatabase.C_PlayerData PlayerDetails = null;
            MimeMessage ResultsMsg = new MimeMessage();
            Multipart MsgParts = new Multipart("mixed");
            SmtpClient CnxtoMailSrvr = new SmtpClient();
            InternetAddressList ReportingList = new InternetAddressList();
            List<string> NoEmailList = new List<string>();
            List<FileStream> FileStreams = new List<FileStream>();
            // Players are matched in the database by EBU number when that is the configured
            // method; otherwise FindPlayer is told not to use EBU numbers.
            bool EBUPlayerNbrs = C_Settings.PlayerIdMethod == "EBU Number" ? true : false;

            _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Entered, Event {ThisEvent.EventIndex + 1}");

            // Make sure the Email Results folder exists
            try
            {
                // CreateDirectory does nothing when the folder already exists, so this step fails
                // only when the folder cannot be created.
                _ = Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + Properties.Settings.Default.ResultsSubFolder + "Emails\\");
            }
            catch (Exception ex)
            {
                _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Event {ThisEvent.EventIndex + 1}, Unable to create the Email Results folder", true, true, Color.Red);
                _ = C_HistoryLog.Log(ex.Message, false, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Unable to create the Email Results folder" + Environment.NewLine + Environment.NewLine + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            //  Check for missing screenshots and attach the screenshots into a list of attachments
            NoEmailList.Clear();
            // All sections are checked first, so the user hears about every missing screenshot at
            // once, and no file is written until the check passes.
            foreach (C_Section Section in ThisEvent.Sections)
            {
                if (Section.ResultsBitmap == null) NoEmailList.Add(Section.Letter);
            }
            if (NoEmailList.Count > 0)
            {
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "A Results screenshot has not generated for Section(s) " + string.Join(", ", NoEmailList.ToArray()) + Environment.NewLine + Environment.NewLine + "Reporting of Results by email aborted" + Environment.NewLine + Environment.NewLine + "In order to generate a Results screenshot, the Results tabpage of the 'Section in Progress' window must be displayed when the section is closed" + Environment.NewLine + Environment.NewLine + "Click the 'Review' button below to re-display the 'Section in Progress' window, select the 'Results' tabpage, and then click the 'Close' button", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            FileStreams.Clear();

            // If no missing screenshots, build up the list of email addresses, and create the jpegs of the results, plus build up the list of attachments
            NoEmailList.Clear();
            foreach (C_Section Section in ThisEvent.Sections)
            {
                foreach (C_Team team in Section.Teams)
                {
                    foreach (C_TeamMember TeamMember in team.TeamMembers)
                    {
                        // Players not found in the database are skipped without mention. Players
                        // found without an address go on the list shown before sending.
                        PlayerDetails = C_PlayerDatabase.FindPlayer(TeamMember, EBUPlayerNbrs);

                        if (PlayerDetails != null)
                        {
                            if (!string.IsNullOrEmpty(PlayerDetails.email))
                            {
                                ReportingList.Add(new MailboxAddress(TeamMember.Name, PlayerDetails.email));
                            }
                            else
                            {
                                NoEmailList.Add(TeamMember.Name);
                            }
                        }
                    }
                }

                // Each call adds at most one null, and Remove drops it, so FileStreams holds only
                // open streams.
                FileStreams.Add(CreateEmailAttachment(Section, MsgParts));
                _ = FileStreams.Remove(null);
            }
            // Include the 'Across the field' results if it has been generated
            if (ThisEvent.MultiSection != null && ThisEvent.AcrossTheField)
            {
                FileStreams.Add(CreateEmailAttachment(ThisEvent.MultiSection, MsgParts));
                _ = FileStreams.Remove(null);
            }

            // With no attachment nothing is sent, and the jump still runs the clean-up.
            if (FileStreams.Count == 0) goto EndMethod;  // Go to end because we don't want to email results if we havn't been able to attach any!

            // If there are no recipient email addresses warn that the email will not be sent
            if (ReportingList.Count == 0)
            {
                _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Event {ThisEvent.EventIndex + 1}, No email addresses are known for any of the Players in this Event", true, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "No email addresses are known for any of the Players in this Event" + Environment.NewLine + Environment.NewLine + "Reporting of Results by email aborted", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                goto EndMethod;
            }

            // Warn that some players email addresses aren't known
            if (NoEmailList.Count > 0)
            {
                // The user sees the names that have no address and can choose not to send.
                _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Event {ThisEvent.EventIndex + 1}, The email addresses of the following Players are not known:- ", true, true, Color.Red);
                _ = C_HistoryLog.Log(string.Join(", ", NoEmailList.ToArray()), false, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    if (MessageBox.Show(this, "The email addresses of the following Players are not known:- "
                        + Environment.NewLine + Environment.NewLine + string.Join(", " + Environment.NewLine, NoEmailList.ToArray())
                        + Environment.NewLine + Environment.NewLine + "Do you want to send the email", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) goto EndMethod;
                }
            }

            // Create the message part that appears first in this email (and set of attachments)
            TextPart ResultsBody = new TextPart("plain")
            {
                Text = "Dear Players" + Environment.NewLine
                + $"Please find attached the results of {C_Settings.ClubName}'s {ThisEvent.EventName} Event which "
                + $"started at {ThisEvent.EventDate.ToString("HH:mm")} " + $"on {ThisEvent.EventDate.ToString("dd-MMM-yyyy")} "
                + Environment.NewLine + Environment.NewLine
                + "Thank you for using Bridge Gem" + Environment.NewLine
                + "results@scorer.example"
            };

            // View the body of the message and edit it if required
            F_DisplayEmail F_Email = new F_DisplayEmail(ResultsBody.Text, FileStreams);
            // The body and the attachments are shown for review. Unless the dialog is cancelled,
            // the edited text from Rtb_Message replaces the body.
            _ = F_Email.ShowDialog(this);

            if (F_Email.DialogResult == DialogResult.Cancel) goto EndMethod;
            ResultsBody.Text = F_Email.Rtb_Message.Text;

            // One token serves connect, authenticate and send, so C_Settings.URLTimeout limits all
            // three together rather than each one.
            CancellationTokenSource CTS = new CancellationTokenSource();
            CTS.CancelAfter(C_Settings.URLTimeout);
            CancellationToken CnxToken = CTS.Token;
            ResultsMsg.Subject = "Duplicate Bridge Results";
            ResultsMsg.From.Add(new MailboxAddress("Bridge Gem", "results@scorer.example"));
            // Recipients go in Bcc, so no player sees the other players' addresses.
            ResultsMsg.Bcc.AddRange(ReportingList);

            // The text body is added after the attachments, so it is the last part of the mixed
            // multipart.
            MsgParts.Add(ResultsBody);
            ResultsMsg.Body = MsgParts;

            CnxtoMailSrvr.CheckCertificateRevocation = false;
            Ss_Hint.Text = "";
            Ss_Progress.Text = "Connecting to the Email Server";
            Event_StatusStrip.Update();

            try
            {
                // useSsl true opens TLS immediately (as on port 465, the default) rather than
                // upgrading with STARTTLS.
                await CnxtoMailSrvr.ConnectAsync(C_Settings.SmtpHost, C_Settings.SmtpPort, true, CnxToken);
                Ss_Progress.Text = "";
                Event_StatusStrip.Update();
            }
            catch (OperationCanceledException)
            {
                _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Event {ThisEvent.EventIndex + 1}, Connecting to the Email Server timed out", true, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Connect to the Email Server timed out" + Environment.NewLine + Environment.NewLine + "Please check the state of your Internet connection", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                goto EndMethod;
            }
            catch (Exception ex)
            {
                _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Event {ThisEvent.EventIndex + 1}, Failed to establish a connection with the Email Server", true, true, Color.Red);
                _ = C_HistoryLog.Log(ex.Message, false, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Failed to establish a connection with the Email Server" + Environment.NewLine + Environment.NewLine + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                goto EndMethod;
            }

            Ss_Progress.Text = "Authenticating Bridge Gem with the Email Server";
            Event_StatusStrip.Update();

            try
            {
                await CnxtoMailSrvr.AuthenticateAsync(C_Settings.SmtpUser, C_Settings.SmtpPassword, CnxToken);
                Ss_Progress.Text = "";
                Event_StatusStrip.Update();
            }
            catch (OperationCanceledException)
            {
                _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Event {ThisEvent.EventIndex + 1}, Authentication of Bridge Gem by the Email Server timed out", true, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Authentication of Bridge Gem by the Email Server timed out" + Environment.NewLine + Environment.NewLine + "Please check the state of your Internet connection", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                goto EndMethod;
            }
            catch (Exception ex)
            {
                _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Event {ThisEvent.EventIndex + 1}, Failed to authenticate Bridge Gem with the Email Server", true, true, Color.Red);
                _ = C_HistoryLog.Log(ex.Message, false, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Failed to authenticate Bridge Gem with the Email Server" + Environment.NewLine + Environment.NewLine + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                goto EndMethod;
            }

            Ss_Progress.Text = "Sending the Results Email to the Players";
            Event_StatusStrip.Update();

            try
            {
                await CnxtoMailSrvr.SendAsync(ResultsMsg, CnxToken);
                Ss_Progress.Text = "";
                Event_StatusStrip.Update();
            }
            catch (OperationCanceledException)
            {
                _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Event {ThisEvent.EventIndex + 1}, Transmission of email to the Email Server timed out", true, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Transmission of email to the Email Server timed out" + Environment.NewLine + Environment.NewLine + "Please check the state of your Internet connection", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                goto EndMethod;
            }
            catch (Exception ex)
            {
                _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Event {ThisEvent.EventIndex + 1}, Failed to send to the email the Email Server", true, true, Color.Red);
                _ = C_HistoryLog.Log(ex.Message, false, true, Color.Red);
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Failed to send to the email the Email Serve" + Environment.NewLine + Environment.NewLine + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                goto EndMethod;
            }

            _ = C_HistoryLog.Log($"F_Event.emailResultsToolStripMenuItem_Click - Event {ThisEvent.EventIndex + 1} results emailed successfully", true, true, Color.Blue);
            using (_ = new CenterWinDialog(this))
            {
                _ = MessageBox.Show(this, "Results have been emailed to Players", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        // Every path reaches this label once the first stream could have been opened, including
        // success. The two early returns above happen before any stream exists.
        EndMethod:
            // Clean up
            foreach (FileStream FS in FileStreams)
            {
                try
                {
                    FS.Close();
                    FS.Dispose();
                }
                catch { }
            }
            FileStreams.Clear();
            try
            {
                // Disconnect and Dispose are guarded because the client may never have connected.
                CnxtoMailSrvr.Disconnect(true);
                CnxtoMailSrvr.Dispose();
            }
            catch { }
            Ss_Progress.Text = "";
            Event_StatusStrip.Update();
        }

        /// <summary>
        /// Opens event management as a modal dialog owned by this window.
        /// </summary>
        private void manageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F_ManageEvent F_ME = new F_ManageEvent();
            _ = F_ME.ShowDialog(this);
        }

        // When the multi-section 'Section in Progress' window closes, re-enable the multi-section 'View' button in its parent event
        public static void MultiSIPClosed(object sender, FormClosedEventArgs e)
        {
            // Get the parent section, and thereby get the parent event
            F_SectionInProgress sipform = sender as F_SectionInProgress;

            // Re-Enable the Multi-section 'View' button if there are sections in session
            foreach (C_Section Section in sipform.ThisEvent.Sections)
            {
                // Any physical section whose status is not the zero value makes the View button
                // usable again, and the handler then detaches itself from the closed window. If
                // there is no such section, the button and the subscription are left as they are.
                if (Section.Status != C_Section.State.MultiSection && Section.Status != 0)
                {
                    if (sipform.ThisEvent.EventForm.Tab_Sections.TabPages["Multi-Section"] != null)
                    {
                        sipform.ThisEvent.EventForm.Tab_Sections.TabPages["Multi-Section"].Controls["B_View"].Enabled = true;
                        sipform.FormClosed -= MultiSIPClosed;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Adds or removes one section per step, stepping again until the sections match a number
        /// typed over the box. The handler is detached while it runs, because resetting the value
        /// on failure or refusal would otherwise call it again.
        /// </summary>
        public void NUD_NumberOfSections_ValueChanged(object sender, EventArgs e)
        {
            // Only a NumericUpDown sender is handled.
            NumericUpDown NUD = sender as NumericUpDown;
            if (NUD == null) return;

            NUD_NumberOfSections.ValueChanged -= NUD_NumberOfSections_ValueChanged;
            _ = C_HistoryLog.Log($"F_Event.NUD_NumberOfSections_ValueChanged - Event {ThisEvent.EventIndex + 1} New number of Sections " + ((NumericUpDown)sender).Value.ToString());

            // A value above the section count adds one section. Otherwise, when there is more than
            // one tab, the last physical section is removed.
            if (NUD.Value > ThisEvent.Sections.Count)
            {
                TabPage NewTab = new TabPage();

                // The new tab page is created here, but it joins the tab control only after the
                // section exists, at the index AddNewSection returned.
                ThisEvent.SectionIndex = AddNewSection(NewTab, out _);
                if (ThisEvent.SectionIndex < 0)
                {
                    _ = C_HistoryLog.Log($"F_Event.NUD_NumberOfSections_ValueChanged - Event {ThisEvent.EventIndex + 1} Failed to add Section - unable to read Movements file", true, false, Color.Red);
                    // On failure the box is set back from the text it shows, and the current
                    // section is taken again from the card on the selected tab.
                    NUD_NumberOfSections.Value = int.Parse((sender as UpDownBase).Text);
                    UC_SectionData CurrentUCs = (UC_SectionData)Tab_Sections.SelectedTab.Controls[0];
                    ThisEvent.SectionIndex = CurrentUCs.ThisSection.Index;

                    NUD_NumberOfSections.ValueChanged += NUD_NumberOfSections_ValueChanged;
                    return;
                }

                // Add controls TabPage
                NewTab.BackColor = SystemColors.ControlLightLight;
                Tab_Sections.TabPages.Insert(ThisEvent.SectionIndex, NewTab);
                Tab_Sections.SelectedTab = Tab_Sections.TabPages[ThisEvent.SectionIndex];

                //  First renumber the section card indices
                foreach (C_Section Sect in ThisEvent.Sections)
                {
                    if (Sect.Status == C_Section.State.MultiSection) continue;  // Skip this tabpage and go the next one if this is a page for a multi-section
                    Sect.Index = ThisEvent.Sections.IndexOf(Sect);
                }

                // Then make the selected section the current one
                UC_SectionData UCs = (UC_SectionData)Tab_Sections.SelectedTab.Controls[0];
                // The selected tab now holds the new card, so its section becomes ThisSection and
                // sets SectionIndex.
                ThisEvent.SectionIndex = UCs.ThisSection.Index;
                ThisSection = ThisEvent.Sections[ThisEvent.SectionIndex];

                ConfigureEventControls();
                UCs.ConfigureSectionControls();
                C_BridgeScorer.UpdateHiAndLowSectionIDs();
            }
            else if (Tab_Sections.TabCount > 1)
            {
                // If the section is an empty new section, remove it without a warning, else warn and give the user a chance to back out
                UC_SectionData UCS = (UC_SectionData)Tab_Sections.TabPages[Tab_Sections.TabCount - 2].Controls[0];
                // TabCount - 2 skips the last tab page, which is the multi-section page added once
                // there are two or more sections, so this card belongs to the last physical
                // section.
                C_Section sc = UCS.ThisSection;

                // A section still at Not_Started is removed at once. For any other status the
                // removal is refused and the box is reset to the current section count.
                if (sc.Status == C_Section.State.Not_Started)
                {
                    RemoveSection(sc, false);

                    // The current section is found again by matching its TabControl to the
                    // selected tab page.
                    C_Section thisSection = ThisEvent.Sections.Find(x => x.TabControl == Tab_Sections.SelectedTab);
                    ThisEvent.SectionIndex = thisSection?.Index ?? 1;
                }
                else
                {
                    using (_ = new CenterWinDialog(this))
                    {
                        _ = MessageBox.Show(this, "Section " + sc.Letter + "  is in progress" + Environment.NewLine + "Unable to remove it. To remove it you should first abort the session", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    NUD_NumberOfSections.Value = ThisEvent.Sections.Count;
                    _ = C_HistoryLog.Log($"F_Event.NUD_NumberOfSections_ValueChanged - Event {ThisEvent.EventIndex + 1}, Section {sc.Letter}" + " is in progress, hence it cannot be removed");
                }
            };

            // While two or more sections remain, the multi-section options are shown with the
            // active one in bold, and the multi-section tab is created the first time it is
            // needed.
            if (ThisEvent.Sections.Count > 1)
            {
                Gb_Multsection.Visible = true;
                if (Rb_Across.Checked)
                {
                    Rb_Across.Font = new Font(Rb_Across.Font, FontStyle.Bold);
                    Rb_InSection.Font = new Font(Rb_InSection.Font, FontStyle.Regular);
                }
                else
                {
                    Rb_Across.Font = new Font(Rb_Across.Font, FontStyle.Regular);
                    Rb_InSection.Font = new Font(Rb_InSection.Font, FontStyle.Bold);
                }

                if (Tab_Sections.TabPages["Multi-section"] == null) AddMultiSection();
            }

            _ = C_HistoryLog.Log("F_Event.NUD_NumberOfSections_ValueChanged - Event " + (ThisEvent.EventIndex + 1) + ", Section " + ThisEvent.Sections[ThisEvent.SectionIndex].Letter + ", "
                + "Section Index " + ThisEvent.SectionIndex + " has been activated." + " Highest Section ID " + C_BridgeScorer.HighestSectionID);

            // The status bar reports the deal file of the current section, or that no deal file
            // was found.
            Ss_Progress.Text = string.IsNullOrEmpty(ThisEvent.Sections[ThisEvent.SectionIndex].DealFile) ? "No Deal file found" : "Deal file " + Path.GetFileName(ThisEvent.Sections[ThisEvent.SectionIndex].DealFile) + " found";
            Ss_Progress.ForeColor = Color.Black;
            Event_StatusStrip.Update();
            NUD_NumberOfSections.ValueChanged += NUD_NumberOfSections_ValueChanged;
            // If the box still differs from the section count, for example after typing 4 over 2,
            // this runs again and adds the next section. It repeats until the two agree, or until
            // a step returns early after a failure.
            if (NUD.Value != ThisEvent.Sections.Count) NUD_NumberOfSections_ValueChanged(sender, e);
        }

        /// <summary>
        /// Changing the number of winners recommends and reads each physical section's movement
        /// again, with that section's card handlers detached while its data is updated.
        /// </summary>
        private void NUD_NumberOfWinners_ValueChanged(object sender, EventArgs e)
        {
            _ = C_HistoryLog.Log("F_Event.NUD_NumberOfWinners_ValueChanged - " + NUD_NumberOfWinners.Value.ToString());
            ThisEvent.NbrWinners = (int)NUD_NumberOfWinners.Value;
            string errmsg;
            foreach (C_Section Section in ThisEvent.Sections)
            {
                if (Section.Status != C_Section.State.MultiSection)
                {
                    Section.UserControl.DisableEvents();
                    C_Movement Movement = Section.Movements[0];
                    Movement.RecommendMovement();
                    if (Movement.Type != (int)S_Globals.MovememtType.mtUnable)
                    {
                        if (Movement.ReadMovement(out errmsg) != 0)
                        {
                            _ = C_HistoryLog.Log($"F_Event.NUD_NumberOfWinners_ValueChanged - Error reading Movements File {Movement.LibraryName}\\M{Movement.FileNbr.ToString("D5")}.mvt", true, false, Color.Red);
                            _ = C_HistoryLog.Log(errmsg, false, false, Color.Red);
                            using (_ = new CenterWinDialog(ParentForm))
                            {
                                _ = MessageBox.Show(this, $"Error reading Movements File\n{Movement.LibraryName}\\M{Movement.FileNbr.ToString("D5")}.mvt\n\n" + errmsg, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            return;
                        }
                    }
                    Section.UpdateSectionData();
                    Section.UserControl.EnableEvents();
                    Section.UserControl.DisplayMovement();
                }
            }
        }

        /// <summary>
        /// Selects the whole number when the box is entered: a value of 10 selects two characters.
        /// </summary>
        private void NUD_SelectAll(object sender, EventArgs e)
        {
            NumericUpDown NUD = sender as NumericUpDown;
            NUD.Select(0, NUD.Value.ToString().Length);
        }

        /// <summary>
        /// Does the same after a mouse click, so typing replaces the value instead of adding to it.
        /// </summary>
        private void NUD_SelectAll(object sender, MouseEventArgs e)
        {
            NumericUpDown NUD = sender as NumericUpDown;
            NUD.Select(0, NUD.Value.ToString().Length);
        }

        /// <summary>
        /// Records across-the-field or within-section scoring and updates the multi-section tab to
        /// match: the letter and View button for across the field, and a plain label with no View
        /// button for within sections.
        /// </summary>
        private void Rb_Across_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton RB = sender as RadioButton;
            ThisEvent.AcrossTheField = RB.Checked;

            if (RB.Checked)
            {
                if (Tab_Sections.TabPages["Multi-section"] != null) Tab_Sections.TabPages["Multi-section"].Text = ThisEvent.MultiSection.Letter;
                if (Tab_Sections.TabPages["Multi-section"] != null) Tab_Sections.TabPages["Multi-section"].Controls["B_View"].Visible = true;
                Rb_Across.Font = new Font(Rb_Across.Font, FontStyle.Bold);
                Rb_InSection.Font = new Font(Rb_InSection.Font, FontStyle.Regular);
            }
            else
            {
                if (Tab_Sections.TabPages["Multi-section"] != null) Tab_Sections.TabPages["Multi-section"].Text = "MultiSection";
                if (Tab_Sections.TabPages["Multi-section"] != null) Tab_Sections.TabPages["Multi-section"].Controls["B_View"].Visible = false;
                Rb_Across.Font = new Font(Rb_Across.Font, FontStyle.Regular);
                Rb_InSection.Font = new Font(Rb_InSection.Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Removes a section from the global list, the event's list and the tab control, renumbers
        /// Index on the remaining sections, and has the removed section renumber the teams. With
        /// IsRemoved true it also lowers the sections box by one while that box's handler is
        /// detached. When the box reads 1, the multi-section is removed too.
        /// </summary>
        public void RemoveSection(C_Section Section, bool IsRemoved)
        {
            _ = C_HistoryLog.Log($"F_Event.RemoveSection - Event {ThisEvent.EventIndex + 1}, Section {Section.Letter}, Section Index {ThisEvent.Sections.IndexOf(Section)}");

            // Disable Tab control actions during removal - the user ought not to be able to select another tabpage during an event!
            Tab_Sections.SelectedIndexChanged -= Tab_Sections_SelectedIndexChanged;

            _ = C_BridgeScorer.Sections.Remove(Section);
            _ = ThisEvent.Sections.Remove(Section);
            Tab_Sections.TabPages.Remove(Section.TabControl);

            // Adjust the number of sections only if a section has been removed. This Subroutine is also called by F_Event.AddNewSection if one of the event of new sections cannot be created, in which case the up-down section header has yet be changed.
            if (IsRemoved)
            {
                NUD_NumberOfSections.ValueChanged -= NUD_NumberOfSections_ValueChanged;
                NUD_NumberOfSections.Value -= 1;
                NUD_NumberOfSections.ValueChanged += NUD_NumberOfSections_ValueChanged;
            }

            // With one section left, the multi-section tab, its entry in the global list and the
            // remaining section's subscription are removed, and across the field is restored as
            // the default.
            if (NUD_NumberOfSections.Value == 1 && ThisEvent.MultiSection != null)
            {
                Gb_Multsection.Visible = false;     // Hide this panel again
                _ = C_BridgeScorer.Sections.Remove(ThisEvent.MultiSection);
                ThisEvent.MultiSection = null;
                ThisEvent.AcrossTheField = true;
                Tab_Sections.TabPages.Remove(Tab_Sections.TabPages["Multi-section"]);
                ThisEvent.Sections[0].PropertyChanged -= UpdateMultiSectionStates;
                _ = C_HistoryLog.Log($"F_Event.RemoveSection - Event {ThisEvent.EventIndex + 1} Multisection Removed", true, true, Color.Blue);
            }

            // Renumber the sections to give them in their new contiguous place in the run order
            foreach (C_Section Sect in ThisEvent.Sections)
            {
                if (Sect.Status == C_Section.State.MultiSection) continue;  // Skip this tabpage and go the next one if this is a page for a multi-section
                Sect.Index = ThisEvent.Sections.IndexOf(Sect);
            }

            // Must renumber the High and Low Team numbers up or down to eliminate the gap left by the removed section either by moving the high/low end of the team numbering down or up by the number of teams in the removed section)
            Section.RenumberTeams();

            // The handler is reattached only after the tab removals, so none of them selects and
            // configures a section partway through.
            Tab_Sections.SelectedIndexChanged += Tab_Sections_SelectedIndexChanged;
        }

        /// <summary>
        /// Writes a USEBIO file with ResultType.Bridgewebs to the results folder under the name '
        /// USEBIO.xml', without uploading it, and shows the path on success. ThisEvent.USEBIO_BW is
        /// set to this path, replacing the path the Bridgewebs upload sets.
        /// </summary>
        private void ResultsileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ThisEvent.USEBIO_BW = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + Properties.Settings.Default.ResultsSubFolder + Path.GetFileNameWithoutExtension(ThisEvent.EventFileName) + " USEBIO.xml";

            if (ThisEvent.CreateUSEBIOResultFile(S_Globals.ResultType.Bridgewebs))
            {
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Results file successfully created" + Environment.NewLine + Environment.NewLine + ThisEvent.USEBIO_BW, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// This method is called when the Tab control selected index changes
        /// 
        /// If the selection is the multi-section tab, the multi-section list is refilled from the
        /// sections of the event and its 'View' button is configured
        /// 
        /// If the selection is a tab for a section, that section becomes the current one and the
        /// event and section controls are configured
        /// </summary>
        /// <param name="sender">TabControl</param>
        /// <param name="e">EventArgs - event details</param>
        private void Tab_Sections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a TabControl sender is handled.
            TabControl TC = sender as TabControl;
            if (TC == null) return;

            ListView LV;
            ListViewItem LVItem;
            string NSRange, EWRange;

            bool ConfigureMultisectionButtons = false;

            _ = C_HistoryLog.Log($"F_Event.Tab_Sections_SelectedIndexChanged - Event {ThisEvent.EventIndex + 1}, New Index {TC.SelectedIndex}");

            // The multi-section tab is recognised by its page name.
            if (TC.SelectedTab.Name == "Multi-section")  // (Re)Configure the multi-section list, if the multi-section tab is selected
            {

                LV = TC.SelectedTab.Controls["Multi-section List View"] as ListView;
                LV.Items.Clear();

                // Fill in the list
                foreach (C_Section Section in ThisEvent.Sections)
                {
                    if ((int)Section.Status != 0 && Section.Status != C_Section.State.Reviewed) ConfigureMultisectionButtons = true;  // Enable the 'View' button if any section is neither 'Not Started' nor 'Reviewed'

                    // Always Use NS Pairs -- EW Pairs always = NS Pairs + No. of tables
                    if (Section.Movements[0].MvmtName != "Cannot recommend a Movement")
                    {
                        if ((int)ThisEvent.Class == 0)
                        {
                            // For class 0 with one winner, the team column spans LowestTeam to
                            // LowestTeam + 2 × tables - 1, and the other column shows n/a: 8
                            // tables starting from team 1 gives '1 - 16'. With two winners each
                            // column spans the table count, one starting from LowestTeam and the
                            // other from LowestEWTeam.
                            NSRange = ThisEvent.NbrWinners == 1 ? "n/a" : $"{Section.LowestEWTeam} - {Section.LowestEWTeam + Section.Movements[0].NbrTables - 1}";
                            EWRange = ThisEvent.NbrWinners == 1 ? $"{Section.LowestTeam} - {Section.LowestTeam + 2 * Section.Movements[0].NbrTables - 1}" : $"{Section.LowestTeam} - {Section.LowestTeam + Section.Movements[0].NbrTables - 1}";

                            // The tables range runs from LowestTable across the movement's table
                            // count, so 8 tables from table 9 gives '9 - 16'. The leading null
                            // fills the zero-width first column.
                            LVItem = new ListViewItem(new[] { null, Section.Letter, $"{Section.LowestTable} - {Section.LowestTable + Section.Movements[0].NbrTables - 1}", EWRange, NSRange, Section.NbrRounds.ToString(), Section.NbrBoards.ToString(), Section.Status.ToString() });
                        }
                        else
                        {
                            // Other classes have a single Players column spanning NbrTeams numbers
                            // from LowestTeam.
                            LVItem = new ListViewItem(new[] { null, Section.Letter, $"{Section.LowestTable} - {Section.LowestTable + Section.Movements[0].NbrTables - 1}", $"{Section.LowestTeam} - {Section.LowestTeam + Section.NbrTeams - 1}", Section.NbrRounds.ToString(), Section.NbrBoards.ToString(), Section.Status.ToString() });
                        }
                    }
                    else
                    {
                        // A section without a movement shows n/a in every numeric column except
                        // Boards.
                        LVItem = new ListViewItem(new[] { null, Section.Letter, "n/a", "n/a", "n/a", "n/a", Section.NbrBoards.ToString(), Section.Status.ToString() });
                    }
                    _ = LV.Items.Add(LVItem);
                }

                // (Re)Configure the 'View' button for the multi-section
                if (Application.OpenForms["Section Across the Field"] == null) TC.SelectedTab.Controls["B_View"].Enabled = ConfigureMultisectionButtons;
                else TC.SelectedTab.Controls["B_View"].Enabled = false;

                // ThisSection becomes the multi-section, so the status line below reports the
                // multi-section's deal file.
                ThisSection = ThisEvent.MultiSection;
            }
            else  // Configure the Section controls and the section id, etc, if this is a physical section and not the multi-section tab
            {
                // The card on the selected tab gives the section's Index, which is also its
                // position in Sections.
                UC_SectionData UCs = (UC_SectionData)TC.SelectedTab.Controls[0];
                ThisEvent.SectionIndex = UCs.ThisSection.Index;
                ThisSection = ThisEvent.Sections[ThisEvent.SectionIndex];
                ConfigureEventControls();
                UCs.ConfigureSectionControls();
                UCs.CentreHeaders();
            }

            Ss_Progress.Text = string.IsNullOrEmpty(ThisSection.DealFile) ? "No Deal file found" : "Deal file " + Path.GetFileName(ThisSection.DealFile) + " found";
            Ss_Progress.ForeColor = Color.Black;
            Event_StatusStrip.Update();
        }

        /// <summary>
        /// Accepts an empty date or any date TryParse understands, shows it as dd-MMM-yyyy and
        /// stores it with the current time of day. A change marks a historic event as modified and
        /// reloads the deal file.
        /// </summary>
        private void Tb_Date_Validating(object sender, CancelEventArgs e)
        {
            _ = C_HistoryLog.Log("F_Event.Tb_Date_Validating - Entered with date: " + Tb_Date.Text);
            // Empty text is not an error: TryDate is then DateTime.MinValue, and the box below is
            // filled with today's date.
            if (!DateTime.TryParse(Tb_Date.Text, out DateTime TryDate) && Tb_Date.Text != string.Empty)
            {
                using (_ = new CenterWinDialog(this))
                {
                    _ = MessageBox.Show(this, "Invalid date - please try again", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                e.Cancel = true;
                return;
            }

            // Only the date part is compared, so retyping the same day in another format changes
            // nothing here.
            if (ThisEvent.EventDate.Date != TryDate.Date)
            {
                Tb_Date.Validating -= Tb_Date_Validating;
                // The handler is detached while the box is rewritten in the standard format.
                Tb_Date.Text = TryDate == DateTime.MinValue ? DateTime.Now.ToString("dd-MMM-yyyy") : TryDate.ToString("dd-MMM-yyyy");
                // The parsed date is combined with the current time of day, so a date entered at
                // 19:30 is stored at 19:30 on that day.
                ThisEvent.EventDate = DateTime.Parse(Tb_Date.Text) + DateTime.Now.TimeOfDay;
                Tb_Date.Validating += Tb_Date_Validating;

                if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
                {
                    ThisEvent.Status = C_Event.State.Historic | C_Event.State.Modified;
                    Ss_Hint.Text = "Click on 'Save Event' to save your changes";
                    Ss_Hint.ForeColor = Color.Blue;
                    Event_StatusStrip.Update();
                }
                _ = ThisEvent.CheckForDealFile();
                ThisEvent.ReadDealFile();
            }

            ThisEvent.Status &= ~C_Event.State.BeingEdited;
            ConfigureEventControls();
            ThisEvent.EventForm.Text = ThisEvent.EventTitle();
            _ = C_HistoryLog.Log("F_Event.Tb_Date_Validating - New Date: " + Tb_Date.Text);
        }

        /// <summary>
        /// Stores a changed event name, falling back to the last used name when the box is emptied,
        /// and rebuilds the event file name from the date and the name.
        /// </summary>
        private void Tb_EventName_Validating(object sender, CancelEventArgs e)
        {
            TextBox TB = sender as TextBox;
            if (TB == null) return;  // Ignore if the item being edited isn't a textbox

            //  Ignore if no change
            if (TB.Text == ThisEvent.EventName) return;

            // The handler is detached while the default name is written back into the box.
            TB.Validating -= Tb_EventName_Validating;
            if (string.IsNullOrEmpty(TB.Text)) TB.Text = Properties.Settings.Default.EventName;   // Set default to last used value if textbox is empty
            TB.Validating += Tb_EventName_Validating;

            //  Make sure file name of event remains valid so the dialogue for choosing a file to restore an event doesn't crash because of invalid characters
            ThisEvent.EventName = TB.Text;
            _ = C_HistoryLog.Log("F_Event.Tb_EventName_Validating - New Event Name: " + TB.Text);
            string EventFolder = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + Properties.Settings.Default.EventSubFolder;
            // The file name is the date and time, a spaced dash, the name and '.evnt'. Invalid
            // file name characters are dropped by splitting on them and joining the pieces, so
            // 'A/B' becomes 'AB', and 'A / B' becomes 'A  B' before the spaces are collapsed.
            ThisEvent.EventFileName = ThisEvent.EventDate.ToString("yyyy-MM-dd HH-mm") + "  -  " + ThisEvent.EventName + ".evnt";
            ThisEvent.EventFileName = string.Concat(ThisEvent.EventFileName.Split(Path.GetInvalidFileNameChars()));
            ThisEvent.EventFileName = Regex.Replace(ThisEvent.EventFileName, " {2,}", " "); // Eliminate any double spaces caused by removing invalid filename characters
            // Because the collapse runs over the whole name, the two-space dash separator also
            // ends up as ' - '.
            ThisEvent.EventFileName = EventFolder + ThisEvent.EventFileName;

            // A historic event is marked as modified whenever its name changes, and the whole flag
            // set is replaced by Historic and Modified.
            if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
            {
                ThisEvent.Status = C_Event.State.Historic | C_Event.State.Modified;
                Ss_Hint.Text = "Click on 'Save Event' to save your changes";
                Ss_Hint.ForeColor = Color.Blue;
                Event_StatusStrip.Update();
            }
            _ = ThisEvent.CheckForDealFile();
            ThisEvent.ReadDealFile();

            // BeingEdited, set by TextBox_Enter, is cleared now that the edit has been taken in.
            ThisEvent.Status &= ~C_Event.State.BeingEdited;
            ConfigureEventControls();
            ThisEvent.EventForm.Text = ThisEvent.EventTitle();
            ThisEvent.RRSInterfaceName();
        }

        /// <summary>
        /// KeyDown suppresses Enter so the text box does not beep, and Tb_KeyUp then moves the
        /// focus, so Enter works like Tab.
        /// </summary>
        private void Tb_KeyDown(object sender, KeyEventArgs e)
        {
            // Avoid the 'Ding' if the the 'Enter' key is pressed.
            if (e.KeyCode == Keys.Enter || e.KeyValue == 13)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Moves to the next control in tab order, wrapping at the end.
        /// </summary>
        private void Tb_KeyUp(object sender, KeyEventArgs e)
        {
            // Map the "Enter" key to any text box 'Tab' key
            if (e.KeyCode == Keys.Enter || e.KeyValue == 13)
            {
                _ = SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Entering a text field of a historic event sets BeingEdited, enables Save and disables
        /// Upload. The Validating handlers for the name and date clear BeingEdited again.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            // If we've changed any data on the event fields, and the event is historic, and it is modified, allow the new version to be saved;
            if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
            {
                ThisEvent.Status |= C_Event.State.BeingEdited;
                B_SaveEvent.Enabled = true;
                uploadToolStripMenuItem.Enabled = false;
            }
        }

        //Update the state of the Multi-section in the event window 
        private void UpdateMultiSectionStates(object sender, PropertyChangedEventArgs e)
        {
            // Get the section that changed
            C_Section section = sender as C_Section;

            // If there is no Multi-section in this event, give up
            if (Tab_Sections.TabPages["Multi-section"] == null) return;

            // Update tab status string
            ListView MultiListView = Tab_Sections.TabPages["Multi-section"].Controls["Multi-section List View"] as ListView;

            // If there is no multi-section listview. this is a restored event that is not yet completed so give up
            if (MultiListView == null) return;

            // Columns are found by the names ConfigureMultiSectionListview gives them, because
            // their positions change with the class.
            int SectCol = MultiListView.Columns["Section"].Index;
            int StateCol = MultiListView.Columns["State"].Index;
            // The row whose Section text equals the changed section's letter gets the new status
            // text, and the first match ends the search.
            foreach (ListViewItem Item in MultiListView.Items)
            {
                if (Item.SubItems[SectCol].Text == section.Letter)
                {
                    Item.SubItems[StateCol].Text = section.Status.ToString();
                    break;
                }
            }

            // If the Multi-Section window is open
            if (Application.OpenForms["Section Across the Field"] != null)
            {
                // While the combined window is open, its buttons are refreshed too.
                ThisEvent.ConfigureMultiSectionButtons();
            }

            // Disable the Multi-section 'View' button
            Tab_Sections.TabPages["Multi-section"].Controls["B_View"].Enabled = false;

            // Re-Enable the Multi-section 'View' button if there are sections in session.
            foreach (C_Section Sect in ThisEvent.Sections)
            {
                // The View button is disabled and then re-enabled as soon as one physical section
                // has a nonzero status, so it stays off only while every section is at the zero
                // state.
                if (Sect.Status != C_Section.State.MultiSection && Sect.Status != 0)
                {
                    Tab_Sections.TabPages["Multi-section"].Controls["B_View"].Enabled = true;
                    break;
                }
            }
        }
        #endregion Event Support Functions
    }
}
