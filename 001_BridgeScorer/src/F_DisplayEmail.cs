using System.Runtime.Versioning;

namespace Bridge_Scorer;

[SupportedOSPlatform("windows")]
partial class F_DisplayEmail : Form
{
    private List<System.IO.FileStream> ResultImages;
    private string MessageText;

    /// <summary>
    /// Streams are read only in Load, one results tab each, in list order.
    /// </summary>
    public F_DisplayEmail(string messageText, List<System.IO.FileStream> resultImages)
    {
        InitializeComponent();
        ResultImages = resultImages;
        MessageText = messageText;
    }

    private void F_DisplayEmail_Load(object sender, EventArgs e)
    {
        System.Drawing.Bitmap FooterImage = Properties.Resources.MvmtCardFooter;
        string ProgramBaseFolder = Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder);
        C_HistoryLog.Log("F_MovementCards.F_MovementCards_Load");

        // Needs an owner; the dialog sits 55 pixels right of and below the owner's top-left
        // corner.
        Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);

        CancelButton = B_Cancel;
        // Either button closes the dialog with its result, telling the caller whether to send.
        B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        AcceptButton = B_Send;
        B_Send.DialogResult = System.Windows.Forms.DialogResult.OK;

        // Rtb_Message is internal, so the edited text can still be read from the form after it
        // closes.
        Rtb_Message.Text = MessageText;

        //  Display any score result images that are included
        for (int i = 0; i < ResultImages.Count; i++)
        {
            // Tabs follow the Message Text tab; the third stream becomes "Results - Section 3" on
            // Tp_Result3.
            TabPage NewTabPage = new TabPage($"Results - Section {i + 1}");
            NewTabPage.Name = $"Tp_Result{i + 1}";
            NewTabPage.Location = new Point(1, 1);
            NewTabPage.Width = Tc_Email.Width - 2;
            NewTabPage.Height = Tc_Email.Height - 2;
            NewTabPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));

            Tc_Email.TabPages.Add(NewTabPage);

            PictureBox ResultsPicture = new PictureBox();
            ResultsPicture.Name = $"Pb_Results{i + 1}";
            ResultsPicture.Location = new Point(1, 1);
            ResultsPicture.Width = NewTabPage.Width - 2;
            ResultsPicture.Height = NewTabPage.Height - 2;
            ResultsPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));

            NewTabPage.Controls.Add(ResultsPicture);

            // Reads from the stream's current position. A copy is shown: under Mono a picture box
            // draws nothing of a JPEG image as read.
            ResultsPicture.Image = new Bitmap(System.Drawing.Image.FromStream(ResultImages[i]));
        }
    }

    private void B_Cancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void B_Send_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void Rtb_Message_Enter(object sender, EventArgs e)
    {
        //  Disable Return key acting as the default OK button so it can be used for carriage return in the message text
        AcceptButton = null;
    }

    private void Rtb_Message_Leave(object sender, EventArgs e)
    {
        //  Enable Return key acting as the default OK button
        AcceptButton = B_Send;
    }
}
