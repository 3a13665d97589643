using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace Bridge_Scorer
{
    /// <summary>
    /// The club's player database: a list of C_PlayerData held in memory and kept as JSON in
    /// UserBaseFolder + PlayerDbSubFolder + LocalPlayerDbFilename.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public static class C_PlayerDatabase
    {
        public class C_PlayerData
        {
            public string FirstName { get; set; } = string.Empty;
            public string Surname { get; set; } = string.Empty;
            public int ebu { get; set; }                                    // EBU number, 0 = none
            public int ClubId { get; set; }                                 // Club member number, 0 = none
            public string sid { get; set; } = string.Empty;
            public string address1 { get; set; } = string.Empty;
            public string address2 { get; set; } = string.Empty;
            public string address3 { get; set; } = string.Empty;
            public string address4 { get; set; } = string.Empty;
            public string address5 { get; set; } = string.Empty;
            public string pc { get; set; } = string.Empty;                  // Postcode
            public string phone { get; set; } = string.Empty;
            public string mobile { get; set; } = string.Empty;
            public string email { get; set; } = string.Empty;
            public string join { get; set; } = string.Empty;                // Join date as text
            public string cstat { get; set; } = string.Empty;               // Club status as text, set from ClubStatus when written
            public S_Globals.ClubMemberState ClubStatus { get; set; }
            public S_Globals.ClubMemberState PreviousStatus { get; set; }   // Restored when a marked player is unmarked
        }

        public static List<C_PlayerData> pDatabase = new(500);
        public static int iPlayerCount;

        private static string DbFile => Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder + C_Settings.PlayerDbSubFolder + C_Settings.LocalPlayerDbFilename);

        /// <summary>
        /// Loads the database from its file; a file that does not exist yet gives an empty database.
        /// </summary>
        public static void ReadPlayerDatabase()
        {
            pDatabase = File.Exists(DbFile) ? new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Deserialize<List<C_PlayerData>>(File.ReadAllText(DbFile)) ?? new(500) : new(500);
            iPlayerCount = pDatabase.Count;
            C_HistoryLog.Log($"C_PlayerDatabase.ReadPlayerDatabase - {iPlayerCount} players read from {DbFile}");
        }

        /// <summary>
        /// Writes the whole database to its file, creating the folder if need be.
        /// </summary>
        public static void WritePlayerDatabase()
        {
            try
            {
                foreach (C_PlayerData p in pDatabase)
                {
                    p.cstat = S_Globals.MemberState[(int)p.ClubStatus];
                }
                Directory.CreateDirectory(Path.GetDirectoryName(DbFile));
                File.WriteAllText(DbFile, new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize(pDatabase));
                C_HistoryLog.Log($"C_PlayerDatabase.WritePlayerDatabase - {pDatabase.Count} players written to {DbFile}");
            }
            catch (Exception ex)
            {
                C_HistoryLog.Log($"C_PlayerDatabase.WritePlayerDatabase - Unable to write {DbFile}: {ex.Message}", true, true, Color.Red);
                using (new CenterWinDialog(C_BridgeScorer.CurrentActiveForm))
                {
                    MessageBox.Show(C_BridgeScorer.CurrentActiveForm, "Unable to save the Player Database" + Environment.NewLine + Environment.NewLine + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public static void DeletePlayer(int index)
        {
            pDatabase.RemoveAt(index);
            iPlayerCount = pDatabase.Count;
        }

        /// <summary>
        /// Appends a new record made from the details. The address text is split at line breaks
        /// and commas into address lines 1 to 5; an unknown status text gives Undefined.
        /// </summary>
        public static void AddPlayerDetails(C_PlayerDetails Player)
        {
            string[] a = (Player.Address ?? string.Empty).Split(new[] { Environment.NewLine, "\n", "," }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim()).Concat(Enumerable.Repeat(string.Empty, 5)).ToArray();
            pDatabase.Add(new C_PlayerData
            {
                FirstName = Player.FirstName ?? string.Empty,
                Surname = Player.Surname ?? string.Empty,
                ebu = Player.EBUNbr,
                ClubId = Player.MemberNbr,
                address1 = a[0], address2 = a[1], address3 = a[2], address4 = a[3], address5 = a[4],
                phone = Player.TelephoneNbr ?? string.Empty,
                mobile = Player.MobileNbr ?? string.Empty,
                email = Player.EmailAddress ?? string.Empty,
                join = Player.JoinDate ?? string.Empty,
                ClubStatus = (S_Globals.ClubMemberState)Math.Max(0, Array.IndexOf(S_Globals.MemberState, Player.Status)),
            });
            iPlayerCount = pDatabase.Count;
            C_HistoryLog.Log($"C_PlayerDatabase.AddPlayerDetails - {Player.FirstName} {Player.Surname}, EBU {Player.EBUNbr}, Club Id {Player.MemberNbr}");
        }

        /// <summary>
        /// Finds a team member by EBU number (ebuNbrs true) or club member number. A member with
        /// no such number is looked for by name ("FirstName Surname").
        /// </summary>
        public static C_PlayerData FindPlayer(C_TeamMember Member, bool ebuNbrs)
        {
            int Nbr = ebuNbrs ? Member.EBUNbr : Member.MemberNbr;
            if (Nbr > 0)
            {
                return pDatabase.Find(x => (ebuNbrs ? x.ebu : x.ClubId) == Nbr);
            }
            return string.IsNullOrWhiteSpace(Member.Name) ? null : pDatabase.Find(x => string.Equals((x.FirstName + " " + x.Surname).Trim(), Member.Name.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The record's details as F_Players shows them: address lines and postcode joined by line breaks.
        /// </summary>
        public static C_PlayerDetails PlayerDetails(int index)
        {
            C_PlayerData p = pDatabase[index];
            return new C_PlayerDetails
            {
                FirstName = p.FirstName,
                Surname = p.Surname,
                EBUNbr = p.ebu,
                MemberNbr = p.ClubId,
                TelephoneNbr = p.phone,
                MobileNbr = p.mobile,
                EmailAddress = p.email,
                Status = S_Globals.MemberState[(int)p.ClubStatus],
                Address = string.Join(Environment.NewLine, new[] { p.address1, p.address2, p.address3, p.address4, p.address5, p.pc }.Where(x => !string.IsNullOrWhiteSpace(x))),
                JoinDate = p.join,
            };
        }

        /// <summary>
        /// A list row for F_Players (columns Name, EBUNo, ClubId, Telephone, Mobile, Email, Status, Address, JoinDate).
        /// </summary>
        public static ListViewItem DbToLvi(int index)
        {
            return F_Players.PlayerToLvi(PlayerDetails(index));
        }
    }
}
