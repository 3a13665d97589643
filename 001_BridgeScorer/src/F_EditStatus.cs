/*
 * Shows a small dialog where the user picks one club status with radio buttons and applies it to
 * every player in the players form's Lv_Members list. Load replaces the radio labels with the
 * display strings in S_Globals.MemberState. Accept maps the checked label back to a status, writes
 * it into C_PlayerDatabase.pDatabase for each listed item, saves the database and reports the
 * count. Cancel, Escape and the title-bar close re-filter the player list and reselect the items
 * listed before. Closing the players form closes this dialog through Abort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class F_EditStatus : Form
    {
        /// <summary>
        /// Form.Close() called from code also reports CloseReason.UserClosing. Every close path in
        /// this class clears this flag first, so FormClosed only runs the cancel path for a close
        /// the code did not start, such as the title-bar X.
        /// </summary>
        public bool XOnTitleBar = true;
        private F_Players PlayersForm;

        private IContainer components;
        private Button b_Accept;
        private Button b_Cancel;
        private RadioButton rb_Deleted;
        private RadioButton rb_LapsedMember;
        private RadioButton rb_NotDefined;
        private RadioButton rb_Member;
        private RadioButton rb_Visitor;
        private GroupBox Gb_EditStatus;

        public F_EditStatus(F_Players playersForm)
        {
            InitializeComponent();

            PlayersForm = playersForm;

            // The handler is removed again in FormClosed, so the players form does not keep
            // calling into a closed dialog.
            PlayersForm.PlayerListClosed += new System.EventHandler(Abort);
        }

        #region Events

        private void F_EditStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            PlayersForm.PlayerListClosed -= new System.EventHandler(Abort);

            // Both operands are always evaluated because this is the non-short-circuit &.
            if((e.CloseReason == CloseReason.UserClosing) & XOnTitleBar)
                CancelEditStatus();
        }
        
        private void F_EditStatus_Load(object sender, EventArgs e)
        {
            // Owner must be set before the form loads, because it is dereferenced here.
            Location = new Point(Owner.Location.X + S_Globals.WndOffset + 50, Owner.Location.Y + S_Globals.WndOffset + 50);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;

            // The designer texts are matched literally. For example, the "Marked" button
            // (rb_Deleted) gets MemberState[(int)ClubMemberState.Marked]. Accept depends on this
            // relabel, because it finds the status by the label's position in MemberState.
            foreach(RadioButton rb in Gb_EditStatus.Controls.OfType<RadioButton>()) {
                if(rb.Text == "Undefined") rb.Text = S_Globals.MemberState[(int)S_Globals.ClubMemberState.Undefined];
                else if(rb.Text == "Lapsed Member") rb.Text = S_Globals.MemberState[(int)S_Globals.ClubMemberState.LapsedMember];
                else if(rb.Text == "Marked") rb.Text = S_Globals.MemberState[(int)S_Globals.ClubMemberState.Marked];
                else if(rb.Text == "Member") rb.Text = S_Globals.MemberState[(int)S_Globals.ClubMemberState.Member];
                else if(rb.Text == "Visitor") rb.Text = S_Globals.MemberState[(int)S_Globals.ClubMemberState.Visitor];

                // Starting with nothing checked means Accept without a choice leaves every status
                // unchanged.
                rb.Checked = false;
            }


            C_HistoryLog.Log("F_EditStatus.F_EditStatus_Load");
        }

        public void Abort(object sender, EventArgs e)
        {
            XOnTitleBar = false;
            Close();
        }

        private void B_Accept_Click(object sender, EventArgs e)
        {
            ListView Lv_Members = (ListView)PlayersForm.Controls["Lv_Members"];

            List<String> SelectedMembers = new List<String>(25) { };
            String newStatus = String.Empty;

            C_HistoryLog.Log("F_EditStatus.B_Accept_Click");

            // Only the first checked radio button counts, because of the break.
            foreach(Control C in Gb_EditStatus.Controls) {
                if((C is RadioButton RadBtn) && (RadBtn.Checked)) {
                    for(int i = 0; i < Lv_Members.Items.Count; i++) {
                        C_HistoryLog.Log("F_EditStatus.B_Accept_Click - Status of player  \"" + C_PlayerDatabase.pDatabase[(int)(Lv_Members.Items[i].Tag)].FirstName + " " + C_PlayerDatabase.pDatabase[(int)(Lv_Members.Items[i].Tag)].Surname + "\"  changed from  \"" + C_PlayerDatabase.pDatabase[(int)(Lv_Members.Items[i].Tag)].cstat + "\"  to  \"" + RadBtn.Text + "\"");
                        // The item Tag holds an index into pDatabase. The label's position in
                        // MemberState becomes the enum value. For example, a label found at index
                        // 3 sets ClubStatus to (ClubMemberState)3.
                        C_PlayerDatabase.pDatabase[(int)(Lv_Members.Items[i].Tag)].ClubStatus = (S_Globals.ClubMemberState)Array.IndexOf(S_Globals.MemberState, RadBtn.Text);
                    }
                    
                    // The item texts are collected only to report the count in the message.
                    SelectedMembers.Clear();
                    for(int i = 0; i < Lv_Members.Items.Count; i++) {
                        SelectedMembers.Add(Lv_Members.Items[i].Text);
                    }

                    newStatus = RadBtn.Text;
                    break;
                }
            }

            // The dialog is hidden first, so only the message box shows while it waits.
            Hide();
            using(new CenterWinDialog(PlayersForm)) {
                if(!newStatus.Equals(String.Empty)) {
                    // iPlayerCount is synced to the list size before the database is written.
                    C_PlayerDatabase.iPlayerCount = C_PlayerDatabase.pDatabase.Count;
                    C_PlayerDatabase.WritePlayerDatabase();
                    MessageBox.Show(PlayersForm, SelectedMembers.Count + "  Players' statuses have been modified", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(PlayersForm, "No Radio Buttons were checked - Players' statuses were not changed", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            XOnTitleBar = false;
            Close();
        }

        private void b_Cancel_Click(object sender, EventArgs e)
        {
            CancelEditStatus();
        }

        private void CancelEditStatus()
        {
            ListView Lv_Members = (ListView)PlayersForm.Controls["Lv_Members"];

            List<String> SelectedMembers = new List<String>(25) { };
            SelectedMembers.Clear();
            // The current item texts are saved because FilterPlayerList can rebuild the list. They
            // are used afterwards to reselect the same entries by text.
            for(int i = 0; i < Lv_Members.Items.Count; i++) {
                SelectedMembers.Add(Lv_Members.Items[i].Text);
            }

            PlayersForm.FilterPlayerList(PlayersForm.PlayerFilter);

            for(int i = 0; i < SelectedMembers.Count; i++) {
                Lv_Members.FindItemWithText(SelectedMembers[i]).Selected = true;
            }
            
            XOnTitleBar = false;
            Close();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier keys acts like Cancel. Returning true consumes the key.
            if((Control.ModifierKeys == Keys.None) && (keyData == Keys.Escape)) {
                CancelEditStatus();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Text values set here are the literal keys that Load matches when it relabels the
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(F_EditStatus));
            b_Accept = new Button();
            b_Cancel = new Button();
            rb_Deleted = new RadioButton();
            rb_LapsedMember = new RadioButton();
            rb_NotDefined = new RadioButton();
            rb_Member = new RadioButton();
            rb_Visitor = new RadioButton();
            Gb_EditStatus = new GroupBox();
            Gb_EditStatus.SuspendLayout();
            SuspendLayout();
            // 
            // b_Accept
            // 
            b_Accept.Anchor = AnchorStyles.Bottom;
            b_Accept.Location = new Point(26, 137);
            b_Accept.Name = "b_Accept";
            b_Accept.Size = new Size(75, 23);
            b_Accept.TabIndex = 2;
            b_Accept.Text = "Accept";
            b_Accept.UseVisualStyleBackColor = true;
            b_Accept.Click += new System.EventHandler(B_Accept_Click);
            // 
            // b_Cancel
            // 
            b_Cancel.Anchor = AnchorStyles.Bottom;
            b_Cancel.Location = new Point(123, 137);
            b_Cancel.Name = "b_Cancel";
            b_Cancel.Size = new Size(75, 23);
            b_Cancel.TabIndex = 3;
            b_Cancel.Text = "Cancel";
            b_Cancel.UseVisualStyleBackColor = true;
            b_Cancel.Click += new System.EventHandler(b_Cancel_Click);
            // 
            // rb_Deleted
            // 
            rb_Deleted.AutoSize = true;
            rb_Deleted.Location = new Point(12, 55);
            rb_Deleted.Name = "rb_Deleted";
            rb_Deleted.Size = new Size(61, 17);
            rb_Deleted.TabIndex = 1;
            rb_Deleted.Text = "Marked";
            rb_Deleted.UseVisualStyleBackColor = true;
            // 
            // rb_LapsedMember
            // 
            rb_LapsedMember.AutoSize = true;
            rb_LapsedMember.Location = new Point(12, 36);
            rb_LapsedMember.Name = "rb_LapsedMember";
            rb_LapsedMember.Size = new Size(101, 17);
            rb_LapsedMember.TabIndex = 2;
            rb_LapsedMember.Text = "Lapsed Member";
            rb_LapsedMember.UseVisualStyleBackColor = true;
            // 
            // rb_NotDefined
            // 
            rb_NotDefined.AutoSize = true;
            rb_NotDefined.Location = new Point(12, 17);
            rb_NotDefined.Name = "rb_NotDefined";
            rb_NotDefined.Size = new Size(74, 17);
            rb_NotDefined.TabIndex = 0;
            rb_NotDefined.Text = "Undefined";
            rb_NotDefined.UseVisualStyleBackColor = true;
            // 
            // rb_Member
            // 
            rb_Member.AutoSize = true;
            rb_Member.Location = new Point(12, 74);
            rb_Member.Name = "rb_Member";
            rb_Member.Size = new Size(63, 17);
            rb_Member.TabIndex = 3;
            rb_Member.Text = "Member";
            rb_Member.UseVisualStyleBackColor = true;
            // 
            // rb_Visitor
            // 
            rb_Visitor.AutoSize = true;
            rb_Visitor.Location = new Point(12, 93);
            rb_Visitor.Name = "rb_Visitor";
            rb_Visitor.Size = new Size(53, 17);
            rb_Visitor.TabIndex = 4;
            rb_Visitor.Text = "Visitor";
            rb_Visitor.UseVisualStyleBackColor = true;
            // 
            // Gb_EditStatus
            // 
            Gb_EditStatus.Controls.Add(rb_Visitor);
            Gb_EditStatus.Controls.Add(rb_Member);
            Gb_EditStatus.Controls.Add(rb_Deleted);
            Gb_EditStatus.Controls.Add(rb_NotDefined);
            Gb_EditStatus.Controls.Add(rb_LapsedMember);
            Gb_EditStatus.Location = new Point(17, 7);
            Gb_EditStatus.Name = "Gb_EditStatus";
            Gb_EditStatus.Size = new Size(184, 118);
            Gb_EditStatus.TabIndex = 4;
            Gb_EditStatus.TabStop = false;
            Gb_EditStatus.Text = "Select Status";
            // 
            // F_EditStatus
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(224, 171);
            Controls.Add(Gb_EditStatus);
            Controls.Add(b_Cancel);
            Controls.Add(b_Accept);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(240, 210);
            MinimizeBox = false;
            MinimumSize = new Size(240, 210);
            Name = "F_EditStatus";
            Text = "Edit Status";
            FormClosed += new FormClosedEventHandler(F_EditStatus_FormClosed);
            Load += new System.EventHandler(F_EditStatus_Load);
            Gb_EditStatus.ResumeLayout(false);
            Gb_EditStatus.PerformLayout();
            ResumeLayout(false);
        }
    }
}
