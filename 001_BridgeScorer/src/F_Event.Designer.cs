namespace Bridge_Scorer
{
    partial class F_Event
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Event));
            this.L_EventName = new System.Windows.Forms.Label();
            this.Tb_EventName = new System.Windows.Forms.TextBox();
            this.Tb_Date = new System.Windows.Forms.TextBox();
            this.L_Date = new System.Windows.Forms.Label();
            this.Event_StatusStrip = new System.Windows.Forms.StatusStrip();
            this.Ss_Hint = new System.Windows.Forms.ToolStripStatusLabel();
            this.Ss_Progress = new System.Windows.Forms.ToolStripStatusLabel();
            this.NUD_NumberOfSections = new System.Windows.Forms.NumericUpDown();
            this.L_NumberOfSections = new System.Windows.Forms.Label();
            this.Tab_Sections = new System.Windows.Forms.TabControl();
            this.Tp_SectionA = new System.Windows.Forms.TabPage();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.manageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bridgewebsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eBUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.B_EndEvent = new System.Windows.Forms.Button();
            this.L_Director = new System.Windows.Forms.Label();
            this.L_Scorer = new System.Windows.Forms.Label();
            this.L_ScoringMethod = new System.Windows.Forms.Label();
            this.L_Class = new System.Windows.Forms.Label();
            this.Cb_ScoringMethod = new System.Windows.Forms.ComboBox();
            this.Cb_Class = new System.Windows.Forms.ComboBox();
            this.Gb_Multsection = new System.Windows.Forms.GroupBox();
            this.Rb_InSection = new System.Windows.Forms.RadioButton();
            this.Rb_Across = new System.Windows.Forms.RadioButton();
            this.NUD_NumberOfWinners = new System.Windows.Forms.NumericUpDown();
            this.L_NumberOfWinners = new System.Windows.Forms.Label();
            this.B_SaveEvent = new System.Windows.Forms.Button();
            this.Cb_Director = new C_MyCombobox();
            this.Cb_Scorer = new C_MyCombobox();
            this.resultFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Event_StatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NumberOfSections)).BeginInit();
            this.Tab_Sections.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.Gb_Multsection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NumberOfWinners)).BeginInit();
            this.SuspendLayout();
            // 
            // L_EventName
            // 
            this.L_EventName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.L_EventName.AutoSize = true;
            this.L_EventName.Location = new System.Drawing.Point(26, 35);
            this.L_EventName.Name = "L_EventName";
            this.L_EventName.Size = new System.Drawing.Size(72, 13);
            this.L_EventName.TabIndex = 0;
            this.L_EventName.Text = "Event Name: ";
            // 
            // Tb_EventName
            // 
            this.Tb_EventName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.Tb_EventName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_EventName.Location = new System.Drawing.Point(130, 31);
            this.Tb_EventName.Name = "Tb_EventName";
            this.Tb_EventName.Size = new System.Drawing.Size(458, 22);
            this.Tb_EventName.TabIndex = 1;
            this.Tb_EventName.Tag = "";
            this.Tb_EventName.Enter += new System.EventHandler(this.TextBox_Enter);
            this.Tb_EventName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_KeyDown);
            this.Tb_EventName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Tb_KeyUp);
            this.Tb_EventName.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_EventName_Validating);
            // 
            // Tb_Date
            // 
            this.Tb_Date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.Tb_Date.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_Date.Location = new System.Drawing.Point(130, 68);
            this.Tb_Date.Name = "Tb_Date";
            this.Tb_Date.Size = new System.Drawing.Size(100, 22);
            this.Tb_Date.TabIndex = 2;
            this.Tb_Date.Tag = "";
            this.Tb_Date.Enter += new System.EventHandler(this.TextBox_Enter);
            this.Tb_Date.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_KeyDown);
            this.Tb_Date.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Tb_KeyUp);
            this.Tb_Date.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_Date_Validating);
            // 
            // L_Date
            // 
            this.L_Date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.L_Date.AutoSize = true;
            this.L_Date.Location = new System.Drawing.Point(26, 72);
            this.L_Date.Name = "L_Date";
            this.L_Date.Size = new System.Drawing.Size(36, 13);
            this.L_Date.TabIndex = 0;
            this.L_Date.Text = "Date: ";
            // 
            // Event_StatusStrip
            // 
            this.Event_StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Ss_Hint,
            this.Ss_Progress});
            this.Event_StatusStrip.Location = new System.Drawing.Point(0, 615);
            this.Event_StatusStrip.Name = "Event_StatusStrip";
            this.Event_StatusStrip.Size = new System.Drawing.Size(610, 22);
            this.Event_StatusStrip.TabIndex = 25;
            // 
            // Ss_Hint
            // 
            this.Ss_Hint.Name = "Ss_Hint";
            this.Ss_Hint.Size = new System.Drawing.Size(595, 17);
            this.Ss_Hint.Spring = true;
            this.Ss_Hint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Ss_Progress
            // 
            this.Ss_Progress.Name = "Ss_Progress";
            this.Ss_Progress.Size = new System.Drawing.Size(0, 17);
            this.Ss_Progress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NUD_NumberOfSections
            // 
            this.NUD_NumberOfSections.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.NUD_NumberOfSections.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_NumberOfSections.ForeColor = System.Drawing.SystemColors.WindowText;
            this.NUD_NumberOfSections.Location = new System.Drawing.Point(543, 142);
            this.NUD_NumberOfSections.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NUD_NumberOfSections.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_NumberOfSections.Name = "NUD_NumberOfSections";
            this.NUD_NumberOfSections.Size = new System.Drawing.Size(42, 22);
            this.NUD_NumberOfSections.TabIndex = 8;
            this.NUD_NumberOfSections.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_NumberOfSections.ValueChanged += new System.EventHandler(this.NUD_NumberOfSections_ValueChanged);
            this.NUD_NumberOfSections.Enter += new System.EventHandler(this.NUD_SelectAll);
            this.NUD_NumberOfSections.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NUD_SelectAll);
            this.NUD_NumberOfSections.Validating += new System.ComponentModel.CancelEventHandler(UC_SectionData.NUD_Validating);
            // 
            // L_NumberOfSections
            // 
            this.L_NumberOfSections.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.L_NumberOfSections.AutoSize = true;
            this.L_NumberOfSections.Location = new System.Drawing.Point(489, 146);
            this.L_NumberOfSections.Name = "L_NumberOfSections";
            this.L_NumberOfSections.Size = new System.Drawing.Size(51, 13);
            this.L_NumberOfSections.TabIndex = 0;
            this.L_NumberOfSections.Text = "Sections:";
            // 
            // Tab_Sections
            // 
            this.Tab_Sections.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tab_Sections.Controls.Add(this.Tp_SectionA);
            this.Tab_Sections.Location = new System.Drawing.Point(20, 240);
            this.Tab_Sections.Name = "Tab_Sections";
            this.Tab_Sections.SelectedIndex = 0;
            this.Tab_Sections.Size = new System.Drawing.Size(572, 340);
            this.Tab_Sections.TabIndex = 10;
            this.Tab_Sections.TabStop = false;
            this.Tab_Sections.SelectedIndexChanged += new System.EventHandler(this.Tab_Sections_SelectedIndexChanged);
            // 
            // Tp_SectionA
            // 
            this.Tp_SectionA.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Tp_SectionA.Location = new System.Drawing.Point(4, 22);
            this.Tp_SectionA.Name = "Tp_SectionA";
            this.Tp_SectionA.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_SectionA.Size = new System.Drawing.Size(564, 314);
            this.Tp_SectionA.TabIndex = 0;
            this.Tp_SectionA.Tag = "11";
            this.Tp_SectionA.Text = "Section A";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageToolStripMenuItem,
            this.uploadToolStripMenuItem,
            this.emailResultsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(610, 24);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // manageToolStripMenuItem
            // 
            this.manageToolStripMenuItem.Name = "manageToolStripMenuItem";
            this.manageToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.manageToolStripMenuItem.Text = "&Manage";
            this.manageToolStripMenuItem.Click += new System.EventHandler(this.manageToolStripMenuItem_Click);
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bridgewebsToolStripMenuItem,
            this.eBUToolStripMenuItem,
            this.resultFileToolStripMenuItem});
            this.uploadToolStripMenuItem.Enabled = false;
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.uploadToolStripMenuItem.Text = "&Upload";
            // 
            // bridgewebsToolStripMenuItem
            // 
            this.bridgewebsToolStripMenuItem.Name = "bridgewebsToolStripMenuItem";
            this.bridgewebsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bridgewebsToolStripMenuItem.Text = "&Bridgewebs";
            this.bridgewebsToolStripMenuItem.Click += new System.EventHandler(this.bridgewebsToolStripMenuItem_Click);
            // 
            // eBUToolStripMenuItem
            // 
            this.eBUToolStripMenuItem.Name = "eBUToolStripMenuItem";
            this.eBUToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.eBUToolStripMenuItem.Text = "&EBU";
            this.eBUToolStripMenuItem.Click += new System.EventHandler(this.eBUToolStripMenuItem_Click);
            // 
            // emailResultsToolStripMenuItem
            // 
            this.emailResultsToolStripMenuItem.Enabled = false;
            this.emailResultsToolStripMenuItem.Name = "emailResultsToolStripMenuItem";
            this.emailResultsToolStripMenuItem.Size = new System.Drawing.Size(88, 20);
            this.emailResultsToolStripMenuItem.Text = "Email Results";
            this.emailResultsToolStripMenuItem.Click += new System.EventHandler(this.emailResultsToolStripMenuItem_Click);
            // 
            // B_EndEvent
            // 
            this.B_EndEvent.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.B_EndEvent.Location = new System.Drawing.Point(328, 585);
            this.B_EndEvent.Name = "B_EndEvent";
            this.B_EndEvent.Size = new System.Drawing.Size(75, 23);
            this.B_EndEvent.TabIndex = 13;
            this.B_EndEvent.Text = "&End Event";
            this.B_EndEvent.UseVisualStyleBackColor = true;
            this.B_EndEvent.Click += new System.EventHandler(this.B_EndEvent_Click);
            // 
            // L_Director
            // 
            this.L_Director.AutoSize = true;
            this.L_Director.Location = new System.Drawing.Point(26, 109);
            this.L_Director.Name = "L_Director";
            this.L_Director.Size = new System.Drawing.Size(50, 13);
            this.L_Director.TabIndex = 42;
            this.L_Director.Text = "Director: ";
            // 
            // L_Scorer
            // 
            this.L_Scorer.AutoSize = true;
            this.L_Scorer.Location = new System.Drawing.Point(26, 146);
            this.L_Scorer.Name = "L_Scorer";
            this.L_Scorer.Size = new System.Drawing.Size(44, 13);
            this.L_Scorer.TabIndex = 43;
            this.L_Scorer.Text = "Scorer: ";
            // 
            // L_ScoringMethod
            // 
            this.L_ScoringMethod.AutoSize = true;
            this.L_ScoringMethod.Location = new System.Drawing.Point(340, 109);
            this.L_ScoringMethod.Name = "L_ScoringMethod";
            this.L_ScoringMethod.Size = new System.Drawing.Size(85, 13);
            this.L_ScoringMethod.TabIndex = 46;
            this.L_ScoringMethod.Text = "Scoring Method:";
            // 
            // L_Class
            // 
            this.L_Class.AutoSize = true;
            this.L_Class.Location = new System.Drawing.Point(359, 72);
            this.L_Class.Name = "L_Class";
            this.L_Class.Size = new System.Drawing.Size(65, 13);
            this.L_Class.TabIndex = 47;
            this.L_Class.Text = "Event Type:";
            // 
            // Cb_ScoringMethod
            // 
            this.Cb_ScoringMethod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Cb_ScoringMethod.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cb_ScoringMethod.BackColor = System.Drawing.SystemColors.Window;
            this.Cb_ScoringMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb_ScoringMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cb_ScoringMethod.FormattingEnabled = true;
            this.Cb_ScoringMethod.Location = new System.Drawing.Point(426, 105);
            this.Cb_ScoringMethod.Name = "Cb_ScoringMethod";
            this.Cb_ScoringMethod.Size = new System.Drawing.Size(160, 24);
            this.Cb_ScoringMethod.TabIndex = 7;
            this.Cb_ScoringMethod.SelectedIndexChanged += new System.EventHandler(this.Cb_ScoringMethod_SelectedIndexChanged);
            // 
            // Cb_Class
            // 
            this.Cb_Class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb_Class.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cb_Class.FormattingEnabled = true;
            this.Cb_Class.Location = new System.Drawing.Point(426, 68);
            this.Cb_Class.Name = "Cb_Class";
            this.Cb_Class.Size = new System.Drawing.Size(160, 24);
            this.Cb_Class.TabIndex = 6;
            this.Cb_Class.SelectedIndexChanged += new System.EventHandler(this.Cb_Class_SelectedIndexChanged);
            // 
            // Gb_Multsection
            // 
            this.Gb_Multsection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Gb_Multsection.Controls.Add(this.Rb_InSection);
            this.Gb_Multsection.Controls.Add(this.Rb_Across);
            this.Gb_Multsection.Location = new System.Drawing.Point(403, 173);
            this.Gb_Multsection.Name = "Gb_Multsection";
            this.Gb_Multsection.Size = new System.Drawing.Size(180, 58);
            this.Gb_Multsection.TabIndex = 9;
            this.Gb_Multsection.TabStop = false;
            this.Gb_Multsection.Text = "Multi-section Scoring";
            this.Gb_Multsection.Visible = false;
            // 
            // Rb_InSection
            // 
            this.Rb_InSection.AutoSize = true;
            this.Rb_InSection.Location = new System.Drawing.Point(26, 36);
            this.Rb_InSection.Name = "Rb_InSection";
            this.Rb_InSection.Size = new System.Drawing.Size(73, 17);
            this.Rb_InSection.TabIndex = 50;
            this.Rb_InSection.Text = "&In Section";
            this.Rb_InSection.UseVisualStyleBackColor = true;
            // 
            // Rb_Across
            // 
            this.Rb_Across.AutoSize = true;
            this.Rb_Across.Checked = true;
            this.Rb_Across.Location = new System.Drawing.Point(26, 16);
            this.Rb_Across.Name = "Rb_Across";
            this.Rb_Across.Size = new System.Drawing.Size(100, 17);
            this.Rb_Across.TabIndex = 49;
            this.Rb_Across.TabStop = true;
            this.Rb_Across.Text = "&Across the Field";
            this.Rb_Across.UseVisualStyleBackColor = true;
            this.Rb_Across.CheckedChanged += new System.EventHandler(this.Rb_Across_CheckedChanged);
            // 
            // NUD_NumberOfWinners
            // 
            this.NUD_NumberOfWinners.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.NUD_NumberOfWinners.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_NumberOfWinners.ForeColor = System.Drawing.SystemColors.WindowText;
            this.NUD_NumberOfWinners.Location = new System.Drawing.Point(130, 180);
            this.NUD_NumberOfWinners.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUD_NumberOfWinners.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_NumberOfWinners.Name = "NUD_NumberOfWinners";
            this.NUD_NumberOfWinners.Size = new System.Drawing.Size(42, 22);
            this.NUD_NumberOfWinners.TabIndex = 5;
            this.NUD_NumberOfWinners.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_NumberOfWinners.ValueChanged += new System.EventHandler(this.NUD_NumberOfWinners_ValueChanged);
            this.NUD_NumberOfWinners.Enter += new System.EventHandler(this.NUD_SelectAll);
            this.NUD_NumberOfWinners.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NUD_SelectAll);
            this.NUD_NumberOfWinners.Validating += new System.ComponentModel.CancelEventHandler(UC_SectionData.NUD_Validating);
            // 
            // L_NumberOfWinners
            // 
            this.L_NumberOfWinners.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.L_NumberOfWinners.AutoSize = true;
            this.L_NumberOfWinners.Location = new System.Drawing.Point(26, 183);
            this.L_NumberOfWinners.Name = "L_NumberOfWinners";
            this.L_NumberOfWinners.Size = new System.Drawing.Size(101, 13);
            this.L_NumberOfWinners.TabIndex = 48;
            this.L_NumberOfWinners.Text = "Number of Winners:";
            // 
            // B_SaveEvent
            // 
            this.B_SaveEvent.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.B_SaveEvent.Enabled = false;
            this.B_SaveEvent.Location = new System.Drawing.Point(208, 585);
            this.B_SaveEvent.Name = "B_SaveEvent";
            this.B_SaveEvent.Size = new System.Drawing.Size(75, 23);
            this.B_SaveEvent.TabIndex = 12;
            this.B_SaveEvent.Text = "&Save Event";
            this.B_SaveEvent.UseVisualStyleBackColor = true;
            this.B_SaveEvent.Click += new System.EventHandler(this.B_SaveEvent_Click);
            // 
            // Cb_Director
            // 
            this.Cb_Director.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cb_Director.FormattingEnabled = true;
            this.Cb_Director.Location = new System.Drawing.Point(130, 105);
            this.Cb_Director.Name = "Cb_Director";
            this.Cb_Director.Size = new System.Drawing.Size(200, 24);
            this.Cb_Director.Sorted = true;
            this.Cb_Director.TabIndex = 3;
            this.Cb_Director.SelectedIndexChanged += new System.EventHandler(this.ComboDS_SelectedIndexChanged);
            this.Cb_Director.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboDS_KeyDown);
            this.Cb_Director.Validating += new System.ComponentModel.CancelEventHandler(this.ComboDS_Validating);
            this.Cb_Director.Validated += new System.EventHandler(this.Cb_Director_Validated);
            // 
            // Cb_Scorer
            // 
            this.Cb_Scorer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cb_Scorer.FormattingEnabled = true;
            this.Cb_Scorer.Location = new System.Drawing.Point(130, 140);
            this.Cb_Scorer.Name = "Cb_Scorer";
            this.Cb_Scorer.Size = new System.Drawing.Size(200, 24);
            this.Cb_Scorer.Sorted = true;
            this.Cb_Scorer.TabIndex = 4;
            this.Cb_Scorer.SelectedIndexChanged += new System.EventHandler(this.ComboDS_SelectedIndexChanged);
            this.Cb_Scorer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboDS_KeyDown);
            this.Cb_Scorer.Validating += new System.ComponentModel.CancelEventHandler(this.ComboDS_Validating);
            this.Cb_Scorer.Validated += new System.EventHandler(this.Cb_Scorer_Validated);
            // 
            // resultFileToolStripMenuItem
            // 
            this.resultFileToolStripMenuItem.Name = "resultFileToolStripMenuItem";
            this.resultFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.resultFileToolStripMenuItem.Text = "Result File";
            this.resultFileToolStripMenuItem.Click += new System.EventHandler(this.ResultsileToolStripMenuItem_Click);
            // 
            // F_Event
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(610, 637);
            this.Controls.Add(this.Cb_Scorer);
            this.Controls.Add(this.Cb_Director);
            this.Controls.Add(this.B_SaveEvent);
            this.Controls.Add(this.NUD_NumberOfWinners);
            this.Controls.Add(this.L_NumberOfWinners);
            this.Controls.Add(this.Gb_Multsection);
            this.Controls.Add(this.L_ScoringMethod);
            this.Controls.Add(this.L_Class);
            this.Controls.Add(this.Cb_ScoringMethod);
            this.Controls.Add(this.Cb_Class);
            this.Controls.Add(this.L_Director);
            this.Controls.Add(this.L_Scorer);
            this.Controls.Add(this.B_EndEvent);
            this.Controls.Add(this.Tab_Sections);
            this.Controls.Add(this.NUD_NumberOfSections);
            this.Controls.Add(this.L_NumberOfSections);
            this.Controls.Add(this.Event_StatusStrip);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.L_Date);
            this.Controls.Add(this.Tb_Date);
            this.Controls.Add(this.Tb_EventName);
            this.Controls.Add(this.L_EventName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(630, 680);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(630, 640);
            this.Name = "F_Event";
            this.Text = "Event Details";
            this.Activated += new System.EventHandler(this.F_Event_Activated);
            this.Deactivate += new System.EventHandler(this.F_Event_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Event_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Event_FormClosed);
            this.Load += new System.EventHandler(this.F_Event_Load);
            this.Shown += new System.EventHandler(this.F_Event_Shown);
            this.Event_StatusStrip.ResumeLayout(false);
            this.Event_StatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NumberOfSections)).EndInit();
            this.Tab_Sections.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.Gb_Multsection.ResumeLayout(false);
            this.Gb_Multsection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NumberOfWinners)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label L_EventName;
        private System.Windows.Forms.Label L_Date;
        private System.Windows.Forms.Label L_NumberOfSections;
        public System.Windows.Forms.TextBox Tb_EventName;
        public System.Windows.Forms.TextBox Tb_Date;
        public System.Windows.Forms.NumericUpDown NUD_NumberOfSections;
        public System.Windows.Forms.TabControl Tab_Sections;
        public System.Windows.Forms.TabPage Tp_SectionA;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bridgewebsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eBUToolStripMenuItem;
        private System.Windows.Forms.Label L_Director;
        private System.Windows.Forms.Label L_Scorer;
        private System.Windows.Forms.Label L_ScoringMethod;
        private System.Windows.Forms.Label L_Class;
        public System.Windows.Forms.ComboBox Cb_ScoringMethod;
        public System.Windows.Forms.ComboBox Cb_Class;
        public System.Windows.Forms.Button B_EndEvent;
        private System.Windows.Forms.GroupBox Gb_Multsection;
        private System.Windows.Forms.RadioButton Rb_InSection;
        private System.Windows.Forms.RadioButton Rb_Across;
        public System.Windows.Forms.NumericUpDown NUD_NumberOfWinners;
        private System.Windows.Forms.Label L_NumberOfWinners;
        private System.Windows.Forms.Button B_SaveEvent;
        internal System.Windows.Forms.StatusStrip Event_StatusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel Ss_Hint;
        internal System.Windows.Forms.ToolStripStatusLabel Ss_Progress;
        private System.Windows.Forms.ToolStripMenuItem manageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailResultsToolStripMenuItem;
        private C_MyCombobox Cb_Director;
        private C_MyCombobox Cb_Scorer;
        private System.Windows.Forms.ToolStripMenuItem resultFileToolStripMenuItem;
    }
}
