namespace Bridge_Scorer
{
    partial class F_EditMovement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_EditMovement));
            this.L_Title = new System.Windows.Forms.Label();
            this.L_LowestTable = new System.Windows.Forms.Label();
            this.Tb_LowestTable = new System.Windows.Forms.TextBox();
            this.Tb_LowestPair = new System.Windows.Forms.TextBox();
            this.L_LowestPair = new System.Windows.Forms.Label();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.Tb_LowestEWPair = new System.Windows.Forms.TextBox();
            this.L_LowestEWPair = new System.Windows.Forms.Label();
            this.SS_EditMovement = new System.Windows.Forms.StatusStrip();
            this.Tssl_Hint = new System.Windows.Forms.ToolStripStatusLabel();
            this.SS_EditMovement.SuspendLayout();
            this.SuspendLayout();
            // 
            // L_Title
            // 
            this.L_Title.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.L_Title.AutoSize = true;
            this.L_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Title.Location = new System.Drawing.Point(178, 12);
            this.L_Title.Name = "L_Title";
            this.L_Title.Size = new System.Drawing.Size(128, 20);
            this.L_Title.TabIndex = 0;
            this.L_Title.Text = "Edit Movement";
            // 
            // L_LowestTable
            // 
            this.L_LowestTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.L_LowestTable.AutoSize = true;
            this.L_LowestTable.Location = new System.Drawing.Point(23, 52);
            this.L_LowestTable.Name = "L_LowestTable";
            this.L_LowestTable.Size = new System.Drawing.Size(117, 13);
            this.L_LowestTable.TabIndex = 0;
            this.L_LowestTable.Text = "Lowest Table Number: ";
            // 
            // Tb_LowestTable
            // 
            this.Tb_LowestTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Tb_LowestTable.Location = new System.Drawing.Point(149, 48);
            this.Tb_LowestTable.Name = "Tb_LowestTable";
            this.Tb_LowestTable.Size = new System.Drawing.Size(45, 20);
            this.Tb_LowestTable.TabIndex = 1;
            this.Tb_LowestTable.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_LowestTable_Validating);
            // 
            // Tb_LowestPair
            // 
            this.Tb_LowestPair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Tb_LowestPair.Location = new System.Drawing.Point(149, 77);
            this.Tb_LowestPair.Name = "Tb_LowestPair";
            this.Tb_LowestPair.Size = new System.Drawing.Size(45, 20);
            this.Tb_LowestPair.TabIndex = 2;
            this.Tb_LowestPair.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_LowestPair_Validating);
            // 
            // L_LowestPair
            // 
            this.L_LowestPair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.L_LowestPair.AutoSize = true;
            this.L_LowestPair.Location = new System.Drawing.Point(23, 81);
            this.L_LowestPair.Name = "L_LowestPair";
            this.L_LowestPair.Size = new System.Drawing.Size(108, 13);
            this.L_LowestPair.TabIndex = 0;
            this.L_LowestPair.Text = "Lowest Pair Number: ";
            // 
            // B_OK
            // 
            this.B_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.B_OK.Location = new System.Drawing.Point(145, 111);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 4;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(265, 111);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 5;
            this.B_Cancel.Text = "Cancel";
            this.B_Cancel.UseVisualStyleBackColor = true;
            this.B_Cancel.Click += new System.EventHandler(this.B_Cancel_Click);
            // 
            // Tb_LowestEWPair
            // 
            this.Tb_LowestEWPair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Tb_LowestEWPair.Location = new System.Drawing.Point(416, 79);
            this.Tb_LowestEWPair.Name = "Tb_LowestEWPair";
            this.Tb_LowestEWPair.Size = new System.Drawing.Size(45, 20);
            this.Tb_LowestEWPair.TabIndex = 3;
            this.Tb_LowestEWPair.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_LowestEWPair_Validating);
            // 
            // L_LowestEWPair
            // 
            this.L_LowestEWPair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.L_LowestEWPair.AutoSize = true;
            this.L_LowestEWPair.Location = new System.Drawing.Point(284, 82);
            this.L_LowestEWPair.Name = "L_LowestEWPair";
            this.L_LowestEWPair.Size = new System.Drawing.Size(129, 13);
            this.L_LowestEWPair.TabIndex = 6;
            this.L_LowestEWPair.Text = "Lowest EW Pair Number: ";
            // 
            // SS_EditMovement
            // 
            this.SS_EditMovement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tssl_Hint});
            this.SS_EditMovement.Location = new System.Drawing.Point(0, 146);
            this.SS_EditMovement.Name = "SS_EditMovement";
            this.SS_EditMovement.Size = new System.Drawing.Size(485, 22);
            this.SS_EditMovement.TabIndex = 7;
            this.SS_EditMovement.Text = "statusStrip1";
            // 
            // Tssl_Hint
            // 
            this.Tssl_Hint.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tssl_Hint.ForeColor = System.Drawing.Color.Blue;
            this.Tssl_Hint.Name = "Tssl_Hint";
            this.Tssl_Hint.Size = new System.Drawing.Size(435, 17);
            this.Tssl_Hint.Text = "Double click on a Round or Arrow Switch Cell to toggle the Arrow Switch Settings";
            // 
            // F_EditMovement
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.B_Cancel;
            this.ClientSize = new System.Drawing.Size(485, 168);
            this.Controls.Add(this.SS_EditMovement);
            this.Controls.Add(this.Tb_LowestEWPair);
            this.Controls.Add(this.L_LowestEWPair);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.Tb_LowestPair);
            this.Controls.Add(this.L_LowestPair);
            this.Controls.Add(this.Tb_LowestTable);
            this.Controls.Add(this.L_LowestTable);
            this.Controls.Add(this.L_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_EditMovement";
            this.Text = "Edit Movement";
            this.Activated += new System.EventHandler(this.F_EditMovement_Activated);
            this.Load += new System.EventHandler(this.F_EditMovement_Load);
            this.SS_EditMovement.ResumeLayout(false);
            this.SS_EditMovement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label L_Title;
        public System.Windows.Forms.Label L_LowestTable;
        private System.Windows.Forms.TextBox Tb_LowestTable;
        private System.Windows.Forms.TextBox Tb_LowestPair;
        public System.Windows.Forms.Label L_LowestPair;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Button B_Cancel;
        private System.Windows.Forms.TextBox Tb_LowestEWPair;
        public System.Windows.Forms.Label L_LowestEWPair;
        private System.Windows.Forms.StatusStrip SS_EditMovement;
        private System.Windows.Forms.ToolStripStatusLabel Tssl_Hint;
    }
}
