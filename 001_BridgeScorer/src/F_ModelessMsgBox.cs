/*
 * Shows a message without blocking. Load centres the box over the form passed in, OK closes that
 * one box, and the static Clear closes every box of this type that is still open.
 */
using System;
using System.Linq;
using System.Runtime.Versioning;

namespace Bridge_Scorer
{
    /// <summary>
    /// A message box that does not block: it is shown over the form it names and stays until OK
    /// is clicked or Clear closes every one still open.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class F_ModelessMsgBox : Form
    {
        private Label L_Message;
        private Button B_OK;
        private readonly Form CurrentForm;

        public F_ModelessMsgBox(Form currentForm, string message)
        {
            InitializeComponent();
            CurrentForm = currentForm;
            L_Message.Text = message;
        }

        public static void Clear()
        {
            // ToList takes a snapshot first, because closing a form removes it from
            // Application.OpenForms while the loop is still running.
            foreach (F_ModelessMsgBox MsgBox in Application.OpenForms.OfType<F_ModelessMsgBox>().ToList())
            {
                MsgBox.Close();
            }
        }

        private void F_ModelessMsgBox_Load(object sender, EventArgs e)
        {
            // For example, an 800-wide form at X 100 and a 300-wide box give X = 100 + 250 = 350.
            Location = new Point(CurrentForm.Location.X + (CurrentForm.Width - Width) / 2, CurrentForm.Location.Y + (CurrentForm.Height - Height) / 2);
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel Flp_Message = new();
            L_Message = new Label();
            B_OK = new Button();
            SuspendLayout();

            Flp_Message.AutoSize = true;
            Flp_Message.FlowDirection = FlowDirection.TopDown;
            Flp_Message.Location = new Point(0, 0);
            Flp_Message.Padding = new Padding(12);
            Flp_Message.Controls.Add(L_Message);
            Flp_Message.Controls.Add(B_OK);

            L_Message.AutoSize = true;
            L_Message.MaximumSize = new Size(400, 0);
            L_Message.MinimumSize = new Size(200, 0);
            L_Message.Margin = new Padding(3, 3, 3, 12);
            L_Message.Name = "L_Message";

            B_OK.Anchor = AnchorStyles.None;
            B_OK.Name = "B_OK";
            B_OK.Size = new Size(75, 25);
            B_OK.Text = "OK";
            B_OK.Click += B_OK_Click;

            AcceptButton = B_OK;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(Flp_Message);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_ModelessMsgBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = $"Bridge Gem ({S_Globals.VersionNumber})";
            TopMost = true;
            Load += F_ModelessMsgBox_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
