using System;
using System.Runtime.Versioning;

namespace Bridge_Scorer
{
    /// <summary>
    /// A small window that shows one line of information while the owner is busy. It has no
    /// buttons: the caller shows it with Show(owner) and closes it when the work is done.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class F_InfoMsg : Form
    {
        private Label L_Message;

        public F_InfoMsg(string message)
        {
            InitializeComponent();
            L_Message.Text = message;
        }

        private void F_InfoMsg_Load(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                Location = new Point(Owner.Location.X + (Owner.Width - Width) / 2, Owner.Location.Y + (Owner.Height - Height) / 2);
            }
        }

        private void InitializeComponent()
        {
            L_Message = new Label();
            SuspendLayout();

            L_Message.AutoSize = true;
            L_Message.Location = new Point(20, 20);
            L_Message.Margin = new Padding(20);
            L_Message.MaximumSize = new Size(400, 0);
            L_Message.Name = "L_Message";

            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(L_Message);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "F_InfoMsg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = $"Bridge Gem ({S_Globals.VersionNumber})";
            Load += F_InfoMsg_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
