using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Runtime.Versioning;

namespace Bridge_Scorer
{
    [SupportedOSPlatform("windows")]
    public partial class F_Splash : Form
    {
        private System.Timers.Timer SplashTimer;
        private delegate void OnTimedEventThreadSafeDelegate(object x, ElapsedEventArgs y);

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
            pictureBox1 = new PictureBox();
            Tb_OSPlatform = new TextBox();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Image = Properties.Resources.Bridge_Gem_Copyright_2024;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(350, 350);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // Tb_OSPlatform
            // 
            Tb_OSPlatform.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Tb_OSPlatform.BackColor = Color.FromArgb(63, 116, 105);
            Tb_OSPlatform.BorderStyle = BorderStyle.None;
            Tb_OSPlatform.ForeColor = SystemColors.HighlightText;
            Tb_OSPlatform.Location = new Point(100, 331);
            Tb_OSPlatform.Name = "Tb_OSPlatform";
            Tb_OSPlatform.Size = new Size(151, 16);
            Tb_OSPlatform.TabIndex = 1;
            // 
            // F_Splash
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(350, 350);
            ControlBox = false;
            Controls.Add(Tb_OSPlatform);
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.None;            
            Name = "F_Splash";
            TopMost = true;
            Load += F_Splash_Load;
            Shown += F_Splash_Shown;
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private PictureBox pictureBox1;
        private TextBox Tb_OSPlatform;
    }
}
