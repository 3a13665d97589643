namespace Bridge_Scorer
{
    partial class F_ProblemResult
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ProblemResult));
            this.B_OK = new System.Windows.Forms.Button();
            this.DGV_Results = new System.Windows.Forms.DataGridView();
            this.Ss_ProblemResult = new System.Windows.Forms.StatusStrip();
            this.Sl_Information = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Table = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_NS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Board = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Bid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_By = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Lead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Tricks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Results)).BeginInit();
            this.Ss_ProblemResult.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // B_OK
            // 
            this.B_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_OK.Location = new System.Drawing.Point(262, 207);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 0;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // DGV_Results
            // 
            this.DGV_Results.AllowUserToAddRows = false;
            this.DGV_Results.AllowUserToDeleteRows = false;
            this.DGV_Results.AllowUserToResizeColumns = false;
            this.DGV_Results.AllowUserToResizeRows = false;
            this.DGV_Results.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DGV_Results.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_Results.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_Results.ColumnHeadersHeight = 30;
            this.DGV_Results.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Results.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Type,
            this.Col_Table,
            this.Col_NS,
            this.Col_EW,
            this.Col_Board,
            this.Col_Bid,
            this.Col_By,
            this.Col_Lead,
            this.Col_Tricks});
            this.DGV_Results.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DGV_Results.Location = new System.Drawing.Point(-1, 27);
            this.DGV_Results.Name = "DGV_Results";
            this.DGV_Results.ReadOnly = true;
            this.DGV_Results.RowHeadersVisible = false;
            this.DGV_Results.RowHeadersWidth = 60;
            this.DGV_Results.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV_Results.RowTemplate.Height = 18;
            this.DGV_Results.Size = new System.Drawing.Size(600, 167);
            this.DGV_Results.TabIndex = 2;
            // 
            // Ss_ProblemResult
            // 
            this.Ss_ProblemResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Sl_Information});
            this.Ss_ProblemResult.Location = new System.Drawing.Point(0, 239);
            this.Ss_ProblemResult.Name = "Ss_ProblemResult";
            this.Ss_ProblemResult.Size = new System.Drawing.Size(599, 22);
            this.Ss_ProblemResult.TabIndex = 3;
            // 
            // Sl_Information
            // 
            this.Sl_Information.Name = "Sl_Information";
            this.Sl_Information.Size = new System.Drawing.Size(0, 17);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(599, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.movementToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // movementToolStripMenuItem
            // 
            this.movementToolStripMenuItem.Name = "movementToolStripMenuItem";
            this.movementToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.movementToolStripMenuItem.Text = "Movement";
            this.movementToolStripMenuItem.Click += new System.EventHandler(this.movementToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // Col_Type
            // 
            this.Col_Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Type.DefaultCellStyle = dataGridViewCellStyle2;
            this.Col_Type.HeaderText = "Type of Problem";
            this.Col_Type.Name = "Col_Type";
            this.Col_Type.ReadOnly = true;
            this.Col_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Type.Width = 200;
            // 
            // Col_Table
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Table.DefaultCellStyle = dataGridViewCellStyle3;
            this.Col_Table.HeaderText = "Table";
            this.Col_Table.Name = "Col_Table";
            this.Col_Table.ReadOnly = true;
            this.Col_Table.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Table.Width = 50;
            // 
            // Col_NS
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_NS.DefaultCellStyle = dataGridViewCellStyle4;
            this.Col_NS.HeaderText = "NS";
            this.Col_NS.Name = "Col_NS";
            this.Col_NS.ReadOnly = true;
            this.Col_NS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_NS.Width = 36;
            // 
            // Col_EW
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_EW.DefaultCellStyle = dataGridViewCellStyle5;
            this.Col_EW.HeaderText = "EW";
            this.Col_EW.Name = "Col_EW";
            this.Col_EW.ReadOnly = true;
            this.Col_EW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_EW.Width = 36;
            // 
            // Col_Board
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Board.DefaultCellStyle = dataGridViewCellStyle6;
            this.Col_Board.HeaderText = "Board";
            this.Col_Board.Name = "Col_Board";
            this.Col_Board.ReadOnly = true;
            this.Col_Board.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Board.Width = 50;
            // 
            // Col_Bid
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Bid.DefaultCellStyle = dataGridViewCellStyle7;
            this.Col_Bid.HeaderText = "Bid";
            this.Col_Bid.Name = "Col_Bid";
            this.Col_Bid.ReadOnly = true;
            this.Col_Bid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Bid.Width = 60;
            // 
            // Col_By
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_By.DefaultCellStyle = dataGridViewCellStyle8;
            this.Col_By.HeaderText = "By";
            this.Col_By.Name = "Col_By";
            this.Col_By.ReadOnly = true;
            this.Col_By.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_By.Width = 36;
            // 
            // Col_Lead
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Lead.DefaultCellStyle = dataGridViewCellStyle9;
            this.Col_Lead.HeaderText = "Lead";
            this.Col_Lead.Name = "Col_Lead";
            this.Col_Lead.ReadOnly = true;
            this.Col_Lead.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Lead.Width = 50;
            // 
            // Col_Tricks
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Tricks.DefaultCellStyle = dataGridViewCellStyle10;
            this.Col_Tricks.HeaderText = "Tricks";
            this.Col_Tricks.Name = "Col_Tricks";
            this.Col_Tricks.ReadOnly = true;
            this.Col_Tricks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Tricks.Width = 60;
            // 
            // F_ProblemResult
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.B_OK;
            this.ClientSize = new System.Drawing.Size(599, 261);
            this.Controls.Add(this.Ss_ProblemResult);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.DGV_Results);
            this.Controls.Add(this.B_OK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(615, 600);
            this.MinimumSize = new System.Drawing.Size(615, 300);
            this.Name = "F_ProblemResult";
            this.Text = "Problem Results";
            this.Activated += new System.EventHandler(this.F_ProblemResult_Activated);
            this.Load += new System.EventHandler(this.F_ProblemResult_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Results)).EndInit();
            this.Ss_ProblemResult.ResumeLayout(false);
            this.Ss_ProblemResult.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button B_OK;
        public System.Windows.Forms.DataGridView DGV_Results;
        private System.Windows.Forms.StatusStrip Ss_ProblemResult;
        private System.Windows.Forms.ToolStripStatusLabel Sl_Information;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem movementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Table;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_NS;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EW;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Board;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Bid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_By;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Lead;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Tricks;
    }
}
