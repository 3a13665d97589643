/*
 * Runs the window that follows one bridge section, with tabs for players, boards, tables and
 * rounds, and results. The constructor binds it to a section. Load picks a set-up path from the
 * section and event flags, records the results grids' designed sizes and drops the tab pages that
 * do not fit the number of winners. Shown either unwinds a failed load and closes the form, or,
 * with a reporting system, schedules LaunchRRS a second later on the UI thread. Resize scales the
 * results grids when maximised and restores them on return to normal. Closing goes through the
 * abort handler unless OKtoClose is set.
 */
using System.Runtime.InteropServices;

namespace Bridge_Scorer {
    /// <summary>
    ///     Represents the windows form that tracks the progress of a section
    /// </summary>
    /// <remarks>
    ///     In normal play, displays either the Players table or results table
    /// </remarks>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class F_SectionInProgress : F_Bridge_Scorer {
        /// <summary>
        /// Win32 import that asks the system to bring the window with handle hWnd to the
        /// foreground; because SetLastError is set, a failure code can be read afterwards through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Win32 import that changes a window's position, size and Z order; hWndInsertAfter names
        /// the window to place it behind, and UFlags takes combinations of the SWP_ constants
        /// below.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint UFlags);

        /// <summary>
        /// Flag values for SetWindowPos, combined with bitwise OR: NOSIZE keeps the current size,
        /// NOMOVE keeps the current position and the 0x0010 flag leaves activation unchanged, so 1
        /// | 2 | 0x0010 alters only the Z order.
        /// </summary>
        public const int SWP_NOSIZE = 1;
        public const int SWP_NOMOVE = 2;
        public const int SWP_NOACTIVEATE = 0x0010;

        public C_Result EditedResult;
        public C_Section? ResultOwner;
        /// <summary>
        /// Gate checked by FormClosing: while false, a close first runs the abort handler and is
        /// cancelled unless that handler sets it; Shown sets it to true before closing a form whose
        /// load failed.
        /// </summary>
        public bool OKtoClose;

        /// <summary>
        /// Column widths of DGV_Results captured in Load, one slot per column by index; the Normal
        /// branch of Resize copies them back onto DGV_Results or onto both the NS and EW grids.
        /// </summary>
        int[] DGVColWidth = new int[7];

        /// <summary>
        /// Row height and font size of DGV_Results rows as designed, taken in Load; Resize
        /// multiplies both by Multiplier when maximised and puts them back when the form returns to
        /// normal.
        /// </summary>
        int DGVRowHeight;

        float DGVFontSize;

        System.Windows.Forms.ContextMenuStrip BoardsContextMenu;

        string[] DGV_BoardsClipResult = ["", "", "", ""];

        C_Result.State DGV_BoardsClipStatus;

        /// <summary>
        /// Last window state recorded by Load and by the maximised branch of Resize; the restore
        /// branch runs only when the form is Normal and this value is not.
        /// </summary>
        System.Windows.Forms.FormWindowState WState;

        /// <summary>
        /// Designed positions of the tab control and results grid, saved in Load and reused when
        /// the form returns from maximised; DGVLocation is also reused for the two-winner table
        /// layout panel.
        /// </summary>
        System.Drawing.Point TabLocation;
        System.Drawing.Point DGVLocation;

        bool IsUpdated;
        /// <summary>
        /// Designed sizes captured once in Load, before any resizing; Resize divides the current
        /// grid width by InitDGVWidth to get the column ratio and resets widths to these values.
        /// </summary>
        int InitTabHeight;
        int InitTabWidth;

        int InitDGVWidth;
        int InitDGVHeight;

        int InitFormWidth;
        int InitFormHeight;

        /// <summary>
        /// Scale factor from the last maximised resize, the smaller of the row and column ratios;
        /// reset to 1 when the form returns to normal.
        /// </summary>
        float Multiplier = 1;

        /// <summary>
        /// Public synchronisation objects exposed by the form; each semaphore starts with one free
        /// slot and allows at most one, so it admits a single holder at a time.
        /// </summary>
        public System.Threading.Mutex Mut_Board = new ();

