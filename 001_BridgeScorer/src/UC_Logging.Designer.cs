namespace Bridge_Scorer
{
    partial class UC_Logging
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.L_HistoryLogging = new System.Windows.Forms.Label();
            this.L_LevelHeader = new System.Windows.Forms.Label();
            this.L_Level_1 = new System.Windows.Forms.Label();
            this.L_Level_2 = new System.Windows.Forms.Label();
            this.L_On_Off = new System.Windows.Forms.Label();
            this.ChkBox_Stnd = new System.Windows.Forms.CheckBox();
            this.ChkBox_Html = new System.Windows.Forms.CheckBox();
            this.L_Level1_Description = new System.Windows.Forms.Label();
            this.L_Level2_Description = new System.Windows.Forms.Label();
            this.L_Level3_Description = new System.Windows.Forms.Label();
            this.ChkBox_EvntProc = new System.Windows.Forms.CheckBox();
            this.L_Level_3 = new System.Windows.Forms.Label();
            this.L_Level4_Description = new System.Windows.Forms.Label();
            this.ChkBox_Scores = new System.Windows.Forms.CheckBox();
            this.L_Level_4 = new System.Windows.Forms.Label();
            this.L_Level5_Description = new System.Windows.Forms.Label();
            this.ChkBox_Movements = new System.Windows.Forms.CheckBox();
            this.L_Level_5 = new System.Windows.Forms.Label();
            this.L_Level6_Description = new System.Windows.Forms.Label();
            this.ChkBox_Miscellaneous = new System.Windows.Forms.CheckBox();
            this.L_Level_6 = new System.Windows.Forms.Label();
            this.L_Level7_Description = new System.Windows.Forms.Label();
            this.ChkBox_MPs_XIMPs = new System.Windows.Forms.CheckBox();
            this.L_Level_7 = new System.Windows.Forms.Label();
            this.L_Level8_Description = new System.Windows.Forms.Label();
            this.ChkBox_8 = new System.Windows.Forms.CheckBox();
            this.L_Level_8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // L_HistoryLogging
            // 
            this.L_HistoryLogging.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_HistoryLogging.AutoSize = true;
            this.L_HistoryLogging.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_HistoryLogging.Location = new System.Drawing.Point(242, 10);
            this.L_HistoryLogging.Name = "L_HistoryLogging";
            this.L_HistoryLogging.Size = new System.Drawing.Size(116, 16);
            this.L_HistoryLogging.TabIndex = 18;
            this.L_HistoryLogging.Text = "History Logging";
            // 
            // L_LevelHeader
            // 
            this.L_LevelHeader.AutoSize = true;
            this.L_LevelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_LevelHeader.Location = new System.Drawing.Point(16, 46);
            this.L_LevelHeader.Name = "L_LevelHeader";
            this.L_LevelHeader.Size = new System.Drawing.Size(38, 13);
            this.L_LevelHeader.TabIndex = 19;
            this.L_LevelHeader.Text = "Level";
            // 
            // L_Level_1
            // 
            this.L_Level_1.AutoSize = true;
            this.L_Level_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Level_1.Location = new System.Drawing.Point(16, 82);
            this.L_Level_1.Name = "L_Level_1";
            this.L_Level_1.Size = new System.Drawing.Size(42, 13);
            this.L_Level_1.TabIndex = 20;
            this.L_Level_1.Text = "Level 1";
            // 
            // L_Level_2
            // 
            this.L_Level_2.AutoSize = true;
            this.L_Level_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Level_2.Location = new System.Drawing.Point(16, 121);
            this.L_Level_2.Name = "L_Level_2";
            this.L_Level_2.Size = new System.Drawing.Size(42, 13);
            this.L_Level_2.TabIndex = 21;
            this.L_Level_2.Text = "Level 2";
            // 
            // L_On_Off
            // 
            this.L_On_Off.AutoSize = true;
            this.L_On_Off.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_On_Off.Location = new System.Drawing.Point(88, 46);
            this.L_On_Off.Name = "L_On_Off";
            this.L_On_Off.Size = new System.Drawing.Size(46, 13);
            this.L_On_Off.TabIndex = 22;
            this.L_On_Off.Text = "On/Off";
            // 
            // ChkBox_Stnd
            // 
            this.ChkBox_Stnd.AutoSize = true;
            this.ChkBox_Stnd.Checked = true;
            this.ChkBox_Stnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkBox_Stnd.Enabled = false;
            this.ChkBox_Stnd.Location = new System.Drawing.Point(104, 80);
            this.ChkBox_Stnd.Name = "ChkBox_Stnd";
            this.ChkBox_Stnd.Size = new System.Drawing.Size(15, 14);
            this.ChkBox_Stnd.TabIndex = 23;
            this.ChkBox_Stnd.UseVisualStyleBackColor = true;
            // 
            // ChkBox_Html
            // 
            this.ChkBox_Html.AutoSize = true;
            this.ChkBox_Html.Location = new System.Drawing.Point(104, 120);
            this.ChkBox_Html.Name = "ChkBox_Html";
            this.ChkBox_Html.Size = new System.Drawing.Size(15, 14);
            this.ChkBox_Html.TabIndex = 24;
            this.ChkBox_Html.UseVisualStyleBackColor = true;
            this.ChkBox_Html.CheckedChanged += new System.EventHandler(this.ChkBox_Html_CheckedChanged);
            // 
            // L_Level1_Description
            // 
            this.L_Level1_Description.AutoSize = true;
            this.L_Level1_Description.Location = new System.Drawing.Point(154, 82);
            this.L_Level1_Description.Name = "L_Level1_Description";
            this.L_Level1_Description.Size = new System.Drawing.Size(145, 15);
            this.L_Level1_Description.TabIndex = 25;
            this.L_Level1_Description.Text = "Standard (always enabled)";
            // 
            // L_Level2_Description
            // 
            this.L_Level2_Description.AutoSize = true;
            this.L_Level2_Description.Location = new System.Drawing.Point(154, 121);
            this.L_Level2_Description.Name = "L_Level2_Description";
            this.L_Level2_Description.Size = new System.Drawing.Size(334, 15);
            this.L_Level2_Description.TabIndex = 26;
            this.L_Level2_Description.Text = "Content of Internet Messages ( eg to the EBU and Bridgewebs)";
            // 
            // L_Level3_Description
            // 
            this.L_Level3_Description.AutoSize = true;
            this.L_Level3_Description.Location = new System.Drawing.Point(154, 161);
            this.L_Level3_Description.Name = "L_Level3_Description";
            this.L_Level3_Description.Size = new System.Drawing.Size(262, 15);
            this.L_Level3_Description.TabIndex = 29;
            this.L_Level3_Description.Text = "Event Procedure - Subscribe && Unsubscribe calls";
            // 
            // ChkBox_EvntProc
            // 
            this.ChkBox_EvntProc.AutoSize = true;
            this.ChkBox_EvntProc.Location = new System.Drawing.Point(104, 160);
            this.ChkBox_EvntProc.Name = "ChkBox_EvntProc";
            this.ChkBox_EvntProc.Size = new System.Drawing.Size(15, 14);
            this.ChkBox_EvntProc.TabIndex = 28;
            this.ChkBox_EvntProc.UseVisualStyleBackColor = true;
            this.ChkBox_EvntProc.CheckedChanged += new System.EventHandler(this.ChkBox_EvntProc_CheckedChanged);
            // 
            // L_Level_3
            // 
            this.L_Level_3.AutoSize = true;
            this.L_Level_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Level_3.Location = new System.Drawing.Point(16, 161);
            this.L_Level_3.Name = "L_Level_3";
            this.L_Level_3.Size = new System.Drawing.Size(42, 13);
            this.L_Level_3.TabIndex = 27;
            this.L_Level_3.Text = "Level 3";
            // 
            // L_Level4_Description
            // 
            this.L_Level4_Description.AutoSize = true;
            this.L_Level4_Description.Location = new System.Drawing.Point(154, 201);
            this.L_Level4_Description.Name = "L_Level4_Description";
            this.L_Level4_Description.Size = new System.Drawing.Size(109, 15);
            this.L_Level4_Description.TabIndex = 32;
            this.L_Level4_Description.Text = "Scores Calculations";
            // 
            // ChkBox_Scores
            // 
            this.ChkBox_Scores.AutoSize = true;
            this.ChkBox_Scores.Location = new System.Drawing.Point(104, 200);
            this.ChkBox_Scores.Name = "ChkBox_Scores";
            this.ChkBox_Scores.Size = new System.Drawing.Size(15, 14);
            this.ChkBox_Scores.TabIndex = 31;
            this.ChkBox_Scores.UseVisualStyleBackColor = true;
            this.ChkBox_Scores.CheckedChanged += new System.EventHandler(this.ChkBox_4_CheckedChanged);
            // 
            // L_Level_4
            // 
            this.L_Level_4.AutoSize = true;
            this.L_Level_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Level_4.Location = new System.Drawing.Point(16, 201);
            this.L_Level_4.Name = "L_Level_4";
            this.L_Level_4.Size = new System.Drawing.Size(42, 13);
            this.L_Level_4.TabIndex = 30;
            this.L_Level_4.Text = "Level 4";
            // 
            // L_Level5_Description
            // 
            this.L_Level5_Description.AutoSize = true;
            this.L_Level5_Description.Location = new System.Drawing.Point(154, 241);
            this.L_Level5_Description.Name = "L_Level5_Description";
            this.L_Level5_Description.Size = new System.Drawing.Size(188, 15);
            this.L_Level5_Description.TabIndex = 35;
            this.L_Level5_Description.Text = "Movements - Reading && Selecting";
            // 
            // ChkBox_Movements
            // 
            this.ChkBox_Movements.AutoSize = true;
            this.ChkBox_Movements.Location = new System.Drawing.Point(104, 240);
            this.ChkBox_Movements.Name = "ChkBox_Movements";
            this.ChkBox_Movements.Size = new System.Drawing.Size(15, 14);
            this.ChkBox_Movements.TabIndex = 34;
            this.ChkBox_Movements.UseVisualStyleBackColor = true;
            this.ChkBox_Movements.CheckedChanged += new System.EventHandler(this.ChkBox_5_CheckedChanged);
            // 
            // L_Level_5
            // 
            this.L_Level_5.AutoSize = true;
            this.L_Level_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Level_5.Location = new System.Drawing.Point(16, 241);
            this.L_Level_5.Name = "L_Level_5";
            this.L_Level_5.Size = new System.Drawing.Size(42, 13);
            this.L_Level_5.TabIndex = 33;
            this.L_Level_5.Text = "Level 5";
            // 
            // L_Level6_Description
            // 
            this.L_Level6_Description.AutoSize = true;
            this.L_Level6_Description.Location = new System.Drawing.Point(154, 281);
            this.L_Level6_Description.Name = "L_Level6_Description";
            this.L_Level6_Description.Size = new System.Drawing.Size(82, 15);
            this.L_Level6_Description.TabIndex = 38;
            this.L_Level6_Description.Text = "Miscellaneous";
            // 
            // ChkBox_Miscellaneous
            // 
            this.ChkBox_Miscellaneous.AutoSize = true;
            this.ChkBox_Miscellaneous.Location = new System.Drawing.Point(104, 280);
            this.ChkBox_Miscellaneous.Name = "ChkBox_Miscellaneous";
            this.ChkBox_Miscellaneous.Size = new System.Drawing.Size(15, 14);
            this.ChkBox_Miscellaneous.TabIndex = 37;
            this.ChkBox_Miscellaneous.UseVisualStyleBackColor = true;
            this.ChkBox_Miscellaneous.CheckedChanged += new System.EventHandler(this.ChkBox_6_CheckedChanged);
            // 
            // L_Level_6
            // 
            this.L_Level_6.AutoSize = true;
            this.L_Level_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Level_6.Location = new System.Drawing.Point(16, 281);
            this.L_Level_6.Name = "L_Level_6";
            this.L_Level_6.Size = new System.Drawing.Size(42, 13);
            this.L_Level_6.TabIndex = 36;
            this.L_Level_6.Text = "Level 6";
            // 
            // L_Level7_Description
            // 
            this.L_Level7_Description.AutoSize = true;
            this.L_Level7_Description.Location = new System.Drawing.Point(154, 321);
            this.L_Level7_Description.Name = "L_Level7_Description";
            this.L_Level7_Description.Size = new System.Drawing.Size(147, 15);
            this.L_Level7_Description.TabIndex = 41;
            this.L_Level7_Description.Text = "MPs && XIMPs Calculations";
            // 
            // ChkBox_MPs_XIMPs
            // 
            this.ChkBox_MPs_XIMPs.AutoSize = true;
            this.ChkBox_MPs_XIMPs.Location = new System.Drawing.Point(104, 320);
            this.ChkBox_MPs_XIMPs.Name = "ChkBox_MPs_XIMPs";
            this.ChkBox_MPs_XIMPs.Size = new System.Drawing.Size(15, 14);
            this.ChkBox_MPs_XIMPs.TabIndex = 40;
            this.ChkBox_MPs_XIMPs.UseVisualStyleBackColor = true;
            this.ChkBox_MPs_XIMPs.CheckedChanged += new System.EventHandler(this.ChkBox_7_CheckedChanged);
            // 
            // L_Level_7
            // 
            this.L_Level_7.AutoSize = true;
            this.L_Level_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Level_7.Location = new System.Drawing.Point(16, 321);
            this.L_Level_7.Name = "L_Level_7";
            this.L_Level_7.Size = new System.Drawing.Size(42, 13);
            this.L_Level_7.TabIndex = 39;
            this.L_Level_7.Text = "Level 7";
            // 
            // L_Level8_Description
            // 
            this.L_Level8_Description.AutoSize = true;
            this.L_Level8_Description.Location = new System.Drawing.Point(154, 361);
            this.L_Level8_Description.Name = "L_Level8_Description";
            this.L_Level8_Description.Size = new System.Drawing.Size(93, 15);
            this.L_Level8_Description.TabIndex = 44;
            this.L_Level8_Description.Text = "Not assigned (1)";
            // 
            // ChkBox_8
            // 
            this.ChkBox_8.AutoSize = true;
            this.ChkBox_8.Location = new System.Drawing.Point(104, 360);
            this.ChkBox_8.Name = "ChkBox_8";
            this.ChkBox_8.Size = new System.Drawing.Size(15, 14);
            this.ChkBox_8.TabIndex = 43;
            this.ChkBox_8.UseVisualStyleBackColor = true;
            this.ChkBox_8.CheckedChanged += new System.EventHandler(this.ChkBox_8_CheckedChanged);
            // 
            // L_Level_8
            // 
            this.L_Level_8.AutoSize = true;
            this.L_Level_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Level_8.Location = new System.Drawing.Point(16, 361);
            this.L_Level_8.Name = "L_Level_8";
            this.L_Level_8.Size = new System.Drawing.Size(42, 13);
            this.L_Level_8.TabIndex = 42;
            this.L_Level_8.Text = "Level 8";
            // 
            // UC_Logging
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.L_Level8_Description);
            this.Controls.Add(this.ChkBox_8);
            this.Controls.Add(this.L_Level_8);
            this.Controls.Add(this.L_Level7_Description);
            this.Controls.Add(this.ChkBox_MPs_XIMPs);
            this.Controls.Add(this.L_Level_7);
            this.Controls.Add(this.L_Level6_Description);
            this.Controls.Add(this.ChkBox_Miscellaneous);
            this.Controls.Add(this.L_Level_6);
            this.Controls.Add(this.L_Level5_Description);
            this.Controls.Add(this.ChkBox_Movements);
            this.Controls.Add(this.L_Level_5);
            this.Controls.Add(this.L_Level4_Description);
            this.Controls.Add(this.ChkBox_Scores);
            this.Controls.Add(this.L_Level_4);
            this.Controls.Add(this.L_Level3_Description);
            this.Controls.Add(this.ChkBox_EvntProc);
            this.Controls.Add(this.L_Level_3);
            this.Controls.Add(this.L_Level2_Description);
            this.Controls.Add(this.L_Level1_Description);
            this.Controls.Add(this.ChkBox_Html);
            this.Controls.Add(this.ChkBox_Stnd);
            this.Controls.Add(this.L_On_Off);
            this.Controls.Add(this.L_Level_2);
            this.Controls.Add(this.L_Level_1);
            this.Controls.Add(this.L_LevelHeader);
            this.Controls.Add(this.L_HistoryLogging);
            this.Name = "UC_Logging";
            this.Size = new System.Drawing.Size(600, 450);
            this.Load += new System.EventHandler(this.UC_Logging_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label L_HistoryLogging;
        private System.Windows.Forms.Label L_LevelHeader;
        private System.Windows.Forms.Label L_Level_1;
        private System.Windows.Forms.Label L_Level_2;
        private System.Windows.Forms.Label L_On_Off;
        private System.Windows.Forms.CheckBox ChkBox_Stnd;
        private System.Windows.Forms.CheckBox ChkBox_Html;
        private System.Windows.Forms.Label L_Level1_Description;
        private System.Windows.Forms.Label L_Level2_Description;
        private System.Windows.Forms.Label L_Level3_Description;
        private System.Windows.Forms.CheckBox ChkBox_EvntProc;
        private System.Windows.Forms.Label L_Level_3;
        private System.Windows.Forms.Label L_Level4_Description;
        private System.Windows.Forms.CheckBox ChkBox_Scores;
        private System.Windows.Forms.Label L_Level_4;
        private System.Windows.Forms.Label L_Level5_Description;
        private System.Windows.Forms.CheckBox ChkBox_Movements;
        private System.Windows.Forms.Label L_Level_5;
        private System.Windows.Forms.Label L_Level6_Description;
        private System.Windows.Forms.CheckBox ChkBox_Miscellaneous;
        private System.Windows.Forms.Label L_Level_6;
        private System.Windows.Forms.Label L_Level7_Description;
        private System.Windows.Forms.CheckBox ChkBox_MPs_XIMPs;
        private System.Windows.Forms.Label L_Level_7;
        private System.Windows.Forms.Label L_Level8_Description;
        private System.Windows.Forms.CheckBox ChkBox_8;
        private System.Windows.Forms.Label L_Level_8;
    }
}
