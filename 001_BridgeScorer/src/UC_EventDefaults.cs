/*
 * Edits the default event settings. On Load it copies the C_Settings values into the name box, the
 * section format list and four number spinners, and when focus leaves the control it writes them
 * all back, casting the spinner values to whole numbers. While a field has focus, a blue hint for
 * it shows in the parent F_Settings form's status strip, and it is cleared when focus moves on.
 */
using System;
using System.Windows.Forms;

namespace Bridge_Scorer
{
  public partial class UC_EventDefaults : UserControl
  {
    public UC_EventDefaults ()
    {
      InitializeComponent ();
    }

    private void UC_EventDefaults_Leave (object sender, EventArgs e)
    {
      C_Settings.EventName = Tb_EventName.Text;
      C_Settings.SectionNameFormat = Cb_SectionNameFormat.Text;
      // The casts truncate the decimal, but the spinners show no decimal places, so no fraction is
      // lost.
      C_Settings.BoardsPerSet = (int)NUD_BoardsPerSet.Value;
      C_Settings.NbrRounds = (int)NUD_NbrRounds.Value;
      C_Settings.NbrTeams = (int)NUD_NbrTeams.Value;
      C_Settings.NbrWinners = (int)NUD_NbrWinners.Value;
    }

    private void UC_EventDefaults_Load (object sender, EventArgs e)
    {
      Tb_EventName.Text = C_Settings.EventName;
      Cb_SectionNameFormat.Text = C_Settings.SectionNameFormat;
      // Assigning a Value outside a spinner's Minimum/Maximum throws, so stored settings must fit
      // the designer ranges, eg winners 1–2 and rounds 2–20.
      NUD_BoardsPerSet.Value = C_Settings.BoardsPerSet;
      NUD_NbrRounds.Value = C_Settings.NbrRounds;
      NUD_NbrTeams.Value = C_Settings.NbrTeams;
      NUD_NbrWinners.Value = C_Settings.NbrWinners;

      // Make sure the tab order is sensible
      this.TabIndex = 1;
    }

    #region Support methods

    private void Control_Enter (Object sender, EventArgs e)
    {
      // Control has focus, display it's Tooltip string
      Control C = sender as Control;
      F_Settings form = base.ParentForm as F_Settings;

      // Dispatches on the designer Name, so renaming a control makes it fall through to the empty
      // default hint.
      switch (C.Name)
      {
        case "Tb_EventName":
          form.SS_Hint.Text = "Sets the default name for all new Events";
          break;

        case "Cb_SectionNameFormat":
          form.SS_Hint.Text = "Controls whether the Sections are labels are 1, 2, or 3 characters long, eg 'A', 'AA' or 'AAA'";
          break;

        case "NUD_BoardsPerSet":
          form.SS_Hint.Text = "Sets the default number of Boards in a Boardset/Round";
          break;

        case "NUD_NbrRounds":
          form.SS_Hint.Text = "Sets the default number of Rounds in an Event";
          break;

        case "NUD_NbrTeams":
          form.SS_Hint.Text = "Sets the default number of Teams in an Event";
          break;

        case "NUD_NbrWinners":
          form.SS_Hint.Text = "Sets the default number of Winners in an Event";
          break;

        default:
          form.SS_Hint.Text = string.Empty;
          break;
      }
      form.SS_Hint.ForeColor = System.Drawing.Color.Blue;
      // Update repaints the status strip at once instead of waiting for the next paint cycle.
      form.Ss_StatusBar.Update ();
    }

    private void Control_Leave (object sender, EventArgs e)
    {
      // Clear status strip
      F_Settings form = base.ParentForm as F_Settings;

      form.SS_Hint.Text = string.Empty;
      form.Ss_StatusBar.Update ();
    }
    #endregion
  }
}
