namespace Bridge_Scorer;

partial class F_EBUSimPairs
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_EBUSimPairs));
        label1 = new Label();
        Ss_EBUSimPairs = new StatusStrip();
        Ss_Hint = new ToolStripStatusLabel();
        Ss_Progress = new ToolStripStatusLabel();
        B_OK = new Button();
        DGV_SimPairs = new DataGridView();
        C_Date = new DataGridViewTextBoxColumn();
        C_Name = new DataGridViewTextBoxColumn();
        C_Id = new DataGridViewTextBoxColumn();
        C_Registered = new DataGridViewCheckBoxColumn();
        Ss_EBUSimPairs.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)DGV_SimPairs).BeginInit();
        SuspendLayout();
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Font = new Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        label1.Location = new Point(16, 27);
        label1.Name = "label1";
        label1.Size = new Size(219, 17);
        label1.TabIndex = 5;
        label1.Text = "Forth-coming EBU SIM Pair Events";
        // 
        // Ss_EBUSimPairs
        // 
        Ss_EBUSimPairs.Items.AddRange(new ToolStripItem[] { Ss_Hint, Ss_Progress });
        Ss_EBUSimPairs.Location = new Point(0, 244);
        Ss_EBUSimPairs.Name = "Ss_EBUSimPairs";
        Ss_EBUSimPairs.Size = new Size(611, 22);
        Ss_EBUSimPairs.TabIndex = 50;
        Ss_EBUSimPairs.Text = "statusStrip1";
        // 
        // Ss_Hint
        // 
        Ss_Hint.Name = "Ss_Hint";
        Ss_Hint.Size = new Size(0, 17);
        Ss_Hint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // Ss_Progress
        // 
        Ss_Progress.Name = "Ss_Progress";
        Ss_Progress.Size = new Size(596, 17);
        Ss_Progress.Spring = true;
        Ss_Progress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // B_OK
        // 
        B_OK.Anchor = AnchorStyles.Bottom;
        B_OK.Location = new Point(268, 213);
        B_OK.Name = "B_OK";
        B_OK.Size = new Size(75, 23);
        B_OK.TabIndex = 20;
        B_OK.Text = "OK";
        B_OK.UseVisualStyleBackColor = true;
        B_OK.Click += B_OK_Click;
        // 
        // DGV_SimPairs
        // 
        DGV_SimPairs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        DGV_SimPairs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        DGV_SimPairs.Columns.AddRange(new DataGridViewColumn[] { C_Date, C_Name, C_Id, C_Registered });
        DGV_SimPairs.Location = new Point(15, 52);
        DGV_SimPairs.MaximumSize = new Size(580, 0);
        DGV_SimPairs.MinimumSize = new Size(580, 150);
        DGV_SimPairs.Name = "DGV_SimPairs";
        DGV_SimPairs.RowHeadersVisible = false;
        DGV_SimPairs.Size = new Size(580, 150);
        DGV_SimPairs.TabIndex = 10;
        // 
        // C_Date
        // 
        C_Date.HeaderText = "Date";
        C_Date.Name = "C_Date";
        C_Date.ReadOnly = true;
        C_Date.Width = 80;
        // 
        // C_Name
        // 
        C_Name.HeaderText = "Name";
        C_Name.Name = "C_Name";
        C_Name.ReadOnly = true;
        C_Name.Width = 325;
        // 
        // C_Id
        // 
        C_Id.HeaderText = "Id";
        C_Id.Name = "C_Id";
        C_Id.ReadOnly = true;
        C_Id.Width = 80;
        // 
        // C_Registered
        // 
        C_Registered.HeaderText = "Registered";
        C_Registered.Name = "C_Registered";
        C_Registered.ReadOnly = true;
        C_Registered.Resizable = DataGridViewTriState.True;
        C_Registered.SortMode = DataGridViewColumnSortMode.Automatic;
        C_Registered.Width = 70;
        // 
        // F_EBUSimPairs
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(611, 266);
        Controls.Add(DGV_SimPairs);
        Controls.Add(B_OK);
        Controls.Add(Ss_EBUSimPairs);
        Controls.Add(label1);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MaximumSize = new Size(627, 400);
        MinimizeBox = false;
        MinimumSize = new Size(627, 305);
        Name = "F_EBUSimPairs";
        Text = "EBU Sim Pair Events";
        Load += F_EBUSimPairs_Load;
        Ss_EBUSimPairs.ResumeLayout(false);
        Ss_EBUSimPairs.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)DGV_SimPairs).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.StatusStrip Ss_EBUSimPairs;
    private System.Windows.Forms.Button B_OK;
    private System.Windows.Forms.DataGridView DGV_SimPairs;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_Date;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_Name;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_Id;
    private System.Windows.Forms.DataGridViewCheckBoxColumn C_Registered;
    private System.Windows.Forms.ToolStripStatusLabel Ss_Hint;
    private System.Windows.Forms.ToolStripStatusLabel Ss_Progress;
    #endregion
}
