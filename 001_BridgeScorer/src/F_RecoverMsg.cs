/*
 * Shows a yes/no prompt whose rich-text body comes from an embedded resource. Yes closes it with
 * DialogResult.OK and No with Cancel, which the caller reads once the dialog closes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Bridge_Scorer;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public class F_RecoverMsg : Form
{
    private System.ComponentModel.IContainer components;
    private Button B_Yes;
    private Button B_No;
    private RichTextBox Rtb_Restore;

    public F_RecoverMsg()
    {
        InitializeComponent();
    }

    private void F_RecoverMsg_Load(object? sender, EventArgs e)
    {
        // Owner must be set before Load, because its position is read here. The window opens
        // WndOffset pixels right of and below the owner.
        Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);
        AutoValidate = AutoValidate.EnablePreventFocusChange;
        AcceptButton = B_Yes;
        CancelButton = B_No;
        B_Yes.DialogResult = DialogResult.OK;
        B_No.DialogResult = DialogResult.Cancel;
        byte[] rtfBytes = Properties.Resources.Recover_Event;
        // Decodes the resource with the default encoding and inserts it as RTF markup, so its
        // formatting is kept.
        Rtb_Restore.SelectedRtf = Encoding.Default.GetString(rtfBytes);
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
        B_Yes = new Button();
        B_No = new Button();
        Rtb_Restore = new RichTextBox();
        SuspendLayout();
        // B_Yes
        B_Yes.Anchor = AnchorStyles.Bottom;
        B_Yes.Location = new Point(207, 425);
        B_Yes.Name = "B_Yes";
        B_Yes.Size = new Size(75, 23);
        B_Yes.TabIndex = 0;
        B_Yes.Text = "Yes";
        B_Yes.UseVisualStyleBackColor = true;
        B_Yes.Click += B_Yes_Click;
        // B_No
        B_No.Anchor = AnchorStyles.Bottom;
        B_No.Location = new Point(336, 425);
        B_No.Name = "B_No";
        B_No.Size = new Size(75, 23);
        B_No.TabIndex = 1;
        B_No.Text = "No";
        B_No.UseVisualStyleBackColor = true;
        B_No.Click += B_No_Click;
        // Rtb_Restore
        Rtb_Restore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        Rtb_Restore.Cursor = Cursors.AppStarting;
        Rtb_Restore.Location = new Point(29, 21);
        Rtb_Restore.Name = "Rtb_Restore";
        Rtb_Restore.Size = new Size(560, 385);
        Rtb_Restore.TabIndex = 2;
        Rtb_Restore.Text = "";
        // F_RecoverMsg
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(619, 466);
        Controls.Add(Rtb_Restore);
        Controls.Add(B_No);
        Controls.Add(B_Yes);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "F_RecoverMsg";
        Text = "Recover Event";
        Load += F_RecoverMsg_Load;
        ResumeLayout(false);
    }
}
