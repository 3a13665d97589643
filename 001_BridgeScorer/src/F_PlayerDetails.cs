/*
 * Edits one record of the shared player database, which is reached through the static members of
 * C_PlayerDatabase, or appends a new record. Load fills the boxes from the stored row when
 * editing, or from the details passed in when adding. Search EBU queries the EBU members API by
 * surname, turns each returned object into a string array and opens F_EBU_Possibilities, then
 * copies the chosen member into the boxes. OK checks the input, writes the row, saves the whole
 * database and calls back into F_Players.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Versioning;
using System.Text.RegularExpressions;
using static Bridge_Scorer.C_PlayerDatabase;

namespace Bridge_Scorer
{
    /// <summary>
    /// Edits one player of the database (DbIndex), or adds a new one (DbIndex below zero, starting
    /// from the given details). OK writes the database and reports back to the owning F_Players
    /// through EditResults. 'Search EBU' lists the EBU members with the surname typed, and the one
    /// picked in F_EBU_Possibilities is returned in SelectedMember.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class F_PlayerDetails : Form
    {
        /// <summary>
        /// This is set to null just before the possibilities dialog opens. If it is still null
        /// afterwards, no member was picked and the boxes are left unchanged.
        /// </summary>
        public C_PlayerDetails SelectedMember;

        private readonly C_PlayerDetails PlayerInfo;
        /// <summary>
        /// A value of zero or more is a row of pDatabase to edit. A negative value means a new row
        /// is appended on OK.
        /// </summary>
        private readonly int DbIndex;
        private readonly F_Players PlayersForm;

        private TextBox Tb_FirstName, Tb_Surname, Tb_EBUNbr, Tb_ClubId, Tb_Telephone, Tb_Mobile, Tb_Email, Tb_JoinDate, Tb_Postcode;
        private TextBox[] Tb_Address;
        private ComboBox Cb_Status;
        private Button B_SearchEBU, B_OK, B_Cancel;

        public F_PlayerDetails(C_PlayerDetails playerInfo, int dbIndex, F_Players playersForm)
        {
            InitializeComponent();

            PlayerInfo = playerInfo;
            DbIndex = dbIndex;
            PlayersForm = playersForm;
        }

        private void F_PlayerDetails_Load(object sender, EventArgs e)
        {
            Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);

            if (DbIndex >= 0)
            {
                C_PlayerData p = pDatabase[DbIndex];
                Text = "Edit Player";
                Tb_FirstName.Text = p.FirstName;
                Tb_Surname.Text = p.Surname;
                // Zero means "no number" and is shown as an empty box. B_OK_Click turns an empty
                // box back into zero.
                Tb_EBUNbr.Text = p.ebu == 0 ? string.Empty : p.ebu.ToString();
                Tb_ClubId.Text = p.ClubId == 0 ? string.Empty : p.ClubId.ToString();
                // The five stored address lines are paired with the five Tb_Address boxes by
                // position.
                string[] Lines = { p.address1, p.address2, p.address3, p.address4, p.address5 };
                for (int i = 0; i < Tb_Address.Length; i++)
                {
                    Tb_Address[i].Text = Lines[i];
                }
                Tb_Postcode.Text = p.pc;
                Tb_Telephone.Text = p.phone;
                Tb_Mobile.Text = p.mobile;
                Tb_Email.Text = p.email;
                Tb_JoinDate.Text = p.join;
                // The ClubStatus enum value is used directly as the combo index, so the enum order
                // must match the order of S_Globals.MemberState, which fills Cb_Status. B_OK_Click
                // casts the index back the same way.
                Cb_Status.SelectedIndex = (int)p.ClubStatus;
            }
            else
            {
                Text = "New Player";
                Tb_FirstName.Text = PlayerInfo.FirstName;
                Tb_Surname.Text = PlayerInfo.Surname;
                Tb_EBUNbr.Text = PlayerInfo.EBUNbr == 0 ? string.Empty : PlayerInfo.EBUNbr.ToString();
                Tb_ClubId.Text = PlayerInfo.MemberNbr == 0 ? string.Empty : PlayerInfo.MemberNbr.ToString();
                Tb_Telephone.Text = PlayerInfo.TelephoneNbr;
                Tb_Mobile.Text = PlayerInfo.MobileNbr;
                Tb_Email.Text = PlayerInfo.EmailAddress;
                // A new player with no join date gets today's date in the current culture's short
                // format.
                Tb_JoinDate.Text = string.IsNullOrEmpty(PlayerInfo.JoinDate) ? DateTime.Now.ToShortDateString() : PlayerInfo.JoinDate;
                // A status text that is not found in MemberState gives −1, which is clamped to the
                // first entry.
                Cb_Status.SelectedIndex = Math.Max(0, Array.IndexOf(S_Globals.MemberState, PlayerInfo.Status));
            }
        }

        private async void B_SearchEBU_Click(object sender, EventArgs e)
        {
            string Surname = Tb_Surname.Text.Trim();
            if (Surname == string.Empty)
            {
                return;
            }

            C_HttpClient Http = new();
            // The EBU club number and password are joined with a colon, encoded as UTF-8 and then
            // Base64, and the result is passed to SendGetRequest as the key.
            string Key = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(C_Settings.EbuClubNumber + ":" + C_Settings.EbuPassword));
            F_InfoMsg InfoMsg = new($"Searching the EBU for members with surname '{Surname}'");
            InfoMsg.Show(this);
            C_HistoryLog.Log($"F_PlayerDetails.B_SearchEBU_Click - Requesting EBU members with surname {Surname}");
            // Escaping keeps spaces, apostrophes or '&' in the surname inside the surname query
            // value.
            HttpResponseMessage Response = await Http.SendGetRequest(S_Globals.RemoteRequestType.EBUGetMemberData, C_Settings.EBU_API_URL + "members?surname=" + Uri.EscapeDataString(Surname), Key);
            Http.Response = await Http.ReceiveHttpResponse(Response, S_Globals.RemoteRequestType.EBUGetMemberData);
            // The progress message is closed only after both awaits have returned.
            InfoMsg.Close();
            // C_HttpClient has already reported a failed request.
            if (Response == null || string.IsNullOrEmpty(Http.Response))
            {
                return;
            }

            // Each member is a flat JSON object {"Surname":"..","Forenames":"..","EBU":"..","Town":".."}:
            // split at the quotes, its values stand at 3, 7, 11 and 15 as F_EBU_Possibilities reads them.
            List<string[]> Possibles = Regex.Matches(Http.Response, "\\{[^{}]*\\}").Cast<Match>().Select(m => m.Value.Split('"')).Where(x => x.Length >= 16).ToList();
            // Captures the text after a "failure": key, quoted or not, up to the next quote or
            // brace. When the key is absent it is empty, and the message then gets no extra line.
            string Failure = Regex.Match(Http.Response, "failure\":\\s*\"?([^\"}]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            if (Possibles.Count == 0)
            {
                C_HistoryLog.Log($"F_PlayerDetails.B_SearchEBU_Click - No EBU members with surname {Surname} {Failure}", false, true, Color.Red);
                using (new CenterWinDialog(this))
                {
                    MessageBox.Show(this, $"No EBU members found with surname '{Surname}'" + (Failure == string.Empty ? string.Empty : Environment.NewLine + Environment.NewLine + Failure), "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }

            SelectedMember = null;
            using (F_EBU_Possibilities Possibilities = new(Possibles))
            {
                Possibilities.ShowDialog(this);
            }
            if (SelectedMember != null)
            {
                Tb_Surname.Text = SelectedMember.Surname;
                Tb_FirstName.Text = SelectedMember.FirstName;
                Tb_EBUNbr.Text = SelectedMember.EBUNbr.ToString();
                // The town goes into the first empty address line, unless it is there already.
                if (!Tb_Address.Any(x => x.Text.Trim() == SelectedMember.Address))
                {
                    (Tb_Address.FirstOrDefault(x => x.Text.Trim() == string.Empty) ?? Tb_Address[^1]).Text = SelectedMember.Address;
                }
            }
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            // Both values stay 0 for empty boxes, because the empty check short-circuits before
            // TryParse runs.
            int Ebu = 0, ClubId = 0;
            // The input is rejected when a non-empty number box fails to parse or the surname is
            // blank. The rejected values are never stored.
            if ((Tb_EBUNbr.Text.Trim() != string.Empty && !int.TryParse(Tb_EBUNbr.Text.Trim(), out Ebu)) || (Tb_ClubId.Text.Trim() != string.Empty && !int.TryParse(Tb_ClubId.Text.Trim(), out ClubId)) || Tb_Surname.Text.Trim() == string.Empty)
            {
                using (new CenterWinDialog(this))
                {
                    MessageBox.Show(this, "A Surname is required, and the EBU No. and Club Id must be whole numbers or empty", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }

            // A new player is first appended as an empty row, and iPlayerCount follows the new
            // count.
            if (DbIndex < 0)
            {
                pDatabase.Add(new C_PlayerData());
                iPlayerCount = pDatabase.Count;
            }
            // With 10 rows, a new player is appended as row 10 (count 11 − 1).
            int Index = DbIndex < 0 ? iPlayerCount - 1 : DbIndex;
            C_PlayerData p = pDatabase[Index];
            p.FirstName = Tb_FirstName.Text.Trim();
            p.Surname = Tb_Surname.Text.Trim();
            p.ebu = Ebu;
            p.ClubId = ClubId;
            p.address1 = Tb_Address[0].Text.Trim();
            p.address2 = Tb_Address[1].Text.Trim();
            p.address3 = Tb_Address[2].Text.Trim();
            p.address4 = Tb_Address[3].Text.Trim();
            p.address5 = Tb_Address[4].Text.Trim();
            p.pc = Tb_Postcode.Text.Trim();
            p.phone = Tb_Telephone.Text.Trim();
            p.mobile = Tb_Mobile.Text.Trim();
            p.email = Tb_Email.Text.Trim();
            p.join = Tb_JoinDate.Text.Trim();
            p.ClubStatus = (S_Globals.ClubMemberState)Cb_Status.SelectedIndex;
            // The whole database is written only after every field of the row has been set.
            WritePlayerDatabase();

            // The original DbIndex is passed, not Index, so it is still negative for a new player.
            // The details themselves are read back from the row just written.
            PlayersForm.EditResults(PlayerDetails(Index), DbIndex, DialogResult.OK);
            Close();
        }

        private void B_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The local Field helper adds a caption label and a text box 85 px to its right, and gives
        /// each the next Tab value, so the tab order follows creation order. The address boxes form
        /// a second column at x 420, with only the first one labelled.
        /// </summary>
        private void InitializeComponent()
        {
            int Tab = 0;
            // A label with its text box to the right of it.
            TextBox Field(string Caption, int x, int y, int Width)
            {
                Controls.Add(new Label { AutoSize = true, Location = new Point(x, y + 3), Text = Caption, TabIndex = Tab++ });
                TextBox Tb = new() { Location = new Point(x + 85, y), Size = new Size(Width, 21), TabIndex = Tab++ };
                Controls.Add(Tb);
                return Tb;
            }

            SuspendLayout();
            Tb_FirstName = Field("First Name:", 15, 15, 200);
            Tb_FirstName.Name = "Tb_FirstName";
            Tb_Surname = Field("Surname:", 15, 45, 200);
            Tb_Surname.Name = "Tb_Surname";
            B_SearchEBU = new Button { Location = new Point(305, 44), Name = "B_SearchEBU", Size = new Size(90, 23), TabIndex = Tab++, Text = "Search EBU" };
            B_SearchEBU.Click += B_SearchEBU_Click;
            Controls.Add(B_SearchEBU);
            Tb_EBUNbr = Field("EBU No.:", 15, 75, 100);
            Tb_EBUNbr.Name = "Tb_EBUNbr";
            Tb_ClubId = Field("Club Id:", 15, 105, 100);
            Tb_ClubId.Name = "Tb_ClubId";
            Tb_Telephone = Field("Telephone:", 15, 135, 200);
            Tb_Telephone.Name = "Tb_Telephone";
            Tb_Mobile = Field("Mobile:", 15, 165, 200);
            Tb_Mobile.Name = "Tb_Mobile";
            Tb_Email = Field("Email:", 15, 195, 290);
            Tb_Email.Name = "Tb_Email";
            Controls.Add(new Label { AutoSize = true, Location = new Point(15, 228), Text = "Club Status:", TabIndex = Tab++ });
            Cb_Status = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 225), Name = "Cb_Status", Size = new Size(140, 21), TabIndex = Tab++ };
            Cb_Status.Items.AddRange(S_Globals.MemberState);
            Controls.Add(Cb_Status);
            Tb_JoinDate = Field("Join Date:", 15, 255, 100);
            Tb_JoinDate.Name = "Tb_JoinDate";

            Tb_Address = new TextBox[5];
            for (int i = 0; i < Tb_Address.Length; i++)
            {
                Tb_Address[i] = Field(i == 0 ? "Address:" : string.Empty, 420, 15 + (i * 30), 240);
                Tb_Address[i].Name = $"Tb_Address{i + 1}";
            }
            Tb_Postcode = Field("Postcode:", 420, 165, 100);
            Tb_Postcode.Name = "Tb_Postcode";

            B_OK = new Button { Location = new Point(270, 300), Name = "B_OK", Size = new Size(90, 27), TabIndex = Tab++, Text = "OK" };
            B_OK.Click += B_OK_Click;
            B_Cancel = new Button { Location = new Point(400, 300), Name = "B_Cancel", Size = new Size(90, 27), TabIndex = Tab++, Text = "Cancel" };
            B_Cancel.Click += B_Cancel_Click;
            Controls.Add(B_OK);
            Controls.Add(B_Cancel);

            AcceptButton = B_OK;
            CancelButton = B_Cancel;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(770, 345);
            Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_PlayerDetails";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Player";
            Load += F_PlayerDetails_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
