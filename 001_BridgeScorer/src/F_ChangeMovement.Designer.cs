namespace Bridge_Scorer {
    partial class F_ChangeMovement {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ChangeMovement));
            this.L_ChangeMovement = new System.Windows.Forms.Label();
            this.L_NumberOfRounds = new System.Windows.Forms.Label();
            this.L_NumberOfTeams = new System.Windows.Forms.Label();
            this.L_NumberOfWinners = new System.Windows.Forms.Label();
            this.L_Class = new System.Windows.Forms.Label();
            this.Tb_MovementClass = new System.Windows.Forms.TextBox();
            this.Tb_NbrRounds = new System.Windows.Forms.TextBox();
            this.Tb_NbrWinners = new System.Windows.Forms.TextBox();
            this.Tb_NbrTeams = new System.Windows.Forms.TextBox();
            this.Lv_ChangeMovement = new System.Windows.Forms.ListView();
            this.Col_NbrRounds = new System.Windows.Forms.ColumnHeader();
            this.Col_Source = new System.Windows.Forms.ColumnHeader();
            this.Col_Type = new System.Windows.Forms.ColumnHeader();
            this.Col_Name = new System.Windows.Forms.ColumnHeader();
            this.SS_ChangeMovement = new System.Windows.Forms.StatusStrip();
            this.SS_Hint = new System.Windows.Forms.ToolStripStatusLabel();
            this.B_Select = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.Gb_CurrentSelection = new System.Windows.Forms.GroupBox();
            this.Gb_Alternatives = new System.Windows.Forms.GroupBox();
            this.B_View = new System.Windows.Forms.Button();
            this.Gb_Filters = new System.Windows.Forms.GroupBox();
            this.Tb_MvmtName = new System.Windows.Forms.TextBox();
            this.L_MovementName = new System.Windows.Forms.Label();
            this.B_Filter = new System.Windows.Forms.Button();
            this.Tb_Rounds = new System.Windows.Forms.TextBox();
            this.L_Rounds = new System.Windows.Forms.Label();
            this.Tb_MovementType = new System.Windows.Forms.TextBox();
            this.L_MovementType = new System.Windows.Forms.Label();
            this.Tb_Source = new System.Windows.Forms.TextBox();
            this.L_Source = new System.Windows.Forms.Label();
            this.SS_ChangeMovement.SuspendLayout();
            this.Gb_CurrentSelection.SuspendLayout();
            this.Gb_Alternatives.SuspendLayout();
            this.Gb_Filters.SuspendLayout();
            this.SuspendLayout();
            // 
            // L_ChangeMovement
            // 
            this.L_ChangeMovement.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_ChangeMovement.AutoSize = true;
            this.L_ChangeMovement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_ChangeMovement.Location = new System.Drawing.Point(338, 16);
            this.L_ChangeMovement.Name = "L_ChangeMovement";
            this.L_ChangeMovement.Size = new System.Drawing.Size(158, 20);
            this.L_ChangeMovement.TabIndex = 0;
            this.L_ChangeMovement.Text = "Change Movement";
            // 
            // L_NumberOfRounds
            // 
            this.L_NumberOfRounds.AutoSize = true;
            this.L_NumberOfRounds.BackColor = System.Drawing.Color.Transparent;
            this.L_NumberOfRounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NumberOfRounds.Location = new System.Drawing.Point(27, 118);
            this.L_NumberOfRounds.Name = "L_NumberOfRounds";
            this.L_NumberOfRounds.Size = new System.Drawing.Size(99, 13);
            this.L_NumberOfRounds.TabIndex = 0;
            this.L_NumberOfRounds.Text = "Number of Rounds:";
            // 
            // L_NumberOfTeams
            // 
            this.L_NumberOfTeams.AutoSize = true;
            this.L_NumberOfTeams.BackColor = System.Drawing.Color.Transparent;
            this.L_NumberOfTeams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NumberOfTeams.Location = new System.Drawing.Point(27, 88);
            this.L_NumberOfTeams.Name = "L_NumberOfTeams";
            this.L_NumberOfTeams.Size = new System.Drawing.Size(97, 13);
            this.L_NumberOfTeams.TabIndex = 0;
            this.L_NumberOfTeams.Text = "Number of Teams: ";
            // 
            // L_NumberOfWinners
            // 
            this.L_NumberOfWinners.AutoSize = true;
            this.L_NumberOfWinners.BackColor = System.Drawing.Color.Transparent;
            this.L_NumberOfWinners.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NumberOfWinners.Location = new System.Drawing.Point(27, 28);
            this.L_NumberOfWinners.Name = "L_NumberOfWinners";
            this.L_NumberOfWinners.Size = new System.Drawing.Size(101, 13);
            this.L_NumberOfWinners.TabIndex = 1;
            this.L_NumberOfWinners.Text = "Number of Winners:";
            // 
            // L_Class
            // 
            this.L_Class.AutoSize = true;
            this.L_Class.BackColor = System.Drawing.Color.Transparent;
            this.L_Class.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Class.Location = new System.Drawing.Point(27, 58);
            this.L_Class.Name = "L_Class";
            this.L_Class.Size = new System.Drawing.Size(91, 13);
            this.L_Class.TabIndex = 0;
            this.L_Class.Text = "Movement Class: ";
            // 
            // Tb_MovementClass
            // 
            this.Tb_MovementClass.BackColor = System.Drawing.SystemColors.Control;
            this.Tb_MovementClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_MovementClass.Location = new System.Drawing.Point(137, 54);
            this.Tb_MovementClass.Name = "Tb_MovementClass";
            this.Tb_MovementClass.ReadOnly = true;
            this.Tb_MovementClass.Size = new System.Drawing.Size(109, 20);
            this.Tb_MovementClass.TabIndex = 1;
            this.Tb_MovementClass.TabStop = false;
            // 
            // Tb_NbrRounds
            // 
            this.Tb_NbrRounds.BackColor = System.Drawing.SystemColors.Control;
            this.Tb_NbrRounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_NbrRounds.Location = new System.Drawing.Point(137, 114);
            this.Tb_NbrRounds.Name = "Tb_NbrRounds";
            this.Tb_NbrRounds.ReadOnly = true;
            this.Tb_NbrRounds.Size = new System.Drawing.Size(30, 20);
            this.Tb_NbrRounds.TabIndex = 2;
            this.Tb_NbrRounds.TabStop = false;
            // 
            // Tb_NbrWinners
            // 
            this.Tb_NbrWinners.BackColor = System.Drawing.SystemColors.Control;
            this.Tb_NbrWinners.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_NbrWinners.Location = new System.Drawing.Point(137, 25);
            this.Tb_NbrWinners.Name = "Tb_NbrWinners";
            this.Tb_NbrWinners.ReadOnly = true;
            this.Tb_NbrWinners.Size = new System.Drawing.Size(30, 20);
            this.Tb_NbrWinners.TabIndex = 4;
            this.Tb_NbrWinners.TabStop = false;
            // 
            // Tb_NbrTeams
            // 
            this.Tb_NbrTeams.BackColor = System.Drawing.SystemColors.Control;
            this.Tb_NbrTeams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_NbrTeams.Location = new System.Drawing.Point(137, 85);
            this.Tb_NbrTeams.Name = "Tb_NbrTeams";
            this.Tb_NbrTeams.ReadOnly = true;
            this.Tb_NbrTeams.Size = new System.Drawing.Size(30, 20);
            this.Tb_NbrTeams.TabIndex = 3;
            this.Tb_NbrTeams.TabStop = false;
            // 
            // Lv_ChangeMovement
            // 
            this.Lv_ChangeMovement.BackColor = System.Drawing.SystemColors.Control;
            this.Lv_ChangeMovement.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Col_NbrRounds,
            this.Col_Source,
            this.Col_Type,
            this.Col_Name});
            this.Lv_ChangeMovement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lv_ChangeMovement.FullRowSelect = true;
            this.Lv_ChangeMovement.GridLines = true;
            this.Lv_ChangeMovement.HideSelection = false;
            this.Lv_ChangeMovement.Location = new System.Drawing.Point(27, 23);
            this.Lv_ChangeMovement.Name = "Lv_ChangeMovement";
            this.Lv_ChangeMovement.Size = new System.Drawing.Size(639, 235);
            this.Lv_ChangeMovement.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.Lv_ChangeMovement.TabIndex = 1;
            this.Lv_ChangeMovement.UseCompatibleStateImageBehavior = false;
            this.Lv_ChangeMovement.View = System.Windows.Forms.View.Details;
            this.Lv_ChangeMovement.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Lv_ChangeMovement_ColumnClick);
            this.Lv_ChangeMovement.SelectedIndexChanged += new System.EventHandler(this.Lv_ChangeMovement_SelectedIndexChanged);
            this.Lv_ChangeMovement.DoubleClick += new System.EventHandler(this.Lv_ChangeMovement_DoubleClick);
            this.Lv_ChangeMovement.Enter += new System.EventHandler(this.Lv_ChangeMovement_Enter);
            this.Lv_ChangeMovement.Leave += new System.EventHandler(this.Lv_ChangeMovement_Leave);
            // 
            // Col_NbrRounds
            // 
            this.Col_NbrRounds.Text = "Rounds";
            this.Col_NbrRounds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Col_Source
            // 
            this.Col_Source.Text = "Source";
            this.Col_Source.Width = 150;
            // 
            // Col_Type
            // 
            this.Col_Type.Text = "Movement Type";
            this.Col_Type.Width = 160;
            // 
            // Col_Name
            // 
            this.Col_Name.Text = "Movement Name";
            this.Col_Name.Width = 253;
            // 
            // SS_ChangeMovement
            // 
            this.SS_ChangeMovement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SS_Hint});
            this.SS_ChangeMovement.Location = new System.Drawing.Point(0, 539);
            this.SS_ChangeMovement.Name = "SS_ChangeMovement";
            this.SS_ChangeMovement.Size = new System.Drawing.Size(834, 22);
            this.SS_ChangeMovement.TabIndex = 45;
            this.SS_ChangeMovement.Text = "statusStrip1";
            // 
            // SS_Hint
            // 
            this.SS_Hint.ForeColor = System.Drawing.Color.Blue;
            this.SS_Hint.Name = "SS_Hint";
            this.SS_Hint.Size = new System.Drawing.Size(0, 17);
            this.SS_Hint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // B_Select
            // 
            this.B_Select.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.B_Select.Location = new System.Drawing.Point(320, 506);
            this.B_Select.Name = "B_Select";
            this.B_Select.Size = new System.Drawing.Size(75, 23);
            this.B_Select.TabIndex = 6;
            this.B_Select.Text = "&Select";
            this.B_Select.UseVisualStyleBackColor = true;
            this.B_Select.Click += new System.EventHandler(this.B_Select_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(440, 506);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 7;
            this.B_Cancel.Text = "&Cancel";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // Gb_CurrentSelection
            // 
            this.Gb_CurrentSelection.BackColor = System.Drawing.SystemColors.Window;
            this.Gb_CurrentSelection.Controls.Add(this.Tb_NbrTeams);
            this.Gb_CurrentSelection.Controls.Add(this.Tb_NbrWinners);
            this.Gb_CurrentSelection.Controls.Add(this.Tb_NbrRounds);
            this.Gb_CurrentSelection.Controls.Add(this.Tb_MovementClass);
            this.Gb_CurrentSelection.Controls.Add(this.L_Class);
            this.Gb_CurrentSelection.Controls.Add(this.L_NumberOfRounds);
            this.Gb_CurrentSelection.Controls.Add(this.L_NumberOfTeams);
            this.Gb_CurrentSelection.Controls.Add(this.L_NumberOfWinners);
            this.Gb_CurrentSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Gb_CurrentSelection.Location = new System.Drawing.Point(26, 50);
            this.Gb_CurrentSelection.Name = "Gb_CurrentSelection";
            this.Gb_CurrentSelection.Size = new System.Drawing.Size(270, 150);
            this.Gb_CurrentSelection.TabIndex = 0;
            this.Gb_CurrentSelection.TabStop = false;
            this.Gb_CurrentSelection.Text = "Recommended Movement";
            // 
            // Gb_Alternatives
            // 
            this.Gb_Alternatives.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Gb_Alternatives.BackColor = System.Drawing.SystemColors.Window;
            this.Gb_Alternatives.Controls.Add(this.B_View);
            this.Gb_Alternatives.Controls.Add(this.Lv_ChangeMovement);
            this.Gb_Alternatives.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Gb_Alternatives.Location = new System.Drawing.Point(26, 220);
            this.Gb_Alternatives.Name = "Gb_Alternatives";
            this.Gb_Alternatives.Size = new System.Drawing.Size(782, 275);
            this.Gb_Alternatives.TabIndex = 5;
            this.Gb_Alternatives.TabStop = false;
            this.Gb_Alternatives.Text = "Alternative Movements";
            // 
            // B_View
            // 
            this.B_View.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.B_View.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_View.Location = new System.Drawing.Point(686, 126);
            this.B_View.Name = "B_View";
            this.B_View.Size = new System.Drawing.Size(75, 23);
            this.B_View.TabIndex = 2;
            this.B_View.Text = "&View";
            this.B_View.UseVisualStyleBackColor = true;
            this.B_View.Click += new System.EventHandler(this.B_View_Click);
            // 
            // Gb_Filters
            // 
            this.Gb_Filters.Controls.Add(this.Tb_MvmtName);
            this.Gb_Filters.Controls.Add(this.L_MovementName);
            this.Gb_Filters.Controls.Add(this.B_Filter);
            this.Gb_Filters.Controls.Add(this.Tb_Rounds);
            this.Gb_Filters.Controls.Add(this.L_Rounds);
            this.Gb_Filters.Controls.Add(this.Tb_MovementType);
            this.Gb_Filters.Controls.Add(this.L_MovementType);
            this.Gb_Filters.Controls.Add(this.Tb_Source);
            this.Gb_Filters.Controls.Add(this.L_Source);
            this.Gb_Filters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Gb_Filters.Location = new System.Drawing.Point(322, 50);
            this.Gb_Filters.Name = "Gb_Filters";
            this.Gb_Filters.Size = new System.Drawing.Size(485, 150);
            this.Gb_Filters.TabIndex = 46;
            this.Gb_Filters.TabStop = false;
            this.Gb_Filters.Text = "Filter Movements  on";
            // 
            // Tb_MvmtName
            // 
            this.Tb_MvmtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_MvmtName.Location = new System.Drawing.Point(130, 114);
            this.Tb_MvmtName.Multiline = true;
            this.Tb_MvmtName.Name = "Tb_MvmtName";
            this.Tb_MvmtName.Size = new System.Drawing.Size(240, 20);
            this.Tb_MvmtName.TabIndex = 51;
            this.Tb_MvmtName.Enter += new System.EventHandler(this.Tb_MvmtName_Enter);
            this.Tb_MvmtName.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_MvmtName_Validating);
            this.Tb_MvmtName.Validated += new System.EventHandler(this.Tb_MvmtName_Validated);
            // 
            // L_MovementName
            // 
            this.L_MovementName.AutoSize = true;
            this.L_MovementName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MovementName.Location = new System.Drawing.Point(27, 118);
            this.L_MovementName.Name = "L_MovementName";
            this.L_MovementName.Size = new System.Drawing.Size(91, 13);
            this.L_MovementName.TabIndex = 52;
            this.L_MovementName.Text = "Movement Name:";
            // 
            // B_Filter
            // 
            this.B_Filter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Filter.Location = new System.Drawing.Point(390, 67);
            this.B_Filter.Name = "B_Filter";
            this.B_Filter.Size = new System.Drawing.Size(75, 23);
            this.B_Filter.TabIndex = 50;
            this.B_Filter.Text = "&Filter";
            this.B_Filter.UseVisualStyleBackColor = true;
            this.B_Filter.Click += new System.EventHandler(this.B_Filter_Click);
            // 
            // Tb_Rounds
            // 
            this.Tb_Rounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_Rounds.Location = new System.Drawing.Point(130, 24);
            this.Tb_Rounds.Name = "Tb_Rounds";
            this.Tb_Rounds.Size = new System.Drawing.Size(100, 20);
            this.Tb_Rounds.TabIndex = 1;
            this.Tb_Rounds.Enter += new System.EventHandler(this.Tb_Rounds_Enter);
            this.Tb_Rounds.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_Rounds_Validating);
            this.Tb_Rounds.Validated += new System.EventHandler(this.Tb_Rounds_Validated);
            // 
            // L_Rounds
            // 
            this.L_Rounds.AutoSize = true;
            this.L_Rounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Rounds.Location = new System.Drawing.Point(27, 28);
            this.L_Rounds.Name = "L_Rounds";
            this.L_Rounds.Size = new System.Drawing.Size(99, 13);
            this.L_Rounds.TabIndex = 47;
            this.L_Rounds.Text = "Number of Rounds:";
            // 
            // Tb_MovementType
            // 
            this.Tb_MovementType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_MovementType.Location = new System.Drawing.Point(130, 84);
            this.Tb_MovementType.Multiline = true;
            this.Tb_MovementType.Name = "Tb_MovementType";
            this.Tb_MovementType.Size = new System.Drawing.Size(240, 20);
            this.Tb_MovementType.TabIndex = 3;
            this.Tb_MovementType.Enter += new System.EventHandler(this.Tb_MovementType_Enter);
            this.Tb_MovementType.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_MovementType_Validating);
            this.Tb_MovementType.Validated += new System.EventHandler(this.Tb_MovementType_Validated);
            // 
            // L_MovementType
            // 
            this.L_MovementType.AutoSize = true;
            this.L_MovementType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MovementType.Location = new System.Drawing.Point(27, 88);
            this.L_MovementType.Name = "L_MovementType";
            this.L_MovementType.Size = new System.Drawing.Size(87, 13);
            this.L_MovementType.TabIndex = 49;
            this.L_MovementType.Text = "Movement Type:";
            // 
            // Tb_Source
            // 
            this.Tb_Source.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tb_Source.Location = new System.Drawing.Point(130, 54);
            this.Tb_Source.Multiline = true;
            this.Tb_Source.Name = "Tb_Source";
            this.Tb_Source.Size = new System.Drawing.Size(240, 20);
            this.Tb_Source.TabIndex = 2;
            this.Tb_Source.Enter += new System.EventHandler(this.Tb_Source_Enter);
            this.Tb_Source.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_Source_Validating);
            this.Tb_Source.Validated += new System.EventHandler(this.Tb_Source_Validated);
            // 
            // L_Source
            // 
            this.L_Source.AutoSize = true;
            this.L_Source.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Source.Location = new System.Drawing.Point(27, 58);
            this.L_Source.Name = "L_Source";
            this.L_Source.Size = new System.Drawing.Size(44, 13);
            this.L_Source.TabIndex = 47;
            this.L_Source.Text = "Source:";
            // 
            // F_ChangeMovement
            // 
            this.AcceptButton = this.B_Select;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.B_Cancel;
            this.ClientSize = new System.Drawing.Size(834, 561);
            this.Controls.Add(this.Gb_Filters);
            this.Controls.Add(this.Gb_Alternatives);
            this.Controls.Add(this.Gb_CurrentSelection);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_Select);
            this.Controls.Add(this.SS_ChangeMovement);
            this.Controls.Add(this.L_ChangeMovement);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(850, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(850, 500);
            this.Name = "F_ChangeMovement";
            this.Text = "F_ChangeMovement";
            this.Activated += new System.EventHandler(this.F_ChangeMovement_Activated);
            this.Load += new System.EventHandler(this.F_ChangeMovement_Load);
            this.Shown += new System.EventHandler(this.F_ChangeMovement_Shown);
            this.SS_ChangeMovement.ResumeLayout(false);
            this.SS_ChangeMovement.PerformLayout();
            this.Gb_CurrentSelection.ResumeLayout(false);
            this.Gb_CurrentSelection.PerformLayout();
            this.Gb_Alternatives.ResumeLayout(false);
            this.Gb_Filters.ResumeLayout(false);
            this.Gb_Filters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label L_ChangeMovement;
        private System.Windows.Forms.Label L_NumberOfRounds;
        private System.Windows.Forms.Label L_NumberOfTeams;
        private System.Windows.Forms.Label L_NumberOfWinners;
        private System.Windows.Forms.Label L_Class;
        private System.Windows.Forms.TextBox Tb_MovementClass;
        private System.Windows.Forms.TextBox Tb_NbrRounds;
        private System.Windows.Forms.TextBox Tb_NbrWinners;
        private System.Windows.Forms.TextBox Tb_NbrTeams;
        private System.Windows.Forms.ListView Lv_ChangeMovement;
        private System.Windows.Forms.ColumnHeader Col_Type;
        private System.Windows.Forms.StatusStrip SS_ChangeMovement;
        private System.Windows.Forms.Button B_Select;
        private System.Windows.Forms.Button B_Cancel;
        private System.Windows.Forms.GroupBox Gb_CurrentSelection;
        private System.Windows.Forms.GroupBox Gb_Alternatives;
        private System.Windows.Forms.ColumnHeader Col_Name;
        private System.Windows.Forms.Button B_View;
        private System.Windows.Forms.ColumnHeader Col_NbrRounds;
        private System.Windows.Forms.ToolStripStatusLabel SS_Hint;
        private System.Windows.Forms.ColumnHeader Col_Source;
        private System.Windows.Forms.GroupBox Gb_Filters;
        private System.Windows.Forms.TextBox Tb_MovementType;
        private System.Windows.Forms.Label L_MovementType;
        private System.Windows.Forms.TextBox Tb_Source;
        private System.Windows.Forms.Label L_Source;
        private System.Windows.Forms.TextBox Tb_Rounds;
        private System.Windows.Forms.Label L_Rounds;
        private System.Windows.Forms.Button B_Filter;
        private System.Windows.Forms.TextBox Tb_MvmtName;
        private System.Windows.Forms.Label L_MovementName;
    }
}