        public System.Threading.Semaphore Sem_Players = new (1, 1);
        public System.Threading.Semaphore Sem_Results = new (1, 1);


        private string OrigValue;

        /// <summary>
        ///     Reason for abort of F_SectionInProgress_Load
        /// </summary>
        private State AbortLoad;

        /// <summary>
        /// Timer for cell editing; the constructor wires OnEditTimeout to its Elapsed event.
        /// </summary>
        private F_SectionInProgress.C_EditTimer EditTimer = new ();

        private System.Windows.Forms.TextBox EditCtrl;

        private System.Collections.Generic.List<string> Vulnerability = ["None", "NS", "EW", "All"];

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripStatusLabel Ss_Hint;
        private System.Windows.Forms.TabPage Tp_Players;
        private System.Windows.Forms.Label L_Player2;
        private System.Windows.Forms.Label L_Player1;
        private C_MyDataGridView DGV_PlayerPairs;
        private System.Windows.Forms.TextBox Tb_Status;
        private System.Windows.Forms.TextBox TB_Vulnerability;
        private System.Windows.Forms.Label L_Vulnerability;
        private C_MyDataGridView DGV_Boards;
        private System.Windows.Forms.Label L_Progress_BStatus;
        private System.Windows.Forms.Label L_Progress_Board;
        private System.Windows.Forms.TabPage Tp_TablesAndRounds;
        private System.Windows.Forms.Label L_Progress_Round;
        private System.Windows.Forms.DataGridView DGV_Rounds;
        private System.Windows.Forms.Label L_Section;
        private System.Windows.Forms.Label L_Event;
        private System.Windows.Forms.Label L_Progress_Tables;
        private System.Windows.Forms.DataGridView DGV_Tables;
        private System.Windows.Forms.DataGridView DGV_Results;
        public System.Windows.Forms.TabControl Tab_InProgress;
        public System.Windows.Forms.Label L_Result;
        private System.Windows.Forms.Label L_SectionLetter;
        private System.Windows.Forms.Label L_EventNumber;
        public System.Windows.Forms.Label L_Results_2W;
        private System.Windows.Forms.DataGridView DGV_Results_NS;
        private System.Windows.Forms.TabPage Tp_Players_2W;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name1;
        private System.Windows.Forms.DataGridViewTextBoxColumn EBUNbr1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name2;
        private System.Windows.Forms.DataGridViewTextBoxColumn EBUNbr2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataGridView DGV_Results_EW;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Round_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeStarted;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeFinished;
        private System.Windows.Forms.DataGridViewTextBoxColumn ElapsedTime;
        protected internal System.Windows.Forms.NumericUpDown NUD_Progress_Board;
        protected internal System.Windows.Forms.TabPage Tp_Boards;
        public System.Windows.Forms.TabPage Tp_Results;
        public System.Windows.Forms.TabPage Tp_Results_2W;
        public System.Windows.Forms.Button B_End;
        public System.Windows.Forms.Button B_Abort;
        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem DisplayMasterPoints;
        public C_MyDataGridView DGV_Players_NS;
        private System.Windows.Forms.PictureBox Pb_FullScreen;
        private System.Windows.Forms.PictureBox Pb_NormalScreen;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_N;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_E;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_W;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Bid;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_By;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Lead;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Tricks;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_NS_Score;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_EW_Score;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_NS_Points;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_EW_Points;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Status;
        private C_MyDataGridView DGV_Players_EW;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_TableNbr;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_TableStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Position;
        private System.Windows.Forms.DataGridViewTextBoxColumn PairNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Players;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxMPs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Points;
        private System.Windows.Forms.DataGridViewTextBoxColumn Percentage;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_MasterPoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn EW_Position;
        private System.Windows.Forms.DataGridViewTextBoxColumn EW_PairNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_EW_Players;
        private System.Windows.Forms.DataGridViewTextBoxColumn EW_MaxMPs;
        private System.Windows.Forms.DataGridViewTextBoxColumn EW_Points;
        private System.Windows.Forms.DataGridViewTextBoxColumn EW_Percentage;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_EW_MasterPoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn NS_Position;
        private System.Windows.Forms.DataGridViewTextBoxColumn NS_PairNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_NS_Players;
        private System.Windows.Forms.DataGridViewTextBoxColumn NS_MaxMPs;
        private System.Windows.Forms.DataGridViewTextBoxColumn NS_Points;
        private System.Windows.Forms.DataGridViewTextBoxColumn NS_Percentage;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_NS_MasterPoints;
        public System.Windows.Forms.ToolStripStatusLabel Ss_Progress;
        public System.Windows.Forms.StatusStrip F_SIP_StatusStrip;

