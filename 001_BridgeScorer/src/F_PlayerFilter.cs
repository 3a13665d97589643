/*
 * Lets the user tick which member statuses the owner's player list shows. Boxes and filter entries
 * are matched only by the status text. Both handlers cast Owner to F_Players, so the form must be
 * shown with an F_Players owner.
 */
using System;
using System.Linq;
using System.Runtime.Versioning;

namespace Bridge_Scorer
{
    /// <summary>
    /// Chooses which club statuses the owning F_Players list shows. OK replaces the owner's
    /// PlayerFilter with the ticked statuses and refilters the list; Cancel changes nothing.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class F_PlayerFilter : Form
    {
        private GroupBox Gb_Status;
        /// <summary>
        /// Built in InitializeComponent with one box per S_Globals.MemberState entry, in the same
        /// order, coloured from StateColour at the same index.
        /// </summary>
        private CheckBox[] Cb_States;
        private Button B_OK;
        private Button B_Cancel;

        public F_PlayerFilter()
        {
            InitializeComponent();
        }

        private void F_PlayerFilter_Load(object sender, EventArgs e)
        {
            F_Players PlayersForm = (F_Players)Owner;
            // StartPosition is Manual, so this offset from the owner is where the dialog opens.
            Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);
            foreach (CheckBox Cb in Cb_States)
            {
                Cb.Checked = PlayersForm.PlayerFilter.Contains(Cb.Text);
            }
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            F_Players PlayersForm = (F_Players)Owner;
            // Cleared before refilling, so unticked statuses drop out; ticking none leaves the
            // filter empty.
            PlayersForm.PlayerFilter.Clear();
            PlayersForm.PlayerFilter.AddRange(Cb_States.Where(x => x.Checked).Select(x => x.Text));
            C_HistoryLog.Log("F_PlayerFilter.B_OK_Click - Filter: " + string.Join(", ", PlayersForm.PlayerFilter));
            PlayersForm.FilterPlayerList(PlayersForm.PlayerFilter);
            Close();
        }

        private void B_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            Gb_Status = new GroupBox();
            B_OK = new Button();
            B_Cancel = new Button();
            Gb_Status.SuspendLayout();
            SuspendLayout();
            // 
            // Cb_States - one per club status, in S_Globals.MemberState order
            // 
            Cb_States = new CheckBox[S_Globals.MemberState.Length];
            for (int i = 0; i < Cb_States.Length; i++)
            {
                Cb_States[i] = new CheckBox
                {
                    AutoSize = true,
                    ForeColor = S_Globals.StateColour[i],
                    Location = new Point(20, 25 + (i * 25)),
                    Name = "Cb_State" + i,
                    TabIndex = i,
                    Text = S_Globals.MemberState[i],
                };
                Gb_Status.Controls.Add(Cb_States[i]);
            }
            // 
            // Gb_Status
            // 
            Gb_Status.Location = new Point(12, 12);
            Gb_Status.Name = "Gb_Status";
            Gb_Status.Size = new Size(200, 40 + (Cb_States.Length * 25));
            Gb_Status.TabIndex = 0;
            Gb_Status.TabStop = false;
            Gb_Status.Text = "Show players whose status is";
            // 
            // B_OK
            // 
            B_OK.Location = new Point(30, Gb_Status.Bottom + 12);
            B_OK.Name = "B_OK";
            B_OK.Size = new Size(75, 25);
            B_OK.TabIndex = 1;
            B_OK.Text = "OK";
            B_OK.Click += B_OK_Click;
            // 
            // B_Cancel
            // 
            B_Cancel.Location = new Point(120, Gb_Status.Bottom + 12);
            B_Cancel.Name = "B_Cancel";
            B_Cancel.Size = new Size(75, 25);
            B_Cancel.TabIndex = 2;
            B_Cancel.Text = "Cancel";
            B_Cancel.Click += B_Cancel_Click;
            // 
            // F_PlayerFilter
            // 
            AcceptButton = B_OK;
            CancelButton = B_Cancel;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(224, B_OK.Bottom + 12);
            Controls.Add(Gb_Status);
            Controls.Add(B_OK);
            Controls.Add(B_Cancel);
            Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_PlayerFilter";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Filter Players";
            Load += F_PlayerFilter_Load;
            Gb_Status.ResumeLayout(false);
            Gb_Status.PerformLayout();
            ResumeLayout(false);
        }
    }
}
