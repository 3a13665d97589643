using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Bridge_Scorer
{
    /// <summary>
    /// The result of one board played at one table in one round. Pairs events use NS and EW,
    /// individual events N, E, S and W. NSScore and EWScore are text, since they can also hold
    /// "AVE", "AVE+", "AVE-" or "n/a"; BoardScore is the numeric score from NS's side.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_Result
    {
        /// <summary>
        /// NotPlayed (no flag set) is a result that has not been played or received. The names are
        /// written to saved events and parsed back with Enum.Parse, so they must not be renamed.
        /// Weighted may be combined with Split.
        /// </summary>
        [Flags]
        public enum State
        {
            NotPlayed = 0,
            Good = 1,
            Assigned = 2,
            Artificial = 4,
            Weighted = 8,
            Split = 16,
            Fouled = 32,
            Suspicious = 64
        }

        /// <summary>
        /// One possible score of a weighted result. Probability is a percentage (40 means 40%), and
        /// Applies is "Both", "NS" or "EW" (the last two for a split score).
        /// </summary>
        public class C_WeightedScore
        {
            public int Score { get; set; }
            public double Probability { get; set; }
            public string Applies { get; set; } = string.Empty;
        }

        public int Board { get; set; }
        public int Round { get; set; }
        public int Table { get; set; }
        public int NS { get; set; }
        public int EW { get; set; }
        public int N { get; set; }
        public int E { get; set; }
        public int S { get; set; }
        public int W { get; set; }
        public string Bid { get; set; } = string.Empty;
        public string By { get; set; } = string.Empty;
        public string Lead { get; set; } = string.Empty;
        public string Tricks { get; set; } = string.Empty;
        public string NSScore { get; set; } = string.Empty;
        public string EWScore { get; set; } = string.Empty;
        public string Remarks { get; set; } = string.Empty;
        public int BoardScore { get; set; }
        public State Status { get; set; } = State.NotPlayed;

        // [0] holds the single-section points, [1] the multi-section points.
        public List<C_PointsSet> PointsSets = new(2) { new C_PointsSet("Single-Section"), new C_PointsSet("Multi-Section") };
        public List<C_WeightedScore> WeightedScores = new(4);

        //-----------------------------------------------------------------------
        // Adds this result to the Results of every team that played it

        public void AddResultToTeams(C_Section section)
        {
            foreach (C_Team team in section.Teams)
            {
                if (section.Event.Class == S_Globals.MovementClass.Pairs)
                {
                    // With two winners NS and EW pairs can share a number, so the direction must match too
                    if ((team.TeamNbr == NS && (section.Event.NbrWinners == 1 || team.IsNS)) ||
                        (team.TeamNbr == EW && (section.Event.NbrWinners == 1 || !team.IsNS)))
                    {
                        team.Results.Add(this);
                    }
                }
                else if (team.TeamNbr == N || team.TeamNbr == E || team.TeamNbr == S || team.TeamNbr == W)
                {
                    team.Results.Add(this);
                }
            }
        }

        //-----------------------------------------------------------------------
        // Scores the contract in Bid (e.g. "4S", "3NTx", "6Cxx") played by By and making Tricks
        // tricks (0-13), with the board's vulnerability. The positive score goes in NSScore when NS
        // gain it and in EWScore when EW do; the other is left blank. A passed out board scores
        // nothing. Artificial, assigned and weighted scores were given, not played, so they are
        // kept, as is anything without a complete contract.

        public void CalculateResultScore()
        {
            if ((Status & (State.Artificial | State.Assigned | State.Weighted)) != 0)
                return;

            if (Bid == "Passed Out")
            {
                NSScore = string.Empty;
                EWScore = string.Empty;
                return;
            }

            Match Contract = Regex.Match(Bid, @"^([1-7])(NT|C|D|H|S)(X{0,2})$", RegexOptions.IgnoreCase);
            if (!Contract.Success || !int.TryParse(Tricks, out int TricksMade) || string.IsNullOrEmpty(By))
                return;

            int Level = Contract.Groups[1].Value[0] - '0';
            string Strain = Contract.Groups[2].Value.ToUpper();
            int Doubled = Contract.Groups[3].Length;        // 0 undoubled, 1 doubled, 2 redoubled
            bool NSDeclarer = By.ToUpper() == "N" || By.ToUpper() == "S";

            // CalculateVulnerability gives 0 None, 1 NS, 2 EW, 3 All
            int Vulnerability = C_Utilities.CalculateVulnerability(Board);
            bool Vulnerable = Vulnerability == 3 || Vulnerability == (NSDeclarer ? 1 : 2);

            int OverTricks = TricksMade - 6 - Level;
            int Score;

            if (OverTricks >= 0)
            {
                int TrickValue = (Strain == "C" || Strain == "D") ? 20 : 30;
                // Contract tricks are doubled once when doubled and twice when redoubled
                int ContractPoints = ((TrickValue * Level) + (Strain == "NT" ? 10 : 0)) << Doubled;

                Score = ContractPoints + (ContractPoints >= 100 ? (Vulnerable ? 500 : 300) : 50);
                if (Level == 6)
                    Score += Vulnerable ? 750 : 500;
                if (Level == 7)
                    Score += Vulnerable ? 1500 : 1000;
                // 50 for making a doubled contract, 100 for a redoubled one
                Score += 50 * Doubled;
                Score += OverTricks * (Doubled == 0 ? TrickValue : (Vulnerable ? 200 : 100) * Doubled);
            }
            else
            {
                int Down = -OverTricks;
                // Doubled undertricks: not vulnerable 100, 200, 200, then 300 each (100, 300, 500,
                // 800 ...); vulnerable 200, then 300 each. Redoubled is twice doubled.
                Score = Doubled == 0 ? Down * (Vulnerable ? 100 : 50)
                                     : ((300 * Down) - 100 - (Vulnerable ? 0 : 100 * Math.Min(Down, 3))) * Doubled;
            }

            bool NSGain = NSDeclarer == (OverTricks >= 0);
            NSScore = NSGain ? Score.ToString() : string.Empty;
            EWScore = NSGain ? string.Empty : Score.ToString();

            C_HistoryLog.Log(C_HistoryLog.LogLevel.Scores, $"C_Result.CalculateResultScore - Board {Board}, {Bid} by {By}, {TricksMade} tricks, NS {NSScore}, EW {EWScore}");
        }

        //-----------------------------------------------------------------------
        // Sets BoardScore from NS's side: an NS score counts plus, an EW score minus. Anything not
        // numeric (passed out, not played, AVE, n/a) gives 0.

        public void SetBoardScore()
        {
            BoardScore = int.TryParse(NSScore, out int NSPoints) ? NSPoints : (int.TryParse(EWScore, out int EWPoints) ? -EWPoints : 0);
        }
    }
}