        /// <summary>
        /// Binds the form to its section before Load runs: the event comes from the section and the
        /// movement is the section's first, so Movements must hold at least one entry. The form's
        /// Name becomes "Section " plus the letter, AbortLoad starts at Ok, and the edit timer gets
        /// an interval of 20000 and its Elapsed handler.
        /// </summary>
        public F_SectionInProgress (C_Section thisSection) {
            InitializeComponent();
            ThisEvent = thisSection.Event;
            ThisSection = thisSection;
            ThisMovement = ThisSection.Movements[0];
            Name = "Section " + ThisSection.Letter;
            AbortLoad = State.Ok;
            this.EditTimer.Elapsed += this.OnEditTimeout;
            this.EditTimer.Interval = 20000;
        }

        #region Events

        // Setup and Close Event Handlers routines

        private void F_SectionInProgress_Activated (object? sender, System.EventArgs e) {
            // Records this form as the application's current active form each time it gains focus,
            // then refreshes title and buttons so they reflect event or section state changed
            // while another form was active.
            C_BridgeScorer.CurrentActiveForm = this;
            C_HistoryLog.Log($"F_SectionInProgress.F_SectionInProgress_Activated - Event {ThisEvent.EventIndex + 1} Event State {ThisEvent.Status},  Section {ThisSection.Letter} State {ThisSection.Status}");
            SetUpTitleAndButtons();
        }

