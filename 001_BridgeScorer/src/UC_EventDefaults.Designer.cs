namespace Bridge_Scorer
{
  partial class UC_EventDefaults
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
      this.L_EventDefaults = new System.Windows.Forms.Label();
      this.L_NbrRounds = new System.Windows.Forms.Label();
      this.L_SectionName = new System.Windows.Forms.Label();
      this.L_NbrTeams = new System.Windows.Forms.Label();
      this.L_NbrWinners = new System.Windows.Forms.Label();
      this.L_BoardsPerSet = new System.Windows.Forms.Label();
      this.NUD_NbrWinners = new System.Windows.Forms.NumericUpDown();
      this.NUD_NbrRounds = new System.Windows.Forms.NumericUpDown();
      this.NUD_BoardsPerSet = new System.Windows.Forms.NumericUpDown();
      this.NUD_NbrTeams = new System.Windows.Forms.NumericUpDown();
      this.Cb_SectionNameFormat = new System.Windows.Forms.ComboBox();
      this.L_EventName = new System.Windows.Forms.Label();
      this.Tb_EventName = new System.Windows.Forms.TextBox();
      ((System.ComponentModel.ISupportInitialize)(this.NUD_NbrWinners)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NUD_NbrRounds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NUD_BoardsPerSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NUD_NbrTeams)).BeginInit();
      this.SuspendLayout();
      // 
      // L_EventDefaults
      // 
      this.L_EventDefaults.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.L_EventDefaults.AutoSize = true;
      this.L_EventDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.L_EventDefaults.Location = new System.Drawing.Point(224, 10);
      this.L_EventDefaults.Name = "L_EventDefaults";
      this.L_EventDefaults.Size = new System.Drawing.Size(151, 16);
      this.L_EventDefaults.TabIndex = 29;
      this.L_EventDefaults.Text = "Event Default Values";
      // 
      // L_NbrRounds
      // 
      this.L_NbrRounds.AutoSize = true;
      this.L_NbrRounds.Location = new System.Drawing.Point(17, 164);
      this.L_NbrRounds.Name = "L_NbrRounds";
      this.L_NbrRounds.Size = new System.Drawing.Size(99, 13);
      this.L_NbrRounds.TabIndex = 27;
      this.L_NbrRounds.Text = "Number of Rounds:";
      // 
      // L_SectionName
      // 
      this.L_SectionName.AutoSize = true;
      this.L_SectionName.Location = new System.Drawing.Point(17, 86);
      this.L_SectionName.Name = "L_SectionName";
      this.L_SectionName.Size = new System.Drawing.Size(93, 13);
      this.L_SectionName.TabIndex = 25;
      this.L_SectionName.Text = "Section Id Format:";
      // 
      // L_NbrTeams
      // 
      this.L_NbrTeams.AutoSize = true;
      this.L_NbrTeams.Location = new System.Drawing.Point(17, 203);
      this.L_NbrTeams.Name = "L_NbrTeams";
      this.L_NbrTeams.Size = new System.Drawing.Size(94, 13);
      this.L_NbrTeams.TabIndex = 21;
      this.L_NbrTeams.Text = "Number of Teams:";
      // 
      // L_NbrWinners
      // 
      this.L_NbrWinners.AutoSize = true;
      this.L_NbrWinners.Location = new System.Drawing.Point(17, 242);
      this.L_NbrWinners.Name = "L_NbrWinners";
      this.L_NbrWinners.Size = new System.Drawing.Size(101, 13);
      this.L_NbrWinners.TabIndex = 19;
      this.L_NbrWinners.Text = "Number of Winners:";
      // 
      // L_BoardsPerSet
      // 
      this.L_BoardsPerSet.AutoSize = true;
      this.L_BoardsPerSet.Location = new System.Drawing.Point(17, 125);
      this.L_BoardsPerSet.Name = "L_BoardsPerSet";
      this.L_BoardsPerSet.Size = new System.Drawing.Size(80, 13);
      this.L_BoardsPerSet.TabIndex = 17;
      this.L_BoardsPerSet.Text = "Boards per Set:";
      // 
      // NUD_NbrWinners
      // 
      this.NUD_NbrWinners.Location = new System.Drawing.Point(162, 238);
      this.NUD_NbrWinners.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.NUD_NbrWinners.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.NUD_NbrWinners.Name = "NUD_NbrWinners";
      this.NUD_NbrWinners.Size = new System.Drawing.Size(38, 20);
      this.NUD_NbrWinners.TabIndex = 6;
      this.NUD_NbrWinners.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.NUD_NbrWinners.Enter += new System.EventHandler(this.Control_Enter);
      this.NUD_NbrWinners.Leave += new System.EventHandler(this.Control_Leave);
      // 
      // NUD_NbrRounds
      // 
      this.NUD_NbrRounds.Location = new System.Drawing.Point(162, 160);
      this.NUD_NbrRounds.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.NUD_NbrRounds.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.NUD_NbrRounds.Name = "NUD_NbrRounds";
      this.NUD_NbrRounds.Size = new System.Drawing.Size(38, 20);
      this.NUD_NbrRounds.TabIndex = 4;
      this.NUD_NbrRounds.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.NUD_NbrRounds.Enter += new System.EventHandler(this.Control_Enter);
      this.NUD_NbrRounds.Leave += new System.EventHandler(this.Control_Leave);
      // 
      // NUD_BoardsPerSet
      // 
      this.NUD_BoardsPerSet.Location = new System.Drawing.Point(162, 121);
      this.NUD_BoardsPerSet.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.NUD_BoardsPerSet.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.NUD_BoardsPerSet.Name = "NUD_BoardsPerSet";
      this.NUD_BoardsPerSet.Size = new System.Drawing.Size(38, 20);
      this.NUD_BoardsPerSet.TabIndex = 3;
      this.NUD_BoardsPerSet.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.NUD_BoardsPerSet.Enter += new System.EventHandler(this.Control_Enter);
      this.NUD_BoardsPerSet.Leave += new System.EventHandler(this.Control_Leave);
      // 
      // NUD_NbrTeams
      // 
      this.NUD_NbrTeams.Location = new System.Drawing.Point(162, 199);
      this.NUD_NbrTeams.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.NUD_NbrTeams.Name = "NUD_NbrTeams";
      this.NUD_NbrTeams.Size = new System.Drawing.Size(38, 20);
      this.NUD_NbrTeams.TabIndex = 5;
      this.NUD_NbrTeams.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.NUD_NbrTeams.Enter += new System.EventHandler(this.Control_Enter);
      this.NUD_NbrTeams.Leave += new System.EventHandler(this.Control_Leave);
      // 
      // Cb_SectionNameFormat
      // 
      this.Cb_SectionNameFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.Cb_SectionNameFormat.FormattingEnabled = true;
      this.Cb_SectionNameFormat.Items.AddRange(new object[] {
            "A",
            "AA",
            "AAA"});
      this.Cb_SectionNameFormat.Location = new System.Drawing.Point(162, 83);
      this.Cb_SectionNameFormat.Name = "Cb_SectionNameFormat";
      this.Cb_SectionNameFormat.Size = new System.Drawing.Size(55, 21);
      this.Cb_SectionNameFormat.TabIndex = 2;
      this.Cb_SectionNameFormat.Enter += new System.EventHandler(this.Control_Enter);
      this.Cb_SectionNameFormat.Leave += new System.EventHandler(this.Control_Leave);
      // 
      // L_EventName
      // 
      this.L_EventName.AutoSize = true;
      this.L_EventName.Location = new System.Drawing.Point(17, 47);
      this.L_EventName.Name = "L_EventName";
      this.L_EventName.Size = new System.Drawing.Size(69, 13);
      this.L_EventName.TabIndex = 30;
      this.L_EventName.Text = "Event Name:";
      // 
      // Tb_EventName
      // 
      this.Tb_EventName.Location = new System.Drawing.Point(162, 43);
      this.Tb_EventName.Name = "Tb_EventName";
      this.Tb_EventName.Size = new System.Drawing.Size(300, 20);
      this.Tb_EventName.TabIndex = 1;
      this.Tb_EventName.Enter += new System.EventHandler(this.Control_Enter);
      this.Tb_EventName.Leave += new System.EventHandler(this.Control_Leave);
      // 
      // UC_EventDefaults
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this.Controls.Add(this.Tb_EventName);
      this.Controls.Add(this.L_EventName);
      this.Controls.Add(this.Cb_SectionNameFormat);
      this.Controls.Add(this.NUD_NbrTeams);
      this.Controls.Add(this.NUD_BoardsPerSet);
      this.Controls.Add(this.NUD_NbrRounds);
      this.Controls.Add(this.NUD_NbrWinners);
      this.Controls.Add(this.L_EventDefaults);
      this.Controls.Add(this.L_NbrRounds);
      this.Controls.Add(this.L_SectionName);
      this.Controls.Add(this.L_NbrTeams);
      this.Controls.Add(this.L_NbrWinners);
      this.Controls.Add(this.L_BoardsPerSet);
      this.Name = "UC_EventDefaults";
      this.Size = new System.Drawing.Size(600, 450);
      this.Load += new System.EventHandler(this.UC_EventDefaults_Load);
      this.Leave += new System.EventHandler(this.UC_EventDefaults_Leave);
      ((System.ComponentModel.ISupportInitialize)(this.NUD_NbrWinners)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NUD_NbrRounds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NUD_BoardsPerSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NUD_NbrTeams)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.Label L_EventDefaults;
    private System.Windows.Forms.Label L_NbrRounds;
    private System.Windows.Forms.Label L_SectionName;
    private System.Windows.Forms.Label L_NbrTeams;
    private System.Windows.Forms.Label L_NbrWinners;
    private System.Windows.Forms.Label L_BoardsPerSet;
    private System.Windows.Forms.NumericUpDown NUD_NbrWinners;
    private System.Windows.Forms.NumericUpDown NUD_NbrRounds;
    private System.Windows.Forms.NumericUpDown NUD_BoardsPerSet;
    private System.Windows.Forms.NumericUpDown NUD_NbrTeams;
    private System.Windows.Forms.ComboBox Cb_SectionNameFormat;
    private System.Windows.Forms.Label L_EventName;
    private System.Windows.Forms.TextBox Tb_EventName;
  }
}
