namespace Bridge_Scorer
{
    /// <summary>
    /// A relay between two neighbouring tables that share NbrBrdSets board sets not played in the
    /// first round (C_Movement.ReadMovement).
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_Relay
    {
        public int TableLo { get; set; }
        public int TableHi { get; set; }
        public int NbrBrdSets { get; set; }
    }
}