        private void F_SectionInProgress_FormClosed (object? sender, System.Windows.Forms.FormClosedEventArgs e) {
            // Reactivate the event form, unless this section in progress form is being closed as part of the event closure process 
            var IsLastSectionForm = true;
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms) {
                if (form.GetType().Name == "F_SectionInProgress") {
                    IsLastSectionForm = false;
                    break;
                }
            }
            // Only when no section form is found is the event's own form brought back to the
            // front.
            if (IsLastSectionForm) {
                ThisEvent.EventForm.Activate();
            }
        }


        private void F_SectionInProgress_FormClosing (object? sender, System.Windows.Forms.FormClosingEventArgs e) {
            // A close not yet approved goes through the abort handler first, passing null event
            // args; that handler may set OKtoClose, which is why the flag is tested a second time.
            if (OKtoClose == false) {
                B_Abort_Click(this, null);
            }
            if (OKtoClose == false) {
                e.Cancel = true;
                return;
            }
            // Detaches the form from its section once the close is allowed, so the section no
            // longer refers to a closing form.
            ThisSection.ProgressForm = null;
            // An empty section letter label is logged as an unknown section, in red and without
            // starting a new history block; otherwise the close is logged in blue as a new block.
            if (L_SectionLetter.Text != string.Empty) {
                C_HistoryLog.Log($"F_SectionInProgress.F_SectionInProgress_FormClosing - Event {ThisEvent.EventIndex + 1} State {ThisEvent.Status},  Section {ThisSection.Letter} State {ThisSection.Status}", historyLevel: true, newBlock: true, color: System.Drawing.Color.Blue);
            } else {
                C_HistoryLog.Log($"F_SectionInProgress.F_SectionInProgress_FormClosing - Event {ThisEvent.EventIndex + 1} State {ThisEvent.Status},  Section \"Unknown\"", historyLevel: true, newBlock: false, color: System.Drawing.Color.Red);
            }
        }

        /// <summary>
        ///     Infill this form with data in event
        /// </summary>
        private void F_SectionInProgress_Load (object sender, System.EventArgs e) {
            C_HistoryLog.Log($"F_SectionInProgress.F_SectionInProgress_Load - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}");
            // Index of this section in the event's list, matched by ID; a section not in the list
            // counts as one past the last. The form is offset from the event form by (index + 1) ×
            // WndOffset on both axes, so with WndOffset 20 the section at index 1 opens 40 pixels
            // right and down.
            var counter = ThisEvent.Sections.FindIndex(x => x.ID == ThisSection.ID);
            if (counter == -1) counter = ThisEvent.Sections.Count;
            Location = new System.Drawing.Point(ThisEvent.EventForm.Location.X + (counter + 1) * S_Globals.WndOffset, ThisEvent.EventForm.Location.Y + (counter + 1) * S_Globals.WndOffset);
            // Enter triggers B_End and Escape triggers B_Abort, and the buttons carry OK and
            // Cancel as their dialog results.
            AcceptButton = B_End;
            CancelButton = B_Abort;
            B_End.DialogResult = System.Windows.Forms.DialogResult.OK;
            B_Abort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Starting window state, against which Resize later detects a return to normal.
            WState = WindowState;
            
            // These designed sizes and positions must be taken here, before any resize, because
            // Resize both scales from and restores to them.
            InitTabWidth = Tab_InProgress.Width;
            InitTabHeight = Tab_InProgress.Height;
            TabLocation = Tab_InProgress.Location;

            DGVLocation = DGV_Results.Location;
            InitDGVWidth = DGV_Results.Width;
            InitDGVHeight = DGV_Results.Height;

            InitFormWidth = this.Width;
            InitFormHeight = this.Height;
            DGVRowHeight = DGV_Results.RowTemplate.Height;
            DGVFontSize = DGV_Results.RowsDefaultCellStyle.Font.Size;
            // Copies each DGV_Results column width into DGVColWidth by index; DGVColWidth has
            // seven slots.
            for (var i = 0; i < DGV_Results.Columns.Count; i++) {
                DGVColWidth[i] = DGV_Results.Columns[i].Width;
            }
            // Initialise the section display
            // The SectionInProgress form for MultiSection events merely displays the details of individual section which have been created but not finished
            // Skip the full initialisation code which loads player and result data from descriptor files
            // Just set up the boardsets datagridview, tables & rounds, screen titles, etc
            if (ThisSection.Status == C_Section.State.MultiSection) {
                this.AddMultiSIP();
                // If resuming a previous session for an event, load the boardsets from  descriptor files
            } else if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic || (ThisEvent.Status & C_Event.State.Recovered) == C_Event.State.Recovered || (ThisEvent.Status & C_Event.State.Relaunched) == C_Event.State.Relaunched) {
                AddHistoricSIP();
                // If starting a new event, prompt user for hand boards files to be loaded
            } else if ((ThisEvent.Status & C_Event.State.New) == C_Event.State.New) {
                AddNewSIP();
            } else {
                // No branch matched, so AbortLoad records the reason and set-up stops here; Shown
                // then reports the reason and closes the form.
                C_HistoryLog.Log($"F_SectionInProgress.F_SectionInProgress_Load - Unknown / unexpected Section - Aborting display of F_SectionInProgress form",
                    historyLevel: true,
                    newBlock: false,
                    color: System.Drawing.Color.Red);
                AbortLoad = State.UnexpectedSection;
                return;
            }
            // Only a new event stamps the section's start time and saves the event at once,
            // passing false to SaveEvent.
            if ((ThisEvent.Status & C_Event.State.New) == C_Event.State.New) {
                ThisSection.SectionStart = System.DateTime.Now;
                ThisEvent.SaveEvent(false);
            }
            SetUpTitleAndButtons();
            // Remove or display obsolete TabPages
            if (ThisSection.Status != C_Section.State.MultiSection) {
                // A one-winner event keeps Tp_Players and Tp_Results and drops the two-winner
                // pages; any other count keeps the two-winner pages instead. MultiSection forms
                // keep every page.
                if (ThisSection.Event.NbrWinners == 1) {
                    Tab_InProgress.TabPages.Remove(Tp_Players_2W);
                    Tab_InProgress.TabPages.Remove(Tp_Results_2W);
                } else {
                    Tab_InProgress.TabPages.Remove(Tp_Players);
                    Tab_InProgress.TabPages.Remove(Tp_Results);
                }
            }
            // Mono leaves hidden the page that takes the place of a removed selected page
            Tab_InProgress.SelectedTab.Hide();
            Tab_InProgress.SelectedTab.Show();
            // Set up for the correct initial display
            if (ThisSection.Status == C_Section.State.MultiSection) {
                ActiveControl = Tp_Boards;
                DGV_Boards.CurrentCell = null;
            } else if (C_Settings.ReportingSystem != S_Globals.ReportingSystem.Manual && (ThisEvent.Status & C_Event.State.New) == C_Event.State.New) {
                ActiveControl = Tp_TablesAndRounds;
                DGV_Tables.CurrentCell = null;
            } else if (ThisEvent.NbrWinners == 1) {
                ActiveControl = Tp_Players;
                DGV_PlayerPairs.CurrentCell = null;
            } else {
                ActiveControl = Tp_Players_2W;
                DGV_Players_EW.CurrentCell = null;
                DGV_Players_NS.CurrentCell = null;
            }
            C_HistoryLog.Log($"F_SectionInProgress.F_SectionInProgress_Load - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Section Status {ThisSection.Status}, ActiveControl {ActiveControl.Name}");
        }

        private void F_SectionInProgress_Resize (object? sender, System.EventArgs e) {
            // Both ratios default to 1; the method does nothing unless a results page is the
            // selected tab.
            var RowMultiplier = 1.0F;
            var ColumnMultiplier = 1f;
            System.Windows.Forms.Label? ResultLabelPtr = null;
            if (!(Tab_InProgress.SelectedTab == Tp_Results || Tab_InProgress.SelectedTab == Tp_Results_2W))
                return;
            var SectionDGV = DGV_Results;
            var FullScreenResults = Tab_InProgress.SelectedTab;
            if (WindowState == System.Windows.Forms.FormWindowState.Maximized) {

                // Rows to fit: the section's own team count, or for a MultiSection form the sum
                // over the event's other sections; capped at 50, so larger fields are sized as if
                // they had 50 teams.
                var NbrTeams =
                   ThisSection.Status != C_Section.State.MultiSection
                   ? ThisSection.NbrTeams
                   : (from s in ThisEvent.Sections where s.Status != C_Section.State.MultiSection select s.NbrTeams).Sum();
                if (NbrTeams > 50) NbrTeams = 50;

                if (FullScreenResults == Tp_Results) { // North South only
                    // Example: grid height 800, header 40 and 20 teams at row height 25 give
                    // RowMultiplier 760 / 500 = 1.52; width 1500 against InitDGVWidth 1000 gives
                    // 1.5. Multiplier takes the smaller, 1.5, so the rows fit vertically without
                    // the grid outgrowing the width.
                    RowMultiplier = (SectionDGV.Height - SectionDGV.ColumnHeadersHeight) / (float)(NbrTeams * DGVRowHeight);
                    ColumnMultiplier = (float)SectionDGV.Width / InitDGVWidth;
                    Multiplier = RowMultiplier > ColumnMultiplier ? ColumnMultiplier : RowMultiplier;
                    C_HistoryLog.Log($"F_SectionInProgress.F_SectionInProgress_ReSize - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Row Multiplier {RowMultiplier}, Column Multiplier {ColumnMultiplier},DGV Height {SectionDGV.Height}, DGV ColHeader Height{SectionDGV.ColumnHeadersHeight}, DGV Row Height {SectionDGV.ColumnHeadersHeight}");

                    // Widths grow only when Multiplier exceeds 1, each column scaling from its
                    // present width; otherwise the grid stays at its designed width while rows may
                    // shrink.
                    if (Multiplier > 1) {
                        SectionDGV.Width = (int)(InitDGVWidth * Multiplier);
                        for (int i = 0; i < SectionDGV.Columns.Count; i++) {
                            SectionDGV.Columns[i].Width = (int)(SectionDGV.Columns[i].Width * Multiplier);
                        }
                    } else {
                        SectionDGV.Width = InitDGVWidth;
                    }
                    // Centres the grid horizontally in the tab control, keeping its vertical
                    // position.
                    SectionDGV.Location = new System.Drawing.Point((Tab_InProgress.Width - SectionDGV.Width) / 2, (SectionDGV.Location).Y);
                    // Every row gets the scaled height and a new bold font at the scaled size, so
                    // text grows with the rows.
                    for (var i = 0; i < SectionDGV.Rows.Count; i++) {
                        SectionDGV.Rows[i].Height = (int)(DGVRowHeight * Multiplier);
                        SectionDGV.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(SectionDGV.Font.FontFamily, (float)((DGVFontSize) * Multiplier), System.Drawing.FontStyle.Bold);
                    }
                    WState = WindowState;
                } else { // Maximised for NS_EW [Two winners]
                    // Teams are split across the NS and EW grids, so each needs half the rows
                    // rounded up: 21 teams give (21 + 1) / 2 = 11 rows. The ratio is measured on
                    // the NS grid and applied to both grids.
                    var NbrRows = (NbrTeams + 1) / 2;
                    RowMultiplier = (DGV_Results_NS.Height - DGV_Results_NS.ColumnHeadersHeight) / (float)(NbrRows * DGVRowHeight);
                    ColumnMultiplier = (float)DGV_Results_NS.Width / InitDGVWidth;
                    Multiplier = RowMultiplier > ColumnMultiplier ? ColumnMultiplier : RowMultiplier;
                    C_HistoryLog.Log($"F_SectionInProgress.F_SectionInProgress_ReSize - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Row Multiplier {RowMultiplier}, Column Multiplier {ColumnMultiplier},DGV Height {SectionDGV.Height}, DGV ColHeader Height{SectionDGV.ColumnHeadersHeight}, DGV Row Height {SectionDGV.ColumnHeadersHeight}");

                    if (Multiplier > 1) {
                        // In two-winner mode the table layout panel holding both grids is widened
                        // and later centred, rather than a single grid.
                        tableLayoutPanel2.Width = (int)(InitDGVWidth * Multiplier);
                        for (int i = 0; i < DGV_Results_NS.Columns.Count; i++) {
                            DGV_Results_NS.Columns[i].Width = (int)(DGV_Results_NS.Columns[i].Width * Multiplier);
                        }
                        for (int i = 0; i < DGV_Results_EW.Columns.Count; i++) {
                            DGV_Results_EW.Columns[i].Width = (int)(DGV_Results_EW.Columns[i].Width * Multiplier);
                        }
                    } else {
                        tableLayoutPanel2.Width = InitDGVWidth;
                    }
                    tableLayoutPanel2.Location = new System.Drawing.Point((Tab_InProgress.Width - tableLayoutPanel2.Width) / 2, (tableLayoutPanel2.Location).Y);
                    for (var i = 0; i < DGV_Results_NS.Rows.Count; i++) {
                        DGV_Results_NS.Rows[i].Height = (int)(DGVRowHeight * Multiplier);
                        DGV_Results_NS.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(DGV_Results_NS.Font.FontFamily, (float)((DGVFontSize) * Multiplier), System.Drawing.FontStyle.Bold);
                    }
                    for (var i = 0; i < DGV_Results_EW.Rows.Count; i++) {
                        DGV_Results_EW.Rows[i].Height = (int)(DGVRowHeight * Multiplier);
                        DGV_Results_EW.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(DGV_Results_EW.Font.FontFamily, (float)((DGVFontSize) * Multiplier), System.Drawing.FontStyle.Bold);
                    }
                    WState = WindowState;
                }
                // Swaps the picture boxes so only the normal-screen one is shown and clickable
                // while maximised.
                Pb_NormalScreen.Enabled = true;
                Pb_NormalScreen.Visible = true;
                Pb_FullScreen.Enabled = false;
                Pb_FullScreen.Visible = false;

            } else if (WindowState == System.Windows.Forms.FormWindowState.Normal && WState != System.Windows.Forms.FormWindowState.Normal) {
                Tab_InProgress.Width = InitTabWidth;
                Tab_InProgress.Location = TabLocation;
                Multiplier = 1;
                if (ThisSection.Event.NbrWinners == 1) {
                    DGV_Results.Width = InitDGVWidth;
                    DGV_Results.Location = DGVLocation;
                    for (int i = 0; i < DGV_Results.Rows.Count; i++) {
                        DGV_Results.Rows[i].Height = DGVRowHeight;
                        DGV_Results.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(DGV_Results.Font.FontFamily, DGVFontSize, System.Drawing.FontStyle.Bold);
                    }
                } else {
                    tableLayoutPanel2.Width = InitDGVWidth;
                    tableLayoutPanel2.Location = DGVLocation;
                    for (int i = 0; i < DGV_Results_NS.Rows.Count; i++) {
                        DGV_Results_NS.Rows[i].Height = DGVRowHeight;
                        DGV_Results_NS.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(DGV_Results_NS.Font.FontFamily, DGVFontSize, System.Drawing.FontStyle.Bold);
                    }
                    for (int i = 0; i < DGV_Results_EW.Rows.Count; i++) {
                        DGV_Results_EW.Rows[i].Height = DGVRowHeight;
                        DGV_Results_EW.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(DGV_Results_EW.Font.FontFamily, DGVFontSize, System.Drawing.FontStyle.Bold);
                    }
                }
                // Restore original row and column sizes
                // Reset column widths and rows - important as they are reset when DGV is reinitialised with new session data
                if (ThisSection.Event.NbrWinners == 1) {
                for (int i = 0; i < DGV_Results.Columns.Count; i++) {
                    DGV_Results.Columns[i].Width = DGVColWidth[i];
                }
                } else {
                    for (int i = 0; i < DGV_Results_NS.Columns.Count; i++) {
                        DGV_Results_NS.Columns[i].Width = DGVColWidth[i];
                    }
                    for (int i = 0; i < DGV_Results_EW.Columns.Count; i++) {
                        DGV_Results_EW.Columns[i].Width = DGVColWidth[i];
                    }
                }
                // The players column is then set to 400 while the menu item reads "Display Master
                // Points", and to 340 otherwise.
                if (ThisSection.Event.NbrWinners == 1) {
                    DGV_Results.Columns["C_Players"]!.Width = DisplayMasterPoints.Text == "Display Master Points" ? 400 : 340;
                } else {
                    DGV_Results_NS.Columns[2]!.Width = DisplayMasterPoints.Text == "Display Master Points" ? 400 : 340;
                    DGV_Results_EW.Columns[2]!.Width = DisplayMasterPoints.Text == "Display Master Points" ? 400 : 340;
                }
                C_HistoryLog.Log($"F_SectionInProgress.F_SectionInProgress_ReSize - Event {ThisEvent.EventIndex + 1},Section {ThisSection.Letter} Results TabPage Normalised");
                // Shows the full-screen picture box again and hides the normal-screen one.
                Pb_NormalScreen.Enabled = false;
                Pb_NormalScreen.Visible = false;
                Pb_FullScreen.Enabled = true;
                Pb_FullScreen.Visible = true;
            } else {
                return;
            }
            // Reached from either the maximised or the restored branch: the heading label for the
            // page in use is recentred across the tab control's current width.
            ResultLabelPtr = FullScreenResults == Tp_Results ? L_Result : L_Results_2W;
            ResultLabelPtr.Location = new System.Drawing.Point((Tab_InProgress.Width - ResultLabelPtr.Width) / 2, ResultLabelPtr.Location!.Y);
        }

        private void F_SectionInProgress_Shown (object? sender, System.EventArgs e) {
            // If section is aborting because the data files could not be located...
            if (AbortLoad != State.Ok) {
                ThisSection.AccessReadTimer = null;
                C_ReportingSystem.DecrementUsers(ThisEvent);
                ThisSection.Status = C_Section.State.Not_Started;
                ThisSection.UserControl.B_Remove.Enabled = true;
                ThisSection.UserControl.B_Start.Enabled = true;
                ThisSection.UserControl.B_View.Enabled = true;
                // CenterWinDialog wraps the message box; each known AbortLoad reason gets its own
                // text, and any other reason gets the unexpected-state message.
                using (new CenterWinDialog(this)) {
                    if (AbortLoad == State.PlayerReadError) {
                        _ = System.Windows.Forms.MessageBox.Show(this, "Error Reading Players from XML Descriptor File", "Bridge Gem (" + S_Globals.VersionNumber + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    } else if (AbortLoad == State.ResultReadError) {
                        _ = System.Windows.Forms.MessageBox.Show(this, "Error Reading Results from XML Descriptor File", "Bridge Gem (" + S_Globals.VersionNumber + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    } else if (AbortLoad == State.NbrBoardSetsError) {
                        _ = System.Windows.Forms.MessageBox.Show(this, $"Error in Movement File: Number of Boardsets incompatible with number in Movement File: {ThisMovement.NbrBrdSets}", "Bridge Gem (" + S_Globals.VersionNumber + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    } else {
                        _ = System.Windows.Forms.MessageBox.Show(this, "Unable to load Section Progress form - unexpected Event state", "Bridge Gem (" + S_Globals.VersionNumber + ")", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    }
                }
                // Setting OKtoClose first lets FormClosing skip the abort handler and accept this
                // close.
                OKtoClose = true;
                this.Close();
            } else {
                if ((ThisEvent.Status & C_Event.State.Recovered) == C_Event.State.Recovered || (ThisEvent.Status & C_Event.State.Relaunched) == C_Event.State.Relaunched) {
                     // The check covers recovered or relaunched events; after the switch to New
                     // the event form's title is rebuilt from the new status. All returns true for
                     // an empty section list as well.
                     if (ThisEvent.Sections.All(x => x.Status == C_Section.State.In_Progress)) {
                          // must have been a restored event with no sessions completed, so change state to New and make suitable modifications
                          ThisEvent.Status = C_Event.State.New;
                          ThisEvent.EventForm.Text = ThisEvent.EventTitle();
                    }
                }
                Activate();                                 // Not user32's SetForegroundWindow: Mono has no user32
                // The reporting link is scheduled only for a reporting system other than Manual
                // and only for a real section, never for a MultiSection form.
                if (C_Settings.ReportingSystem != S_Globals.ReportingSystem.Manual) {
                    if (ThisSection.Status != C_Section.State.MultiSection) {
                        // The continuation is scheduled on the UI thread's synchronization context,
                        // so LaunchRRS touches the form and its controls on the UI thread.
                        // The one-second delay gives other section forms opening at the same time
                        // a chance to register their users before the reporting link starts.
                        _ = System.Threading.Tasks.Task.Delay(System.TimeSpan.FromSeconds(1)).ContinueWith(t => LaunchRRS(), System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
                        // Launch the RRS after 1s delay to allow other sessions to assign users
                    }
                }
            }
        }

        /// <summary>
        /// Launches the reporting system only for a new or relaunched event; on failure an error is
        /// shown and no read timer starts. A recovered event that was not relaunched skips the
        /// launch but still gets the timer, and an event flagged Historic gets neither.
        /// </summary>
        private void LaunchRRS () {
            if ((ThisEvent.Status & C_Event.State.New) == C_Event.State.New || (ThisEvent.Status & C_Event.State.Relaunched) == C_Event.State.Relaunched) {
                var LaunchResult = C_ReportingSystem.LaunchRRS(ThisSection);
                if (!LaunchResult) {
                    using (new CenterWinDialog(this.ParentForm)) {
                        _ = System.Windows.Forms.MessageBox.Show(this, "Failed to launch the Results Reporting System selected", "Bridge Gem (" + S_Globals.VersionNumber + ")", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    return;
                }
            }
            if ((ThisEvent.Status & C_Event.State.Historic) == 0) {
                // The timer from C_Bridgemate.SetTimer is stored on the section; the abort path in
                // Shown sets this same property to null.
                C_HistoryLog.Log($"F_SectionInProgress.LaunchRRS - Event {ThisEvent.EventIndex + 1} Starting Read Database Timer with {C_ReportingSystem.NbrUsers} Users ");
                ThisSection.AccessReadTimer = C_Bridgemate.SetTimer();
            }
        }

        #endregion
    }
}
