namespace Bridge_Scorer
    {
    partial class UC_Movements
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
			this.Tb_ThreeQuarterHowell = new System.Windows.Forms.TextBox();
			this.L_ThreeQuarterHowell = new System.Windows.Forms.Label();
			this.Tb_OneWFavourites = new System.Windows.Forms.TextBox();
			this.L_OneWFavourites = new System.Windows.Forms.Label();
			this.Tb_TwoWExtMichells = new System.Windows.Forms.TextBox();
			this.L_TwoWExtMitchells = new System.Windows.Forms.Label();
			this.Tb_Howell = new System.Windows.Forms.TextBox();
			this.L_Howells = new System.Windows.Forms.Label();
			this.Tb_TwoWMitchells = new System.Windows.Forms.TextBox();
			this.L_TwoWMitchell = new System.Windows.Forms.Label();
			this.Tb_OneWMitchells = new System.Windows.Forms.TextBox();
			this.L_OneWMitchells = new System.Windows.Forms.Label();
			this.Tb_TwoWBowmans = new System.Windows.Forms.TextBox();
			this.L_TwoWBowmans = new System.Windows.Forms.Label();
			this.L_MovementLibs = new System.Windows.Forms.Label();
			this.Tb_TwoWIncompleteMitchells = new System.Windows.Forms.TextBox();
			this.L_TwoWIncompleteMitchell = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Tb_ThreeQuarterHowell
			// 
			this.Tb_ThreeQuarterHowell.Location = new System.Drawing.Point(162, 82);
			this.Tb_ThreeQuarterHowell.Name = "Tb_ThreeQuarterHowell";
			this.Tb_ThreeQuarterHowell.Size = new System.Drawing.Size(415, 20);
			this.Tb_ThreeQuarterHowell.TabIndex = 3;
			this.Tb_ThreeQuarterHowell.Validating += new System.ComponentModel.CancelEventHandler(this.LibraryName_Validating);
			// 
			// L_ThreeQuarterHowell
			// 
			this.L_ThreeQuarterHowell.AutoSize = true;
			this.L_ThreeQuarterHowell.Location = new System.Drawing.Point(18, 86);
			this.L_ThreeQuarterHowell.Name = "L_ThreeQuarterHowell";
			this.L_ThreeQuarterHowell.Size = new System.Drawing.Size(111, 13);
			this.L_ThreeQuarterHowell.TabIndex = 26;
			this.L_ThreeQuarterHowell.Text = "Three-Quarter Howell:";
			// 
			// Tb_OneWFavourites
			// 
			this.Tb_OneWFavourites.Location = new System.Drawing.Point(162, 160);
			this.Tb_OneWFavourites.Name = "Tb_OneWFavourites";
			this.Tb_OneWFavourites.Size = new System.Drawing.Size(415, 20);
			this.Tb_OneWFavourites.TabIndex = 5;
			this.Tb_OneWFavourites.Validating += new System.ComponentModel.CancelEventHandler(this.LibraryName_Validating);
			// 
			// L_OneWFavourites
			// 
			this.L_OneWFavourites.AutoSize = true;
			this.L_OneWFavourites.Location = new System.Drawing.Point(18, 164);
			this.L_OneWFavourites.Name = "L_OneWFavourites";
			this.L_OneWFavourites.Size = new System.Drawing.Size(88, 13);
			this.L_OneWFavourites.TabIndex = 24;
			this.L_OneWFavourites.Text = "1 Winner (Other):";
			// 
			// Tb_TwoWExtMichells
			// 
			this.Tb_TwoWExtMichells.Location = new System.Drawing.Point(162, 316);
			this.Tb_TwoWExtMichells.Name = "Tb_TwoWExtMichells";
			this.Tb_TwoWExtMichells.Size = new System.Drawing.Size(415, 20);
			this.Tb_TwoWExtMichells.TabIndex = 9;
			this.Tb_TwoWExtMichells.Validating += new System.ComponentModel.CancelEventHandler(this.LibraryName_Validating);
			// 
			// L_TwoWExtMitchells
			// 
			this.L_TwoWExtMitchells.AutoSize = true;
			this.L_TwoWExtMitchells.Location = new System.Drawing.Point(18, 320);
			this.L_TwoWExtMitchells.Name = "L_TwoWExtMitchells";
			this.L_TwoWExtMitchells.Size = new System.Drawing.Size(88, 13);
			this.L_TwoWExtMitchells.TabIndex = 22;
			this.L_TwoWExtMitchells.Text = "2 Winner (Other):";
			// 
			// Tb_Howell
			// 
			this.Tb_Howell.Location = new System.Drawing.Point(162, 121);
			this.Tb_Howell.Name = "Tb_Howell";
			this.Tb_Howell.Size = new System.Drawing.Size(415, 20);
			this.Tb_Howell.TabIndex = 4;
			this.Tb_Howell.Validating += new System.ComponentModel.CancelEventHandler(this.LibraryName_Validating);
			// 
			// L_Howells
			// 
			this.L_Howells.AutoSize = true;
			this.L_Howells.Location = new System.Drawing.Point(18, 125);
			this.L_Howells.Name = "L_Howells";
			this.L_Howells.Size = new System.Drawing.Size(76, 13);
			this.L_Howells.TabIndex = 20;
			this.L_Howells.Text = "Howell Library:";
			// 
			// Tb_TwoWMitchells
			// 
			this.Tb_TwoWMitchells.Location = new System.Drawing.Point(162, 199);
			this.Tb_TwoWMitchells.Name = "Tb_TwoWMitchells";
			this.Tb_TwoWMitchells.Size = new System.Drawing.Size(415, 20);
			this.Tb_TwoWMitchells.TabIndex = 6;
			this.Tb_TwoWMitchells.Validating += new System.ComponentModel.CancelEventHandler(this.LibraryName_Validating);
			// 
			// L_TwoWMitchell
			// 
			this.L_TwoWMitchell.AutoSize = true;
			this.L_TwoWMitchell.Location = new System.Drawing.Point(18, 203);
			this.L_TwoWMitchell.Name = "L_TwoWMitchell";
			this.L_TwoWMitchell.Size = new System.Drawing.Size(92, 13);
			this.L_TwoWMitchell.TabIndex = 18;
			this.L_TwoWMitchell.Text = "2 Winner Mitchell:";
			// 
			// Tb_OneWMitchells
			// 
			this.Tb_OneWMitchells.Location = new System.Drawing.Point(162, 43);
			this.Tb_OneWMitchells.Name = "Tb_OneWMitchells";
			this.Tb_OneWMitchells.Size = new System.Drawing.Size(415, 20);
			this.Tb_OneWMitchells.TabIndex = 2;
			this.Tb_OneWMitchells.Validating += new System.ComponentModel.CancelEventHandler(this.LibraryName_Validating);
			// 
			// L_OneWMitchells
			// 
			this.L_OneWMitchells.AutoSize = true;
			this.L_OneWMitchells.Location = new System.Drawing.Point(18, 47);
			this.L_OneWMitchells.Name = "L_OneWMitchells";
			this.L_OneWMitchells.Size = new System.Drawing.Size(92, 13);
			this.L_OneWMitchells.TabIndex = 16;
			this.L_OneWMitchells.Text = "1 Winner Mitchell:";
			// 
			// Tb_TwoWBowmans
			// 
			this.Tb_TwoWBowmans.Location = new System.Drawing.Point(163, 277);
			this.Tb_TwoWBowmans.Name = "Tb_TwoWBowmans";
			this.Tb_TwoWBowmans.Size = new System.Drawing.Size(415, 20);
			this.Tb_TwoWBowmans.TabIndex = 8;
			this.Tb_TwoWBowmans.Validating += new System.ComponentModel.CancelEventHandler(this.LibraryName_Validating);
			// 
			// L_TwoWBowmans
			// 
			this.L_TwoWBowmans.AutoSize = true;
			this.L_TwoWBowmans.Location = new System.Drawing.Point(18, 281);
			this.L_TwoWBowmans.Name = "L_TwoWBowmans";
			this.L_TwoWBowmans.Size = new System.Drawing.Size(97, 13);
			this.L_TwoWBowmans.TabIndex = 28;
			this.L_TwoWBowmans.Text = "2 Winner Bowman:";
			// 
			// L_MovementLibs
			// 
			this.L_MovementLibs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.L_MovementLibs.AutoSize = true;
			this.L_MovementLibs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.L_MovementLibs.Location = new System.Drawing.Point(213, 10);
			this.L_MovementLibs.Name = "L_MovementLibs";
			this.L_MovementLibs.Size = new System.Drawing.Size(143, 16);
			this.L_MovementLibs.TabIndex = 30;
			this.L_MovementLibs.Text = "Movement Libraries";
			// 
			// Tb_TwoWIncompleteMitchells
			// 
			this.Tb_TwoWIncompleteMitchells.Location = new System.Drawing.Point(163, 238);
			this.Tb_TwoWIncompleteMitchells.Name = "Tb_TwoWIncompleteMitchells";
			this.Tb_TwoWIncompleteMitchells.Size = new System.Drawing.Size(415, 20);
			this.Tb_TwoWIncompleteMitchells.TabIndex = 7;
			this.Tb_TwoWIncompleteMitchells.Validating += new System.ComponentModel.CancelEventHandler(this.LibraryName_Validating);
			// 
			// L_TwoWIncompleteMitchell
			// 
			this.L_TwoWIncompleteMitchell.AutoSize = true;
			this.L_TwoWIncompleteMitchell.Location = new System.Drawing.Point(18, 242);
			this.L_TwoWIncompleteMitchell.Name = "L_TwoWIncompleteMitchell";
			this.L_TwoWIncompleteMitchell.Size = new System.Drawing.Size(147, 13);
			this.L_TwoWIncompleteMitchell.TabIndex = 32;
			this.L_TwoWIncompleteMitchell.Text = "2 Winner Incomplete Mitchell:";
			// 
			// UC_Movements
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.Controls.Add(this.Tb_TwoWIncompleteMitchells);
			this.Controls.Add(this.L_TwoWIncompleteMitchell);
			this.Controls.Add(this.L_MovementLibs);
			this.Controls.Add(this.Tb_TwoWBowmans);
			this.Controls.Add(this.L_TwoWBowmans);
			this.Controls.Add(this.Tb_ThreeQuarterHowell);
			this.Controls.Add(this.L_ThreeQuarterHowell);
			this.Controls.Add(this.Tb_OneWFavourites);
			this.Controls.Add(this.L_OneWFavourites);
			this.Controls.Add(this.Tb_TwoWExtMichells);
			this.Controls.Add(this.L_TwoWExtMitchells);
			this.Controls.Add(this.Tb_Howell);
			this.Controls.Add(this.L_Howells);
			this.Controls.Add(this.Tb_TwoWMitchells);
			this.Controls.Add(this.L_TwoWMitchell);
			this.Controls.Add(this.Tb_OneWMitchells);
			this.Controls.Add(this.L_OneWMitchells);
			this.Name = "UC_Movements";
			this.Size = new System.Drawing.Size(600, 450);
			this.Load += new System.EventHandler(this.UC_Movements_Load);
			this.Leave += new System.EventHandler(this.UC_Movements_Leave);
			this.ResumeLayout(false);
			this.PerformLayout();
			}
        #endregion

        private System.Windows.Forms.TextBox Tb_ThreeQuarterHowell;
        private System.Windows.Forms.Label L_ThreeQuarterHowell;
        private System.Windows.Forms.TextBox Tb_OneWFavourites;
        private System.Windows.Forms.Label L_OneWFavourites;
        private System.Windows.Forms.TextBox Tb_TwoWExtMichells;
        private System.Windows.Forms.Label L_TwoWExtMitchells;
        private System.Windows.Forms.TextBox Tb_Howell;
        private System.Windows.Forms.Label L_Howells;
        private System.Windows.Forms.TextBox Tb_TwoWMitchells;
        private System.Windows.Forms.Label L_TwoWMitchell;
        private System.Windows.Forms.TextBox Tb_OneWMitchells;
        private System.Windows.Forms.Label L_OneWMitchells;
        private System.Windows.Forms.TextBox Tb_TwoWBowmans;
        private System.Windows.Forms.Label L_TwoWBowmans;
        private System.Windows.Forms.Label L_MovementLibs;
        private System.Windows.Forms.TextBox Tb_TwoWIncompleteMitchells;
        private System.Windows.Forms.Label L_TwoWIncompleteMitchell;
    }
    }
