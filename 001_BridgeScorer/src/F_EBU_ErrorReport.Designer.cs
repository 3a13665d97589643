namespace Bridge_Scorer;

partial class F_EBU_ErrorReport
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_EBU_ErrorReport));
        L_Header = new Label();
        DGV_ErrorReport = new DataGridView();
        C_ProblemType = new DataGridViewTextBoxColumn();
        C_EbuNbrSent = new DataGridViewTextBoxColumn();
        C_ClubName = new DataGridViewTextBoxColumn();
        C_EBUName = new DataGridViewTextBoxColumn();
        B_OK = new Button();
        ((System.ComponentModel.ISupportInitialize)DGV_ErrorReport).BeginInit();
        SuspendLayout();
        // 
        // L_Header
        // 
        L_Header.Anchor = AnchorStyles.Top;
        L_Header.AutoSize = true;
        L_Header.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        L_Header.Location = new Point(83, 17);
        L_Header.Name = "L_Header";
        L_Header.Size = new Size(339, 20);
        L_Header.TabIndex = 0;
        L_Header.Text = "There are Mis-matches in the Submission";
        // 
        // DGV_ErrorReport
        // 
        DGV_ErrorReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
        dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
        DGV_ErrorReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
        DGV_ErrorReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        DGV_ErrorReport.Columns.AddRange(new DataGridViewColumn[] { C_ProblemType, C_EbuNbrSent, C_ClubName, C_EBUName });
        DGV_ErrorReport.Location = new Point(10, 50);
        DGV_ErrorReport.Name = "DGV_ErrorReport";
        DGV_ErrorReport.RowHeadersVisible = false;
        DGV_ErrorReport.Size = new Size(485, 169);
        DGV_ErrorReport.TabIndex = 2;
        // 
        // C_ProblemType
        // 
        dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
        C_ProblemType.DefaultCellStyle = dataGridViewCellStyle9;
        C_ProblemType.HeaderText = "Problem";
        C_ProblemType.Name = "C_ProblemType";
        C_ProblemType.Width = 115;
        // 
        // C_EbuNbrSent
        // 
        dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
        C_EbuNbrSent.DefaultCellStyle = dataGridViewCellStyle10;
        C_EbuNbrSent.HeaderText = "Ebu Number";
        C_EbuNbrSent.Name = "C_EbuNbrSent";
        C_EbuNbrSent.Width = 65;
        // 
        // C_ClubName
        // 
        dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
        C_ClubName.DefaultCellStyle = dataGridViewCellStyle11;
        C_ClubName.HeaderText = "Submitted Surname";
        C_ClubName.Name = "C_ClubName";
        C_ClubName.Width = 150;
        // 
        // C_EBUName
        // 
        dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
        C_EBUName.DefaultCellStyle = dataGridViewCellStyle12;
        C_EBUName.HeaderText = "EBU Surname";
        C_EBUName.Name = "C_EBUName";
        C_EBUName.Width = 150;
        // 
        // B_OK
        // 
        B_OK.Anchor = AnchorStyles.Bottom;
        B_OK.AutoSize = true;
        B_OK.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        B_OK.Location = new Point(139, 227);
        B_OK.Name = "B_OK";
        B_OK.Size = new Size(227, 25);
        B_OK.TabIndex = 3;
        B_OK.Text = "Submission of Results will be aborted";
        B_OK.UseVisualStyleBackColor = true;
        // 
        // F_EBU_ErrorReport
        // 
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(505, 261);
        Controls.Add(B_OK);
        Controls.Add(DGV_ErrorReport);
        Controls.Add(L_Header);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "F_EBU_ErrorReport";
        Text = "EBU Results Submission - Player Check";
        Load += F_EBU_ErrorReport_Load;
        ((System.ComponentModel.ISupportInitialize)DGV_ErrorReport).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label L_Header;
    private System.Windows.Forms.DataGridView DGV_ErrorReport;
    private System.Windows.Forms.Button B_OK;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_ProblemType;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_EbuNbrSent;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_ClubName;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_EBUName;

    #endregion
}
