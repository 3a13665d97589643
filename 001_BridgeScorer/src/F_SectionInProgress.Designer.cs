namespace Bridge_Scorer
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class F_SectionInProgress
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle boardsHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle centredStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle resultsRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle playersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.DisplayMasterPoints = new System.Windows.Forms.ToolStripMenuItem();
            this.L_Section = new System.Windows.Forms.Label();
            this.L_SectionLetter = new System.Windows.Forms.Label();
            this.L_Event = new System.Windows.Forms.Label();
            this.L_EventNumber = new System.Windows.Forms.Label();
            this.Pb_FullScreen = new System.Windows.Forms.PictureBox();
            this.Pb_NormalScreen = new System.Windows.Forms.PictureBox();
            this.Tab_InProgress = new System.Windows.Forms.TabControl();
            this.Tp_TablesAndRounds = new System.Windows.Forms.TabPage();
            this.L_Progress_Tables = new System.Windows.Forms.Label();
            this.DGV_Tables = new System.Windows.Forms.DataGridView();
            this.C_TableNbr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_TableStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_Progress_Round = new System.Windows.Forms.Label();
            this.DGV_Rounds = new System.Windows.Forms.DataGridView();
            this.Col_Round_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeStarted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeFinished = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ElapsedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tp_Players = new System.Windows.Forms.TabPage();
            this.L_Player1 = new System.Windows.Forms.Label();
            this.L_Player2 = new System.Windows.Forms.Label();
            this.DGV_PlayerPairs = new Bridge_Scorer.C_MyDataGridView();
            this.Name1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EBUNbr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EBUNbr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tp_Players_2W = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.DGV_Players_NS = new Bridge_Scorer.C_MyDataGridView();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Players_EW = new Bridge_Scorer.C_MyDataGridView();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tp_Boards = new System.Windows.Forms.TabPage();
            this.L_Progress_Board = new System.Windows.Forms.Label();
            this.NUD_Progress_Board = new System.Windows.Forms.NumericUpDown();
            this.L_Vulnerability = new System.Windows.Forms.Label();
            this.TB_Vulnerability = new System.Windows.Forms.TextBox();
            this.L_Progress_BStatus = new System.Windows.Forms.Label();
            this.Tb_Status = new System.Windows.Forms.TextBox();
            this.DGV_Boards = new Bridge_Scorer.C_MyDataGridView();
            this.C_N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_E = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_W = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Bid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_By = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Lead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Tricks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_NS_Score = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_EW_Score = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_NS_Points = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_EW_Points = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tp_Results = new System.Windows.Forms.TabPage();
            this.L_Result = new System.Windows.Forms.Label();
            this.DGV_Results = new System.Windows.Forms.DataGridView();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PairNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Players = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxMPs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Points = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Percentage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_MasterPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tp_Results_2W = new System.Windows.Forms.TabPage();
            this.L_Results_2W = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.DGV_Results_NS = new System.Windows.Forms.DataGridView();
            this.NS_Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NS_PairNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_NS_Players = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NS_MaxMPs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NS_Points = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NS_Percentage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_NS_MasterPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Results_EW = new System.Windows.Forms.DataGridView();
            this.EW_Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EW_PairNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_EW_Players = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EW_MaxMPs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EW_Points = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EW_Percentage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_EW_MasterPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.B_End = new System.Windows.Forms.Button();
            this.B_Abort = new System.Windows.Forms.Button();
            this.F_SIP_StatusStrip = new System.Windows.Forms.StatusStrip();
            this.Ss_Hint = new System.Windows.Forms.ToolStripStatusLabel();
            this.Ss_Progress = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_FullScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_NormalScreen)).BeginInit();
            this.Tab_InProgress.SuspendLayout();
            this.Tp_TablesAndRounds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Tables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Rounds)).BeginInit();
            this.Tp_Players.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_PlayerPairs)).BeginInit();
            this.Tp_Players_2W.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Players_NS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Players_EW)).BeginInit();
            this.Tp_Boards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Progress_Board)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Boards)).BeginInit();
            this.Tp_Results.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Results)).BeginInit();
            this.Tp_Results_2W.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Results_NS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Results_EW)).BeginInit();
            this.F_SIP_StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // shared cell styles
            // 
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            boardsHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            boardsHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            boardsHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            boardsHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            boardsHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            centredStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            centredStyle.BackColor = System.Drawing.SystemColors.Window;
            centredStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            centredStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            centredStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            centredStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            centredStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            resultsRowsStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            playersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DisplayMasterPoints});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // DisplayMasterPoints
            // 
            this.DisplayMasterPoints.Enabled = false;
            this.DisplayMasterPoints.Name = "DisplayMasterPoints";
            this.DisplayMasterPoints.Size = new System.Drawing.Size(140, 20);
            this.DisplayMasterPoints.Text = "Display Master Points";
            this.DisplayMasterPoints.Click += new System.EventHandler(this.DisplayMasterPoints_Click);
            // 
            // L_Section
            // 
            this.L_Section.AutoSize = true;
            this.L_Section.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Section.Location = new System.Drawing.Point(400, 30);
            this.L_Section.Name = "L_Section";
            this.L_Section.Size = new System.Drawing.Size(84, 24);
            this.L_Section.TabIndex = 1;
            this.L_Section.Text = "Section ";
            // 
            // L_SectionLetter
            // 
            this.L_SectionLetter.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_SectionLetter.ForeColor = System.Drawing.Color.Blue;
            this.L_SectionLetter.Location = new System.Drawing.Point(484, 30);
            this.L_SectionLetter.Name = "L_SectionLetter";
            this.L_SectionLetter.Size = new System.Drawing.Size(14, 24);
            this.L_SectionLetter.TabIndex = 2;
            // 
            // L_Event
            // 
            this.L_Event.AutoSize = true;
            this.L_Event.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Event.Location = new System.Drawing.Point(498, 30);
            this.L_Event.Name = "L_Event";
            this.L_Event.Size = new System.Drawing.Size(80, 24);
            this.L_Event.TabIndex = 3;
            this.L_Event.Text = "  Event ";
            // 
            // L_EventNumber
            // 
            this.L_EventNumber.AutoSize = true;
            this.L_EventNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_EventNumber.ForeColor = System.Drawing.Color.Blue;
            this.L_EventNumber.Location = new System.Drawing.Point(578, 30);
            this.L_EventNumber.Name = "L_EventNumber";
            this.L_EventNumber.Size = new System.Drawing.Size(0, 24);
            this.L_EventNumber.TabIndex = 4;
            // 
            // Pb_FullScreen
            // 
            this.Pb_FullScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Pb_FullScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pb_FullScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pb_FullScreen.Enabled = false;
            this.Pb_FullScreen.Location = new System.Drawing.Point(964, 30);
            this.Pb_FullScreen.Name = "Pb_FullScreen";
            this.Pb_FullScreen.Size = new System.Drawing.Size(24, 24);
            this.Pb_FullScreen.TabIndex = 5;
            this.Pb_FullScreen.TabStop = false;
            this.Pb_FullScreen.Visible = false;
            this.Pb_FullScreen.Click += new System.EventHandler(this.Pb_FullScreen_Click);
            // 
            // Pb_NormalScreen
            // 
            this.Pb_NormalScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Pb_NormalScreen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pb_NormalScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pb_NormalScreen.Enabled = false;
            this.Pb_NormalScreen.Location = new System.Drawing.Point(964, 30);
            this.Pb_NormalScreen.Name = "Pb_NormalScreen";
            this.Pb_NormalScreen.Size = new System.Drawing.Size(24, 24);
            this.Pb_NormalScreen.TabIndex = 6;
            this.Pb_NormalScreen.TabStop = false;
            this.Pb_NormalScreen.Visible = false;
            this.Pb_NormalScreen.Click += new System.EventHandler(this.Pb_NormalScreen_Click);
            // 
            // Tab_InProgress
            // 
            this.Tab_InProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tab_InProgress.Controls.Add(this.Tp_TablesAndRounds);
            this.Tab_InProgress.Controls.Add(this.Tp_Players);
            this.Tab_InProgress.Controls.Add(this.Tp_Players_2W);
            this.Tab_InProgress.Controls.Add(this.Tp_Boards);
            this.Tab_InProgress.Controls.Add(this.Tp_Results);
            this.Tab_InProgress.Controls.Add(this.Tp_Results_2W);
            this.Tab_InProgress.Location = new System.Drawing.Point(12, 64);
            this.Tab_InProgress.Name = "Tab_InProgress";
            this.Tab_InProgress.SelectedIndex = 0;
            this.Tab_InProgress.Size = new System.Drawing.Size(976, 566);
            this.Tab_InProgress.TabIndex = 7;
            this.Tab_InProgress.SelectedIndexChanged += new System.EventHandler(this.Tab_InProgress_SelectedIndexChanged);
            // 
            // Tp_TablesAndRounds
            // 
            this.Tp_TablesAndRounds.Controls.Add(this.L_Progress_Tables);
            this.Tp_TablesAndRounds.Controls.Add(this.DGV_Tables);
            this.Tp_TablesAndRounds.Controls.Add(this.L_Progress_Round);
            this.Tp_TablesAndRounds.Controls.Add(this.DGV_Rounds);
            this.Tp_TablesAndRounds.Location = new System.Drawing.Point(4, 22);
            this.Tp_TablesAndRounds.Name = "Tp_TablesAndRounds";
            this.Tp_TablesAndRounds.Size = new System.Drawing.Size(968, 540);
            this.Tp_TablesAndRounds.TabIndex = 0;
            this.Tp_TablesAndRounds.Text = "Tables and Rounds";
            this.Tp_TablesAndRounds.UseVisualStyleBackColor = true;
            this.Tp_TablesAndRounds.Enter += new System.EventHandler(this.Tp_TablesAndRounds_Enter);
            // 
            // L_Progress_Tables
            // 
            this.L_Progress_Tables.AutoSize = true;
            this.L_Progress_Tables.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Progress_Tables.Location = new System.Drawing.Point(30, 12);
            this.L_Progress_Tables.Name = "L_Progress_Tables";
            this.L_Progress_Tables.Size = new System.Drawing.Size(52, 16);
            this.L_Progress_Tables.TabIndex = 0;
            this.L_Progress_Tables.Text = "Tables";
            // 
            // DGV_Tables
            // 
            this.DGV_Tables.AllowUserToAddRows = false;
            this.DGV_Tables.AllowUserToDeleteRows = false;
            this.DGV_Tables.AllowUserToResizeRows = false;
            this.DGV_Tables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.DGV_Tables.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGV_Tables.ColumnHeadersHeight = 30;
            this.DGV_Tables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Tables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_TableNbr,
            this.C_TableStatus});
            this.DGV_Tables.DefaultCellStyle = centredStyle;
            this.DGV_Tables.Location = new System.Drawing.Point(30, 36);
            this.DGV_Tables.MultiSelect = false;
            this.DGV_Tables.Name = "DGV_Tables";
            this.DGV_Tables.ReadOnly = true;
            this.DGV_Tables.RowHeadersVisible = false;
            this.DGV_Tables.RowTemplate.Height = 20;
            this.DGV_Tables.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGV_Tables.Size = new System.Drawing.Size(303, 490);
            this.DGV_Tables.TabIndex = 1;
            // 
            // DGV_Tables columns
            // 
            this.C_TableNbr.HeaderText = "Table";
            this.C_TableNbr.Name = "C_TableNbr";
            this.C_TableNbr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_TableNbr.Width = 150;
            this.C_TableStatus.HeaderText = "Status";
            this.C_TableStatus.Name = "C_TableStatus";
            this.C_TableStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_TableStatus.Width = 150;
            // 
            // L_Progress_Round
            // 
            this.L_Progress_Round.AutoSize = true;
            this.L_Progress_Round.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Progress_Round.Location = new System.Drawing.Point(365, 12);
            this.L_Progress_Round.Name = "L_Progress_Round";
            this.L_Progress_Round.Size = new System.Drawing.Size(59, 16);
            this.L_Progress_Round.TabIndex = 2;
            this.L_Progress_Round.Text = "Rounds";
            // 
            // DGV_Rounds
            // 
            this.DGV_Rounds.AllowUserToAddRows = false;
            this.DGV_Rounds.AllowUserToDeleteRows = false;
            this.DGV_Rounds.AllowUserToResizeRows = false;
            this.DGV_Rounds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.DGV_Rounds.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGV_Rounds.ColumnHeadersHeight = 30;
            this.DGV_Rounds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Rounds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Round_Status,
            this.TimeStarted,
            this.TimeFinished,
            this.ElapsedTime});
            this.DGV_Rounds.DefaultCellStyle = centredStyle;
            this.DGV_Rounds.Location = new System.Drawing.Point(365, 36);
            this.DGV_Rounds.MultiSelect = false;
            this.DGV_Rounds.Name = "DGV_Rounds";
            this.DGV_Rounds.ReadOnly = true;
            this.DGV_Rounds.RowHeadersDefaultCellStyle = headerStyle;
            this.DGV_Rounds.RowHeadersWidth = 70;
            this.DGV_Rounds.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV_Rounds.RowTemplate.Height = 20;
            this.DGV_Rounds.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGV_Rounds.Size = new System.Drawing.Size(573, 490);
            this.DGV_Rounds.TabIndex = 3;
            this.DGV_Rounds.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Rounds_CellDoubleClick);
            // 
            // DGV_Rounds columns
            // 
            this.Col_Round_Status.HeaderText = "Status";
            this.Col_Round_Status.Name = "Col_Round_Status";
            this.Col_Round_Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Round_Status.Width = 130;
            this.TimeStarted.HeaderText = "Started";
            this.TimeStarted.Name = "TimeStarted";
            this.TimeStarted.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TimeStarted.Width = 90;
            this.TimeFinished.HeaderText = "Finished";
            this.TimeFinished.Name = "TimeFinished";
            this.TimeFinished.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TimeFinished.Width = 90;
            this.ElapsedTime.HeaderText = "Elapsed Time / Comments";
            this.ElapsedTime.Name = "ElapsedTime";
            this.ElapsedTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ElapsedTime.Width = 170;
            // 
            // Tp_Players
            // 
            this.Tp_Players.Controls.Add(this.L_Player1);
            this.Tp_Players.Controls.Add(this.L_Player2);
            this.Tp_Players.Controls.Add(this.DGV_PlayerPairs);
            this.Tp_Players.Location = new System.Drawing.Point(4, 22);
            this.Tp_Players.Name = "Tp_Players";
            this.Tp_Players.Size = new System.Drawing.Size(968, 540);
            this.Tp_Players.TabIndex = 1;
            this.Tp_Players.Text = "Players";
            this.Tp_Players.UseVisualStyleBackColor = true;
            this.Tp_Players.Enter += new System.EventHandler(this.Tp_Players_Enter);
            // 
            // L_Player1
            // 
            this.L_Player1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Player1.Location = new System.Drawing.Point(232, 12);
            this.L_Player1.Name = "L_Player1";
            this.L_Player1.Size = new System.Drawing.Size(280, 20);
            this.L_Player1.TabIndex = 0;
            this.L_Player1.Text = "Player 1";
            this.L_Player1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L_Player2
            // 
            this.L_Player2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Player2.Location = new System.Drawing.Point(512, 12);
            this.L_Player2.Name = "L_Player2";
            this.L_Player2.Size = new System.Drawing.Size(280, 20);
            this.L_Player2.TabIndex = 1;
            this.L_Player2.Text = "Player 2";
            this.L_Player2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DGV_PlayerPairs
            // 
            this.DGV_PlayerPairs.AllowUserToAddRows = false;
            this.DGV_PlayerPairs.AllowUserToDeleteRows = false;
            this.DGV_PlayerPairs.AllowUserToResizeRows = false;
            this.DGV_PlayerPairs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.DGV_PlayerPairs.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGV_PlayerPairs.ColumnHeadersHeight = 30;
            this.DGV_PlayerPairs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_PlayerPairs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name1,
            this.EBUNbr1,
            this.Name2,
            this.EBUNbr2});
            this.DGV_PlayerPairs.Location = new System.Drawing.Point(172, 36);
            this.DGV_PlayerPairs.MultiSelect = false;
            this.DGV_PlayerPairs.Name = "DGV_PlayerPairs";
            this.DGV_PlayerPairs.RowHeadersDefaultCellStyle = headerStyle;
            this.DGV_PlayerPairs.RowHeadersWidth = 60;
            this.DGV_PlayerPairs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV_PlayerPairs.RowTemplate.Height = 20;
            this.DGV_PlayerPairs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGV_PlayerPairs.Size = new System.Drawing.Size(623, 490);
            this.DGV_PlayerPairs.TabIndex = 2;
            this.DGV_PlayerPairs.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGV_PlayerPairs_CellBeginEdit);
            this.DGV_PlayerPairs.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_PlayerPairs_CellDoubleClick);
            this.DGV_PlayerPairs.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_PlayerPairs_CellValidated);
            this.DGV_PlayerPairs.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DGV_PlayerPairs_CellValidating);
            // 
            // DGV_PlayerPairs columns
            // 
            this.Name1.HeaderText = "Name";
            this.Name1.Name = "Name1";
            this.Name1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name1.Width = 200;
            this.EBUNbr1.HeaderText = "EBU No.";
            this.EBUNbr1.Name = "EBUNbr1";
            this.EBUNbr1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EBUNbr1.Width = 80;
            this.Name2.HeaderText = "Name";
            this.Name2.Name = "Name2";
            this.Name2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name2.Width = 200;
            this.EBUNbr2.HeaderText = "EBU No.";
            this.EBUNbr2.Name = "EBUNbr2";
            this.EBUNbr2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EBUNbr2.Width = 80;
            // 
            // Tp_Players_2W
            // 
            this.Tp_Players_2W.Controls.Add(this.tableLayoutPanel1);
            this.Tp_Players_2W.Location = new System.Drawing.Point(4, 22);
            this.Tp_Players_2W.Name = "Tp_Players_2W";
            this.Tp_Players_2W.Size = new System.Drawing.Size(968, 540);
            this.Tp_Players_2W.TabIndex = 2;
            this.Tp_Players_2W.Text = "Players";
            this.Tp_Players_2W.UseVisualStyleBackColor = true;
            this.Tp_Players_2W.Enter += new System.EventHandler(this.Tp_Players_Enter);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.DGV_Players_NS, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.DGV_Players_EW, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(968, 540);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "North - South";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Name = "label5";
            this.label5.TabIndex = 1;
            this.label5.Text = "East - West";
            // 
            // DGV_Players_NS
            // 
            this.DGV_Players_NS.AllowUserToAddRows = false;
            this.DGV_Players_NS.AllowUserToDeleteRows = false;
            this.DGV_Players_NS.AllowUserToResizeRows = false;
            this.DGV_Players_NS.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGV_Players_NS.ColumnHeadersHeight = 30;
            this.DGV_Players_NS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Players_NS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn26});
            this.DGV_Players_NS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Players_NS.MultiSelect = false;
            this.DGV_Players_NS.Name = "DGV_Players_NS";
            this.DGV_Players_NS.RowHeadersDefaultCellStyle = headerStyle;
            this.DGV_Players_NS.RowHeadersWidth = 45;
            this.DGV_Players_NS.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV_Players_NS.RowTemplate.Height = 20;
            this.DGV_Players_NS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGV_Players_NS.TabIndex = 2;
            this.DGV_Players_NS.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGV_PlayerPairs_CellBeginEdit);
            this.DGV_Players_NS.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_PlayerPairs_CellDoubleClick);
            this.DGV_Players_NS.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_PlayerPairs_CellValidated);
            this.DGV_Players_NS.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DGV_PlayerPairs_CellValidating);
            // 
            // DGV_Players_NS columns
            // 
            this.dataGridViewTextBoxColumn23.HeaderText = "Name";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn23.Width = 140;
            this.dataGridViewTextBoxColumn24.HeaderText = "EBU No.";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn24.Width = 70;
            this.dataGridViewTextBoxColumn25.HeaderText = "Name";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn25.Width = 140;
            this.dataGridViewTextBoxColumn26.HeaderText = "EBU No.";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn26.Width = 70;
            // 
            // DGV_Players_EW
            // 
            this.DGV_Players_EW.AllowUserToAddRows = false;
            this.DGV_Players_EW.AllowUserToDeleteRows = false;
            this.DGV_Players_EW.AllowUserToResizeRows = false;
            this.DGV_Players_EW.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGV_Players_EW.ColumnHeadersHeight = 30;
            this.DGV_Players_EW.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Players_EW.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn27,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewTextBoxColumn29,
            this.dataGridViewTextBoxColumn30});
            this.DGV_Players_EW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Players_EW.MultiSelect = false;
            this.DGV_Players_EW.Name = "DGV_Players_EW";
            this.DGV_Players_EW.RowHeadersDefaultCellStyle = headerStyle;
            this.DGV_Players_EW.RowHeadersWidth = 45;
            this.DGV_Players_EW.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV_Players_EW.RowTemplate.Height = 20;
            this.DGV_Players_EW.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGV_Players_EW.TabIndex = 3;
            this.DGV_Players_EW.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGV_PlayerPairs_CellBeginEdit);
            this.DGV_Players_EW.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_PlayerPairs_CellDoubleClick);
            this.DGV_Players_EW.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_PlayerPairs_CellValidated);
            this.DGV_Players_EW.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DGV_PlayerPairs_CellValidating);
            // 
            // DGV_Players_EW columns
            // 
            this.dataGridViewTextBoxColumn27.HeaderText = "Name";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn27.Width = 140;
            this.dataGridViewTextBoxColumn28.HeaderText = "EBU No.";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn28.Width = 70;
            this.dataGridViewTextBoxColumn29.HeaderText = "Name";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn29.Width = 140;
            this.dataGridViewTextBoxColumn30.HeaderText = "EBU No.";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn30.Width = 70;
            // 
            // Tp_Boards
            // 
            this.Tp_Boards.Controls.Add(this.L_Progress_Board);
            this.Tp_Boards.Controls.Add(this.NUD_Progress_Board);
            this.Tp_Boards.Controls.Add(this.L_Vulnerability);
            this.Tp_Boards.Controls.Add(this.TB_Vulnerability);
            this.Tp_Boards.Controls.Add(this.L_Progress_BStatus);
            this.Tp_Boards.Controls.Add(this.Tb_Status);
            this.Tp_Boards.Controls.Add(this.DGV_Boards);
            this.Tp_Boards.Location = new System.Drawing.Point(4, 22);
            this.Tp_Boards.Name = "Tp_Boards";
            this.Tp_Boards.Size = new System.Drawing.Size(968, 540);
            this.Tp_Boards.TabIndex = 3;
            this.Tp_Boards.Text = "Boards";
            this.Tp_Boards.UseVisualStyleBackColor = true;
            this.Tp_Boards.Enter += new System.EventHandler(this.Tp_Boards_Enter);
            // 
            // L_Progress_Board
            // 
            this.L_Progress_Board.AutoSize = true;
            this.L_Progress_Board.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Progress_Board.Location = new System.Drawing.Point(95, 16);
            this.L_Progress_Board.Name = "L_Progress_Board";
            this.L_Progress_Board.Size = new System.Drawing.Size(47, 16);
            this.L_Progress_Board.TabIndex = 0;
            this.L_Progress_Board.Text = "Board";
            // 
            // NUD_Progress_Board
            // 
            this.NUD_Progress_Board.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_Progress_Board.Location = new System.Drawing.Point(148, 13);
            this.NUD_Progress_Board.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_Progress_Board.Name = "NUD_Progress_Board";
            this.NUD_Progress_Board.Size = new System.Drawing.Size(55, 22);
            this.NUD_Progress_Board.TabIndex = 1;
            this.NUD_Progress_Board.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_Progress_Board.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_Progress_Board.ValueChanged += new System.EventHandler(this.NUD_Progress_Board_ValueChanged);
            // 
            // L_Vulnerability
            // 
            this.L_Vulnerability.AutoSize = true;
            this.L_Vulnerability.Location = new System.Drawing.Point(230, 17);
            this.L_Vulnerability.Name = "L_Vulnerability";
            this.L_Vulnerability.Size = new System.Drawing.Size(57, 13);
            this.L_Vulnerability.TabIndex = 2;
            this.L_Vulnerability.Text = "Vulnerable";
            // 
            // TB_Vulnerability
            // 
            this.TB_Vulnerability.Location = new System.Drawing.Point(293, 14);
            this.TB_Vulnerability.Name = "TB_Vulnerability";
            this.TB_Vulnerability.ReadOnly = true;
            this.TB_Vulnerability.Size = new System.Drawing.Size(60, 20);
            this.TB_Vulnerability.TabIndex = 3;
            this.TB_Vulnerability.TabStop = false;
            this.TB_Vulnerability.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L_Progress_BStatus
            // 
            this.L_Progress_BStatus.AutoSize = true;
            this.L_Progress_BStatus.Location = new System.Drawing.Point(380, 17);
            this.L_Progress_BStatus.Name = "L_Progress_BStatus";
            this.L_Progress_BStatus.Size = new System.Drawing.Size(37, 13);
            this.L_Progress_BStatus.TabIndex = 4;
            this.L_Progress_BStatus.Text = "Status";
            // 
            // Tb_Status
            // 
            this.Tb_Status.Location = new System.Drawing.Point(423, 14);
            this.Tb_Status.Name = "Tb_Status";
            this.Tb_Status.ReadOnly = true;
            this.Tb_Status.Size = new System.Drawing.Size(180, 20);
            this.Tb_Status.TabIndex = 5;
            this.Tb_Status.TabStop = false;
            // 
            // DGV_Boards
            // 
            this.DGV_Boards.AllowUserToAddRows = false;
            this.DGV_Boards.AllowUserToDeleteRows = false;
            this.DGV_Boards.AllowUserToResizeColumns = false;
            this.DGV_Boards.AllowUserToResizeRows = false;
            this.DGV_Boards.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.DGV_Boards.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.DGV_Boards.ColumnHeadersDefaultCellStyle = boardsHeaderStyle;
            this.DGV_Boards.ColumnHeadersHeight = 40;
            this.DGV_Boards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Boards.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_N,
            this.C_S,
            this.C_E,
            this.C_W,
            this.C_Bid,
            this.C_By,
            this.C_Lead,
            this.C_Tricks,
            this.C_NS_Score,
            this.C_EW_Score,
            this.C_NS_Points,
            this.C_EW_Points,
            this.C_Status});
            this.DGV_Boards.DefaultCellStyle = centredStyle;
            this.DGV_Boards.Location = new System.Drawing.Point(95, 48);
            this.DGV_Boards.MultiSelect = false;
            this.DGV_Boards.Name = "DGV_Boards";
            this.DGV_Boards.RowHeadersVisible = false;
            this.DGV_Boards.RowTemplate.Height = 20;
            this.DGV_Boards.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGV_Boards.Size = new System.Drawing.Size(778, 478);
            this.DGV_Boards.TabIndex = 6;
            this.DGV_Boards.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGV_Boards_CellBeginEdit);
            this.DGV_Boards.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Boards_CellDoubleClick);
            this.DGV_Boards.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Boards_CellEndEdit);
            this.DGV_Boards.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DGV_Boards_CellValidating);
            this.DGV_Boards.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Boards_CellValueChanged);
            this.DGV_Boards.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DGV_Boards_SortCompare);
            this.DGV_Boards.Paint += new System.Windows.Forms.PaintEventHandler(this.DGV_Boards_Paint);
            this.DGV_Boards.Enter += new System.EventHandler(this.DGV_Boards_Enter);
            this.DGV_Boards.Leave += new System.EventHandler(this.DGV_Boards_Leave);
            // 
            // DGV_Boards columns
            // 
            this.C_N.HeaderText = "N";
            this.C_N.Name = "C_N";
            this.C_N.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_N.Width = 45;
            this.C_S.HeaderText = "S";
            this.C_S.Name = "C_S";
            this.C_S.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_S.Width = 45;
            this.C_E.HeaderText = "E";
            this.C_E.Name = "C_E";
            this.C_E.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_E.Width = 45;
            this.C_W.HeaderText = "W";
            this.C_W.Name = "C_W";
            this.C_W.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_W.Width = 45;
            this.C_Bid.HeaderText = "Bid";
            this.C_Bid.Name = "C_Bid";
            this.C_Bid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_Bid.Width = 60;
            this.C_By.HeaderText = "By";
            this.C_By.Name = "C_By";
            this.C_By.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_By.Width = 40;
            this.C_Lead.HeaderText = "Lead";
            this.C_Lead.Name = "C_Lead";
            this.C_Lead.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_Lead.Width = 50;
            this.C_Tricks.HeaderText = "Tricks";
            this.C_Tricks.Name = "C_Tricks";
            this.C_Tricks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_Tricks.Width = 55;
            this.C_NS_Score.HeaderText = "NS";
            this.C_NS_Score.Name = "C_NS_Score";
            this.C_NS_Score.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_NS_Score.Width = 60;
            this.C_EW_Score.HeaderText = "EW";
            this.C_EW_Score.Name = "C_EW_Score";
            this.C_EW_Score.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_EW_Score.Width = 60;
            this.C_NS_Points.HeaderText = "NS";
            this.C_NS_Points.Name = "C_NS_Points";
            this.C_NS_Points.ReadOnly = true;
            this.C_NS_Points.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_NS_Points.Width = 60;
            this.C_EW_Points.HeaderText = "EW";
            this.C_EW_Points.Name = "C_EW_Points";
            this.C_EW_Points.ReadOnly = true;
            this.C_EW_Points.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_EW_Points.Width = 60;
            this.C_Status.HeaderText = "Status";
            this.C_Status.Name = "C_Status";
            this.C_Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_Status.Width = 150;
            // 
            // Tp_Results
            // 
            this.Tp_Results.Controls.Add(this.L_Result);
            this.Tp_Results.Controls.Add(this.DGV_Results);
            this.Tp_Results.Location = new System.Drawing.Point(4, 22);
            this.Tp_Results.Name = "Tp_Results";
            this.Tp_Results.Size = new System.Drawing.Size(968, 540);
            this.Tp_Results.TabIndex = 4;
            this.Tp_Results.Text = "Results";
            this.Tp_Results.UseVisualStyleBackColor = true;
            this.Tp_Results.Enter += new System.EventHandler(this.Tp_Results_Enter);
            this.Tp_Results.Leave += new System.EventHandler(this.Tp_Results_Leave);
            // 
            // L_Result
            // 
            this.L_Result.AutoSize = true;
            this.L_Result.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Result.Location = new System.Drawing.Point(449, 12);
            this.L_Result.Name = "L_Result";
            this.L_Result.Size = new System.Drawing.Size(70, 20);
            this.L_Result.TabIndex = 0;
            this.L_Result.Text = "Results";
            // 
            // DGV_Results
            // 
            this.DGV_Results.AllowUserToAddRows = false;
            this.DGV_Results.AllowUserToDeleteRows = false;
            this.DGV_Results.AllowUserToResizeColumns = false;
            this.DGV_Results.AllowUserToResizeRows = false;
            this.DGV_Results.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.DGV_Results.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGV_Results.ColumnHeadersHeight = 30;
            this.DGV_Results.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Results.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Position,
            this.PairNumber,
            this.C_Players,
            this.MaxMPs,
            this.Points,
            this.Percentage,
            this.C_MasterPoints});
            this.DGV_Results.DefaultCellStyle = centredStyle;
            this.DGV_Results.Location = new System.Drawing.Point(107, 45);
            this.DGV_Results.MultiSelect = false;
            this.DGV_Results.Name = "DGV_Results";
            this.DGV_Results.ReadOnly = true;
            this.DGV_Results.RowHeadersVisible = false;
            this.DGV_Results.RowsDefaultCellStyle = resultsRowsStyle;
            this.DGV_Results.RowTemplate.Height = 22;
            this.DGV_Results.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGV_Results.Size = new System.Drawing.Size(753, 480);
            this.DGV_Results.TabIndex = 1;
            this.DGV_Results.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DGV_Results_SortCompare);
            // 
            // DGV_Results columns
            // 
            this.Position.HeaderText = "Pos";
            this.Position.Name = "Position";
            this.Position.Width = 70;
            this.PairNumber.HeaderText = "Pair";
            this.PairNumber.Name = "PairNumber";
            this.PairNumber.Width = 60;
            this.C_Players.DefaultCellStyle = playersCellStyle;
            this.C_Players.HeaderText = "Players";
            this.C_Players.Name = "C_Players";
            this.C_Players.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_Players.Width = 400;
            this.MaxMPs.HeaderText = "Max";
            this.MaxMPs.Name = "MaxMPs";
            this.MaxMPs.Width = 70;
            this.Points.HeaderText = "Points";
            this.Points.Name = "Points";
            this.Points.Width = 70;
            this.Percentage.HeaderText = "%";
            this.Percentage.Name = "Percentage";
            this.Percentage.Width = 80;
            this.C_MasterPoints.HeaderText = "Master Points";
            this.C_MasterPoints.Name = "C_MasterPoints";
            this.C_MasterPoints.Visible = false;
            this.C_MasterPoints.Width = 60;
            // 
            // Tp_Results_2W
            // 
            this.Tp_Results_2W.Controls.Add(this.L_Results_2W);
            this.Tp_Results_2W.Controls.Add(this.tableLayoutPanel2);
            this.Tp_Results_2W.Location = new System.Drawing.Point(4, 22);
            this.Tp_Results_2W.Name = "Tp_Results_2W";
            this.Tp_Results_2W.Size = new System.Drawing.Size(968, 540);
            this.Tp_Results_2W.TabIndex = 5;
            this.Tp_Results_2W.Text = "Results";
            this.Tp_Results_2W.UseVisualStyleBackColor = true;
            this.Tp_Results_2W.Enter += new System.EventHandler(this.Tp_Results_Enter);
            this.Tp_Results_2W.Leave += new System.EventHandler(this.Tp_Results_Leave);
            // 
            // L_Results_2W
            // 
            this.L_Results_2W.AutoSize = true;
            this.L_Results_2W.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Results_2W.Location = new System.Drawing.Point(449, 12);
            this.L_Results_2W.Name = "L_Results_2W";
            this.L_Results_2W.Size = new System.Drawing.Size(70, 20);
            this.L_Results_2W.TabIndex = 0;
            this.L_Results_2W.Text = "Results";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.DGV_Results_NS, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.DGV_Results_EW, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(107, 45);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(753, 480);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // DGV_Results_NS
            // 
            this.DGV_Results_NS.AllowUserToAddRows = false;
            this.DGV_Results_NS.AllowUserToDeleteRows = false;
            this.DGV_Results_NS.AllowUserToResizeColumns = false;
            this.DGV_Results_NS.AllowUserToResizeRows = false;
            this.DGV_Results_NS.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGV_Results_NS.ColumnHeadersHeight = 30;
            this.DGV_Results_NS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Results_NS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NS_Position,
            this.NS_PairNumber,
            this.C_NS_Players,
            this.NS_MaxMPs,
            this.NS_Points,
            this.NS_Percentage,
            this.C_NS_MasterPoints});
            this.DGV_Results_NS.DefaultCellStyle = centredStyle;
            this.DGV_Results_NS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Results_NS.Margin = new System.Windows.Forms.Padding(0);
            this.DGV_Results_NS.MultiSelect = false;
            this.DGV_Results_NS.Name = "DGV_Results_NS";
            this.DGV_Results_NS.ReadOnly = true;
            this.DGV_Results_NS.RowHeadersVisible = false;
            this.DGV_Results_NS.RowsDefaultCellStyle = resultsRowsStyle;
            this.DGV_Results_NS.RowTemplate.Height = 22;
            this.DGV_Results_NS.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGV_Results_NS.TabIndex = 0;
            this.DGV_Results_NS.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DGV_Results_SortCompare);
            // 
            // DGV_Results_NS columns
            // 
            this.NS_Position.HeaderText = "Pos";
            this.NS_Position.Name = "NS_Position";
            this.NS_Position.Width = 70;
            this.NS_PairNumber.HeaderText = "NS Pair";
            this.NS_PairNumber.Name = "NS_PairNumber";
            this.NS_PairNumber.Width = 60;
            this.C_NS_Players.DefaultCellStyle = playersCellStyle;
            this.C_NS_Players.HeaderText = "Players";
            this.C_NS_Players.Name = "C_NS_Players";
            this.C_NS_Players.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_NS_Players.Width = 400;
            this.NS_MaxMPs.HeaderText = "Max";
            this.NS_MaxMPs.Name = "NS_MaxMPs";
            this.NS_MaxMPs.Width = 70;
            this.NS_Points.HeaderText = "Points";
            this.NS_Points.Name = "NS_Points";
            this.NS_Points.Width = 70;
            this.NS_Percentage.HeaderText = "%";
            this.NS_Percentage.Name = "NS_Percentage";
            this.NS_Percentage.Width = 80;
            this.C_NS_MasterPoints.HeaderText = "Master Points";
            this.C_NS_MasterPoints.Name = "C_NS_MasterPoints";
            this.C_NS_MasterPoints.Visible = false;
            this.C_NS_MasterPoints.Width = 60;
            // 
            // DGV_Results_EW
            // 
            this.DGV_Results_EW.AllowUserToAddRows = false;
            this.DGV_Results_EW.AllowUserToDeleteRows = false;
            this.DGV_Results_EW.AllowUserToResizeColumns = false;
            this.DGV_Results_EW.AllowUserToResizeRows = false;
            this.DGV_Results_EW.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGV_Results_EW.ColumnHeadersHeight = 30;
            this.DGV_Results_EW.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Results_EW.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EW_Position,
            this.EW_PairNumber,
            this.C_EW_Players,
            this.EW_MaxMPs,
            this.EW_Points,
            this.EW_Percentage,
            this.C_EW_MasterPoints});
            this.DGV_Results_EW.DefaultCellStyle = centredStyle;
            this.DGV_Results_EW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Results_EW.Margin = new System.Windows.Forms.Padding(0);
            this.DGV_Results_EW.MultiSelect = false;
            this.DGV_Results_EW.Name = "DGV_Results_EW";
            this.DGV_Results_EW.ReadOnly = true;
            this.DGV_Results_EW.RowHeadersVisible = false;
            this.DGV_Results_EW.RowsDefaultCellStyle = resultsRowsStyle;
            this.DGV_Results_EW.RowTemplate.Height = 22;
            this.DGV_Results_EW.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGV_Results_EW.TabIndex = 1;
            this.DGV_Results_EW.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DGV_Results_SortCompare);
            // 
            // DGV_Results_EW columns
            // 
            this.EW_Position.HeaderText = "Pos";
            this.EW_Position.Name = "EW_Position";
            this.EW_Position.Width = 70;
            this.EW_PairNumber.HeaderText = "EW Pair";
            this.EW_PairNumber.Name = "EW_PairNumber";
            this.EW_PairNumber.Width = 60;
            this.C_EW_Players.DefaultCellStyle = playersCellStyle;
            this.C_EW_Players.HeaderText = "Players";
            this.C_EW_Players.Name = "C_EW_Players";
            this.C_EW_Players.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_EW_Players.Width = 400;
            this.EW_MaxMPs.HeaderText = "Max";
            this.EW_MaxMPs.Name = "EW_MaxMPs";
            this.EW_MaxMPs.Width = 70;
            this.EW_Points.HeaderText = "Points";
            this.EW_Points.Name = "EW_Points";
            this.EW_Points.Width = 70;
            this.EW_Percentage.HeaderText = "%";
            this.EW_Percentage.Name = "EW_Percentage";
            this.EW_Percentage.Width = 80;
            this.C_EW_MasterPoints.HeaderText = "Master Points";
            this.C_EW_MasterPoints.Name = "C_EW_MasterPoints";
            this.C_EW_MasterPoints.Visible = false;
            this.C_EW_MasterPoints.Width = 60;
            // 
            // B_End
            // 
            this.B_End.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.B_End.Location = new System.Drawing.Point(406, 640);
            this.B_End.Name = "B_End";
            this.B_End.Size = new System.Drawing.Size(75, 25);
            this.B_End.TabIndex = 8;
            this.B_End.Text = "&End";
            this.B_End.UseVisualStyleBackColor = true;
            this.B_End.Click += new System.EventHandler(this.B_End_Click);
            // 
            // B_Abort
            // 
            this.B_Abort.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.B_Abort.Location = new System.Drawing.Point(535, 640);
            this.B_Abort.Name = "B_Abort";
            this.B_Abort.Size = new System.Drawing.Size(75, 25);
            this.B_Abort.TabIndex = 9;
            this.B_Abort.Text = "&Abort";
            this.B_Abort.UseVisualStyleBackColor = true;
            this.B_Abort.Click += new System.EventHandler(this.B_Abort_Click);
            // 
            // F_SIP_StatusStrip
            // 
            this.F_SIP_StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Ss_Hint,
            this.Ss_Progress});
            this.F_SIP_StatusStrip.Location = new System.Drawing.Point(0, 678);
            this.F_SIP_StatusStrip.Name = "F_SIP_StatusStrip";
            this.F_SIP_StatusStrip.Size = new System.Drawing.Size(1000, 22);
            this.F_SIP_StatusStrip.TabIndex = 10;
            // 
            // Ss_Hint
            // 
            this.Ss_Hint.ForeColor = System.Drawing.Color.Blue;
            this.Ss_Hint.Name = "Ss_Hint";
            this.Ss_Hint.Size = new System.Drawing.Size(0, 17);
            // 
            // Ss_Progress
            // 
            this.Ss_Progress.Name = "Ss_Progress";
            this.Ss_Progress.Size = new System.Drawing.Size(985, 17);
            this.Ss_Progress.Spring = true;
            this.Ss_Progress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // F_SectionInProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.Tab_InProgress);
            this.Controls.Add(this.L_Section);
            this.Controls.Add(this.L_SectionLetter);
            this.Controls.Add(this.L_Event);
            this.Controls.Add(this.L_EventNumber);
            this.Controls.Add(this.Pb_FullScreen);
            this.Controls.Add(this.Pb_NormalScreen);
            this.Controls.Add(this.B_End);
            this.Controls.Add(this.B_Abort);
            this.Controls.Add(this.F_SIP_StatusStrip);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "F_SectionInProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Section in Progress";
            this.Activated += new System.EventHandler(this.F_SectionInProgress_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_SectionInProgress_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_SectionInProgress_FormClosed);
            this.Load += new System.EventHandler(this.F_SectionInProgress_Load);
            this.Shown += new System.EventHandler(this.F_SectionInProgress_Shown);
            this.Resize += new System.EventHandler(this.F_SectionInProgress_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_FullScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_NormalScreen)).EndInit();
            this.Tab_InProgress.ResumeLayout(false);
            this.Tp_TablesAndRounds.ResumeLayout(false);
            this.Tp_TablesAndRounds.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Tables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Rounds)).EndInit();
            this.Tp_Players.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_PlayerPairs)).EndInit();
            this.Tp_Players_2W.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Players_NS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Players_EW)).EndInit();
            this.Tp_Boards.ResumeLayout(false);
            this.Tp_Boards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Progress_Board)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Boards)).EndInit();
            this.Tp_Results.ResumeLayout(false);
            this.Tp_Results.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Results)).EndInit();
            this.Tp_Results_2W.ResumeLayout(false);
            this.Tp_Results_2W.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Results_NS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Results_EW)).EndInit();
            this.F_SIP_StatusStrip.ResumeLayout(false);
            this.F_SIP_StatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
