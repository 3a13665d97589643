/*
 * Lets the user view and edit program defaults kept in C_Settings: database poll interval, result
 * decimal places, web request time-out and a developer flag. Load copies the current settings into
 * the controls. Entering a box shows a hint in the parent F_Settings status bar. Leaving a box
 * runs its Validating handler, which warns and keeps focus on bad input, or else logs the entry
 * and clears the hint. The control's Validated handler writes the values back to C_Settings. The
 * hint and validation handlers use ParentForm as an F_Settings.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows;

namespace Bridge_Scorer
  {
  public partial class UC_ProgramDefaults : UserControl
    {
    public UC_ProgramDefaults ()
      {
      InitializeComponent ();
      }

    private void UC_ProgramDefaults_Load (object sender, EventArgs e)
      {
      // Numbers are shown as plain integer text, so the Validating checks below can parse them
      // back unchanged.
      Tb_AccessReadInterval.Text = C_Settings.DbReadInterval.ToString ();
      Tb_Accuracy.Text = C_Settings.ResultAccuracy.ToString ();
      Tb_HttpTimeOut.Text = C_Settings.URLTimeout.ToString ();

      Chk_Developer.Checked = C_Settings.IsDeveloper;
      }

    /// <summary>
    /// Can run even when a box failed its Validating check, so each value is stored only when it
    /// parses and lies in the range its Validating check accepts; otherwise the old setting stays.
    /// </summary>
    private void UC_ProgramDefaults_Validated (object sender, EventArgs e)
      {
      if (Int32.TryParse (Tb_AccessReadInterval.Text, out int interval) && interval >= 500 && interval <= 5000)
        C_Settings.DbReadInterval = interval;
      if (Int32.TryParse (Tb_Accuracy.Text, out int accuracy) && accuracy >= 0 && accuracy < 5)
        C_Settings.ResultAccuracy = accuracy;
      if (Int32.TryParse (Tb_HttpTimeOut.Text, out int timeout) && timeout >= 500 && timeout <= 50000)
        C_Settings.URLTimeout = timeout;

      // The checkbox has no Validating check, so its state is always saved.
      C_Settings.IsDeveloper = Chk_Developer.Checked;
      }

    private void Tb_Accuracy_Enter (object sender, EventArgs e)
      {
      F_Settings form = this.ParentForm as F_Settings;
      form.SS_Hint.Text = "Controls accuracy of displayed and reported Results";
      form.Ss_StatusBar.Update ();
      }

    private void Tb_Accuracy_Validating (object sender, CancelEventArgs e)
      {
      TextBox textBox = sender as TextBox;
      F_Settings form = this.ParentForm as F_Settings;

      if (textBox != null)
        {
        // The pattern accepts exactly one digit, so "12", "-1" and an empty box all fail here. "5"
        // to "9" match but are rejected by the test below, leaving 0 to 4.
        Match match = Regex.Match (textBox.Text, @"^\d$");

        if (!match.Success || Int32.Parse (match.Value) >= 5)
          {
          using (new CenterWinDialog (this.ParentForm))
            MessageBox.Show (this.ParentForm, "Invalid entry\nMust be 4 or less decimal places", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          // Cancelling keeps focus in this box. The Validated handler does not save a value
          // outside 0 to 4.
          e.Cancel = true;
          textBox.Focus ();
          return;
          }

        // Only logs the accepted entry. The value itself is stored later by the control's
        // Validated handler.
        C_HistoryLog.Log ("UC_ProgramDefaults.Tb_Accuracy_Validating - Result Accuracy set to " + textBox.Text + " places of decimals");

        form.SS_Hint.Text = String.Empty;
        form.Ss_StatusBar.Update ();
        }
      }

    private void Tb_AccessReadInterval_Entered (object sender, EventArgs e)
      {
      F_Settings form = this.ParentForm as F_Settings;
      form.SS_Hint.Text = "Controls interval at which the interface to the  Results Reporting System is polled";
      form.Ss_StatusBar.Update();
      }

    private void Tb_AccessReadInterval_Validating (object sender, CancelEventArgs e)
      {
      TextBox textBox = sender as TextBox;
      F_Settings form = this.ParentForm as F_Settings;

      // Non-numeric text gets its own message, separate from the range message below.
      if (!int.TryParse (Tb_AccessReadInterval.Text, out int value))
        {
        using (new CenterWinDialog (this.ParentForm))
          MessageBox.Show (this.ParentForm, "Invalid Poll Interval - must be numeric", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
        e.Cancel = true;
        textBox.Focus ();
        return;
        }
      // The inclusive range 500 to 5000 is the same one the Validated handler checks. For example,
      // 499 is refused here and would not be saved there either.
      if (value < 500 || value > 5000)
        {
        using (new CenterWinDialog (this.ParentForm))
          MessageBox.Show (this.ParentForm, "Invalid entry\nPoll Interval must be between 500 and 5000", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
        e.Cancel = true;
        textBox.Focus ();
        return;
        }

      C_HistoryLog.Log ("UC_ProgramDefaults.Tb_AccessReadInterval_Validating - New Access Database Polling Interval " + textBox.Text + " msecs");

      // The hint is cleared only after a valid entry, so it stays visible while focus is held on a
      // rejected value.
      form.SS_Hint.Text = String.Empty;
      form.Ss_StatusBar.Update();
      }

    private void Tb_HttpTimeOut_Enter (object sender, EventArgs e)
      {
      F_Settings form = this.ParentForm as F_Settings;
      form.SS_Hint.Text = "Sets the Web Request Time-out value (for EBU and Bridgewebs Requests)";
      form.Ss_StatusBar.Update ();
      }

    private void Tb_HttpTimeOut_Validating (object sender, CancelEventArgs e)
      {
      TextBox textBox = sender as TextBox;
      F_Settings form = this.ParentForm as F_Settings;

      if (textBox != null)
        {
        // Three to five digits match, so 100 to 99999 pass this pattern. The range test then
        // narrows this to 500 to 50000: "60000" matches but is refused, while "50000" is accepted.
        Match match = Regex.Match (textBox.Text, @"^\d{3,5}$");

        if (!match.Success || int.Parse (match.Value) < 500 || int.Parse (match.Value) > 50000)
          {
          // Unlike the other boxes, this message uses the control, not ParentForm, as its owner.
          using (new CenterWinDialog (this.ParentForm))
            MessageBox.Show (this, "Invalid entry\nMust be numeric and between 500 and 50,000", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          e.Cancel = true;
          textBox.Focus ();
          return;
          }

        C_HistoryLog.Log ("UC_ProgramDefaults.Tb_HttpTimeout_Validating - New Remote Server Timeout " + textBox.Text + " msecs");

        form.SS_Hint.Text = String.Empty;
        form.Ss_StatusBar.Update ();
        }
      }
    }
  }
