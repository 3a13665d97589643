namespace Bridge_Scorer;

partial class F_DisplayEmail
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_DisplayEmail));
        B_Send = new Button();
        B_Cancel = new Button();
        Tp_Text = new TabPage();
        Rtb_Message = new RichTextBox();
        Tc_Email = new TabControl();
        Tp_Text.SuspendLayout();
        Tc_Email.SuspendLayout();
        SuspendLayout();
        // 
        // B_Send
        // 
        B_Send.Anchor = AnchorStyles.Bottom;
        B_Send.Location = new Point(281, 482);
        B_Send.Name = "B_Send";
        B_Send.Size = new Size(75, 23);
        B_Send.TabIndex = 1;
        B_Send.Text = "Send";
        B_Send.UseVisualStyleBackColor = true;
        B_Send.Click += B_Send_Click;
        // 
        // B_Cancel
        // 
        B_Cancel.Anchor = AnchorStyles.Bottom;
        B_Cancel.Location = new Point(389, 482);
        B_Cancel.Name = "B_Cancel";
        B_Cancel.Size = new Size(75, 23);
        B_Cancel.TabIndex = 2;
        B_Cancel.Text = "Cancel";
        B_Cancel.UseVisualStyleBackColor = true;
        B_Cancel.Click += B_Cancel_Click;
        // 
        // Tp_Text
        // 
        Tp_Text.Controls.Add(Rtb_Message);
        Tp_Text.Location = new Point(4, 22);
        Tp_Text.Name = "Tp_Text";
        Tp_Text.Padding = new Padding(3);
        Tp_Text.Size = new Size(737, 436);
        Tp_Text.TabIndex = 0;
        Tp_Text.Text = "Message Text";
        Tp_Text.UseVisualStyleBackColor = true;
        // 
        // Rtb_Message
        // 
        Rtb_Message.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        Rtb_Message.Location = new Point(1, 2);
        Rtb_Message.Name = "Rtb_Message";
        Rtb_Message.Size = new Size(730, 429);
        Rtb_Message.TabIndex = 0;
        Rtb_Message.Text = "";
        Rtb_Message.Enter += Rtb_Message_Enter;
        Rtb_Message.Leave += Rtb_Message_Leave;
        // 
        // Tc_Email
        // 
        Tc_Email.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        Tc_Email.Controls.Add(Tp_Text);
        Tc_Email.Location = new Point(0, 0);
        Tc_Email.Name = "Tc_Email";
        Tc_Email.SelectedIndex = 0;
        Tc_Email.Size = new Size(745, 462);
        Tc_Email.TabIndex = 0;
        // 
        // F_DisplayEmail
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.None;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new Size(745, 517);
        Controls.Add(B_Cancel);
        Controls.Add(B_Send);
        Controls.Add(Tc_Email);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MinimizeBox = false;
        Name = "F_DisplayEmail";
        Padding = new Padding(9);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Email Message";
        Load += F_DisplayEmail_Load;
        Tp_Text.ResumeLayout(false);
        Tc_Email.ResumeLayout(false);
        ResumeLayout(false);
    }

    private Button B_Send;
    private Button B_Cancel;
    private TabPage Tp_Text;
    private TabControl Tc_Email;
    internal RichTextBox Rtb_Message;

    #endregion
}
