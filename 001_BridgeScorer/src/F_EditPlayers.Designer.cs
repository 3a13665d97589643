namespace Bridge_Scorer
{
    partial class F_EditPlayers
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
            this.L_NSPair = new System.Windows.Forms.Label();
            this.Tb_NSPair = new System.Windows.Forms.TextBox();
            this.Tb_EWPair = new System.Windows.Forms.TextBox();
            this.L_EWPair = new System.Windows.Forms.Label();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.B_OK = new System.Windows.Forms.Button();
            this.Tb_South = new System.Windows.Forms.TextBox();
            this.L_South = new System.Windows.Forms.Label();
            this.Tb_West = new System.Windows.Forms.TextBox();
            this.L_West = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // L_NSPair
            // 
            this.L_NSPair.AutoSize = true;
            this.L_NSPair.Location = new System.Drawing.Point(27, 12);
            this.L_NSPair.Name = "L_NSPair";
            this.L_NSPair.Size = new System.Drawing.Size(88, 13);
            this.L_NSPair.TabIndex = 0;
            this.L_NSPair.Text = "North Player No.:";
            // 
            // Tb_NSPair
            // 
            this.Tb_NSPair.Location = new System.Drawing.Point(119, 8);
            this.Tb_NSPair.Name = "Tb_NSPair";
            this.Tb_NSPair.Size = new System.Drawing.Size(37, 20);
            this.Tb_NSPair.TabIndex = 1;
            this.Tb_NSPair.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_PairNbr_Validating);
            // 
            // Tb_EWPair
            // 
            this.Tb_EWPair.Location = new System.Drawing.Point(119, 60);
            this.Tb_EWPair.Name = "Tb_EWPair";
            this.Tb_EWPair.Size = new System.Drawing.Size(37, 20);
            this.Tb_EWPair.TabIndex = 3;
            this.Tb_EWPair.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_PairNbr_Validating);
            // 
            // L_EWPair
            // 
            this.L_EWPair.AutoSize = true;
            this.L_EWPair.Location = new System.Drawing.Point(27, 64);
            this.L_EWPair.Name = "L_EWPair";
            this.L_EWPair.Size = new System.Drawing.Size(83, 13);
            this.L_EWPair.TabIndex = 2;
            this.L_EWPair.Text = "East Player No.:";
            // 
            // B_Cancel
            // 
            this.B_Cancel.Location = new System.Drawing.Point(95, 114);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 6;
            this.B_Cancel.Text = "&Cancel";
            this.B_Cancel.UseVisualStyleBackColor = true;
            this.B_Cancel.Click += new System.EventHandler(this.B_Cancel_Click);
            // 
            // B_OK
            // 
            this.B_OK.Location = new System.Drawing.Point(12, 114);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 5;
            this.B_OK.Text = "&OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // Tb_South
            // 
            this.Tb_South.Location = new System.Drawing.Point(119, 34);
            this.Tb_South.Name = "Tb_South";
            this.Tb_South.Size = new System.Drawing.Size(37, 20);
            this.Tb_South.TabIndex = 2;
            this.Tb_South.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_PairNbr_Validating);
            // 
            // L_South
            // 
            this.L_South.AutoSize = true;
            this.L_South.Location = new System.Drawing.Point(27, 38);
            this.L_South.Name = "L_South";
            this.L_South.Size = new System.Drawing.Size(90, 13);
            this.L_South.TabIndex = 5;
            this.L_South.Text = "South Player No.:";
            // 
            // Tb_West
            // 
            this.Tb_West.Location = new System.Drawing.Point(119, 86);
            this.Tb_West.Name = "Tb_West";
            this.Tb_West.Size = new System.Drawing.Size(37, 20);
            this.Tb_West.TabIndex = 4;
            this.Tb_West.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_PairNbr_Validating);
            // 
            // L_West
            // 
            this.L_West.AutoSize = true;
            this.L_West.Location = new System.Drawing.Point(27, 90);
            this.L_West.Name = "L_West";
            this.L_West.Size = new System.Drawing.Size(87, 13);
            this.L_West.TabIndex = 7;
            this.L_West.Text = "West Player No.:";
            // 
            // F_EditPlayers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(183, 145);
            this.Controls.Add(this.Tb_West);
            this.Controls.Add(this.L_West);
            this.Controls.Add(this.Tb_South);
            this.Controls.Add(this.L_South);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.Tb_EWPair);
            this.Controls.Add(this.L_EWPair);
            this.Controls.Add(this.Tb_NSPair);
            this.Controls.Add(this.L_NSPair);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_EditPlayers";
            this.Text = "Edit Players";
            this.Load += new System.EventHandler(this.F_EditPlayers_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label L_NSPair;
        private System.Windows.Forms.TextBox Tb_NSPair;
        private System.Windows.Forms.TextBox Tb_EWPair;
        private System.Windows.Forms.Label L_EWPair;
        private System.Windows.Forms.Button B_Cancel;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.TextBox Tb_South;
        private System.Windows.Forms.Label L_South;
        private System.Windows.Forms.TextBox Tb_West;
        private System.Windows.Forms.Label L_West;
    }
}
