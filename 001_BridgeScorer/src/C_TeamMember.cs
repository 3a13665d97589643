namespace Bridge_Scorer
{
    /// <summary>
    /// One player of a team. A number of 0 means the player has no EBU number or club membership
    /// (a visitor).
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_TeamMember
    {
        public string Name { get; set; } = string.Empty;
        public int EBUNbr { get; set; }
        public int MemberNbr { get; set; }
    }
}
