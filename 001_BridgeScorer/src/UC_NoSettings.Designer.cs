namespace Bridge_Scorer
    {
    partial class UC_NoSettings
        {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose ( bool disposing )
            {
            if ( disposing && ( components != null ) )
                {
                components.Dispose ();
                }
            base.Dispose ( disposing );
            }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
            {
			this.L_NoSettings = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// L_NoSettings
			// 
			this.L_NoSettings.AutoSize = true;
			this.L_NoSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.L_NoSettings.Location = new System.Drawing.Point(29, 213);
			this.L_NoSettings.Name = "L_NoSettings";
			this.L_NoSettings.Size = new System.Drawing.Size(542, 24);
			this.L_NoSettings.TabIndex = 0;
			this.L_NoSettings.Text = "Bridge Gem does not support settings for this application.";
			// 
			// UC_NoSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.L_NoSettings);
			this.Name = "UC_NoSettings";
			this.Size = new System.Drawing.Size(600, 450);
			this.ResumeLayout(false);
			this.PerformLayout();
			}
        #endregion

		private System.Windows.Forms.Label L_NoSettings;
		}
    }
