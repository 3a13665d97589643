/*
 * Shows a read-only summary of the event held by the owning form: a label with the title, file and
 * state, then one list row per section. Load copies ThisEvent from the owner and opens offset from
 * the owner's position, so the form needs an F_Bridge_Scorer owner. Nothing here changes the
 * event.
 */
using System;
using System.Runtime.Versioning;

namespace Bridge_Scorer
{
    /// <summary>
    /// Opened from the event form's Manage menu: shows the owner's event, its file and state, and
    /// each section's state, size and movement.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class F_ManageEvent : F_Bridge_Scorer
    {
        private Label L_Event;
        private ListView Lv_Sections;
        private Button B_Close;

        public F_ManageEvent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Owner must be set (ShowDialog(owner)), as the event is read from it.
        /// </summary>
        private void F_ManageEvent_Load(object sender, EventArgs e)
        {
            ThisEvent = (Owner as F_Bridge_Scorer).ThisEvent;
            Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);
            L_Event.Text = $"{ThisEvent.EventTitle()}{Environment.NewLine}File: {ThisEvent.EventFileName}{Environment.NewLine}State: {ThisEvent.Status}";

            foreach (C_Section Section in ThisEvent.Sections)
            {
                // Only the first movement of each section supplies the table count and movement
                // name, so every section must have at least one movement.
                _ = Lv_Sections.Items.Add(new ListViewItem([Section.Letter, Section.Status.ToString(), Section.NbrTeams.ToString(),
                    Section.NbrRounds.ToString(), Section.Movements[0].NbrTables.ToString(), Section.Movements[0].MvmtName]));
            }
        }

        private void B_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The Close button is both the Accept and the Cancel button, so Enter or Esc also closes
        /// the dialog, and the section list is anchored on all sides so it grows with the form.
        /// </summary>
        private void InitializeComponent()
        {
            L_Event = new Label();
            Lv_Sections = new ListView();
            B_Close = new Button();
            SuspendLayout();

            L_Event.AutoSize = true;
            L_Event.Location = new Point(12, 12);
            L_Event.Name = "L_Event";

            Lv_Sections.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Lv_Sections.Columns.Add("Section", 60);
            Lv_Sections.Columns.Add("State", 100);
            Lv_Sections.Columns.Add("Teams", 50);
            Lv_Sections.Columns.Add("Rounds", 55);
            Lv_Sections.Columns.Add("Tables", 50);
            Lv_Sections.Columns.Add("Movement", 200);
            Lv_Sections.FullRowSelect = true;
            Lv_Sections.Location = new Point(12, 70);
            Lv_Sections.Name = "Lv_Sections";
            Lv_Sections.Size = new Size(536, 200);
            Lv_Sections.TabIndex = 0;
            Lv_Sections.View = View.Details;

            B_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            B_Close.DialogResult = DialogResult.OK;
            B_Close.Location = new Point(473, 280);
            B_Close.Name = "B_Close";
            B_Close.Size = new Size(75, 25);
            B_Close.TabIndex = 1;
            B_Close.Text = "&Close";
            B_Close.Click += B_Close_Click;

            AcceptButton = B_Close;
            CancelButton = B_Close;
            ClientSize = new Size(560, 315);
            Controls.Add(L_Event);
            Controls.Add(Lv_Sections);
            Controls.Add(B_Close);
            MinimizeBox = false;
            Name = "F_ManageEvent";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Manage Event";
            Load += F_ManageEvent_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
