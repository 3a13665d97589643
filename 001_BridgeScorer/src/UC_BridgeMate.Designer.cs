namespace Bridge_Scorer
{
    partial class UC_BridgeMate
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
            this.L_BridgeMate = new System.Windows.Forms.Label();
            this.L_VerificationTime = new System.Windows.Forms.Label();
            this.L_AutoPower = new System.Windows.Forms.Label();
            this.L_TD_PIN = new System.Windows.Forms.Label();
            this.Tb_TD_PIN = new System.Windows.Forms.TextBox();
            this.Tb_VerificationTime = new System.Windows.Forms.TextBox();
            this.Tb_PowerTimeOut = new System.Windows.Forms.TextBox();
            this.Rb_Difference = new System.Windows.Forms.RadioButton();
            this.Rb_NbrTricks = new System.Windows.Forms.RadioButton();
            this.Rb_Percentage = new System.Windows.Forms.RadioButton();
            this.Rb_MatchPoints = new System.Windows.Forms.RadioButton();
            this.L_Secs1 = new System.Windows.Forms.Label();
            this.L_Secs2 = new System.Windows.Forms.Label();
            this.L_4Digits = new System.Windows.Forms.Label();
            this.L_LeadEnter = new System.Windows.Forms.Label();
            this.L_LeadValidate = new System.Windows.Forms.Label();
            this.Chb_LeadEnter = new System.Windows.Forms.CheckBox();
            this.Chb_LeadValidate = new System.Windows.Forms.CheckBox();
            this.Gb_LeadCard = new System.Windows.Forms.GroupBox();
            this.Gb_TimeOuts = new System.Windows.Forms.GroupBox();
            this.Rb_NS = new System.Windows.Forms.RadioButton();
            this.Rb_Declarer = new System.Windows.Forms.RadioButton();
            this.Gb_Behaviour = new System.Windows.Forms.GroupBox();
            this.Gb_ResultsSummary = new System.Windows.Forms.GroupBox();
            this.Gb_ResultsEntry = new System.Windows.Forms.GroupBox();
            this.Gb_Points = new System.Windows.Forms.GroupBox();
            this.Gb_LeadCard.SuspendLayout();
            this.Gb_TimeOuts.SuspendLayout();
            this.Gb_Behaviour.SuspendLayout();
            this.Gb_ResultsSummary.SuspendLayout();
            this.Gb_ResultsEntry.SuspendLayout();
            this.Gb_Points.SuspendLayout();
            this.SuspendLayout();
            // 
            // L_BridgeMate
            // 
            this.L_BridgeMate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_BridgeMate.AutoSize = true;
            this.L_BridgeMate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_BridgeMate.Location = new System.Drawing.Point(225, 10);
            this.L_BridgeMate.Name = "L_BridgeMate";
            this.L_BridgeMate.Size = new System.Drawing.Size(186, 16);
            this.L_BridgeMate.TabIndex = 41;
            this.L_BridgeMate.Text = "Results Reporting System";
            // 
            // L_VerificationTime
            // 
            this.L_VerificationTime.AutoSize = true;
            this.L_VerificationTime.Location = new System.Drawing.Point(30, 50);
            this.L_VerificationTime.Name = "L_VerificationTime";
            this.L_VerificationTime.Size = new System.Drawing.Size(84, 13);
            this.L_VerificationTime.TabIndex = 43;
            this.L_VerificationTime.Text = "Verification time:";
            // 
            // L_AutoPower
            // 
            this.L_AutoPower.AutoSize = true;
            this.L_AutoPower.Location = new System.Drawing.Point(30, 21);
            this.L_AutoPower.Name = "L_AutoPower";
            this.L_AutoPower.Size = new System.Drawing.Size(95, 13);
            this.L_AutoPower.TabIndex = 44;
            this.L_AutoPower.Text = "Power off time-out:";
            // 
            // L_TD_PIN
            // 
            this.L_TD_PIN.AutoSize = true;
            this.L_TD_PIN.Location = new System.Drawing.Point(14, 53);
            this.L_TD_PIN.Name = "L_TD_PIN";
            this.L_TD_PIN.Size = new System.Drawing.Size(131, 13);
            this.L_TD_PIN.TabIndex = 47;
            this.L_TD_PIN.Text = "Tournament Director  PIN:";
            // 
            // Tb_TD_PIN
            // 
            this.Tb_TD_PIN.Location = new System.Drawing.Point(161, 49);
            this.Tb_TD_PIN.Name = "Tb_TD_PIN";
            this.Tb_TD_PIN.Size = new System.Drawing.Size(35, 20);
            this.Tb_TD_PIN.TabIndex = 1;
            this.Tb_TD_PIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Tb_TD_PIN.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_TD_PIN_Validating);
            // 
            // Tb_VerificationTime
            // 
            this.Tb_VerificationTime.Location = new System.Drawing.Point(154, 47);
            this.Tb_VerificationTime.Name = "Tb_VerificationTime";
            this.Tb_VerificationTime.Size = new System.Drawing.Size(40, 20);
            this.Tb_VerificationTime.TabIndex = 62;
            this.Tb_VerificationTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Tb_VerificationTime.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_VerificationTime_Validating);
            // 
            // Tb_PowerTimeOut
            // 
            this.Tb_PowerTimeOut.Location = new System.Drawing.Point(154, 14);
            this.Tb_PowerTimeOut.Name = "Tb_PowerTimeOut";
            this.Tb_PowerTimeOut.Size = new System.Drawing.Size(40, 20);
            this.Tb_PowerTimeOut.TabIndex = 61;
            this.Tb_PowerTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Tb_PowerTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_PowerTimeOut_Validating);
            // 
            // Rb_Difference
            // 
            this.Rb_Difference.AutoSize = true;
            this.Rb_Difference.Checked = true;
            this.Rb_Difference.Location = new System.Drawing.Point(22, 37);
            this.Rb_Difference.Name = "Rb_Difference";
            this.Rb_Difference.Size = new System.Drawing.Size(139, 17);
            this.Rb_Difference.TabIndex = 32;
            this.Rb_Difference.TabStop = true;
            this.Rb_Difference.Text = "Difference from contract";
            this.Rb_Difference.UseVisualStyleBackColor = true;
            // 
            // Rb_NbrTricks
            // 
            this.Rb_NbrTricks.AutoSize = true;
            this.Rb_NbrTricks.Location = new System.Drawing.Point(22, 17);
            this.Rb_NbrTricks.Name = "Rb_NbrTricks";
            this.Rb_NbrTricks.Size = new System.Drawing.Size(102, 17);
            this.Rb_NbrTricks.TabIndex = 31;
            this.Rb_NbrTricks.Text = "Number of tricks";
            this.Rb_NbrTricks.UseVisualStyleBackColor = true;
            // 
            // Rb_Percentage
            // 
            this.Rb_Percentage.AutoSize = true;
            this.Rb_Percentage.Location = new System.Drawing.Point(22, 37);
            this.Rb_Percentage.Name = "Rb_Percentage";
            this.Rb_Percentage.Size = new System.Drawing.Size(111, 17);
            this.Rb_Percentage.TabIndex = 51;
            this.Rb_Percentage.Text = "Percentage Score";
            this.Rb_Percentage.UseVisualStyleBackColor = true;
            // 
            // Rb_MatchPoints
            // 
            this.Rb_MatchPoints.AutoSize = true;
            this.Rb_MatchPoints.Checked = true;
            this.Rb_MatchPoints.Location = new System.Drawing.Point(22, 17);
            this.Rb_MatchPoints.Name = "Rb_MatchPoints";
            this.Rb_MatchPoints.Size = new System.Drawing.Size(87, 17);
            this.Rb_MatchPoints.TabIndex = 41;
            this.Rb_MatchPoints.TabStop = true;
            this.Rb_MatchPoints.Text = "Match Points";
            this.Rb_MatchPoints.UseVisualStyleBackColor = true;
            // 
            // L_Secs1
            // 
            this.L_Secs1.AutoSize = true;
            this.L_Secs1.Location = new System.Drawing.Point(200, 17);
            this.L_Secs1.Name = "L_Secs1";
            this.L_Secs1.Size = new System.Drawing.Size(35, 13);
            this.L_Secs1.TabIndex = 53;
            this.L_Secs1.Text = "(secs)";
            // 
            // L_Secs2
            // 
            this.L_Secs2.AutoSize = true;
            this.L_Secs2.Location = new System.Drawing.Point(200, 50);
            this.L_Secs2.Name = "L_Secs2";
            this.L_Secs2.Size = new System.Drawing.Size(28, 13);
            this.L_Secs2.TabIndex = 54;
            this.L_Secs2.Text = "(1-7)";
            // 
            // L_4Digits
            // 
            this.L_4Digits.AutoSize = true;
            this.L_4Digits.Location = new System.Drawing.Point(219, 53);
            this.L_4Digits.Name = "L_4Digits";
            this.L_4Digits.Size = new System.Drawing.Size(46, 13);
            this.L_4Digits.TabIndex = 55;
            this.L_4Digits.Text = "(4 digits)";
            // 
            // L_LeadEnter
            // 
            this.L_LeadEnter.AutoSize = true;
            this.L_LeadEnter.Location = new System.Drawing.Point(30, 21);
            this.L_LeadEnter.Name = "L_LeadEnter";
            this.L_LeadEnter.Size = new System.Drawing.Size(87, 13);
            this.L_LeadEnter.TabIndex = 56;
            this.L_LeadEnter.Text = "Enter Lead Card:";
            // 
            // L_LeadValidate
            // 
            this.L_LeadValidate.AutoSize = true;
            this.L_LeadValidate.Location = new System.Drawing.Point(30, 50);
            this.L_LeadValidate.Name = "L_LeadValidate";
            this.L_LeadValidate.Size = new System.Drawing.Size(100, 13);
            this.L_LeadValidate.TabIndex = 52;
            this.L_LeadValidate.Text = "Validate Lead Card:";
            // 
            // Chb_LeadEnter
            // 
            this.Chb_LeadEnter.AutoSize = true;
            this.Chb_LeadEnter.Location = new System.Drawing.Point(145, 20);
            this.Chb_LeadEnter.Name = "Chb_LeadEnter";
            this.Chb_LeadEnter.Size = new System.Drawing.Size(15, 14);
            this.Chb_LeadEnter.TabIndex = 58;
            this.Chb_LeadEnter.UseVisualStyleBackColor = true;
            // 
            // Chb_LeadValidate
            // 
            this.Chb_LeadValidate.AutoSize = true;
            this.Chb_LeadValidate.Location = new System.Drawing.Point(145, 50);
            this.Chb_LeadValidate.Name = "Chb_LeadValidate";
            this.Chb_LeadValidate.Size = new System.Drawing.Size(15, 14);
            this.Chb_LeadValidate.TabIndex = 59;
            this.Chb_LeadValidate.UseVisualStyleBackColor = true;
            // 
            // Gb_LeadCard
            // 
            this.Gb_LeadCard.Controls.Add(this.L_LeadEnter);
            this.Gb_LeadCard.Controls.Add(this.Chb_LeadValidate);
            this.Gb_LeadCard.Controls.Add(this.L_LeadValidate);
            this.Gb_LeadCard.Controls.Add(this.Chb_LeadEnter);
            this.Gb_LeadCard.Location = new System.Drawing.Point(304, 92);
            this.Gb_LeadCard.Name = "Gb_LeadCard";
            this.Gb_LeadCard.Size = new System.Drawing.Size(255, 80);
            this.Gb_LeadCard.TabIndex = 21;
            this.Gb_LeadCard.TabStop = false;
            this.Gb_LeadCard.Text = "Lead Card";
            // 
            // Gb_TimeOuts
            // 
            this.Gb_TimeOuts.Controls.Add(this.L_AutoPower);
            this.Gb_TimeOuts.Controls.Add(this.L_VerificationTime);
            this.Gb_TimeOuts.Controls.Add(this.Tb_VerificationTime);
            this.Gb_TimeOuts.Controls.Add(this.L_Secs2);
            this.Gb_TimeOuts.Controls.Add(this.Tb_PowerTimeOut);
            this.Gb_TimeOuts.Controls.Add(this.L_Secs1);
            this.Gb_TimeOuts.Location = new System.Drawing.Point(304, 183);
            this.Gb_TimeOuts.Name = "Gb_TimeOuts";
            this.Gb_TimeOuts.Size = new System.Drawing.Size(255, 80);
            this.Gb_TimeOuts.TabIndex = 31;
            this.Gb_TimeOuts.TabStop = false;
            this.Gb_TimeOuts.Text = "Time-outs";
            // 
            // Rb_NS
            // 
            this.Rb_NS.AutoSize = true;
            this.Rb_NS.Checked = true;
            this.Rb_NS.Location = new System.Drawing.Point(22, 17);
            this.Rb_NS.Name = "Rb_NS";
            this.Rb_NS.Size = new System.Drawing.Size(99, 17);
            this.Rb_NS.TabIndex = 11;
            this.Rb_NS.TabStop = true;
            this.Rb_NS.Text = "NS Perspective";
            this.Rb_NS.UseVisualStyleBackColor = true;
            // 
            // Rb_Declarer
            // 
            this.Rb_Declarer.AutoSize = true;
            this.Rb_Declarer.Location = new System.Drawing.Point(22, 37);
            this.Rb_Declarer.Name = "Rb_Declarer";
            this.Rb_Declarer.Size = new System.Drawing.Size(124, 17);
            this.Rb_Declarer.TabIndex = 12;
            this.Rb_Declarer.Text = "Declarer Perspective";
            this.Rb_Declarer.UseVisualStyleBackColor = true;
            // 
            // Gb_Behaviour
            // 
            this.Gb_Behaviour.Controls.Add(this.Gb_ResultsSummary);
            this.Gb_Behaviour.Controls.Add(this.Gb_ResultsEntry);
            this.Gb_Behaviour.Controls.Add(this.Gb_Points);
            this.Gb_Behaviour.Location = new System.Drawing.Point(14, 92);
            this.Gb_Behaviour.Name = "Gb_Behaviour";
            this.Gb_Behaviour.Size = new System.Drawing.Size(261, 246);
            this.Gb_Behaviour.TabIndex = 11;
            this.Gb_Behaviour.TabStop = false;
            this.Gb_Behaviour.Text = "Player Interface";
            // 
            // Gb_ResultsSummary
            // 
            this.Gb_ResultsSummary.Controls.Add(this.Rb_MatchPoints);
            this.Gb_ResultsSummary.Controls.Add(this.Rb_Percentage);
            this.Gb_ResultsSummary.Location = new System.Drawing.Point(13, 172);
            this.Gb_ResultsSummary.Name = "Gb_ResultsSummary";
            this.Gb_ResultsSummary.Size = new System.Drawing.Size(200, 58);
            this.Gb_ResultsSummary.TabIndex = 3;
            this.Gb_ResultsSummary.TabStop = false;
            this.Gb_ResultsSummary.Text = "Results summary displayed as:";
            // 
            // Gb_ResultsEntry
            // 
            this.Gb_ResultsEntry.Controls.Add(this.Rb_NbrTricks);
            this.Gb_ResultsEntry.Controls.Add(this.Rb_Difference);
            this.Gb_ResultsEntry.Location = new System.Drawing.Point(13, 97);
            this.Gb_ResultsEntry.Name = "Gb_ResultsEntry";
            this.Gb_ResultsEntry.Size = new System.Drawing.Size(200, 58);
            this.Gb_ResultsEntry.TabIndex = 2;
            this.Gb_ResultsEntry.TabStop = false;
            this.Gb_ResultsEntry.Text = "Results entered as:";
            // 
            // Gb_Points
            // 
            this.Gb_Points.Controls.Add(this.Rb_Declarer);
            this.Gb_Points.Controls.Add(this.Rb_NS);
            this.Gb_Points.Location = new System.Drawing.Point(13, 22);
            this.Gb_Points.Name = "Gb_Points";
            this.Gb_Points.Size = new System.Drawing.Size(200, 58);
            this.Gb_Points.TabIndex = 1;
            this.Gb_Points.TabStop = false;
            this.Gb_Points.Text = "Points scored from:";
            // 
            // UC_BridgeMate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Gb_Behaviour);
            this.Controls.Add(this.Gb_TimeOuts);
            this.Controls.Add(this.Gb_LeadCard);
            this.Controls.Add(this.L_4Digits);
            this.Controls.Add(this.Tb_TD_PIN);
            this.Controls.Add(this.L_TD_PIN);
            this.Controls.Add(this.L_BridgeMate);
            this.Name = "UC_BridgeMate";
            this.Size = new System.Drawing.Size(600, 450);
            this.Load += new System.EventHandler(this.UC_BridgeMate_Load);
            this.Leave += new System.EventHandler(this.UC_BridgeMate_Leave);
            this.Gb_LeadCard.ResumeLayout(false);
            this.Gb_LeadCard.PerformLayout();
            this.Gb_TimeOuts.ResumeLayout(false);
            this.Gb_TimeOuts.PerformLayout();
            this.Gb_Behaviour.ResumeLayout(false);
            this.Gb_ResultsSummary.ResumeLayout(false);
            this.Gb_ResultsSummary.PerformLayout();
            this.Gb_ResultsEntry.ResumeLayout(false);
            this.Gb_ResultsEntry.PerformLayout();
            this.Gb_Points.ResumeLayout(false);
            this.Gb_Points.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label L_BridgeMate;
        private System.Windows.Forms.Label L_VerificationTime;
        private System.Windows.Forms.Label L_AutoPower;
        private System.Windows.Forms.Label L_TD_PIN;
        private System.Windows.Forms.TextBox Tb_TD_PIN;
        private System.Windows.Forms.TextBox Tb_VerificationTime;
        private System.Windows.Forms.TextBox Tb_PowerTimeOut;
        private System.Windows.Forms.RadioButton Rb_Difference;
        private System.Windows.Forms.RadioButton Rb_NbrTricks;
        private System.Windows.Forms.RadioButton Rb_Percentage;
        private System.Windows.Forms.RadioButton Rb_MatchPoints;
        private System.Windows.Forms.Label L_Secs1;
        private System.Windows.Forms.Label L_Secs2;
        private System.Windows.Forms.Label L_4Digits;
        private System.Windows.Forms.Label L_LeadEnter;
        private System.Windows.Forms.Label L_LeadValidate;
        private System.Windows.Forms.CheckBox Chb_LeadEnter;
        private System.Windows.Forms.CheckBox Chb_LeadValidate;
        private System.Windows.Forms.GroupBox Gb_LeadCard;
        private System.Windows.Forms.GroupBox Gb_TimeOuts;
        private System.Windows.Forms.RadioButton Rb_NS;
        private System.Windows.Forms.RadioButton Rb_Declarer;
        private System.Windows.Forms.GroupBox Gb_Behaviour;
        private System.Windows.Forms.GroupBox Gb_Points;
        private System.Windows.Forms.GroupBox Gb_ResultsEntry;
        private System.Windows.Forms.GroupBox Gb_ResultsSummary;
    }
}
