/*
 * The main window. On load it sets the version, loads settings, places the window, logs the start
 * and reads the player database. Once shown, it either opens the history log (developer mode) or
 * requests the SIM Pairs list with GetNextSIM as the callback. The menu commands build events
 * through LaunchEvent, which adds each one to the shared C_BridgeScorer.Events list and opens its
 * window. Closing asks every event window to close and cancels if any event is left.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Versioning;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    /// <summary>
    /// The main window: loads the settings and the player database at start and opens events,
    /// the player database, the EBU SIM list, the settings and the history log from its menu.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class F_Main : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip Main_MenuStrip;
        private ToolStripMenuItem Mi_Event, Mi_NewEvent, Mi_OpenEvent, Mi_RecoverEvent, Mi_RelaunchEvent, Mi_Exit;
        private ToolStripMenuItem Mi_Players, Mi_PlayerList, Mi_PlayerDbView;
        private ToolStripMenuItem Mi_EBU, Mi_SIMPairs;
        private ToolStripMenuItem Mi_Tools, Mi_Settings, Mi_HistoryLog;
        public StatusStrip Main_StatusStrip;
        public ToolStripStatusLabel Ss_Progress;

        public F_Main()
        {
            InitializeComponent();
        }

        private void F_Main_Load(object sender, EventArgs e)
        {
            // The version is read first because the title and the start-up log entry include it.
            S_Globals.VersionNumber = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            C_Settings.LoadPersistentData();
            Text = S_Globals.ProgramName + " (" + S_Globals.VersionNumber + ")";
            Location = new Point(S_Globals.MainFormX, S_Globals.MainFormY);
            C_HistoryLog.Log(S_Globals.ProgramName + " (" + S_Globals.VersionNumber + ") started", true, true, Color.Blue);
            C_PlayerDatabase.ReadPlayerDatabase();
        }

        private void F_Main_Shown(object sender, EventArgs e)
        {
            // Developer mode shows the history log from the start and does not query the EBU for
            // its forthcoming SIM Pairs events.
            if (C_Settings.IsDeveloper) C_Utilities.LaunchHistoryLog();
            else C_BridgeScorer.GetRegisteredSIMs(GetNextSIM);
        }

        private void F_Main_Activated(object sender, EventArgs e)
        {
            C_BridgeScorer.CurrentActiveForm = this;
            // The SIM menu is disabled in developer mode, where the list is never fetched.
            Mi_SIMPairs.Enabled = !C_Settings.IsDeveloper;
        }

        /// <summary>
        /// Closing is refused while an event window refuses to close (eg unsaved results).
        /// </summary>
        private void F_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A copy of Events is iterated, so the loop still works if closing a window changes
            // the list.
            foreach (C_Event Event in C_BridgeScorer.Events.ToList())
                Event.EventForm?.Close();
            // Any event still listed means its window refused to close, so the main window stays
            // open.
            if (C_BridgeScorer.Events.Count > 0)
            {
                e.Cancel = true;
                return;
            }

            C_HistoryLog.Log(S_Globals.ProgramName + " closed", true, true, Color.Blue);
            // The history log runs on its own thread, so it is closed on that thread.
            if (Application.OpenForms["F_HistoryLog"] is Form HistoryLogForm)
                HistoryLogForm.Invoke(new MethodInvoker(HistoryLogForm.Close));
            // The log is saved last, after the "closed" entry has been added.
            C_Utilities.SaveLog();
        }

        /// <summary>
        /// Reads the EBU's list of forthcoming SIM Pairs events into C_BridgeScorer.SIMs (by date)
        /// and makes the first one from today on that the club is registered for the next SIM
        /// ("-1" when there is none). Each event is a JSON object with "id", "date",
        /// "description" and "registered" members.
        /// </summary>
        public void GetNextSIM(string Response)
        {
            // The list is rebuilt from scratch on each call.
            C_BridgeScorer.SIMs.Clear();
            // Each brace-delimited object with no braces inside it is one event.
            foreach (Match SimObject in Regex.Matches(Response, @"\{[^{}]*\}"))
            {
                string Id = JsonValue(SimObject.Value, "id");
                // Objects without an id are skipped.
                if (Id == null) continue;
                C_SIMPair Sim = new()
                {
                    ID = Id,
                    Description = JsonValue(SimObject.Value, "description") ?? string.Empty,
                    IsRegistered = JsonValue(SimObject.Value, "registered") is "true" or "1"
                };
                // A date that does not parse leaves Date at its default, which sorts first and is
                // never today or later, so that event is never chosen as next.
                if (DateTime.TryParse(JsonValue(SimObject.Value, "date"), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime SimDate))
                    Sim.Date = SimDate;
                C_BridgeScorer.SIMs.Add(Sim);
            }
            C_BridgeScorer.SIMs.Sort((a, b) => a.Date.CompareTo(b.Date));

            // For example, if today is the 10th and the registered events fall on the 5th and
            // 20th, the 20th is chosen, even if an unregistered event falls on the 12th.
            C_SIMPair NextSim = C_BridgeScorer.SIMs.Find(x => x.IsRegistered && x.Date >= DateTime.Today);
            C_Settings.NextEBUSIMId = NextSim?.ID ?? "-1";
            C_Settings.NextEBUSIMDate = NextSim?.Date.ToString("dd-MM-yyyy") ?? string.Empty;
            C_Settings.NextEBUSIMDesc = NextSim?.Description ?? string.Empty;
            // The values are copied into persistent settings and saved, so they survive a restart.
            Properties.Settings.Default.NextEBUSIMId = C_Settings.NextEBUSIMId;
            Properties.Settings.Default.NextEBUSIMDate = C_Settings.NextEBUSIMDate;
            Properties.Settings.Default.NextEBUSIMDesc = C_Settings.NextEBUSIMDesc;
            Properties.Settings.Default.Save();
            C_HistoryLog.Log($"F_Main.GetNextSIM - {C_BridgeScorer.SIMs.Count} SIM Pairs events received; next SIM: {C_Settings.NextEBUSIMId} {C_Settings.NextEBUSIMDate} {C_Settings.NextEBUSIMDesc}");
        }

        // The value of a JSON member, quoted or not, or null if the object has no such member
        private static string JsonValue(string JsonObject, string Name)
        {
            // The name is matched case-insensitively, and the first occurrence in the object wins.
            // The value is either a quoted string or a bare token ending at a comma, brace or
            // whitespace: "id": 42 gives "42", and "registered":true gives "true".
            Match M = Regex.Match(JsonObject, "\"" + Name + "\"\\s*:\\s*(?:\"(?<v>[^\"]*)\"|(?<v>[^,}\\s]*))", RegexOptions.IgnoreCase);
            return M.Success ? M.Groups["v"].Value : null;
        }

        /// <summary>
        /// Adds an event in the given state to C_BridgeScorer.Events and opens its window. A saved
        /// event (historic, recovered or relaunched) is read from its .evnt file by F_Event.
        /// </summary>
        private void LaunchEvent(C_Event.State EventState, string FileName)
        {
            // EventIndex is the event's position in Events once it is added below.
            C_Event NewEvent = new() { Status = EventState, EventIndex = C_BridgeScorer.Events.Count };
            if (FileName != null)
            {
                try
                {
                    NewEvent.XMLDescriptor = new C_XMLDescriptor([.. File.ReadAllLines(FileName)]) { XMLFileName = FileName };
                    // A file that fails validation throws, so read errors and invalid files get
                    // the same log entry and message.
                    if (!NewEvent.XMLDescriptor.Validate(FileName)) throw new InvalidDataException("Not a " + S_Globals.ProgramName + " Event file");
                }
                catch (Exception ex)
                {
                    C_HistoryLog.Log("F_Main.LaunchEvent - Unable to open the Event file '" + FileName + "': " + ex.Message, true, false, Color.Red);
                    using (new CenterWinDialog(this))
                        MessageBox.Show(this, "Unable to open the Event file '" + FileName + "'" + Environment.NewLine + Environment.NewLine + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On failure the event is not added and no window opens.
                    return;
                }
                NewEvent.EventFileName = FileName;
            }
            C_BridgeScorer.Events.Add(NewEvent);
            C_HistoryLog.Log($"F_Main.LaunchEvent - Event {NewEvent.EventIndex + 1}, State {EventState}" + (FileName == null ? string.Empty : " from '" + FileName + "'"), true, true, Color.Blue);
            // The event window is modeless.
            new F_Event(NewEvent).Show();
        }

        // Asks for a saved .evnt file in the Events folder; null if none is chosen
        private string ChooseEventFile(string Title)
        {
            using OpenFileDialog Dialog = new()
            {
                Title = Title,
                Filter = "Bridge Gem Events (*.evnt)|*.evnt|All Files|*.*",
                InitialDirectory = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + C_Settings.EventsSubFolder
            };
            // Null is returned when the dialog is cancelled.
            return Dialog.ShowDialog(this) == DialogResult.OK ? Dialog.FileName : null;
        }

        private void Mi_NewEvent_Click(object sender, EventArgs e)
        {
            LaunchEvent(C_Event.State.New, null);
        }

        private void Mi_OpenEvent_Click(object sender, EventArgs e)
        {
            string FileName = ChooseEventFile("Open a saved Event");
            if (FileName != null) LaunchEvent(C_Event.State.Historic, FileName);
        }

        private void Mi_RecoverEvent_Click(object sender, EventArgs e)
        {
            // Any answer other than OK abandons the command before a file is chosen.
            using (F_RecoverMsg RecoverMsg = new())
                if (RecoverMsg.ShowDialog(this) != DialogResult.OK) return;
            string FileName = ChooseEventFile("Recover an Event");
            if (FileName != null) LaunchEvent(C_Event.State.Recovered, FileName);
        }

        private void Mi_RelaunchEvent_Click(object sender, EventArgs e)
        {
            using (F_RelaunchBCSMsg RelaunchMsg = new())
                if (RelaunchMsg.ShowDialog(this) != DialogResult.OK) return;
            string FileName = ChooseEventFile("Relaunch an Event");
            if (FileName != null) LaunchEvent(C_Event.State.Relaunched, FileName);
        }

        private void Mi_PlayerList_Click(object sender, EventArgs e)
        {
            // The list in database order is the 'native' view
            new F_Players(null, sender == Mi_PlayerDbView).Show();
        }

        private void Mi_SIMPairs_Click(object sender, EventArgs e)
        {
            using F_EBUSimPairs SimPairs = new();
            SimPairs.ShowDialog(this);
        }

        private void Mi_Settings_Click(object sender, EventArgs e)
        {
            using F_Settings Settings = new();
            Settings.ShowDialog(this);
        }

        private void Mi_HistoryLog_Click(object sender, EventArgs e)
        {
            C_Utilities.LaunchHistoryLog();
        }

        private void Mi_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// A null Click is used for parent menus that only hold sub-items.
        /// </summary>
        private static ToolStripMenuItem MenuItem(string Text, EventHandler Click, params ToolStripItem[] Items)
        {
            ToolStripMenuItem Item = new(Text);
            if (Click != null) Item.Click += Click;
            Item.DropDownItems.AddRange(Items);
            return Item;
        }

        private void InitializeComponent()
        {
            Mi_NewEvent = MenuItem("&New Event", Mi_NewEvent_Click);
            Mi_OpenEvent = MenuItem("&Open Event...", Mi_OpenEvent_Click);
            Mi_RecoverEvent = MenuItem("&Recover Event...", Mi_RecoverEvent_Click);
            Mi_RelaunchEvent = MenuItem("Re&launch Event...", Mi_RelaunchEvent_Click);
            Mi_Exit = MenuItem("E&xit", Mi_Exit_Click);
            Mi_Event = MenuItem("&Event", null, Mi_NewEvent, Mi_OpenEvent, Mi_RecoverEvent, Mi_RelaunchEvent, new ToolStripSeparator(), Mi_Exit);
            Mi_PlayerList = MenuItem("Player &List", Mi_PlayerList_Click);
            Mi_PlayerDbView = MenuItem("Players in &Database Order", Mi_PlayerList_Click);
            Mi_Players = MenuItem("&Players", null, Mi_PlayerList, Mi_PlayerDbView);
            Mi_SIMPairs = MenuItem("&SIM Pairs Events", Mi_SIMPairs_Click);
            Mi_EBU = MenuItem("E&BU", null, Mi_SIMPairs);
            Mi_Settings = MenuItem("&Settings...", Mi_Settings_Click);
            Mi_HistoryLog = MenuItem("&History Log", Mi_HistoryLog_Click);
            Mi_Tools = MenuItem("&Tools", null, Mi_Settings, Mi_HistoryLog);
            Main_MenuStrip = new MenuStrip();
            Main_StatusStrip = new StatusStrip();
            Ss_Progress = new ToolStripStatusLabel();
            Main_MenuStrip.SuspendLayout();
            Main_StatusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // Main_MenuStrip
            // 
            Main_MenuStrip.Items.AddRange(new ToolStripItem[] { Mi_Event, Mi_Players, Mi_EBU, Mi_Tools });
            Main_MenuStrip.Name = "Main_MenuStrip";
            Main_MenuStrip.TabIndex = 0;
            // 
            // Main_StatusStrip
            // 
            Main_StatusStrip.Items.AddRange(new ToolStripItem[] { Ss_Progress });
            Main_StatusStrip.Name = "Main_StatusStrip";
            Main_StatusStrip.TabIndex = 1;
            // 
            // Ss_Progress
            // 
            Ss_Progress.Name = "Ss_Progress";
            Ss_Progress.Spring = true;
            Ss_Progress.TextAlign = ContentAlignment.MiddleRight;
            // 
            // F_Main
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(630, 500);
            Controls.Add(Main_StatusStrip);
            Controls.Add(Main_MenuStrip);
            MainMenuStrip = Main_MenuStrip;
            Name = "F_Main";
            StartPosition = FormStartPosition.Manual;
            Text = S_Globals.ProgramName;
            Load += F_Main_Load;
            Shown += F_Main_Shown;
            Activated += F_Main_Activated;
            FormClosing += F_Main_FormClosing;
            Main_MenuStrip.ResumeLayout(false);
            Main_MenuStrip.PerformLayout();
            Main_StatusStrip.ResumeLayout(false);
            Main_StatusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
