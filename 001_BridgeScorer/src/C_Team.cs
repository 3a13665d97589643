using System;
using System.Collections.Generic;

namespace Bridge_Scorer
{
    /// <summary>
    /// A pair (two members) or, in an individual event, a single player (one member). Teams sort
    /// by number; in a two-winner event the NS pair comes before the EW pair with the same number.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_Team : IComparable<C_Team>
    {
        /// <summary>
        /// The team's totals and placing. Percentage is a fraction (0.55 shows as 55%), and
        /// MasterPoints of 0 or less means none were awarded.
        /// </summary>
        public class C_TeamPointsSet
        {
            public int Position { get; set; }
            public int MasterPoints { get; set; }
            public double AdjustedMPs { get; set; }
            public double MaxMPs { get; set; }
            public double Percentage { get; set; }
            public double AdjustedXIMPs { get; set; }
            public double XIMPFactor { get; set; }
        }

        public int TeamNbr { get; set; }
        public bool IsNS { get; set; }
        public bool IsMissingPair { get; set; }

        public List<C_TeamMember> TeamMembers = new(2);
        public List<C_Result> Results = new(30);
        // [0] holds the single-section totals, [1] the multi-section totals, as in C_Result.PointsSets.
        public List<C_TeamPointsSet> TeamPointsSets = new(2) { new C_TeamPointsSet(), new C_TeamPointsSet() };

        public C_Team(int nbr, S_Globals.MovementClass eventClass)
        {
            TeamNbr = nbr;
            TeamMembers.Add(new C_TeamMember());
            if (eventClass == S_Globals.MovementClass.Pairs)
            {
                TeamMembers.Add(new C_TeamMember());
            }
        }

        public int CompareTo(C_Team other)
        {
            return TeamNbr != other.TeamNbr ? TeamNbr.CompareTo(other.TeamNbr) : other.IsNS.CompareTo(IsNS);
        }
    }
}
