/*
 * Shows the history log in a window and keeps it current. Load renders the existing entries,
 * records how many there are and subscribes to new-entry notices. Each notice queues
 * AppendNewEntries onto the form's thread, and closing the form unsubscribes.
 */
using System;
using System.Runtime.Versioning;

namespace Bridge_Scorer
{
    /// <summary>
    /// Shows the history log on its own thread (see C_Utilities.LaunchHistoryLog). The entries so
    /// far are written by C_Utilities.HistoryToRTB; each entry logged afterwards is appended in the
    /// same layout when E_HistoryLog reports it.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class F_HistoryLog : Form
    {
        private RichTextBox Rtb_Log;
        private Button B_Save;
        private Button B_Close;
        /// <summary>
        /// Index of the first log entry not yet in the box; it changes only on the form's thread.
        /// </summary>
        private int NbrShown;

        public F_HistoryLog()
        {
            InitializeComponent();
        }

        private void F_HistoryLog_Load(object sender, EventArgs e)
        {
            C_Utilities.HistoryToRTB(Rtb_Log);
            NbrShown = C_HistoryLog.EventLog.Count;
            E_HistoryLog.HistoryLogEvent += HistoryLogEvent;
        }

        private void F_HistoryLog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing stops the static event from calling into a closed form.
            E_HistoryLog.HistoryLogEvent -= HistoryLogEvent;
        }

        /// <summary>
        /// Raised on the thread that logged, so the append is queued onto this form's thread.
        /// </summary>
        private void HistoryLogEvent(object sender, LogEventEventArgs e)
        {
            // BeginInvoke does not wait for the append. Several notices can queue several calls;
            // later calls find nothing new and only scroll.
            _ = BeginInvoke(new MethodInvoker(AppendNewEntries));
        }

        /// <summary>
        /// Appends every entry not yet shown, with the colour, timestamp and bold that HistoryToRTB
        /// gives it.
        /// </summary>
        private void AppendNewEntries()
        {
            // The font and colour are saved and restored after each entry, so one entry's colour
            // or bold does not carry into the next.
            Font CurrentFont = Rtb_Log.SelectionFont;
            Color CurrentColour = Rtb_Log.SelectionColor;

            for (; NbrShown < C_HistoryLog.EventLog.Count; NbrShown++)
            {
                C_HistoryLog.LogItem LI = C_HistoryLog.EventLog[NbrShown];
                // The caret is moved to the end, so the selection formatting applies to the text
                // appended next.
                Rtb_Log.SelectionStart = Rtb_Log.TextLength;
                Rtb_Log.SelectionColor = LI.Colour != Color.Empty ? LI.Colour : CurrentColour;
                // Entries without a time get a tab, which keeps the descriptions in one column.
                Rtb_Log.AppendText(LI.ShowTime ? LI.Time.ToString("HH:mm:ss:fff") : "\t");
                if (LI.Bold)
                {
                    Rtb_Log.SelectionFont = new Font(CurrentFont, FontStyle.Bold);
                }
                Rtb_Log.AppendText("\t" + LI.Description + Environment.NewLine);
                Rtb_Log.SelectionFont = CurrentFont;
                Rtb_Log.SelectionColor = CurrentColour;
            }
            // Scrolls to the newest entry.
            Rtb_Log.ScrollToCaret();
        }

        private void B_Save_Click(object sender, EventArgs e)
        {
            C_Utilities.SaveLog();
        }

        private void B_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            Rtb_Log = new RichTextBox();
            B_Save = new Button();
            B_Close = new Button();
            SuspendLayout();

            Rtb_Log.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Rtb_Log.Location = new Point(8, 8);
            Rtb_Log.Name = "Rtb_Log";
            Rtb_Log.ReadOnly = true;
            Rtb_Log.Size = new Size(784, 500);
            Rtb_Log.TabIndex = 0;
            Rtb_Log.WordWrap = false;

            B_Save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            B_Save.Location = new Point(636, 516);
            B_Save.Name = "B_Save";
            B_Save.Size = new Size(75, 25);
            B_Save.TabIndex = 1;
            B_Save.Text = "&Save";
            B_Save.Click += B_Save_Click;

            B_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            B_Close.Location = new Point(717, 516);
            B_Close.Name = "B_Close";
            B_Close.Size = new Size(75, 25);
            B_Close.TabIndex = 2;
            B_Close.Text = "&Close";
            B_Close.Click += B_Close_Click;

            CancelButton = B_Close;
            ClientSize = new Size(800, 549);
            Controls.Add(Rtb_Log);
            Controls.Add(B_Save);
            Controls.Add(B_Close);
            Name = "F_HistoryLog";
            Text = "History Log";
            Load += F_HistoryLog_Load;
            FormClosed += F_HistoryLog_FormClosed;
            ResumeLayout(false);
        }
    }
}
