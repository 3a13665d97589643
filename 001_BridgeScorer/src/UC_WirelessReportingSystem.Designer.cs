using System;
using System.Windows.Forms;


namespace Bridge_Scorer
{

	public partial class UC_WirelessReportingSystem : UserControl
	{
		/// <summary>
		///  Component designer.
		/// </summary>
		private System.ComponentModel.IContainer components;


		#region Windows Form Designer generated code


		///<inheritdoc/>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.L_ReportingSystem = new System.Windows.Forms.Label();
            this.Tb_BridgemateSimulator = new System.Windows.Forms.TextBox();
            this.L_BridgemateSimulator = new System.Windows.Forms.Label();
            this.Tb_BridgemateRRS = new System.Windows.Forms.TextBox();
            this.L_BridgemateRRS = new System.Windows.Forms.Label();
            this.L_RRMethod = new System.Windows.Forms.Label();
            this.Cb_WirelessReportingSystem = new System.Windows.Forms.ComboBox();
            this.Tb_TabScore = new System.Windows.Forms.TextBox();
            this.L_TabScore = new System.Windows.Forms.Label();
            this.Tb_Other = new System.Windows.Forms.TextBox();
            this.L_ProgramName = new System.Windows.Forms.Label();
            this.B_Browse = new System.Windows.Forms.Button();
            this.Gb_OtherRRS = new System.Windows.Forms.GroupBox();
            this.Cb_DatabaseType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Tb_BridgePal = new System.Windows.Forms.TextBox();
            this.L_BridgePal = new System.Windows.Forms.Label();
            this.Gb_OtherRRS.SuspendLayout();
            this.SuspendLayout();
            // 
            // L_ReportingSystem
            // 
            this.L_ReportingSystem.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_ReportingSystem.AutoSize = true;
            this.L_ReportingSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_ReportingSystem.Location = new System.Drawing.Point(201, 10);
            this.L_ReportingSystem.Name = "L_ReportingSystem";
            this.L_ReportingSystem.Size = new System.Drawing.Size(198, 16);
            this.L_ReportingSystem.TabIndex = 17;
            this.L_ReportingSystem.Text = "Results Reporting  Systems";
            // 
            // Tb_BridgemateSimulator
            // 
            this.Tb_BridgemateSimulator.Location = new System.Drawing.Point(163, 195);
            this.Tb_BridgemateSimulator.Name = "Tb_BridgemateSimulator";
            this.Tb_BridgemateSimulator.Size = new System.Drawing.Size(415, 23);
            this.Tb_BridgemateSimulator.TabIndex = 4;
            this.Tb_BridgemateSimulator.Enter += Tb_RRSTextBox_Enter;
            this.Tb_BridgemateSimulator.Validating += ProgramName_Validating;
            // 
            // L_BridgemateSimulator
            // 
            this.L_BridgemateSimulator.AutoSize = true;
            this.L_BridgemateSimulator.Location = new System.Drawing.Point(16, 199);
            this.L_BridgemateSimulator.Name = "L_BridgemateSimulator";
            this.L_BridgemateSimulator.Size = new System.Drawing.Size(125, 15);
            this.L_BridgemateSimulator.TabIndex = 14;
            this.L_BridgemateSimulator.Text = "Bridgemate Simulator:";
            // 
            // Tb_BridgemateRRS
            // 
            this.Tb_BridgemateRRS.Location = new System.Drawing.Point(163, 81);
            this.Tb_BridgemateRRS.Name = "Tb_BridgemateRRS";
            this.Tb_BridgemateRRS.Size = new System.Drawing.Size(415, 23);
            this.Tb_BridgemateRRS.TabIndex = 2;
            this.Tb_BridgemateRRS.Tag = "";
            this.Tb_BridgemateRRS.Enter += Tb_RRSTextBox_Enter;
            this.Tb_BridgemateRRS.Validating += ProgramName_Validating;
            // 
            // L_BridgemateRRS
            // 
            this.L_BridgemateRRS.AutoSize = true;
            this.L_BridgemateRRS.Location = new System.Drawing.Point(16, 85);
            this.L_BridgemateRRS.Name = "L_BridgemateRRS";
            this.L_BridgemateRRS.Size = new System.Drawing.Size(71, 15);
            this.L_BridgemateRRS.TabIndex = 11;
            this.L_BridgemateRRS.Text = "Bridgemate:";
            // 
            // L_RRMethod
            // 
            this.L_RRMethod.AutoSize = true;
            this.L_RRMethod.Location = new System.Drawing.Point(16, 46);
            this.L_RRMethod.Name = "L_RRMethod";
            this.L_RRMethod.Size = new System.Drawing.Size(143, 15);
            this.L_RRMethod.TabIndex = 10;
            this.L_RRMethod.Text = "Results Reporting System:";
            // 
            // Cb_WirelessReportingSystem
            // 
            this.Cb_WirelessReportingSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb_WirelessReportingSystem.FormattingEnabled = true;
            this.Cb_WirelessReportingSystem.Location = new System.Drawing.Point(163, 42);
            this.Cb_WirelessReportingSystem.Name = "Cb_WirelessReportingSystem";
            this.Cb_WirelessReportingSystem.Size = new System.Drawing.Size(200, 23);
            this.Cb_WirelessReportingSystem.TabIndex = 1;
            this.Cb_WirelessReportingSystem.Tag = "";
            this.Cb_WirelessReportingSystem.SelectedIndexChanged += new System.EventHandler(this.Cb_WirelessReportingSystem_SelectedIndexChanged);
            this.Cb_WirelessReportingSystem.Enter += Cb_WirelessReportingSystem_Enter;
            // 
            // Tb_TabScore
            // 
            this.Tb_TabScore.Location = new System.Drawing.Point(163, 119);
            this.Tb_TabScore.Name = "Tb_TabScore";
            this.Tb_TabScore.Size = new System.Drawing.Size(415, 23);
            this.Tb_TabScore.TabIndex = 3;
            this.Tb_TabScore.Enter += Tb_RRSTextBox_Enter;
            this.Tb_TabScore.Validating += ProgramName_Validating;
            // 
            // L_TabScore
            // 
            this.L_TabScore.AutoSize = true;
            this.L_TabScore.Location = new System.Drawing.Point(16, 123);
            this.L_TabScore.Name = "L_TabScore";
            this.L_TabScore.Size = new System.Drawing.Size(137, 15);
            this.L_TabScore.TabIndex = 12;
            this.L_TabScore.Text = "TabScore (Smart Phone):";
            // 
            // Tb_Other
            // 
            this.Tb_Other.Location = new System.Drawing.Point(143, 20);
            this.Tb_Other.Name = "Tb_Other";
            this.Tb_Other.Size = new System.Drawing.Size(400, 23);
            this.Tb_Other.TabIndex = 1;
            this.Tb_Other.Enter += Tb_RRSTextBox_Enter;
            this.Tb_Other.Validating += ProgramName_Validating;
            // 
            // L_ProgramName
            // 
            this.L_ProgramName.AutoSize = true;
            this.L_ProgramName.Location = new System.Drawing.Point(27, 24);
            this.L_ProgramName.Name = "L_ProgramName";
            this.L_ProgramName.Size = new System.Drawing.Size(77, 15);
            this.L_ProgramName.TabIndex = 13;
            this.L_ProgramName.Text = "Program File:";
            // 
            // B_Browse
            // 
            this.B_Browse.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.B_Browse.AutoSize = true;
            this.B_Browse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.B_Browse.Enabled = false;
            this.B_Browse.Location = new System.Drawing.Point(257, 412);
            this.B_Browse.Name = "B_Browse";
            this.B_Browse.Size = new System.Drawing.Size(94, 25);
            this.B_Browse.TabIndex = 8;
            this.B_Browse.Text = "Browse for File";
            this.B_Browse.UseVisualStyleBackColor = true;
            this.B_Browse.Click += new System.EventHandler(this.B_Browse_Click);
            // 
            // Gb_OtherRRS
            // 
            this.Gb_OtherRRS.Controls.Add(this.Cb_DatabaseType);
            this.Gb_OtherRRS.Controls.Add(this.label1);
            this.Gb_OtherRRS.Controls.Add(this.L_ProgramName);
            this.Gb_OtherRRS.Controls.Add(this.Tb_Other);
            this.Gb_OtherRRS.Location = new System.Drawing.Point(19, 286);
            this.Gb_OtherRRS.Name = "Gb_OtherRRS";
            this.Gb_OtherRRS.Size = new System.Drawing.Size(556, 96);
            this.Gb_OtherRRS.TabIndex = 8;
            this.Gb_OtherRRS.TabStop = false;
            this.Gb_OtherRRS.Text = "3rd Party Results Reporting System";
            // 
            // Cb_DatabaseType
            // 
            this.Cb_DatabaseType.FormattingEnabled = true;
            this.Cb_DatabaseType.Items.AddRange(new object[] {
            "Access 2000",
            "Access 97"});
            this.Cb_DatabaseType.Location = new System.Drawing.Point(143, 56);
            this.Cb_DatabaseType.Name = "Cb_DatabaseType";
            this.Cb_DatabaseType.Size = new System.Drawing.Size(100, 23);
            this.Cb_DatabaseType.TabIndex = 3;
            this.Cb_DatabaseType.Enter += Cb_WirelessReportingSystem_Enter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 15);
            this.label1.TabIndex = 16;
            this.label1.Text = "Database Type:";
            // 
            // Tb_BridgePal
            // 
            this.Tb_BridgePal.Location = new System.Drawing.Point(163, 157);
            this.Tb_BridgePal.Name = "Tb_BridgePal";
            this.Tb_BridgePal.Size = new System.Drawing.Size(415, 23);
            this.Tb_BridgePal.TabIndex = 18;
            this.Tb_BridgePal.Enter += Tb_RRSTextBox_Enter;
            this.Tb_BridgePal.Validating += ProgramName_Validating;
            // 
            // L_BridgePal
            // 
            this.L_BridgePal.AutoSize = true;
            this.L_BridgePal.Location = new System.Drawing.Point(16, 161);
            this.L_BridgePal.Name = "L_BridgePal";
            this.L_BridgePal.Size = new System.Drawing.Size(142, 15);
            this.L_BridgePal.TabIndex = 19;
            this.L_BridgePal.Text = "Bridge Pal (Smart Phone):";
            // 
            // UC_WirelessReportingSystem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.Tb_BridgePal);
            this.Controls.Add(this.L_BridgePal);
            this.Controls.Add(this.Gb_OtherRRS);
            this.Controls.Add(this.B_Browse);
            this.Controls.Add(this.Tb_TabScore);
            this.Controls.Add(this.L_TabScore);
            this.Controls.Add(this.Cb_WirelessReportingSystem);
            this.Controls.Add(this.L_ReportingSystem);
            this.Controls.Add(this.Tb_BridgemateSimulator);
            this.Controls.Add(this.L_BridgemateSimulator);
            this.Controls.Add(this.Tb_BridgemateRRS);
            this.Controls.Add(this.L_BridgemateRRS);
            this.Controls.Add(this.L_RRMethod);
            this.Name = "UC_WirelessReportingSystem";
            this.Size = new System.Drawing.Size(600, 450);
            this.Load += new System.EventHandler(this.UC_WirelessReporting_Load);
            this.Leave += new System.EventHandler(this.UC_WirelessReporting_Leave);
            this.Gb_OtherRRS.ResumeLayout(false);
            this.Gb_OtherRRS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private Label L_ReportingSystem;
		private TextBox Tb_BridgemateSimulator;
        private Label L_BridgemateSimulator;
        private TextBox Tb_BridgemateRRS;        
        private Label L_BridgemateRRS;        
        private Label L_RRMethod;
		private ComboBox Cb_WirelessReportingSystem;
		private TextBox Tb_TabScore;
		private Label L_TabScore;
		private string ProgramName = string.Empty;
        private TextBox Tb_Other;
		private Label L_ProgramName;
		private Button B_Browse;
		private GroupBox Gb_OtherRRS;
		private ComboBox Cb_DatabaseType;
		private Label label1;
        private TextBox Tb_BridgePal;
        private Label L_BridgePal;
	}
}
