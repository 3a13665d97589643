/*
 * Edits the club's EBU settings on a settings page. On load it fills the UMS code list from the
 * S_Globals.UMSCodes enum and copies each value from C_Settings into its control. When focus
 * leaves the whole control, every value is written back to C_Settings. Per-field Validating
 * handlers check or reformat input and cancel the focus change on bad values. Enter and Leave
 * handlers show and clear a hint on the parent F_Settings status bar, so the control expects to be
 * hosted on that form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Bridge_Scorer;

public class UC_EbuData : UserControl
{
    private IContainer components;
    private Label L_EBUData;
    private TextBox Tb_ClubNumber;
    private Label L_ClubNumber;
    private TextBox Tb_ClubName;
    private Label L_ClubName;
    private TextBox Tb_Password;
    private Label L_Password;
    private TextBox Tb_EBU_API_URL;
    private Label L_EBU_API_URL;
    private Label L_UMS;
    private Label L_Status;
    private ComboBox Cb_EBUStatus;
    private ComboBox Cb_EbuUMSCodes;
    private TextBox Tb_EBU_Parse_URL;
    private Label L_EBU_Parse_URL;

    public UC_EbuData()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Saves all fields to C_Settings in one pass when focus leaves the page, so values typed into
    /// any field are kept even if that field raised no Validating event.
    /// </summary>
    private void UC_EbuData_Leave(object sender, EventArgs e)
    {
        F_Settings f_Settings = ParentForm as F_Settings;
        C_Settings.EbuClubName = Tb_ClubName.Text;
        C_Settings.EbuClubNumber = Tb_ClubNumber.Text;
        C_Settings.EbuPassword = Tb_Password.Text;
        C_Settings.EbuStatus = Cb_EBUStatus.Text;
        C_Settings.EBU_UMS_Codes = Cb_EbuUMSCodes.Text;
        C_Settings.EBU_Parse_URL = Tb_EBU_Parse_URL.Text;
        C_Settings.EBU_API_URL = Tb_EBU_API_URL.Text;
        f_Settings.SS_Hint.Text = string.Empty;
        f_Settings.Ss_StatusBar.Update();
    }

    private void UC_EbuData_Load(object sender, EventArgs e)
    {
        // Clearing first drops the four designer-time items, leaving only the enum names as
        // choices.
        Cb_EbuUMSCodes.Items.Clear();
        foreach (string item in Enum.GetNames(typeof(S_Globals.UMSCodes)))
        {
            Cb_EbuUMSCodes.Items.Add(item);
        }
        // The combo values are set after the UMS list is rebuilt, so the saved code can match one
        // of the new items.
        Tb_ClubName.Text = C_Settings.EbuClubName;
        Tb_ClubNumber.Text = C_Settings.EbuClubNumber;
        Tb_Password.Text = C_Settings.EbuPassword;
        Cb_EBUStatus.Text = C_Settings.EbuStatus;
        Cb_EbuUMSCodes.Text = C_Settings.EBU_UMS_Codes;
        Tb_EBU_Parse_URL.Text = C_Settings.EBU_Parse_URL;
        Tb_EBU_API_URL.Text = C_Settings.EBU_API_URL;
    }

    /// <summary>
    /// Shared by several controls; the sender's Name picks the hint text, and a name with no case
    /// clears the hint.
    /// </summary>
    private void Control_Enter(object sender, EventArgs e)
    {
        Control control = sender as Control;
        F_Settings f_Settings = ParentForm as F_Settings;
        switch (control.Name)
        {
            case "Tb_ClubName":
                f_Settings.SS_Hint.Text = "The name by which the Club is known to the EBU";
                break;
            case "Tb_ClubNumber":
                f_Settings.SS_Hint.Text = "The Club's EBU number; this must be 8 digits long with leading zeros";
                break;
            case "Tb_Password":
                f_Settings.SS_Hint.Text = "The Club's EBU password";
                break;
            case "Cb_EBUStatus":
                f_Settings.SS_Hint.Text = "The Club's' EBU status (eg Club, District, etc.)";
                break;
            case "Cb_EbuUMSCodes":
                f_Settings.SS_Hint.Text = "The Club's default EBU Universal Membership Subscription code";
                break;
            case "Tb_EBU_Parse_URL":
                f_Settings.SS_Hint.Text = "The EBU URL to which to send (USEBIO) Results files";
                break;
            case "Tb_EBU_CheckPlayers_URL":
                f_Settings.SS_Hint.Text = "The EBU URL to which to the Players' Check Information";
                break;
            case "Tb_EBU_Submit_URL":
                f_Settings.SS_Hint.Text = "The EBU URL to which to send the Final Results";
                break;
            case "Tb_EBU_Session_URL":
                f_Settings.SS_Hint.Text = "The EBU URL to which to send Session Delete requests";
                break;
            default:
                f_Settings.SS_Hint.Text = string.Empty;
                break;
        }
        f_Settings.SS_Hint.ForeColor = Color.Blue;
        // Update repaints the status bar at once rather than waiting for the next paint.
        f_Settings.Ss_StatusBar.Update();
    }

    private void Control_Leave(object sender, EventArgs e)
    {
        F_Settings f_Settings = ParentForm as F_Settings;
        f_Settings.SS_Hint.Text = string.Empty;
        f_Settings.Ss_StatusBar.Update();
    }

    private void Tb_ClubName_Validating(object sender, CancelEventArgs e)
    {
        // Only characters below 0x80 (ASCII) are accepted; an empty name passes because All is
        // true on an empty sequence. Setting Cancel keeps focus in the box until it is corrected.
        if (!(sender as TextBox).Text.Cast<char>().All((char c) => c < '\u0080'))
        {
            using (new CenterWinDialog(base.ParentForm))
            {
                MessageBox.Show(base.ParentForm, "Club Name contains illegal characters - try again", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            e.Cancel = true;
        }
    }

    private void Tb_ClubNumber_Validating(object sender, CancelEventArgs e)
    {
        TextBox textBox = sender as TextBox;
        // An empty club number is allowed and left untouched.
        if (string.IsNullOrEmpty(textBox.Text))
        {
            return;
        }
        // int.TryParse rejects letters and numbers beyond int range, such as "9999999999", and
        // both show the same message.
        if (!int.TryParse(textBox.Text, out var result))
        {
            using (new CenterWinDialog(base.ParentForm))
            {
                MessageBox.Show(base.ParentForm, "Club Number must be numeric - try again", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            e.Cancel = true;
            return;
        }
        // Pads to eight digits, so "1234" becomes "00001234"; a number longer than eight digits
        // keeps its length.
        textBox.Text = result.ToString("D8");
        C_HistoryLog.Log("C_EbuData.Tb_ClubNumber_Validating - New EBU Club Number " + textBox.Text);
    }

    private void Tb_Password_Validating(object sender, CancelEventArgs e)
    {
        TextBox source = sender as TextBox;
        // Uses the same ASCII-only rule as the club name. The log line records that a change was
        // made but not the password itself.
        if (!source.Text.Cast<char>().All((char c) => c < '\u0080'))
        {
            using (new CenterWinDialog(base.ParentForm))
            {
                MessageBox.Show(base.ParentForm, "Password contains illegal characters - try again", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            e.Cancel = true;
            return;
        }
        C_HistoryLog.Log("C_EbuData.Tb_Password_Validating - New Ebu Password set");
    }

    private void Tb_EBU_URL_Validating(object sender, CancelEventArgs e)
    {
        // The text must be a well-formed absolute URI, so a relative path or empty text is
        // rejected and focus stays in the box.
        if (!Uri.IsWellFormedUriString((sender as TextBox).Text, UriKind.Absolute))
        {
            using (new CenterWinDialog(base.ParentForm))
            {
                MessageBox.Show(base.ParentForm, "Invalid URL - not well formed", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            e.Cancel = true;
        }
        else
        {
            C_HistoryLog.Log("UC_EbuData.Tb_EBUURL_Validating - New EBU URL " + (sender as TextBox).Text);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the child controls and wires their handlers. The UMS combo's items set
    /// here are replaced in the Load handler.
    /// </summary>
    private void InitializeComponent()
    {
        L_EBUData = new Label();
        Tb_ClubNumber = new TextBox();
        L_ClubNumber = new Label();
        Tb_ClubName = new TextBox();
        L_ClubName = new Label();
        Tb_Password = new TextBox();
        L_Password = new Label();
        Tb_EBU_API_URL = new TextBox();
        L_EBU_API_URL = new Label();
        L_UMS = new Label();
        L_Status = new Label();
        Cb_EBUStatus = new ComboBox();
        Cb_EbuUMSCodes = new ComboBox();
        Tb_EBU_Parse_URL = new TextBox();
        L_EBU_Parse_URL = new Label();
        SuspendLayout();
        L_EBUData.Anchor = AnchorStyles.Top;
        L_EBUData.AutoSize = true;
        L_EBUData.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        L_EBUData.Location = new Point(265, 10);
        L_EBUData.Name = "L_EBUData";
        L_EBUData.Size = new Size(79, 16);
        L_EBUData.TabIndex = 41;
        L_EBUData.Text = "EBU  Data";
        Tb_ClubNumber.Location = new Point(163, 81);
        Tb_ClubNumber.Name = "Tb_ClubNumber";
        Tb_ClubNumber.Size = new Size(60, 23);
        Tb_ClubNumber.TabIndex = 2;
        Tb_ClubNumber.TextAlign = HorizontalAlignment.Center;
        Tb_ClubNumber.Enter += Control_Enter;
        Tb_ClubNumber.Leave += Control_Leave;
        Tb_ClubNumber.Validating += Tb_ClubNumber_Validating;
        L_ClubNumber.AutoSize = true;
        L_ClubNumber.Location = new Point(22, 85);
        L_ClubNumber.Name = "L_ClubNumber";
        L_ClubNumber.Size = new Size(82, 15);
        L_ClubNumber.TabIndex = 48;
        L_ClubNumber.Text = "Club Number:";
        Tb_ClubName.Location = new Point(163, 43);
        Tb_ClubName.Name = "Tb_ClubName";
        Tb_ClubName.Size = new Size(415, 23);
        Tb_ClubName.TabIndex = 1;
        Tb_ClubName.Text = " ";
        Tb_ClubName.Enter += Control_Enter;
        Tb_ClubName.Leave += Control_Leave;
        Tb_ClubName.Validating += Tb_ClubName_Validating;
        L_ClubName.AutoSize = true;
        L_ClubName.Location = new Point(22, 50);
        L_ClubName.Name = "L_ClubName";
        L_ClubName.Size = new Size(70, 15);
        L_ClubName.TabIndex = 47;
        L_ClubName.Text = "Club Name:";
        Tb_Password.Location = new Point(163, 119);
        Tb_Password.Name = "Tb_Password";
        Tb_Password.Size = new Size(200, 23);
        Tb_Password.TabIndex = 3;
        Tb_Password.Enter += Control_Enter;
        Tb_Password.Leave += Control_Leave;
        Tb_Password.Validating += Tb_Password_Validating;
        L_Password.AutoSize = true;
        L_Password.Location = new Point(22, 120);
        L_Password.Name = "L_Password";
        L_Password.Size = new Size(88, 15);
        L_Password.TabIndex = 49;
        L_Password.Text = "Club Password:";
        Tb_EBU_API_URL.Location = new Point(163, 221);
        Tb_EBU_API_URL.Name = "Tb_EBU_API_URL";
        Tb_EBU_API_URL.ReadOnly = true;
        Tb_EBU_API_URL.Size = new Size(415, 23);
        Tb_EBU_API_URL.TabIndex = 6;
        Tb_EBU_API_URL.Leave += Control_Leave;
        Tb_EBU_API_URL.Validating += Tb_EBU_URL_Validating;
        L_EBU_API_URL.AutoSize = true;
        L_EBU_API_URL.Location = new Point(22, 225);
        L_EBU_API_URL.Name = "L_EBU_API_URL";
        L_EBU_API_URL.Size = new Size(76, 15);
        L_EBU_API_URL.TabIndex = 52;
        L_EBU_API_URL.Text = "EBU API URL:";
        L_UMS.AutoSize = true;
        L_UMS.Location = new Point(22, 190);
        L_UMS.Name = "L_UMS";
        L_UMS.Size = new Size(143, 15);
        L_UMS.TabIndex = 51;
        L_UMS.Text = "Club UMS Code (Default):";
        L_Status.AutoSize = true;
        L_Status.Location = new Point(22, 155);
        L_Status.Name = "L_Status";
        L_Status.Size = new Size(119, 15);
        L_Status.TabIndex = 50;
        L_Status.Text = "Club Status (Default):";
        Cb_EBUStatus.AutoCompleteMode = AutoCompleteMode.Append;
        Cb_EBUStatus.AutoCompleteSource = AutoCompleteSource.ListItems;
        Cb_EBUStatus.DropDownStyle = ComboBoxStyle.DropDownList;
        Cb_EBUStatus.FormattingEnabled = true;
        Cb_EBUStatus.Items.AddRange(new object[4] { "Club", "District", "Regional", "National" });
        Cb_EBUStatus.Location = new Point(163, 152);
        Cb_EBUStatus.Name = "Cb_EBUStatus";
        Cb_EBUStatus.Size = new Size(121, 23);
        Cb_EBUStatus.TabIndex = 4;
        Cb_EBUStatus.Enter += Control_Enter;
        Cb_EBUStatus.Leave += Control_Leave;
        Cb_EbuUMSCodes.AutoCompleteMode = AutoCompleteMode.Append;
        Cb_EbuUMSCodes.AutoCompleteSource = AutoCompleteSource.ListItems;
        Cb_EbuUMSCodes.DropDownStyle = ComboBoxStyle.DropDownList;
        Cb_EbuUMSCodes.FormattingEnabled = true;
        Cb_EbuUMSCodes.Items.AddRange(new object[4] { "Club", "District", "Regional", "National" });
        Cb_EbuUMSCodes.Location = new Point(163, 186);
        Cb_EbuUMSCodes.Name = "Cb_EbuUMSCodes";
        Cb_EbuUMSCodes.Size = new Size(200, 23);
        Cb_EbuUMSCodes.TabIndex = 5;
        Cb_EbuUMSCodes.Enter += Control_Enter;
        Cb_EbuUMSCodes.Leave += Control_Leave;
        Tb_EBU_Parse_URL.Location = new Point(163, 256);
        Tb_EBU_Parse_URL.Name = "Tb_EBU_Parse_URL";
        Tb_EBU_Parse_URL.ReadOnly = true;
        Tb_EBU_Parse_URL.Size = new Size(415, 23);
        Tb_EBU_Parse_URL.TabIndex = 7;
        L_EBU_Parse_URL.AutoSize = true;
        L_EBU_Parse_URL.Location = new Point(22, 260);
        L_EBU_Parse_URL.Name = "L_EBU_Parse_URL";
        L_EBU_Parse_URL.Size = new Size(128, 15);
        L_EBU_Parse_URL.TabIndex = 53;
        L_EBU_Parse_URL.Text = "EBU Parse USEBIO URL:";
        base.AutoScaleMode = AutoScaleMode.None;
        base.Controls.Add(Tb_EBU_Parse_URL);
        base.Controls.Add(L_EBU_Parse_URL);
        base.Controls.Add(Cb_EbuUMSCodes);
        base.Controls.Add(Cb_EBUStatus);
        base.Controls.Add(L_Status);
        base.Controls.Add(L_UMS);
        base.Controls.Add(Tb_EBU_API_URL);
        base.Controls.Add(L_EBU_API_URL);
        base.Controls.Add(Tb_ClubNumber);
        base.Controls.Add(L_ClubNumber);
        base.Controls.Add(Tb_ClubName);
        base.Controls.Add(L_ClubName);
        base.Controls.Add(Tb_Password);
        base.Controls.Add(L_Password);
        base.Controls.Add(L_EBUData);
        base.Name = "UC_EbuData";
        base.Size = new Size(600, 450);
        base.Load += UC_EbuData_Load;
        base.Leave += UC_EbuData_Leave;
        ResumeLayout(performLayout: false);
        PerformLayout();
    }
}
