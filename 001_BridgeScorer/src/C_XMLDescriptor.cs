using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static Bridge_Scorer.C_PlayerDatabase;

namespace Bridge_Scorer
{
    // ===== class C_XMLDescriptor ================================================================================================
    // Handles reading of the XML Descriptor files that are the output of the LIN-to-XML converter
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_XMLDescriptor
    {
        // Constants
        public static string MatchXMLTag = "<[^>]*>";           // Returns XML tags
        /// <summary>
        /// This pattern needs a closing '&lt;' on the same line, so it only suits elements written
        /// whole on one line. The match comes back as "&gt;text&lt;", and callers trim the brackets
        /// off.
        /// </summary>
        public static string MatchXMLText = ">[^<]*<";          // Returns XML element(s) from element to end or to next embedded tag
        /// <summary>
        /// This takes everything from the first '&gt;' to the end of the line. It is for lines such
        /// as &lt;movement ...&gt;Name whose text has no closing tag on that line.
        /// </summary>
        public static string MatchXMLText2 = ">.*$";  // Returns XML element(s) from element to end or to next embedded tag
        /// <summary>
        /// Each match keeps its surrounding quotes, and callers trim them. Attributes are read by
        /// their position on the line, not by name, so the attribute order in the file is part of
        /// the format.
        /// </summary>
        public static string MatchXMLValues = "\"[^\"]*\"";             // Returns XML element attribute values
        public static string MatchPair = "<pair Nbr=";              // Used to find <pair> element
        public static string MatchBoard = "<board Nbr=";            // Used to find <board> element
        public static string MatchResult = "<result BoardNbr=";    // Used to find <result> element
        public static string MatchWeightedScore = "<weightedScore Score="; // Used to find <weightedScore> element
        public static string MatchRound = "<round Nbr=";            // Used to find <round> element

        // Data fields
        public string XMLFileName;			// Path and name of the XML file being processed
        public List<string> XMLLines;		// Buffer containing the XML file being processed
        /// <summary>
        /// This is shared cursor state. ReturnFirstMatch, ReadSectionID, ReadPlayers, ReadResults
        /// and ReadArrowSwitchData all overwrite it, so no value survives from one of these calls
        /// to the next.
        /// </summary>
        private int LineIndex;				// Index into XML buffer for current line

        // Regular expressions
        public static Regex MatchTag = new Regex(MatchXMLTag);
        public static Regex MatchText = new Regex(MatchXMLText);
        public static Regex MatchText2 = new Regex(MatchXMLText2);
        public static Regex MatchAttributes = new Regex(MatchXMLValues);
        public static Regex MatchPairElement = new Regex(MatchPair);
        public static Regex MatchBoardElement = new Regex(MatchBoard);
        public static Regex MatchResultElement = new Regex(MatchResult);
        public static Regex MatchWeightedElement = new Regex(MatchWeightedScore);
        public static Regex MatchRoundElement = new Regex(MatchRound);


        // Constructor
        public C_XMLDescriptor(List<string> xmllines)
        {
            // The list is held by reference rather than copied, so changes the caller makes to it
            // are seen here.
            XMLLines = xmllines;
        }

        // Find a section in XML file given its Id, searching from the start
        public int FindSection(int Id)
        {
            int index = 0;
            // FindIndex moves index onto the matching line, and the loop's index++ then steps past
            // it, so a section whose Id does not match is never examined twice.
            for (MatchCollection mc; index <= XMLLines.Count - 1; index++)
            {
                // Sections are found by a leading single tab. Section lines must keep that exact
                // indentation to be found.
                index = XMLLines.FindIndex(index, x => x.StartsWith("\t<section"));

                if (index == -1) 
                    return -1;
                mc = MatchAttributes.Matches(XMLLines[index]);
                // The first attribute is taken as the section Id. int.Parse throws, rather than
                // returning -1, if that attribute is not a number.
                if (Id == int.Parse(mc[0].Value.Trim('"')))
                    return index;
            }
            return -1;
        }

        // Return the text between <tags> after SearchText
        public string GetXMLText(int StartAt, string SearchText)
        {
            // The search starts at StartAt and takes the first line whose start matches, so an
            // element with the same prefix in a later section is only reached if StartAt is past
            // the earlier ones.
            int Start = XMLLines.FindIndex(StartAt, x => x.StartsWith(SearchText));

            if (Start >= 0)
            {
                MatchCollection mc = MatchText.Matches(XMLLines[Start]);
                if (mc.Count>0) 
                    return mc[0].Value.ToString().Trim('<', '>');
                return string.Empty;
            }
            return string.Empty;
        }

        // Process for an individual line containing team info
        private bool ProcessIndividual(C_Section ThisSection, int LineIndex)
        {
            MatchCollection mc;
            C_PlayerData? CompareName;
            // Only the exact setting text "EBU Number" chooses EBU lookup; any other value falls
            // back to club member numbers.
            bool UsingEBUNumber = C_Settings.PlayerIdMethod == "EBU Number" ? true : false;

            // Check the line contains the expected 4 attributes
            mc = MatchAttributes.Matches(XMLLines[LineIndex]);
            // The expected layout is: number, name, id, and one further attribute that this method
            // does not read.
            if (mc.Count != 4)
            {
                C_HistoryLog.Log("ProcessIndividual - Line  " + (LineIndex + 1) + ", <pair> element does not contain 4 attributes", true, false, Color.Red);
                return false;
            }

            // Get the team number and check validity
            if (!int.TryParse(mc[0].Value.Trim('"'), out int TeamNbr))
            {
                C_HistoryLog.Log("ProcessIndividual - Line  " + (LineIndex + 1) + ", invalid Team Number: " + mc[0].Value, true, false, Color.Red);
                return false;
            }

            // Update the team with the member and individual number found on the line
            for (int f = 0; f < ThisSection.Teams.Count; f++)
            {
                // Only the first team with a matching number is updated. If no team matches, the
                // line is skipped silently and the method still reports success.
                if (ThisSection.Teams[f].TeamNbr == TeamNbr)
                {
                    // Update name
                    ThisSection.Teams[f].TeamMembers[0].Name = C_Utilities.XMLDecode(mc[1].Value.Trim('"'));
                    if (UsingEBUNumber)
                    {
                        // Update the EBU Number and look up the Club Member number
                        ThisSection.Teams[f].TeamMembers[0].EBUNbr = int.Parse(mc[2].Value.Trim('"'));
                        // The number taken from the file is kept as given. Only the other id is
                        // derived from the player database, and it becomes 0 when the player is
                        // unknown.
                        CompareName = C_PlayerDatabase.pDatabase.Find(x => x.ebu == ThisSection.Teams[f].TeamMembers[0].EBUNbr);
                        ThisSection.Teams[f].TeamMembers[0].MemberNbr = 0; // no registration no. found => default to "Vistor"
                        if (CompareName != null)  // found? 
                            ThisSection.Teams[f].TeamMembers[0].MemberNbr = CompareName.ClubId;
                    }
                    else
                    {
                        // Update the Club Member number and look up the EBU number
                        ThisSection.Teams[f].TeamMembers[0].MemberNbr = int.Parse(mc[2].Value.Trim('"'));
                        CompareName = C_PlayerDatabase.pDatabase.Find(x => x.ClubId == ThisSection.Teams[f].TeamMembers[0].MemberNbr);
                        ThisSection.Teams[f].TeamMembers[0].EBUNbr = 0;
                        if (CompareName != null) // found?
                            ThisSection.Teams[f].TeamMembers[0].EBUNbr = CompareName.ebu;
                    }
                    break;
                }
            }
            return true;
        }

        // Process for a pair to update team info from a line of the XML
        private bool ProcessPair(C_Section ThisSection, int LineIndex)
        {
            MatchCollection mc;
            C_PlayerData? CompareName;
            bool IsNS;
            // See ProcessIndividual. The same setting text decides which id is read from the file
            // and which is looked up.
            bool UsingEBUNumber = C_Settings.PlayerIdMethod == "EBU Number" ? true : false;

            // Check the line contains the expected 6 attributes
            mc = MatchAttributes.Matches(XMLLines[LineIndex]);
            // The expected layout is: number, name1, id1, name2, id2, isNS.
            if (mc.Count != 6)
            {
                C_HistoryLog.Log("ProcessPair - Line  " + (LineIndex + 1) + ", <pair> element does not contain 6 attributes", true, false, Color.Red);
                return false;
            }

            // Get the team number and check validity
            if (!int.TryParse(mc[0].Value.Trim('"'), out int TeamNbr))
            {
                C_HistoryLog.Log("ProcessPair - Line  " + (LineIndex + 1) + ", invalid Team Number: " + mc[0].Value, true, false, Color.Red);
                return false;
            }

            // Get whether the team is NS or EW
            IsNS = mc[5].Value.Trim('"') == "True" ? true : false;

            // Update the team with the players and pair number found on the line
            for (int f = 0; f < ThisSection.Teams.Count; f++)
            {
                // In pairs events an NS pair and an EW pair can share a number, so the direction
                // is matched as well.
                if (ThisSection.Teams[f].TeamNbr == TeamNbr && ThisSection.Teams[f].IsNS == IsNS)
                {
                    // Update names
                    ThisSection.Teams[f].TeamMembers[0].Name = C_Utilities.XMLDecode(mc[1].Value.Trim('"'));
                    ThisSection.Teams[f].TeamMembers[1].Name = C_Utilities.XMLDecode(mc[3].Value.Trim('"'));
                    if (UsingEBUNumber)
                    {
                        // Update the EBU Numbers and look up the Club Member numbers
                        ThisSection.Teams[f].TeamMembers[0].EBUNbr = int.Parse(mc[2].Value.Trim('"'));
                        ThisSection.Teams[f].TeamMembers[1].EBUNbr = int.Parse(mc[4].Value.Trim('"'));
                        CompareName = C_PlayerDatabase.pDatabase.Find(x => x.ebu == ThisSection.Teams[f].TeamMembers[0].EBUNbr);
                        ThisSection.Teams[f].TeamMembers[0].MemberNbr = 0; // no registration no. found => default to "Visitor"
                        if (CompareName != null) // found?
                            ThisSection.Teams[f].TeamMembers[0].MemberNbr = CompareName.ClubId;

                        CompareName = C_PlayerDatabase.pDatabase.Find(x => x.ebu == ThisSection.Teams[f].TeamMembers[1].EBUNbr);
                        ThisSection.Teams[f].TeamMembers[1].MemberNbr = 0; // no registration no. found => default to "Visitor"
                        if (CompareName != null)  // found?
                            ThisSection.Teams[f].TeamMembers[1].MemberNbr = CompareName.ClubId;
                    }
                    else
                    {
                        // Update the Club Member numbers and look up the EBU Numbers
                        ThisSection.Teams[f].TeamMembers[0].MemberNbr = int.Parse(mc[2].Value.Trim('"'));
                        ThisSection.Teams[f].TeamMembers[1].MemberNbr = int.Parse(mc[4].Value.Trim('"'));
                        CompareName = C_PlayerDatabase.pDatabase.Find(x => x.ClubId == ThisSection.Teams[f].TeamMembers[0].MemberNbr);
                        ThisSection.Teams[f].TeamMembers[0].EBUNbr = CompareName == null ? 0 : CompareName.ebu; // use default EBU number if not found

                        CompareName = C_PlayerDatabase.pDatabase.Find(x => x.ClubId == ThisSection.Teams[f].TeamMembers[1].MemberNbr);
                        ThisSection.Teams[f].TeamMembers[1].EBUNbr = CompareName == null ? 0 : CompareName.ebu; // use default EBU number if not found
                    }
                    break;
                }
            }
            return true;
        }

        // Process for individual results
        private bool ProcessResultIndividual(C_Section ThisSection, ref int LineIndex, int BoardNbr)
        {
            // Results are consumed while consecutive lines are <result> elements. On return,
            // LineIndex points at the first line that is not one.
            while (MatchResultElement.Matches(XMLLines[LineIndex]).Count == 1)
            {
                MatchCollection mc = MatchAttributes.Matches(XMLLines[LineIndex]);
                // The attribute order is: board, round, table, N, E, S, W, bid, by, lead, tricks,
                // NS score, EW score, status, remarks.
                if (mc.Count != 15)
                {
                    C_HistoryLog.Log("ProcessResultIndividual - Line  " + (LineIndex + 1) + ", illegal <result> element does not contain 15 attributes", true, false, Color.Red);
                    return false;
                }

                // Board numbers match?
                if (int.Parse(mc[0].Value.Trim('"')) != BoardNbr)
                {
                    C_HistoryLog.Log("ProcessResultIndividual - Line  " + (LineIndex + 1) + ", <result> element contains illegal Board Number", true, false, Color.Red);
                    return false;
                }

                for (int f = 0; f < ThisSection.Boards[BoardNbr - 1].Results.Count; f++)
                {
                    // A result is matched to an existing slot by round and table. A result with no
                    // matching slot is dropped without an error.
                    if (ThisSection.Boards[BoardNbr - 1].Results[f].Round == int.Parse(mc[1].Value.Trim('"')) &&
                        ThisSection.Boards[BoardNbr - 1].Results[f].Table == int.Parse(mc[2].Value.Trim('"')))
                    {
                        // Update the board result
                        ThisSection.Boards[BoardNbr - 1].Results[f].N = int.Parse(mc[3].Value.Trim('"'));
                        ThisSection.Boards[BoardNbr - 1].Results[f].E = int.Parse(mc[4].Value.Trim('"'));
                        ThisSection.Boards[BoardNbr - 1].Results[f].S = int.Parse(mc[5].Value.Trim('"'));
                        ThisSection.Boards[BoardNbr - 1].Results[f].W = int.Parse(mc[6].Value.Trim('"'));
                        ThisSection.Boards[BoardNbr - 1].Results[f].Bid = mc[7].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].By = mc[8].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].Lead = mc[9].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].Tricks = mc[10].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].NSScore = mc[11].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].EWScore = mc[12].Value.Trim('"');
                        // Enum.Parse throws on a status name the enum does not define, so an
                        // unknown status aborts the whole load rather than returning false.
                        ThisSection.Boards[BoardNbr - 1].Results[f].Status = (C_Result.State)Enum.Parse(typeof(C_Result.State), mc[13].Value.Trim('"'));
                        ThisSection.Boards[BoardNbr-1].Results[f].Remarks = C_Utilities.XMLDecode(mc[14].Value.Trim('"'));

 
                        // Continue here if board result was weighted
                        if ((ThisSection.Boards[BoardNbr - 1].Results[f].Status & C_Result.State.Weighted) == C_Result.State.Weighted)
                        { 
                            // Weighted scores follow on the lines after the result. The increment
                            // at the end of the outer loop then steps over the line that ended the
                            // run of scores.
                            LineIndex++;
                            // Get all weighted scores for this result
                            while (MatchWeightedElement.Matches(XMLLines[LineIndex]).Count == 1)
                            {
                                mc = MatchAttributes.Matches(XMLLines[LineIndex]);
                                if (mc.Count != 3)
                                {
                                    C_HistoryLog.Log("ProcessResultIndividual - Line  " + (LineIndex + 1) + ", illegal <weightedScore> element does not contain 3 attributes", true, false, Color.Red);
                                    return false;
                                }
                                C_Result.C_WeightedScore ws = new();
                                ws.Score = int.Parse(mc[0].Value.Trim('"'));
                                // The probability may be written with a trailing '%'. It is
                                // stripped, so "40%" and "40" both become 40.
                                ws.Probability = int.Parse(mc[1].Value.Trim('"','%'));
                                ws.Applies = mc[2].Value.Trim('"');
                                // Scores are appended to the existing list, so reading the same
                                // file into the same model twice duplicates them.
                                ThisSection.Boards[BoardNbr - 1].Results[f].WeightedScores.Add(ws);

                                LineIndex++;
                            }
                        }
                        break;
                    }
                }
                // For an unweighted result this moves to the next line. For a weighted one it
                // steps past the line that ended the scores.
                LineIndex++;
            }
            return true;
        }

        // Process for pair results
        private bool ProcessResultPair(C_Section ThisSection, ref int LineIndex, int BoardNbr)
        {
            // This mirrors ProcessResultIndividual, but the result carries NS and EW pair numbers
            // instead of four player numbers.
            while (MatchResultElement.Matches(XMLLines[LineIndex]).Count == 1)
            {
                MatchCollection mc = MatchAttributes.Matches(XMLLines[LineIndex]);
                // The attribute order is: board, round, table, NS, EW, bid, by, lead, tricks, NS
                // score, EW score, status, remarks.
                if (mc.Count != 13)
                {
                    C_HistoryLog.Log("ProcessResultPair - Line  " + (LineIndex + 1) + ", illegal <result> element does not contain 13 attributes", true, false, Color.Red);
                    return false;
                }

                // Board numbers match?
                if (int.Parse(mc[0].Value.Trim('"')) != BoardNbr)
                {
                    C_HistoryLog.Log("ProcessResultPair - Line  " + (LineIndex + 1) + ", <result> element contains illegal Board Number", true, false, Color.Red);
                    return false;
                }

                for (int f = 0; f < ThisSection.Boards[BoardNbr - 1].Results.Count; f++)
                {
                    if (ThisSection.Boards[BoardNbr - 1].Results[f].Round == int.Parse(mc[1].Value.Trim('"')) &&
                        ThisSection.Boards[BoardNbr - 1].Results[f].Table == int.Parse(mc[2].Value.Trim('"')))
                    {
                        // Update the board result
                        ThisSection.Boards[BoardNbr - 1].Results[f].NS = int.Parse(mc[3].Value.Trim('"'));
                        ThisSection.Boards[BoardNbr - 1].Results[f].EW = int.Parse(mc[4].Value.Trim('"'));
                        ThisSection.Boards[BoardNbr - 1].Results[f].Bid = mc[5].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].By = mc[6].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].Lead = mc[7].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].Tricks = mc[8].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].NSScore = mc[9].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].EWScore = mc[10].Value.Trim('"');
                        ThisSection.Boards[BoardNbr - 1].Results[f].Status = (C_Result.State)Enum.Parse(typeof(C_Result.State), mc[11].Value.Trim('"'));
                        ThisSection.Boards[BoardNbr - 1].Results[f].Remarks = C_Utilities.XMLDecode(mc[12].Value.Trim('"'));

                        // Continue here if board result was weighted
                        if ((ThisSection.Boards[BoardNbr - 1].Results[f].Status & C_Result.State.Weighted) == C_Result.State.Weighted)
                        {
                            // This follows the same line stepping as in ProcessResultIndividual,
                            // and the increment after the loop depends on it.
                            LineIndex++;
                            // Get all weighted scores for this result
                            while (MatchWeightedElement.Matches(XMLLines[LineIndex]).Count == 1)
                            {
                                mc = MatchAttributes.Matches(XMLLines[LineIndex]);
                                if (mc.Count != 3)
                                {
                                    C_HistoryLog.Log("ProcessResultPair - Line  " + (LineIndex + 1) + ", illegal <weightedScore> element does not contain 3 attributes", true, false, Color.Red);
                                    return false;
                                }
                                C_Result.C_WeightedScore ws = new();
                                ws.Score = int.Parse(mc[0].Value.Trim('"'));
                                ws.Probability = int.Parse(mc[1].Value.Trim('"', '%'));
                                ws.Applies = mc[2].Value.Trim('"');
                                ThisSection.Boards[BoardNbr - 1].Results[f].WeightedScores.Add(ws);

                                LineIndex++;
                            }
                        }

                        break;
                    }
                }
                LineIndex++;
            }
            return true;
        }

 
        /// <summary>
        /// The &lt;arrowSwitch&gt; block is searched for from the section's start, and only the first
        /// movement of the section is updated.
        /// </summary>
        public bool ReadArrowSwitchData(C_Section ThisSection)
        {
            // See if there is any Arrows Switched data in Descriptor file
            LineIndex = XMLLines.FindIndex(ThisSection.XMLStartIndex, x => x.StartsWith("\t\t\t<arrowSwitch"));
            if (LineIndex != -1)
            {
                LineIndex++;
                // Existing switches are cleared only once at least one <round> line follows. An
                // empty block leaves the current switches as they are.
                bool FirstRound = true;
                // Read all <arrowSwitch> lines in descriptor and update movement model
                while (MatchRoundElement.Matches(XMLLines[LineIndex]).Count == 1)
                {
                    // Clear all existing switches before applying those in the file
                    if (FirstRound)
                    {
                        foreach (C_Round ClearRound in ThisSection.Movements[0].Rounds)
                        {
                            foreach (C_TableConfig ClearConfig in ClearRound.TableConfigs)
                                ClearConfig.Switched = false;
                        }
                        FirstRound = false;
                    }

                    // Check that the line contains 2 attributes
                    MatchCollection mc = MatchAttributes.Matches(XMLLines[LineIndex]);
                    if (mc.Count != 2)
                    {
                        C_HistoryLog.Log("ReadArrowSwitchData - Line  " + (LineIndex + 1) + ", <round> element does not contain 2 attributes", true, false, Color.Red);
                        return false;
                    }

                    int RoundNbr = int.Parse(mc[0].Value.Trim('"'));
                    // The second attribute is a comma-separated list of table numbers, for example
                    // "2,5" switches tables 2 and 5 in that round.
                    string[] SwitchedTables = mc[1].Value.Trim('"').Split(',');

                    foreach (C_Round TmpRound in ThisSection.Movements[0].Rounds)
                    {
                        if (RoundNbr == TmpRound.RoundNbr)
                        {
                            foreach (string num in SwitchedTables)
                            {
                                // Table numbers that the round does not contain are ignored. A
                                // non-numeric entry makes int.Parse throw.
                                C_TableConfig t = TmpRound.TableConfigs.Find(x => x.TableNbr == int.Parse(num));
                                if (t != null)
                                    t.Switched = true;
                            }
                        }
                    }
                    LineIndex++;
                }
            }
            return true;
        }

        // Read an Event
        public bool ReadEvent(C_Event ThisEvent)
        {
            string[] attrs;

            // Filename
            attrs = ReturnFirstMatch(0, MatchXMLText, 1, "\t<fileName>");
            if (attrs == null)
                return false;

            // Event
            attrs = ReturnFirstMatch(0, MatchXMLValues, 7, "<event");
            if (attrs == null || attrs.Length < 3)
                return false;

            ThisEvent.EventName = C_Utilities.XMLDecode(attrs[1].Trim('"'));
            // The date is parsed as day-first, then as month-first. If both fail it becomes
            // DateTime.MinValue instead of failing the load. For example, "03/04/2024" is read as
            // 3 April, never as 4 March.
            string s = attrs[2].Trim('"');
            try
            {
                ThisEvent.EventDate = DateTime.Parse(s, System.Globalization.CultureInfo.CreateSpecificCulture("en-GB"));
            }
            catch
            {
                try
                {
                    ThisEvent.EventDate = DateTime.Parse(s, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                }
                catch
                {
                    ThisEvent.EventDate = DateTime.MinValue;
                }
            }
            // These defaults apply when the optional attributes are missing.
            ThisEvent.BridgewebsEventId = 1;
            ThisEvent.EBUSessionId = -1;
            // The UMS code is stored as the enum's underlying number padded to two digits. For
            // example, an enum value of 7 is stored as "07".
            ThisEvent.UMSCode = ((int)(Enum.Parse(typeof(S_Globals.UMSCodes), C_Settings.EBU_UMS_Codes))).ToString("D2");   // default UMS Code e.g. MP

            // Check for optional attributes
            if (attrs.Length > 3 && attrs[3] != null)
            {
                Array.ConvertAll(attrs[3].Trim('"').Split('.'), x => int.Parse(x));
                if (attrs[4] != null)
                    ThisEvent.BridgewebsEventId = int.Parse(attrs[4].Trim('"'));
            }

            if (attrs.Length > 5 && attrs[5] != null)
            {
                // A session id of 0 in the file is stored as -1, the same value used when there is
                // no session id.
                ThisEvent.EBUSessionId = int.Parse(attrs[5].Trim('"'));
                if (ThisEvent.EBUSessionId == 0)
                    ThisEvent.EBUSessionId--;
            }

            if (attrs.Length > 6 && attrs[6] != null)
                ThisEvent.UMSCode = ((int)(Enum.Parse(typeof(S_Globals.UMSCodes), attrs[6].Trim('"')))).ToString("D2");


            // Class
            attrs = ReturnFirstMatch(0, MatchXMLText, 1, "\t<class>");
            if (attrs == null)
                return false;
            // Enum.Parse throws on an unknown class name, so this does not return false.
            ThisEvent.Class = (S_Globals.MovementClass)Enum.Parse(typeof(S_Globals.MovementClass), attrs[0].Trim('<', '>'));

            // Scoring method
            attrs = ReturnFirstMatch(0, MatchXMLText, 1, "\t<scoringMethod>");
            if (attrs == null)
                return false;
            ThisEvent.ScoringMethod = (S_Globals.ScoringMethod)Enum.Parse(typeof(S_Globals.ScoringMethod), attrs[0].Trim('<', '>'));

            // Director
            attrs = ReturnFirstMatch(0, MatchXMLText, 1, "\t<director>");
            if (attrs == null)
                return false;
            ThisEvent.DirectorName = C_Utilities.XMLDecode(attrs[0].Trim('<', '>'));

            // Scorer
            attrs = ReturnFirstMatch(0, MatchXMLText, 1, "\t<scorer>");
            if (attrs == null)
                return false;
            ThisEvent.ScorerName = C_Utilities.XMLDecode(attrs[0].Trim('<', '>'));

            // SIM? defaults to not a SIM
            attrs = ReturnFirstMatch(0, MatchXMLValues, 4, "\t<simSession");
            if (attrs == null)
            {
                ThisEvent.EBUSIMID = "-1";
                ThisEvent.EBUSIMDescription = string.Empty;
                ThisEvent.EBUSIMDate = string.Empty;
                ThisEvent.IsSIM = false;
            }
            else
            {
                ThisEvent.IsSIM = bool.Parse(attrs[0].Trim('"'));
                ThisEvent.EBUSIMID = C_Utilities.XMLDecode(attrs[1].Trim('"'));
                // A missing description or date leaves null in its slot, and is read as empty
                if (attrs[2] != null)
                {
                    ThisEvent.EBUSIMDescription = C_Utilities.XMLDecode(attrs[2].Trim('"'));
                    ThisEvent.EBUSIMDate = attrs[3]?.Trim('"') ?? string.Empty;
                }
                else
                {
                    ThisEvent.EBUSIMDescription = string.Empty;
                    ThisEvent.EBUSIMDate = string.Empty;
                }
            }
 
            // Number of winners (default 1)
            attrs = ReturnFirstMatch(0, MatchXMLText, 1, "\t<nbrWinners>");
            if (attrs == null)
                return false;
            ThisEvent.NbrWinners = int.Parse(C_Utilities.XMLDecode(attrs[0].Trim('<', '>')));

            // Number of sections (default 1)
            attrs = ReturnFirstMatch(0, MatchXMLText, 1, "\t<nbrSections>");
            // A missing <nbrSections> line defaults to 1 section instead of failing.
            ThisEvent.NbrSections = attrs == null ? 1 : int.Parse(C_Utilities.XMLDecode(attrs[0].Trim('<', '>')));

            // A-T-F event?
            // Defaults to False (A Scoring section boundary).     
            attrs = ReturnFirstMatch(0, MatchXMLText, 1, "\t<multiSection>");
            if (attrs == null)
                ThisEvent.AcrossTheField = false;
            else
                ThisEvent.AcrossTheField = C_Utilities.XMLDecode(attrs[0].Trim('<', '>')) == "Across the Field" ? true : false;

            // Set to null
            ThisEvent.MultiSection = null;
            C_HistoryLog.Log("C_XMLDescriptor.ReadEvent - Event " + (ThisEvent.EventIndex + 1) + " created", true, true, Color.Blue);
            return true;
        }

        // Read the player data from the XML file
        public bool ReadPlayers(C_Section ThisSection)
        {
            // Find the <pair> or <player> in the Historic Event XML from the start of the section
            LineIndex = XMLLines.FindIndex(ThisSection.XMLStartIndex, x => x.StartsWith("\t\t<pair"));

            if (ThisSection.Event.Class == S_Globals.MovementClass.Pairs)
            {
                // Step through all pairs
                while (MatchPairElement.Matches(XMLLines[LineIndex]).Count == 1)
                {
                    // Process pair
                    bool retVal = ProcessPair(ThisSection, LineIndex);
                    // LineIndex has already moved on, so the line number in the error message is
                    // one past the line that failed.
                    LineIndex++;
                    if (!retVal)
                    {
                        C_HistoryLog.Log("C_XMLDescriptor.ReadPlayers - Section " + ThisSection.Letter + ":  Error reading line " + (LineIndex + 1) + " from the Historic Event file", true, false, Color.Red);
                        return false;
                    }
                }
            }
            else
            {
                // Step through all individual players
                while (MatchPairElement.Matches(XMLLines[LineIndex]).Count == 1)
                { 
                    // Process individual
                    bool retVal = ProcessIndividual(ThisSection, LineIndex);
                    LineIndex++;
                    if (!retVal)
                    {
                        C_HistoryLog.Log("C_XMLDescriptor.ReadPlayers - Section " + ThisSection.Letter + ":  Error reading line " + (LineIndex + 1) + " from the Historic Event file", true, false, Color.Red);
                        return false;
                    }
                }
            }
            C_HistoryLog.Log("C_XMLDescriptor.ReadPlayers - Event " + (ThisSection.Event.EventIndex + 1) + ", Section " + ThisSection.Letter + " - Player data read", true, false, Color.DarkGreen);
            return true;
        }

        // Read board results
        public bool ReadResults(C_Section ThisSection)
        {
            // Find the <board> in the Historic Event XML
            LineIndex = XMLLines.FindIndex(ThisSection.XMLStartIndex, x => x.StartsWith("\t\t<board Nbr"));

            // The search starts at this section's start line, so it finds this section's first
            // board, provided the section has one.
            if (LineIndex < 0)
            {
                C_HistoryLog.Log("C_XMLDescrptor.ReadResults - Unable to find <board> element in XML Descriptor file", true, false, Color.Red);
                return false;
            }

            if (ThisSection.Event.Class == S_Globals.MovementClass.Pairs)
            {
                // Step through all <board> elements
                while (MatchBoardElement.Matches(XMLLines[LineIndex]).Count == 1)
                {
                    MatchCollection mc = MatchAttributes.Matches(XMLLines[LineIndex]);
                    if (mc.Count != 1)
                    {
                        C_HistoryLog.Log("C_XMLDescrptor.ReadResults - Line  " + (LineIndex + 1) + ", illegal <board> element contains more than 1 attribute", true, false, Color.Red);
                        return false;
                    }
                    int BoardNbr = int.Parse(mc[0].Value.Trim('"'));
                    LineIndex++;
                    // On return, LineIndex sits on the first line after this board's results. The
                    // increment below steps over it to reach the next <board> line.
                    if (!ProcessResultPair(ThisSection, ref LineIndex, BoardNbr))
                        return false;

                    LineIndex++;
                }
            }
            else
            {
                // Step through all <board> elements
                while (MatchBoardElement.Matches(XMLLines[LineIndex]).Count == 1)
                {
                    MatchCollection mc = MatchAttributes.Matches(XMLLines[LineIndex]);
                    if (mc.Count != 1)
                    {
                        C_HistoryLog.Log("C_XMLDescrptor.ReadResults - Line  " + (LineIndex + 1) + ", illegal <board> element contains more than 1 attribute", true, false, Color.Red);
                        return false;
                    }
                    int iBoardNbr = int.Parse(mc[0].Value.Trim('"'));
                    LineIndex++;
                    if (!ProcessResultIndividual(ThisSection, ref LineIndex, iBoardNbr))
                        return false;

                    LineIndex++;
                }
            }
            // This leaves LineIndex past the last board. Later readers set LineIndex themselves.
            LineIndex++;

            C_HistoryLog.Log("C_XMLDescriptor.ReadResults - Event " + (ThisSection.Event.EventIndex + 1) + ", Section " + ThisSection.Letter + " - Results read", true, false, Color.DarkGreen);
            return true;
        }

        // Read the descriptor file for Session data for a single section
        public bool ReadSectionData(C_Section ThisSection)
        {
            MatchCollection mc;
            string[] attrs;

            // Start Time
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLText, 1, "\t\t<startTime>");
            if (attrs == null)
                return false;

            // Session tab has start time in local string format, not UTC
            ThisSection.SectionStart = DateTime.Parse(attrs[0].Trim('<', '>'));

            // Number of teams/partnerships
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLText, 1, "\t\t<nbrTeams>");
            if (attrs == null)
                return false;
            ThisSection.NbrTeams = int.Parse(attrs[0].Trim('<', '>'));

            // Number of rounds
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLText, 1, "\t\t<nbrRounds>");
            if (attrs == null)
                return false;
            ThisSection.NbrRounds = int.Parse(attrs[0].Trim('<', '>'));

            // Number of boards per round
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLText, 1, "\t\t<boardsPerRound>");
            if (attrs == null)
                return false;
            ThisSection.BoardsPerRound = int.Parse(attrs[0].Trim('<', '>'));

            // Lowest table number (usually 1)
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLValues, 1, "\t\t<lowestTable");
            if (attrs == null)
                return false;
            ThisSection.LowestTable = int.Parse(attrs[0].Trim('"'));

            // Lowest Team (usually 1)
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLValues, 1, "\t\t<lowestNumberedNSPair");
            if (attrs == null)
                return false;
            ThisSection.LowestTeam = int.Parse(attrs[0].Trim('"'));

            // Lowest Team on EW (usually -1)
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLValues, 1, "\t\t<lowestNumberedEWPair");
            if (attrs == null)
                return false;
            ThisSection.LowestEWTeam = int.Parse(attrs[0].Trim('"'));

            // Missing pair
            // This element is not present completed even if a matchpoint section
            int Index = XMLLines.FindIndex(ThisSection.XMLStartIndex, x => x.StartsWith("\t\t<missingPair"));
            mc = MatchAttributes.Matches(XMLLines[Index]);
            if (mc.Count != 0 && mc.Count != 2)
            {
                C_HistoryLog.Log("AddHistoricEvent - <missingPair> element is invalid", true, false, Color.Red);
                return false;
            }

            if (mc.Count == 0)
            {
                ThisSection.MissingPair = false;
                ThisSection.MissingPairTable = 0;
                ThisSection.IsNSMissing = false;
            }
            else
            {
                ThisSection.MissingPair = true;
                ThisSection.MissingPairTable = int.Parse(mc[0].Value.Trim('"'));
                // Only "NS" marks the NS pair as missing. Any other value means EW.
                ThisSection.IsNSMissing = mc[1].Value.Trim('"') == "NS" ? true : false;
            }

            // Movement
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLText2, 1, "\t\t<movement");
            if (attrs == null)
                return false;
            ThisSection.Movements[0].MvmtName = C_Utilities.XMLDecode(attrs[0].Trim('>'));

            // Number of boards in movement
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLText, 1, "\t\t\t<nbrBoards>");
            if (attrs == null)
                return false;
            ThisSection.NbrBoards = int.Parse(attrs[0].Trim('<', '>'));

            // Number of unique tables in movement
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLText, 1, "\t\t\t<nbrTables>");
            if (attrs == null)
                return false;
            ThisSection.Movements[0].NbrTables = int.Parse(attrs[0].Trim('<', '>'));

            // Movement library file name and board set number
            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLText, 1, "\t\t\t<libraryName>");
            if (attrs == null)
                return false;
            ThisSection.Movements[0].LibraryName = C_Utilities.XMLDecode(attrs[0].Trim('<', '>'));

            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLText, 1, "\t\t\t<fileNumber>");
            if (attrs == null)
                return false;
            ThisSection.Movements[0].FileNbr = int.Parse(attrs[0].Trim('<', '>'));

            attrs = ReturnFirstMatch(ThisSection.XMLStartIndex, MatchXMLText, 1, "\t\t\t<numberBoardSets>");
            if (attrs == null)
                return false;
            ThisSection.Movements[0].NbrBrdSets = int.Parse(attrs[0].Trim('<', '>'));

            C_HistoryLog.Log("C_XMLDescriptor.ReadSectionData - Event " + (ThisSection.Event.EventIndex + 1) + ", Section " + ThisSection.Letter + " - Section data read", true, false, Color.DarkGreen);
            return true;
        }

        // Read id number and section name from the file at 'Index' position
        public bool ReadSectionID(C_Section ThisSection, int Index)
        {
            // The loop finds the (Index+1)-th section line. The search starts from line 1, so line
            // 0 is never taken as a section.
            LineIndex = 0;
            for (int f = 0; f <= Index; f++)
                LineIndex = XMLLines.FindIndex(LineIndex + 1, x => x.StartsWith("\t<section"));
            if (LineIndex == -1)
            {
                C_HistoryLog.Log("C_XMLDescriptor.ReadSectionId - <section> element for Section Index " + Index + " was not found", true, false, Color.Red);
                ThisSection.XMLStartIndex = -1;
                return false;
            }
            ThisSection.XMLStartIndex = LineIndex;

            // Get the section id and letter from the attributes
            MatchCollection mc = MatchAttributes.Matches(XMLLines[ThisSection.XMLStartIndex]);
            // The attribute order is: Id, then letter.
            ThisSection.ID = int.Parse(mc[0].Value.Trim('"'));
            ThisSection.Letter = mc[1].Value.Trim('"');
            return true;
        }


        // return first match of regex pattern in XML History Event file lines
        public string[] ReturnFirstMatch(int SearchStart, string Pattern, int NbrAttributes, string StartOfLine)
        {
            MatchCollection mc;
            Regex rx = new Regex(Pattern);
            string[] attrs = new string[NbrAttributes];

            // Find line containing "StartOfLine"
            LineIndex = XMLLines.FindIndex(SearchStart, x => x.StartsWith(StartOfLine));
            if (LineIndex == -1)
            {
                C_HistoryLog.Log("C_XMLDescriptor.ReturnFirstMatch - Line starting '" + StartOfLine.Trim() + "' was not found", true, false, Color.Red);
                return null;
            }

            // The whole line is decoded before matching, so entities in the text are already
            // expanded here. Some callers decode again.
            mc = rx.Matches(C_Utilities.XMLDecode(XMLLines[LineIndex]));

            // Check number of attributes
            if (mc.Count > NbrAttributes)
            {
                C_HistoryLog.Log($"C_XMLDescriptor.ReturnFirstMatch - Line starting '{StartOfLine.Trim()}' contains unexpected number of attributes: {mc.Count}", true, false, Color.Red);
                return null;
            }
            else
            {
                // Remove excess characters and return first match
                for (int f = 0; f < mc.Count; f++)
                    attrs[f] = mc[f].Value.Trim('<', '>');
                return attrs;
            }
        }

        // Return attributes of next match of regex pattern in XML History Event file lines
        // Returns line index
        public int ReturnNextMatch(string Pattern, string Text, int StartIndex, out string[] Attributes)
        {
            MatchCollection mc;
            Regex rx = new Regex(Pattern);
            int index;

            index = XMLLines.FindIndex(StartIndex, x => x.StartsWith(Text));
            if (index == -1)
            {
                Attributes = null;
                return index;
            }
            mc = rx.Matches(XMLLines[index]);
            Attributes = new string[mc.Count];
            for (int f = 0; f < mc.Count; f++)
                Attributes[f] = mc[f].Value.Trim('"');
            return index;
        }

        // Search for a section and return the line index of the section
        // If not found, return -1
        public int SearchForSection(int LineIndex, C_Section ThisSection)
        {
            int Index = LineIndex;
            do
            {
                // Check Id and Name
                Index = ReturnNextMatch(C_XMLDescriptor.MatchXMLValues, "\t<section", Index, out string[] attrs);
                if (Index == -1) 
                    return -1;     // not found

                // The section must match on both Id and letter. Sections that match on only one
                // are skipped, and the search continues past them.
                if (int.TryParse(attrs[0].Trim(), out int s) && s == ThisSection.ID && attrs[1].Trim('"') == ThisSection.Letter) 
                    return Index;  // found

                // Moving past the rejected line stops the same section from being found again.
                Index++;
                if (Index >= XMLLines.Count) 
                    return -1;     // not found
            }
            while (Index >= 0);
            return -1;
        }

        // Validate the XML descriptor file
        public bool Validate(string FilePath)
        {
            // A file of fewer than four lines is not an event file
            if (XMLLines.Count < 4)
                return false;

            // RegEx to find specific tags
            MatchCollection mcTag = MatchTag.Matches(XMLLines[3]);
            MatchCollection mcText = MatchText.Matches(XMLLines[3]);

            if (XMLLines[0] == "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\" ?>" &&
                XMLLines[1].StartsWith("<!DOCTYPE event SYSTEM \"file:///", StringComparison.Ordinal) &&
                mcTag.Count == 2 && mcTag[0].Value == "<fileName>" && mcText.Count == 1)
                return true;
            else
                return false;
        }

    }
}
