/*
 * Presents a rich-text message from an embedded resource with Yes and No buttons, closing with
 * DialogResult.OK or Cancel for the caller to act on.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Bridge_Scorer;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public class F_RelaunchBCSMsg : Form
{
    private System.ComponentModel.IContainer components;
    private Button B_No;
    private Button B_Yes;
    private RichTextBox Rtb_Message;

    public F_RelaunchBCSMsg()
    {
        InitializeComponent();
    }

    private void F_RelaunchBCSMsg_Load(object? sender, EventArgs e)
    {
        // Reads Owner, so the form needs an owner before it loads. It then sits WndOffset pixels
        // down and to the right of the owner.
        Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);
        AutoValidate = AutoValidate.EnablePreventFocusChange;
        // Enter triggers Yes and Esc triggers No, giving the same results as clicking.
        AcceptButton = B_Yes;
        CancelButton = B_No;
        B_Yes.DialogResult = DialogResult.OK;
        B_No.DialogResult = DialogResult.Cancel;
        byte[] rtfBytes = Properties.Resources.Relaunch_BCS;
        // Assigning SelectedRtf parses the decoded string as RTF markup instead of showing it
        // literally.
        Rtb_Message.SelectedRtf = Encoding.Default.GetString(rtfBytes);
    }

    private void B_Yes_Click(object? sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
        Close();
    }

    private void B_No_Click(object? sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        B_No = new Button();
        B_Yes = new Button();
        Rtb_Message = new RichTextBox();
        SuspendLayout();
        // B_No
        B_No.Anchor = AnchorStyles.Bottom;
        B_No.Location = new Point(336, 455);
        B_No.Name = "B_No";
        B_No.Size = new Size(75, 23);
        B_No.TabIndex = 3;
        B_No.Text = "No";
        B_No.UseVisualStyleBackColor = true;
        B_No.Click += B_No_Click;
        // B_Yes
        B_Yes.Anchor = AnchorStyles.Bottom;
        B_Yes.Location = new Point(207, 455);
        B_Yes.Name = "B_Yes";
        B_Yes.Size = new Size(75, 23);
        B_Yes.TabIndex = 2;
        B_Yes.Text = "Yes";
        B_Yes.UseVisualStyleBackColor = true;
        B_Yes.Click += B_Yes_Click;
        // Rtb_Message
        Rtb_Message.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        Rtb_Message.Location = new Point(32, 21);
        Rtb_Message.Name = "Rtb_Message";
        Rtb_Message.Size = new Size(555, 415);
        Rtb_Message.TabIndex = 5;
        Rtb_Message.Text = "";
        // F_RelaunchBCSMsg
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(619, 496);
        Controls.Add(Rtb_Message);
        Controls.Add(B_No);
        Controls.Add(B_Yes);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "F_RelaunchBCSMsg";
        Text = "Relaunch BCS";
        Load += F_RelaunchBCSMsg_Load;
        ResumeLayout(false);
    }
}
