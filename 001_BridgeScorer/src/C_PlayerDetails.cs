namespace Bridge_Scorer
{
    /// <summary>
    /// One player's details as passed between the player list, the details dialog and the section
    /// forms. Texts stay null until set, so callers can tell an untouched player from a blank one.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_PlayerDetails
    {
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public int EBUNbr { get; set; }
        public int MemberNbr { get; set; }                  // Club Id
        public string TelephoneNbr { get; set; }
        public string MobileNbr { get; set; }
        public string EmailAddress { get; set; }
        public string Address { get; set; }                 // Lines separated by Environment.NewLine
        public string Status { get; set; }                  // One of S_Globals.MemberState
        public string JoinDate { get; set; }
    }
}
