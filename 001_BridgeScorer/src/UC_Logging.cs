/*
 * Keeps the history logging check boxes in step with the bit flags of C_Settings.HistoryLogLevel.
 * On load, each box is ticked from whether its flag bit is set. After that, each box's
 * CheckedChanged handler sets or clears only its own bit, so every change goes straight into the
 * shared setting and the other levels are kept. The standard level box has no handler, and no flag
 * is read for it here.
 */
using System;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    public partial class UC_Logging : UserControl
    {
        public UC_Logging()
        {
            InitializeComponent();
        }

        private void UC_Logging_Load(object sender, EventArgs e)
        {
            // Each test masks one flag and compares the result with that flag, so a box is ticked
            // only when its bit is set. For example, with only Scores and Movements set, just
            // those two boxes come on. Assigning Checked here raises CheckedChanged when the value
            // differs from the default unticked state. The handler then writes back the bit that
            // was just read, which leaves the setting unchanged.
            ChkBox_Html.Checked         = (C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.HtmlMsg)         == C_HistoryLog.LogLevel.HtmlMsg;
            ChkBox_EvntProc.Checked     = (C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.EventProcs)      == C_HistoryLog.LogLevel.EventProcs;
            ChkBox_Scores.Checked       = (C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.Scores)          == C_HistoryLog.LogLevel.Scores;
            ChkBox_Movements.Checked    = (C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.Movements)       == C_HistoryLog.LogLevel.Movements;
            ChkBox_Miscellaneous.Checked= (C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.Miscellaneous)   == C_HistoryLog.LogLevel.Miscellaneous;
            ChkBox_MPs_XIMPs.Checked    = (C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.MPs_XIMPs)       == C_HistoryLog.LogLevel.MPs_XIMPs;
            ChkBox_8.Checked            = (C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.NotAssigned1)    == C_HistoryLog.LogLevel.NotAssigned1;
        }

        private void ChkBox_Html_CheckedChanged(object sender, EventArgs e)
        {
            // OR-ing adds the HtmlMsg bit, and AND-ing with its complement clears only that bit,
            // so the other chosen levels are kept.
            if (ChkBox_Html.Checked)
                C_Settings.HistoryLogLevel |= C_HistoryLog.LogLevel.HtmlMsg;
            else
                C_Settings.HistoryLogLevel &= ~C_HistoryLog.LogLevel.HtmlMsg;
        }

        private void ChkBox_EvntProc_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkBox_EvntProc.Checked)
                C_Settings.HistoryLogLevel |= C_HistoryLog.LogLevel.EventProcs;
            else
                C_Settings.HistoryLogLevel &= ~C_HistoryLog.LogLevel.EventProcs;
        }

        /// <summary>
        /// This handler is wired to the Scores box despite its number. Handlers 5 to 8 likewise
        /// serve Movements, Miscellaneous, MPs_XIMPs and the level 8 box.
        /// </summary>
        private void ChkBox_4_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkBox_Scores.Checked)
                C_Settings.HistoryLogLevel |= C_HistoryLog.LogLevel.Scores;
            else
                C_Settings.HistoryLogLevel &= ~C_HistoryLog.LogLevel.Scores;
        }

        private void ChkBox_5_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkBox_Movements.Checked)
                C_Settings.HistoryLogLevel |= C_HistoryLog.LogLevel.Movements;
            else
                C_Settings.HistoryLogLevel &= ~C_HistoryLog.LogLevel.Movements;
        }

        private void ChkBox_6_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkBox_Miscellaneous.Checked)
                C_Settings.HistoryLogLevel |= C_HistoryLog.LogLevel.Miscellaneous;
            else
                C_Settings.HistoryLogLevel &= ~C_HistoryLog.LogLevel.Miscellaneous;
        }

        private void ChkBox_7_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkBox_MPs_XIMPs.Checked)
                C_Settings.HistoryLogLevel |= C_HistoryLog.LogLevel.MPs_XIMPs;
            else
                C_Settings.HistoryLogLevel &= ~C_HistoryLog.LogLevel.MPs_XIMPs;
        }

        private void ChkBox_8_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkBox_8.Checked)
                C_Settings.HistoryLogLevel |= C_HistoryLog.LogLevel.NotAssigned1;
            else
                C_Settings.HistoryLogLevel &= ~C_HistoryLog.LogLevel.NotAssigned1;
        }
    }
}
