/*
 * Computes the score each result on one board earns, as match points or as cross-IMPs, depending
 * on the event's scoring method. CalculateBoardPoints is the entry point. Each scoring routine
 * first calls CreateScoreFrequencyLists, which rebuilds ResultSets from Results as lists of
 * distinct scores with N/S and E/W frequencies: a Normal set at index 0, and a Fouled set at index
 * 1 when needed. The routine then rates every distinct score against the others in its own set and
 * copies those ratings onto each result's PointsSets entry, using slot 1 for a multi-section
 * section and slot 0 otherwise. Results marked Artificial are tallied but kept out of the
 * frequency lists, and DeepCopy clones only the scalar fields.
 */
using System;
using System.Collections.Generic;

namespace Bridge_Scorer
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_Board(C_Section section)
    {
        /// <summary>
        /// Section supplies the section status that picks the PointsSets slot and, through Event,
        /// the scoring method and event index used by the scoring routines.
        /// </summary>
        public C_Section Section { get; set; } = section;
        public int BoardNbr { get; set; }
        /// <summary>
        /// Recomputed by CreateScoreFrequencyLists on every scoring pass; it counts each result
        /// that is not NotPlayed and reaches a counting branch, including fouled results and
        /// results whose status is exactly Artificial.
        /// </summary>
        public int NbrResultsRxd { get; set; }
        /// <summary>
        /// Also recomputed on every pass; it counts only results whose status is exactly
        /// Artificial, and those are included in NbrResultsRxd as well.
        /// </summary>
        public int NbrArtificialResults { get; set; }
        public bool IsUnderplayedAdjusted { get; set; }
        public string Status { get; set; } = string.Empty;

        /// <summary>
        /// The initial capacity of 30 only sizes the first allocation; the list grows if a board
        /// has more results.
        /// </summary>
        public List<C_Result> Results = new(30);
        /// <summary>
        /// After CreateScoreFrequencyLists runs, index 0 always holds the Normal set, and index 1
        /// exists only once a result whose status is exactly Fouled has been seen.
        /// </summary>
        public List<C_ResultSet> ResultSets = new(2);

        //----------------------------------------------------------------------
        // CalculateBoardMPs calculates the match points for each score on a board

        private void CalculateBoardMPs()
        {
            int Point;
            List<C_ScoreFrequency> ScoreFrequency = null;

            // Selects which PointsSets entry receives the match points, so a multi-section
            // calculation writes slot 1 and leaves the single-section figures in slot 0 untouched.
            int MPsSet = Section.Status == C_Section.State.MultiSection ? 1 : 0;

            // Create array of frequencies of score results
            C_HistoryLog.Log(C_HistoryLog.LogLevel.Scores, $"C_Board.CalculateBoardMPs - Event {Section.Event.EventIndex + 1}, Section {Section.Letter}, Board {BoardNbr}");

            // Must run before the loops below, which read ResultSets; it also resets NbrResultsRxd
            // and NbrArtificialResults.
            CreateScoreFrequencyLists();

            // Calculate the match points using the frequency list for each unique score

            foreach (var ResultSet in ResultSets)
            {
                // Match points use a two-per-beaten-result scale within one set. Example: N/S
                // scores 420, 420, 400 and -50 give 420 NS 1+2+2=5 and EW 1, and give 400 NS 2
                // (beats -50) and EW 4 (below both 420s). Every result's NS plus EW equals
                // 2*(4-1)=6.
                foreach (var ScoreFreq in ResultSet.ScoreFrequencyList)
                {
                    // Totals are built with += below, so they start from zero for each distinct
                    // score.
                    ScoreFreq.NSMPs = 0;
                    ScoreFreq.EWMPs = 0;

                    foreach (var ScoreFreq1 in ResultSet.ScoreFrequencyList)
                    {
                        // The same-score case counts ties as one point per other copy: a score
                        // seen 3 times adds 2 to each side.
                        if (ScoreFreq == ScoreFreq1)
                        {
                            ScoreFreq.NSMPs += ScoreFreq.NSFrequency - 1;
                            ScoreFreq.EWMPs += ScoreFreq.EWFrequency - 1;
                        }
                        else
                        {
                            // Scores in one list are distinct, because CreateScoreFrequencyLists
                            // appends only unmatched scores. The else branch therefore means this
                            // score is lower, and E/W gains two for each occurrence of the higher
                            // score.
                            if (ScoreFreq.BoardScore > ScoreFreq1.BoardScore)
                            {
                                ScoreFreq.NSMPs += (ScoreFreq1.NSFrequency * 2);
                            }
                            else
                            {
                                ScoreFreq.EWMPs += (ScoreFreq1.EWFrequency * 2);
                            }
                        }
                    }
                }

                C_HistoryLog.Log(C_HistoryLog.LogLevel.Scores, $"Board {BoardNbr}, ResultsSet {ResultSet.Name}, Number of Results {ResultSet.NbrResults}");

                foreach (var ScoreFrequency1 in ResultSet.ScoreFrequencyList)
                {
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.Scores, $"Board Score {ScoreFrequency1.BoardScore}, NS Frequency {ScoreFrequency1.NSFrequency}, EW Frequency {ScoreFrequency1.EWFrequency}, NS MPs {ScoreFrequency1.NSMPs}, EW MPs {ScoreFrequency1.EWMPs}");
                }
            }

            // Assign match points to results on the Board

            foreach (var thisResult in Results)
            {
                // Clear MP fields

                ClearPointsSet(thisResult, MPsSet);

                // Every result starts from the Normal list. Only the fouled branch switches to
                // ResultSets[1], and resetting here on each iteration stops that switch from
                // carrying over to the next result.
                ScoreFrequency = ResultSets[0].ScoreFrequencyList;  // Assume its a normal result
                // Tested first, so any status carrying Good or Assigned takes the plain lookup
                // even if other flags are set. The later branches compare the whole status for
                // equality.
                if (thisResult.Status.HasFlag(C_Result.State.Good) || thisResult.Status.HasFlag(C_Result.State.Assigned))
                {
                    // Find record with score for result

                    for (Point = 0; Point < ScoreFrequency.Count; Point++)
                    {
                        // Scores are matched exactly; if a score is missing from the list, the
                        // zeros from ClearPointsSet stay in place.
                        if (thisResult.BoardScore == ScoreFrequency[Point].BoardScore)
                        {
                            thisResult.PointsSets[MPsSet].NSMPs = ScoreFrequency[Point].NSMPs;
                            thisResult.PointsSets[MPsSet].EWMPs = ScoreFrequency[Point].EWMPs;
                            break;
                        }
                    }
                    continue;
                }
                else if (thisResult.Status == C_Result.State.Weighted)
                {
                    // A weighted result blends the match points of each of its candidate scores in
                    // proportion to Probability / 100. For example, Probabilities of 60 and 40
                    // weight the two scores' match points 60:40.
                    thisResult.PointsSets[MPsSet].NSMPs = 0;
                    thisResult.PointsSets[MPsSet].EWMPs = 0;

                    foreach (var result in thisResult.WeightedScores)
                    {
                        for (Point = 0; Point < ScoreFrequency.Count; Point++)
                        {
                            if (result.Score == ScoreFrequency[Point].BoardScore)
                            {
                                thisResult.PointsSets[MPsSet].NSMPs += ScoreFrequency[Point].NSMPs * result.Probability / 100;
                                thisResult.PointsSets[MPsSet].EWMPs += ScoreFrequency[Point].EWMPs * result.Probability / 100;
                                break;
                            }
                        }
                    }
                    continue;
                }
                else if (thisResult.Status == (C_Result.State.Weighted | C_Result.State.Split))
                {
                    thisResult.PointsSets[MPsSet].NSMPs = 0;
                    thisResult.PointsSets[MPsSet].EWMPs = 0;
                    foreach (var result in thisResult.WeightedScores)
                    {
                        for (Point = 0; Point < ScoreFrequency.Count; Point++)
                        {
                            if (result.Score == ScoreFrequency[Point].BoardScore)
                            {
                                if (result.Applies == "NS")
                                {
                                    thisResult.PointsSets[MPsSet].NSMPs += ScoreFrequency[Point].NSMPs * result.Probability / 100;
                                    break;
                                }
                                else
                                {
                                    thisResult.PointsSets[MPsSet].EWMPs += ScoreFrequency[Point].EWMPs * result.Probability / 100;
                                    break;
                                }
                            }
                        }
                    }
                    continue;
                }
                else if (thisResult.Status == C_Result.State.Fouled)
                {
                    // Fouled results are rated only against other fouled results. The Fouled set
                    // sits at index 1 because CreateScoreFrequencyLists appends it after Normal
                    // when it meets a result whose status is exactly Fouled.
                    ScoreFrequency = ResultSets[1].ScoreFrequencyList;
                    for (Point = 0; Point < ScoreFrequency.Count; Point++)
                    {
                        if (thisResult.BoardScore == ScoreFrequency[Point].BoardScore)
                        {
                            thisResult.PointsSets[MPsSet].NSMPs = ScoreFrequency[Point].NSMPs;
                            thisResult.PointsSets[MPsSet].EWMPs = ScoreFrequency[Point].EWMPs;
                            break;
                        }
                    }
                    continue;
                }
            }

            // Runs after the assignments, so a result whose status is exactly Artificial ends with
            // zero match points whatever happened above.
            foreach (var result in Results)
            {
                if (result.Status == C_Result.State.Artificial)
                {
                    result.PointsSets[MPsSet].NSMPs = 0;
                    result.PointsSets[MPsSet].EWMPs = 0;
                }
            }

            // Adjusted match points start equal to the raw ones for every result, including
            // skipped and artificial ones.
            for (Point = 0; Point < Results.Count; Point++)
            {
                Results[Point].PointsSets[MPsSet].NSAdjustedMPs = Results[Point].PointsSets[MPsSet].NSMPs;
                Results[Point].PointsSets[MPsSet].EWAdjustedMPs = Results[Point].PointsSets[MPsSet].EWMPs;
            }
        }

        //-----------------------------------------------------------------------

        public void CalculateBoardPoints()
        {
            // Scoring methods other than MatchPoints and XIMP match no case, so nothing is
            // computed and no field is cleared.
            switch (Section.Event.ScoringMethod)
            {
                case S_Globals.ScoringMethod.MatchPoints:
                    {
                        CalculateBoardMPs();
                        break;
                    }

                case S_Globals.ScoringMethod.XIMP:
                    {
                        CalculateBoardXIMPs();
                        break;
                    }
            }
        }


        //-----------------------------------------------------------------------

        private void CalculateBoardXIMPs()
        {
            int Result, Index;
            List<C_ScoreFrequency> ScoreFrequency = null;
            double NSRunning, EWRunning, NSIMPs, EWIMPs, Difference;

            // Same slot choice as in CalculateBoardMPs: slot 1 for a multi-section section, slot 0
            // otherwise.
            int PointsSet = Section.Status == C_Section.State.MultiSection ? 1 : 0;

            // Create array of frequencies of score results

            C_HistoryLog.Log(C_HistoryLog.LogLevel.Scores, $"C_Board.CalculateBoardXIMPs - Section {Section.Letter}, Board {BoardNbr}");

            CreateScoreFrequencyLists();

            foreach (var ResultSet in ResultSets)
            {
                ScoreFrequency = ResultSet.ScoreFrequencyList;
                foreach (var ScoreFreq in ResultSet.ScoreFrequencyList)
                {
                    // For each distinct score, NSIMPs and EWIMPs sum signed IMPs against all other
                    // results, while NSRunning and EWRunning count how many results were compared.
                    // Their quotient below is the average IMPs per comparison.
                    EWIMPs = 0;
                    NSIMPs = 0;
                    NSRunning = 0;
                    EWRunning = 0;

                    foreach (var ScoreFreq1 in ResultSet.ScoreFrequencyList)
                    {
                        if (ScoreFreq == ScoreFreq1)
                        {
                            // Ties add comparisons but no IMPs: a score seen 3 times is compared
                            // with its 2 twins and gains nothing from them.
                            NSRunning += ScoreFreq.NSFrequency - 1;
                            EWRunning += ScoreFreq.EWFrequency - 1;
                        }
                        else
                        {
                            NSRunning += ScoreFreq1.NSFrequency;
                            EWRunning += ScoreFreq1.EWFrequency;

                            // Difference is the absolute gap between the two scores; the sign of
                            // the swing comes from the comparison inside the table loop.
                            Difference = Math.Abs(ScoreFreq.BoardScore - ScoreFreq1.BoardScore);

                            // The first IMPsTable row whose column 0 is at least Difference
                            // supplies the IMP value in column 1, so the rows must ascend by
                            // column 0. A gap larger than every row adds no IMPs, but the
                            // comparison still counts in the running totals.
                            for (Index = 0; Index < S_Globals.IMPsTable.GetLength(0); Index++)
                            {
                                if (Difference <= S_Globals.IMPsTable[Index, 0])
                                {
                                    // The higher score gains IMPs for N/S and loses them for E/W,
                                    // weighted by the other score's frequency on that side.
                                    // Example: with 420 twice, 400 once and the table giving k for
                                    // a gap of 20, 420 gets NSIMPs k over NSRunning 2, so NSXIMPs
                                    // is k/2. The 400 gets -2k over 2, so -k.
                                    if (ScoreFreq.BoardScore > ScoreFreq1.BoardScore)
                                    {
                                        NSIMPs += S_Globals.IMPsTable[Index, 1] * ScoreFreq1.NSFrequency;
                                        EWIMPs -= S_Globals.IMPsTable[Index, 1] * ScoreFreq1.EWFrequency;
                                    }
                                    else
                                    {
                                        NSIMPs -= S_Globals.IMPsTable[Index, 1] * ScoreFreq1.NSFrequency;
                                        EWIMPs += S_Globals.IMPsTable[Index, 1] * ScoreFreq1.EWFrequency;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // A score with nothing to compare against, such as the only result in its set,
                    // leaves Running at zero. The guard skips the division and leaves that entry's
                    // IMP fields unassigned in this pass.
                    if (NSRunning != 0)
                    {
                        ScoreFreq.NSIMPs = NSIMPs;
                        ScoreFreq.NSXIMPs = NSIMPs / NSRunning;
                    }

                    if (EWRunning != 0)
                    {
                        ScoreFreq.EWIMPs = EWIMPs;
                        ScoreFreq.EWXIMPs = EWIMPs / EWRunning;
                    }
                }
            }

            foreach (var thisResult in Results)
            {
                // Clear IMP fields

                ClearPointsSet(thisResult, PointsSet);

                // Exit if this result has not been resulted

                if (thisResult.Status == C_Result.State.NotPlayed) continue;

                // As in CalculateBoardMPs, every result starts from the Normal list, and only the
                // fouled branch switches away from it.
                ScoreFrequency = ResultSets[0].ScoreFrequencyList;  // Assume its a normal result

                // Same branch order as in CalculateBoardMPs; here a Good or Assigned result
                // receives both total IMPs and cross-IMPs from its score entry.
                if (thisResult.Status.HasFlag(C_Result.State.Good) || thisResult.Status.HasFlag(C_Result.State.Assigned))
                {
                    for (Result = 0; Result < ScoreFrequency.Count; Result++)
                    {
                        if (thisResult.BoardScore == ScoreFrequency[Result].BoardScore)
                        {
                            thisResult.PointsSets[PointsSet].NSIMPs = ScoreFrequency[Result].NSIMPs;
                            thisResult.PointsSets[PointsSet].NSXIMPs = ScoreFrequency[Result].NSXIMPs;
                            thisResult.PointsSets[PointsSet].EWIMPs = ScoreFrequency[Result].EWIMPs;
                            thisResult.PointsSets[PointsSet].EWXIMPs = ScoreFrequency[Result].EWXIMPs;
                            break;
                        }
                    }
                    continue;
                }
                else if (thisResult.Status == C_Result.State.Weighted)
                {
                    // Weighted results get blended cross-IMPs only; their NSIMPs and EWIMPs stay
                    // at the zero set by ClearPointsSet.
                    thisResult.PointsSets[PointsSet].NSXIMPs = 0;
                    thisResult.PointsSets[PointsSet].EWXIMPs = 0;

                    foreach (var result in thisResult.WeightedScores)
                    {
                        for (Result = 0; Result < ScoreFrequency.Count; Result++)
                        {
                            if (result.Score == ScoreFrequency[Result].BoardScore)
                            {
                                thisResult.PointsSets[PointsSet].NSXIMPs += ScoreFrequency[Result].NSXIMPs * result.Probability / 100;
                                thisResult.PointsSets[PointsSet].EWXIMPs += ScoreFrequency[Result].EWXIMPs * result.Probability / 100;
                                break;
                            }
                        }
                    }
                    continue;
                }
                else if ((thisResult.Status & (C_Result.State.Weighted | C_Result.State.Split)) == (C_Result.State.Weighted | C_Result.State.Split))
                {
                    thisResult.PointsSets[PointsSet].NSXIMPs = 0;
                    thisResult.PointsSets[PointsSet].EWXIMPs = 0;
                    foreach (var result in thisResult.WeightedScores)
                    {
                        for (Result = 0; Result < ScoreFrequency.Count; Result++)
                        {
                            if (result.Score == ScoreFrequency[Result].BoardScore)
                            {
                                if (result.Applies == "NS")
                                {
                                    thisResult.PointsSets[PointsSet].NSXIMPs += ScoreFrequency[Result].NSXIMPs * result.Probability / 100;
                                    break;
                                }
                                else
                                {
                                    thisResult.PointsSets[PointsSet].EWXIMPs += ScoreFrequency[Result].EWXIMPs * result.Probability / 100;
                                    break;
                                }
                            }
                        }
                    }
                    continue;
                }

                else if ((thisResult.Status & C_Result.State.Fouled) == C_Result.State.Fouled)
                {
                    // Fouled results read the Fouled set at index 1, so they are rated only
                    // against each other.
                    ScoreFrequency = ResultSets[1].ScoreFrequencyList;
                    for (Result = 0; Result < ScoreFrequency.Count; Result++)
                    {
                        if (thisResult.BoardScore == ScoreFrequency[Result].BoardScore)
                        {
                            thisResult.PointsSets[PointsSet].NSIMPs = ScoreFrequency[Result].NSIMPs;
                            thisResult.PointsSets[PointsSet].NSXIMPs = ScoreFrequency[Result].NSXIMPs;
                            thisResult.PointsSets[PointsSet].EWIMPs = ScoreFrequency[Result].EWIMPs;
                            thisResult.PointsSets[PointsSet].EWXIMPs = ScoreFrequency[Result].EWXIMPs;
                            break;
                        }
                    }
                    continue;
                }
            }

            foreach (var result in Results)
            {
                // Any status containing Artificial has its cross-IMPs zeroed after the
                // assignments; its total IMPs are left as assigned.
                if ((result.Status & C_Result.State.Artificial) == C_Result.State.Artificial)
                {
                    result.PointsSets[PointsSet].NSXIMPs = 0;
                    result.PointsSets[PointsSet].EWXIMPs = 0;
                }
            }

            // Adjusted cross-IMPs begin equal to the raw cross-IMPs for every result.
            for (Index = 0; Index < Results.Count; Index++)
            {
                Results[Index].PointsSets[PointsSet].NSAdjustedXIMPs = Results[Index].PointsSets[PointsSet].NSXIMPs;
                Results[Index].PointsSets[PointsSet].EWAdjustedXIMPs = Results[Index].PointsSets[PointsSet].EWXIMPs;
            }
        }

        //-----------------------------------------------------------------------

        private void CreateScoreFrequencyLists()
        {
            // Create array of frequencies of score results
            List<C_ScoreFrequency> ScoreFrequency = null;

            // The sets are rebuilt from Results on every call, so frequencies from an earlier pass
            // never accumulate.
            ResultSets.Clear();

            ResultSets.Add(new C_ResultSet("Normal"));
            // NbrResults counts the results entered into the set; a weighted result counts once
            // however many scores it spreads over.
            ResultSets[0].NbrResults = 0;       // The number of results the pair played used in the score if multiple results

            // Both board totals are recounted from scratch alongside the sets.
            NbrResultsRxd = 0;
            NbrArtificialResults = 0;

            foreach (var thisResult in Results)
            {
                // Check for empty results i.e. did not play the board

                if (thisResult.Status == C_Result.State.NotPlayed)
                    continue;

                // Results flagged Fouled or Artificial skip the normal set. Every other played
                // status, including Good and Assigned combinations, is tallied here.
                if ((thisResult.Status & C_Result.State.Fouled) != C_Result.State.Fouled &&
                    (thisResult.Status & C_Result.State.Artificial) != C_Result.State.Artificial)
                {
                    //
                    // Not a fouled result, so use normal section frequency list
                    //

                    ScoreFrequency = ResultSets[0].ScoreFrequencyList;

                    // Counted once before the status split, so a status that has Weighted but
                    // matches neither weighted branch still counts as received, though it adds no
                    // frequency.
                    NbrResultsRxd += 1;

                    // A status without the Weighted flag is a single score adding 1 to both sides;
                    // a second 420, for example, raises that entry to 2 and 2.
                    if ((thisResult.Status & C_Result.State.Weighted) != C_Result.State.Weighted)
                    {
                        //
                        // One result so just increment the frequency of this score for both N/S and E/W
                        //

                        ResultSets[0].NbrResults += 1;

                        int Index;

                        // A linear search keeps one entry per distinct score. If the loop finishes
                        // without a match, Index equals Count, which signals an append.
                        for (Index = 0; Index < ScoreFrequency.Count; Index++)
                        {
                            if (ScoreFrequency[Index].BoardScore == thisResult.BoardScore)
                            {
                                ScoreFrequency[Index].NSFrequency += 1;
                                ScoreFrequency[Index].EWFrequency += 1;
                                break;
                            }
                        }
                        //
                        // If result not in frequency list add the new result
                        //
                        if (Index == ScoreFrequency.Count)
                        {
                            var NewScoreFrequency = new C_ScoreFrequency();

                            ScoreFrequency.Add(NewScoreFrequency);
                            NewScoreFrequency.BoardScore = thisResult.BoardScore;
                            NewScoreFrequency.NSFrequency = 1;
                            NewScoreFrequency.EWFrequency = 1;
                        }
                    }
                    else if (thisResult.Status == C_Result.State.Weighted)
                    {
                        //
                        // Weighted result so increment the frequency of the results by the weighted probability for both N/S and E/W
                        //

                        ResultSets[0].NbrResults += 1;

                        int Index;

                        // Each candidate score adds a fraction Probability / 100 of a result to
                        // that score's frequency, rather than a whole 1.
                        for (var i = 0; i < thisResult.WeightedScores.Count; i++)
                        {
                            for (Index = 0; Index < ScoreFrequency.Count; Index++)
                            {
                                if (ScoreFrequency[Index].BoardScore == thisResult.WeightedScores[i].Score)
                                {
                                    ScoreFrequency[Index].NSFrequency += thisResult.WeightedScores[i].Probability / 100;
                                    // E/W is copied from N/S rather than incremented, so both
                                    // sides of the entry are equal after the addition.
                                    ScoreFrequency[Index].EWFrequency = ScoreFrequency[Index].NSFrequency;
                                    break;
                                }
                            }
                            //
                            // If result not in frequency table add the new result
                            //
                            if (Index == ScoreFrequency.Count)
                            {
                                var NewScoreFrequency = new C_ScoreFrequency();

                                ScoreFrequency.Add(NewScoreFrequency);
                                NewScoreFrequency.BoardScore = thisResult.WeightedScores[i].Score;
                                NewScoreFrequency.NSFrequency = thisResult.WeightedScores[i].Probability / 100;
                                // Index still equals the old Count, so after the Add it points at
                                // the new entry and sets that entry's E/W frequency to match N/S.
                                ScoreFrequency[Index].EWFrequency = NewScoreFrequency.NSFrequency;
                            }
                        }
                    }
                    else if (thisResult.Status == (C_Result.State.Weighted | C_Result.State.Split))
                    {
                        //
                        // Split weighted result so increment the frequency of the results by the weighted probability
                        // depending of the applies flag add to the N/S or E/W accumulators
                        //

                        ResultSets[0].NbrResults += 1;

                        int Index;

                        // Each candidate is added only to the side named in Applies ("NS", or
                        // otherwise E/W), so an entry can end up with different N/S and E/W
                        // frequencies. A new entry leaves the other side at its initial value.
                        for (var i = 0; i < thisResult.WeightedScores.Count; i++)
                        {
                            for (Index = 0; Index < ScoreFrequency.Count; Index++)
                            {
                                if (ScoreFrequency[Index].BoardScore == thisResult.WeightedScores[i].Score)
                                {
                                    if (thisResult.WeightedScores[i].Applies == "NS")
                                    {
                                        ScoreFrequency[Index].NSFrequency += thisResult.WeightedScores[i].Probability / 100;
                                    }
                                    else
                                    {
                                        ScoreFrequency[Index].EWFrequency += thisResult.WeightedScores[i].Probability / 100;
                                    }
                                    break;
                                }
                            }
                            //
                            // If result not in frequency table add the new result
                            //
                            if (Index == ScoreFrequency.Count)
                            {
                                var NewScoreFrequency = new C_ScoreFrequency();

                                ScoreFrequency.Add(NewScoreFrequency);
                                NewScoreFrequency.BoardScore = thisResult.WeightedScores[i].Score;

                                if (thisResult.WeightedScores[i].Applies == "NS")
                                {
                                    NewScoreFrequency.NSFrequency = thisResult.WeightedScores[i].Probability / 100;
                                }
                                else
                                {
                                    NewScoreFrequency.EWFrequency = thisResult.WeightedScores[i].Probability / 100;
                                }

                            }
                        }
                    }
                    // Ensures a normal result never reaches the fouled or artificial checks below.
                    continue;
                }

                if (thisResult.Status == C_Result.State.Fouled)
                {
                    //
                    // Create a new results set for the fouled results if not already done
                    //
                    if (ResultSets.Count == 1)
                    {
                        ResultSets.Add(new C_ResultSet("Fouled"));
                        ResultSets[1].NbrResults = 0;
                    }

                    //
                    // Work with last results set which will either be the normal set or the newly created fouled results set
                    //
                    ScoreFrequency = ResultSets[^1].ScoreFrequencyList;

                    NbrResultsRxd += 1;
                    // ResultSets[1] is the same set as ResultSets[^1] here, because the list now
                    // holds exactly Normal and Fouled.
                    ResultSets[1].NbrResults += 1;      // Keep number of results up to date

                    int Index;

                    for (Index = 0; Index < ScoreFrequency.Count; Index++)
                    {
                        if (ScoreFrequency[Index].BoardScore == thisResult.BoardScore)
                        {
                            ScoreFrequency[Index].NSFrequency += 1;
                            ScoreFrequency[Index].EWFrequency += 1;
                            break;
                        }
                    }
                    //
                    // If result not in frequency list add the new result
                    //
                    if (Index == ScoreFrequency.Count)
                    {
                        var NewScoreFrequency = new C_ScoreFrequency();

                        ScoreFrequency.Add(NewScoreFrequency);
                        NewScoreFrequency.BoardScore = thisResult.BoardScore;
                        NewScoreFrequency.NSFrequency = 1;
                        NewScoreFrequency.EWFrequency = 1;
                    }
                    continue;
                }

                // Artificial results are counted in both totals but add nothing to any frequency
                // list, so they never affect other results' match points or IMPs.
                if (thisResult.Status == C_Result.State.Artificial)
                {
                    NbrResultsRxd += 1;
                    NbrArtificialResults += 1;
                    continue;
                }
            }
        }

        //-----------------------------------------------------------------------
        // clears the point structure for a result

        private void ClearPointsSet(C_Result ThisResult, int PointsSet)
        {
            // Zeroes every MP and IMP field in the chosen slot, whatever the scoring method, so no
            // figure from an earlier pass survives in a result that the scoring branches then
            // skip.
            ThisResult.PointsSets[PointsSet].NSMPs = 0;
            ThisResult.PointsSets[PointsSet].EWMPs = 0;
            ThisResult.PointsSets[PointsSet].NSAdjustedMPs = 0;
            ThisResult.PointsSets[PointsSet].EWAdjustedMPs = 0;
            ThisResult.PointsSets[PointsSet].NSIMPs = 0;
            ThisResult.PointsSets[PointsSet].EWIMPs = 0;
            ThisResult.PointsSets[PointsSet].NSXIMPs = 0;
            ThisResult.PointsSets[PointsSet].EWXIMPs = 0;
            ThisResult.PointsSets[PointsSet].NSAdjustedXIMPs = 0;
            ThisResult.PointsSets[PointsSet].EWAdjustedXIMPs = 0;
        }

        //-----------------------------------------------------------------------
        // DeepCopy only copies the primitive data, not the reference data

        public C_Board DeepCopy()
        {
            // The copy is attached to Section.Event.MultiSection rather than to this board's own
            // Section. Only scalar fields are copied, and Results and ResultSets start empty.
            var board = new C_Board(Section.Event.MultiSection)
            {
                BoardNbr = this.BoardNbr,
                Status = this.Status,
                NbrResultsRxd = this.NbrResultsRxd,
                NbrArtificialResults = this.NbrArtificialResults,
                IsUnderplayedAdjusted = this.IsUnderplayedAdjusted,
            };
            board.ResultSets.Clear();
            board.Results.Clear();

            return board;
        }
    }
}
