/*
 * Loads a bridge movement (which tables, pairs or players and board sets meet in each round) from
 * a tab-separated .mvt library file. It builds Rounds, Tables, TableMovements and Relays, and
 * rebuilds the owning section's Teams list as pairs or players appear. ReadMovement first resets
 * this shared state, then parses header, table-movement, round-header and round-info lines in file
 * order, and finally derives relays, arrow-switch states and shared-board partners from round 1.
 * UpdateMovementLowestValues shifts table and team numbers by offsets, and UpdateMovementFile
 * writes the state back in the same line layout. DeepCopy clones the structure for the same
 * section, and RecommendMovement picks a starting file by searching library indexes.
 */
using Bridge_Scorer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Versioning;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static Bridge_Scorer.S_Globals;

namespace Bridge_Scorer
{
    [SupportedOSPlatform("windows")]
    public class C_Movement
    {
        public List<List<string>> MvmtCardInfo = new List<List<string>>(14);
        /// <summary>
        /// Built at the end of ReadMovement from gaps between the board set numbers of round 1's
        /// tables; UpdateMovementLowestValues shifts their table numbers.
        /// </summary>
        public List<C_Relay> Relays = new List<C_Relay>(5);
        /// <summary>
        /// Rounds are appended in file order, so while parsing, round i is expected at index i - 1.
        /// </summary>
        public List<C_Round> Rounds = new List<C_Round>(20);
        /// <summary>
        /// One entry per distinct table number seen in round-info lines, in order of first
        /// appearance.
        /// </summary>
        public List<C_Table> Tables = new List<C_Table>(20);
        /// <summary>
        /// One entry per kept table-movement line, padded with blank entries when a round header
        /// lists more tables than lines read so far.
        /// </summary>
        public List<S_TableMovement> TableMovements = new List<S_TableMovement>(20);
        public C_Section Section;
        public int Balance { get; set; }
        public int Class { get; set; }
        /// <summary>
        /// Forms the file name as "M" plus five digits, so 42 gives M00042.mvt;
        /// RecommendPairsMovement treats a value above 0 as a found movement.
        /// </summary>
        public int FileNbr { get; set; }
        public string Instructions { get; set; }
        public bool IsTriple { get; set; }
        public string LibraryDescription { get; set; }
        public string LibraryName { get; set; }
        public string MvmtFileLine1 { get; set; }
        /// <summary>
        /// Lowest EW pair number seen; ReadMovement starts it at 0 for one-winner events, so there
        /// it stays 0.
        /// </summary>
        public int MvmtLowestEWTeam { get; set; }
        public int MvmtLowestTeam { get; set; }
        public int MvmtLowestTable { get; set; }
        public string MvmtName { get; set; }
        public int NbrBrdSets { get; set; }
        /// <summary>
        /// Must be set before ReadMovement: it caps how many table-movement lines are kept and the
        /// table count a round may declare.
        /// </summary>
        public int NbrTables { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Set by ReadMovement when any table in any round is marked switched.
        /// </summary>
        public bool Switched { get; set; }
        /// <summary>
        /// Taken from the third field of the 0000 header line; for individual events 33, 37 and 38
        /// mark a triple movement.
        /// </summary>
        public int Type { get; set; }

        public C_Movement(C_Section MovementOwner)
        {
            Section = MovementOwner;
        }

        /// <summary>
        /// Recomputes each round's arrow-switch state from its table configs: Not_ArrowX when no
        /// table is switched, ArrowX when switched tables number at least NbrTables, and
        /// Partial_ArrowX otherwise. For example, with NbrTables 6 and tables 2, 4 and 5 switched,
        /// the round becomes Partial_ArrowX with ArrowSwitchTables {2, 4, 5}.
        /// </summary>
        public void ArrowSwitchedRound()
        {
            C_HistoryLog.Log("C_Movement.ArrowSwitchedRound");
            foreach (C_Round round in Rounds)
            {
                // Cleared first because the method can run again on the same rounds, and the table
                // list would otherwise keep earlier entries.
                round.ArrowSwitchTables.Clear();
                round.ArrowX = C_Round.ArrowXState.Not_ArrowX;
                foreach (C_TableConfig tableConfig in round.TableConfigs)
                {
                    if (tableConfig.Switched)
                    {
                        round.ArrowX = C_Round.ArrowXState.ArrowX;
                        round.ArrowSwitchTables.Add(tableConfig.TableNbr);
                    }
                }
                if ((round.ArrowX == C_Round.ArrowXState.ArrowX) && (round.ArrowSwitchTables.Count < NbrTables))
                {
                    round.ArrowX = C_Round.ArrowXState.Partial_ArrowX;
                }
            }
        }

        /// <summary>
        /// Each argument packs two two-digit player numbers into four digits. For example, 712
        /// becomes "0712", giving the first player 7 and the second 12. Each player lowers
        /// MvmtLowestTeam if smaller, and a C_Team is added for each player not yet in
        /// Section.Teams, counted in UnidentifiedPlayers.
        /// </summary>
        void CreateTeamsListForIndividualEvent(int NAndSPlayerNumber, int EAndWPlayerNumber)
        {
            int NPlayerNbr = int.Parse((NAndSPlayerNumber.ToString("D4")).Substring(0, 2));
            int SPlayerNbr = int.Parse((NAndSPlayerNumber.ToString("D4")).Substring(2, 2));
            int EPlayerNbr = int.Parse((EAndWPlayerNumber.ToString("D4")).Substring(0, 2));
            int WPlayerNbr = int.Parse((EAndWPlayerNumber.ToString("D4")).Substring(2, 2));
            if (NPlayerNbr < MvmtLowestTeam)
                MvmtLowestTeam = NPlayerNbr;
            if (SPlayerNbr < MvmtLowestTeam)
                MvmtLowestTeam = SPlayerNbr;
            if (EPlayerNbr < MvmtLowestTeam)
                MvmtLowestTeam = EPlayerNbr;
            if (WPlayerNbr < MvmtLowestTeam)
                MvmtLowestTeam = WPlayerNbr;
            bool bN = true;
            bool bE = true;
            bool bS = true;
            bool bW = true;
            // A player found as any existing team clears its flag, so players repeated across
            // rounds are added only once.
            for (int i = 0; i < Section.Teams.Count; i++)
            {
                if (Section.Teams[i].TeamNbr == NPlayerNbr)
                    bN = false;
                if (Section.Teams[i].TeamNbr == EPlayerNbr)
                    bE = false;
                if (Section.Teams[i].TeamNbr == SPlayerNbr)
                    bS = false;
                if (Section.Teams[i].TeamNbr == WPlayerNbr)
                    bW = false;
            }
            if (bN)
            {
                Section.Teams.Add(new C_Team(NPlayerNbr, Section.Event.Class));
                Section.Teams[Section.Teams.Count - 1].Results.Clear();
                Section.UnidentifiedPlayers++;
            }
            if (bE)
            {
                Section.Teams.Add(new C_Team(EPlayerNbr, Section.Event.Class));
                Section.Teams[Section.Teams.Count - 1].Results.Clear();
                Section.UnidentifiedPlayers++;
            }
            if (bS)
            {
                Section.Teams.Add(new C_Team(SPlayerNbr, Section.Event.Class));
                Section.Teams[Section.Teams.Count - 1].Results.Clear();
                Section.UnidentifiedPlayers++;
            }
            if (bW)
            {
                Section.Teams.Add(new C_Team(WPlayerNbr, Section.Event.Class));
                Section.Teams[Section.Teams.Count - 1].Results.Clear();
                Section.UnidentifiedPlayers++;
            }
        }

        /// <summary>
        /// Lowers MvmtLowestTeam and MvmtLowestEWTeam from the pair numbers, then adds a C_Team for
        /// each pair not yet listed. With two winners, matching also needs the direction, so NS 3
        /// and EW 3 are two separate teams. Otherwise a number alone identifies a team, whichever
        /// side it sits.
        /// </summary>
        void CreateTeamsListForPairsEvent(int NSPairNbr, int EWPairNbr)
        {
            if (NSPairNbr < MvmtLowestTeam)
                MvmtLowestTeam = NSPairNbr;
            if (EWPairNbr < MvmtLowestTeam)
                MvmtLowestTeam = EWPairNbr;
            if (EWPairNbr < MvmtLowestEWTeam)
                MvmtLowestEWTeam = EWPairNbr;
            bool blnNS = true;
            bool blnEW = true;
            for (int i = 0; i < Section.Teams.Count; i++)
            {
                if (Section.Event.NbrWinners == 2)
                {
                    if (Section.Teams[i].TeamNbr == NSPairNbr && Section.Teams[i].IsNS)
                        blnNS = false;
                    if (Section.Teams[i].TeamNbr == EWPairNbr && (!Section.Teams[i].IsNS))
                        blnEW = false;
                }
                else
                {
                    if (Section.Teams[i].TeamNbr == NSPairNbr)
                        blnNS = false;
                    if (Section.Teams[i].TeamNbr == EWPairNbr)
                        blnEW = false;
                }
            }
            if (blnNS)
            {
                Section.Teams.Add(new C_Team(NSPairNbr, Section.Event.Class));
                // IsNS records the side, which the two-winner matching above depends on.
                Section.Teams[Section.Teams.Count - 1].IsNS = true;
                Section.Teams[Section.Teams.Count - 1].Results.Clear();
                Section.UnidentifiedPlayers++;
            }
            if (blnEW)
            {
                Section.Teams.Add(new C_Team(EWPairNbr, Section.Event.Class));
                Section.Teams[Section.Teams.Count - 1].IsNS = false;
                Section.Teams[Section.Teams.Count - 1].Results.Clear();
                Section.UnidentifiedPlayers++;
            }
        }

        /// <summary>
        /// Copies the scalar properties, then rebuilds rounds, table configs, tables and table
        /// movements as new objects, so renumbering the copy does not touch this movement's lists.
        /// The copy keeps the same Section. Each round carries only its number and status, table
        /// configs go through the constructor (so S and W player numbers start at -1 again), and
        /// Relays start empty.
        /// </summary>
        public C_Movement DeepCopy()
        {
            C_Movement newMovement = new C_Movement(Section)
            {
                Balance = Balance,
                Class = Class,
                FileNbr = FileNbr,
                Instructions = Instructions,
                IsTriple = IsTriple,
                LibraryDescription = LibraryDescription,
                LibraryName = LibraryName,
                MvmtFileLine1 = MvmtFileLine1,
                MvmtLowestEWTeam = MvmtLowestEWTeam,
                MvmtLowestTeam = MvmtLowestTeam,
                MvmtLowestTable = MvmtLowestTable,
                MvmtName = MvmtName,
                NbrBrdSets = NbrBrdSets,
                NbrTables = NbrTables,
                Source = Source,
                Switched = Switched,
                Type = Type
            };
            foreach (C_Round round in Rounds)
            {
                newMovement.Rounds.Add(new C_Round
                {
                    RoundNbr = round.RoundNbr,
                    Status = round.Status
                });
                foreach (C_TableConfig tableConfig in round.TableConfigs)
                {
                    newMovement.Rounds[newMovement.Rounds.Count - 1].TableConfigs.Add(new C_TableConfig(tableConfig.RoundNbr, tableConfig.TableNbr, tableConfig.NSPairNbr, tableConfig.EWPairNbr, tableConfig.BoardSetNbr, tableConfig.Switched));
                }
            }
            newMovement.Tables.Clear();
            foreach (C_Table table in Tables)
            {
                newMovement.Tables.Add(new C_Table(table.TableNbr));
            }
            newMovement.TableMovements.Clear();
            foreach (S_TableMovement movement in TableMovements)
            {
                newMovement.TableMovements.Add(new S_TableMovement(movement.TableNbr, movement.NSMovement, movement.EWMovement));
            }
            return newMovement;
        }

        /// <summary>
        /// Returns 0 with an empty ErrorMsg on success, -1 with a line-specific ErrorMsg when a
        /// field cannot be parsed, or the exception's HResult when the file cannot be opened or
        /// processing throws. LibraryName, FileNbr, NbrTables and Section.NbrRounds must already be
        /// set. The path is the expanded program folder, the movement-library subfolder, the
        /// library name and, for example, \M00042.mvt when FileNbr is 42.
        /// </summary>
        public int ReadMovement(out string ErrorMsg)
        {
            string mvtPath = System.Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder) + C_Settings.MovementLibSubFolder + LibraryName + "\\M" + FileNbr.ToString("D5") + ".mvt";
            C_HistoryLog.Log($"C_Movement.ReadMovement - Event{Section.Event.EventIndex + 1} Section {Section.Letter}  reading the Movements file");
            C_HistoryLog.Log(mvtPath, false, true);
            IEnumerable<string> lines;
            try
            {
                // A failure to open the file is reported here; errors raised while enumerating
                // lines later reach the second catch.
                lines = File.ReadLines(mvtPath);
            }
            catch (Exception e)
            {
                ErrorMsg = "Failed to read Movement File '" + e.Message + "'";
                return e.HResult;
            }
            try
            {
                int i = 0;  // Round Number
                int j = 0;  // Table Number
                int k = 0;  // Number of table movements
                Instructions = string.Empty;
                // 10000 acts as a start value so that any real table or team number in the file
                // replaces it.
                MvmtLowestTable = 10000;
                MvmtLowestTeam = 10000;
                // If it's a pairs movement with single winners, then MvmtLowestEWTeam starts at 0; otherwise it starts at 10000
                MvmtLowestEWTeam = Section.Event.NbrWinners == 1 ? 0 : 10000;
                NbrBrdSets = 0;
                // The section's teams are rebuilt from the pairs or players named in this file.
                Section.Teams.Clear();
                Rounds.Clear();
                Tables.Clear();
                TableMovements.Clear();
                int rdCtr = 0;
                foreach (string line in lines)
                {
                    if (rdCtr == 0)
                    {
                        MvmtFileLine1 = line;
                    }
                    rdCtr++;
                    // The first field is a four-digit code, two digits of round then two of table:
                    // "0305" gives i = 3 and j = 5, and the zero or non-zero parts pick the line
                    // kind below.
                    string[] words = line.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    // if we can get a movement number from the first element, assume we have a valid line
                    if (int.TryParse(words[0], out _))
                    {
                        i = int.Parse(words[0].Substring(0, 2));
                        j = int.Parse(words[0].Substring(2));
                        // if the line's first element is 0000, it is the movement type header 
                        if (i == 0 && j == 0)
                        {
                            if (!int.TryParse(words[2], out int result))
                            {
                                ErrorMsg = $"Unable to decode Movement Type in line {rdCtr}";
                                return -1;
                            }
                            Type = result;
                            if (words.Length > 3)
                            {
                                // Quoted segments become lines: "a",,"b" turns into a, a blank
                                // line and b, and any remaining quotes are then removed.
                                string newInstructions = words[3].Replace("\",,\"", "\r\n\n").Replace("\",\"", "\r\n");
                                Instructions = newInstructions.Replace("\"", "");
                            }
                            if (Section.Event.Class == MovementClass.Individual)
                            {
                                // Triple movements need boards per round in multiples of 3: a
                                // value of 7 gives 7 % 3 = 1, so (2 + 1) * 3 = 9, while 6 stays 6.
                                // The increment and minimum keep later edits on multiples of 3.
                                IsTriple = (Type == 37 || Type == 38 || Type == 33) ? true : false;
                                if (IsTriple)
                                {
                                    // round up to the next multiple of 3
                                    int value = int.Parse(Section.UserControl.NUD_BoardsPerRound.Text);
                                    Section.UserControl.NUD_BoardsPerRound.Value = (value % 3 == 0 ? value / 3 : (value / 3 + 1)) * 3;
                                    Section.UserControl.NUD_BoardsPerRound.Increment = 3;
                                    Section.UserControl.NUD_BoardsPerRound.Minimum = 3;
                                    Section.BoardsPerRound = decimal.ToInt32(Section.UserControl.NUD_BoardsPerRound.Value);
                                }
                                else
                                {
                                    Section.UserControl.NUD_BoardsPerRound.Increment = 1;
                                    Section.UserControl.NUD_BoardsPerRound.Minimum = 1;
                                }
                            }
                        }
                        // if the line's first element is 00 followed by a non-zero number, it is a table's movement line
                        else if (i == 0 && j > 0)
                        {
                            // The second field holds the actual table number, which replaces the
                            // one from the code.
                            if (!int.TryParse(words[1], out j))
                            {
                                ErrorMsg = $"Unable to decode Table Number in line {rdCtr}";
                                return -1;
                            }
                            // Table movement lines past the first NbrTables are skipped, so k
                            // counts only the kept ones; a saved movement's tables may not start at 1.
                            if (k < NbrTables)
                            {
                                k++;
                                // Missing movement fields become empty strings, and quotes and
                                // hyphens are removed from the NS and EW text.
                                string nsMvt = words.Length >= 3 ? words[2].Replace("\"", "") : "";
                                string ewMvt = words.Length >= 4 ? words[3].Replace("\"", "") : "";
                                TableMovements.Add(new S_TableMovement(j, nsMvt.Replace("-", string.Empty), ewMvt.Replace("-", string.Empty)));
                                if (Section.Event.Class == MovementClass.Individual)
                                {
                                    // S_TableMovement is a struct, so the list element is copied
                                    // out, given the S and W text, and stored back; editing the
                                    // indexer result directly would not reach the list.
                                    S_TableMovement moveVariable = TableMovements[TableMovements.Count - 1];
                                    string sMvt = words.Length >= 5 ? words[4].Replace("\"", "") : "";
                                    string wMvt = words.Length >= 6 ? words[5].Replace("\"", "") : "";
                                    moveVariable.SMovement = sMvt;
                                    moveVariable.WMovement = wMvt;
                                    TableMovements[TableMovements.Count - 1] = moveVariable;
                                }
                            }
                        }
                        // The line's first element has a non-zero round number followed by 00
                        // It is a round header line
                        else if (i > 0 && j == 0)
                        {
                            if (!int.TryParse(words[1], out int roundNbr))
                            {
                                ErrorMsg = $"Unable to decode Round Number in line {rdCtr}";
                                return -1;
                            }
                            if (!int.TryParse(words[2], out int nbrTables))
                            {
                                ErrorMsg = $"Unable to decode Number of Tables in line {rdCtr}";
                                return -1;
                            }
                            C_HistoryLog.Log(C_HistoryLog.LogLevel.Movements, $"C_Movement.ReadMovement - Stage 3, Round {roundNbr}, Number of Tables {nbrTables}");
                            // Rounds beyond the section's round count end the read, so only the
                            // first Section.NbrRounds rounds are loaded.
                            if (i > Section.NbrRounds)
                            {
                                break;
                            }
                            else
                            {
                                if (nbrTables > NbrTables)
                                {
                                    ErrorMsg = $"More Tables ({nbrTables}) in Round {i} than Tables in Movement: {NbrTables}";
                                    return -1;
                                }
                                if (nbrTables > k)
                                {
                                    // Pads TableMovements with blank entries numbered k + 1 upward
                                    // until it covers the tables this round uses.
                                    for (int ii = 0; ii < (nbrTables - k); ii++)
                                    {
                                        k++;
                                        TableMovements.Add(new S_TableMovement(k, "", ""));
                                    }
                                }
                                // A round is added only when its second field repeats the round
                                // number and the line has three fields, or four with "quintuple"
                                // in the last; the field count then sets IsQuintuple.
                                if (roundNbr == i && (words.Length == 3 || words.Length == 4 && words[3].ToLower().Contains("quintuple")))
                                {
                                    Rounds.Add(new C_Round
                                    {
                                        RoundNbr = i
                                    });

                                    if ((words.Length == 3))
                                    {
                                        Rounds[i - 1].IsQuintuple = false;
                                    }
                                    else
                                    {
                                        Rounds[i - 1].IsQuintuple = true;
                                    }
                                    Rounds[i - 1].TableConfigs.Clear();
                                }
                            }
                        }
                        // The line's first element is > 0000 and it's second number is > 0000
                        // It is a round info line
                        else if (i > 0 && j > 0)
                        {
                            // Round-info fields are round, table, NS, EW, then board set, or for
                            // quintuple rounds the fifth player then board set. Lines whose round
                            // field differs from the code's round are skipped.
                            if (!int.TryParse(words[1], out int roundNbr)) 
                            {
                                ErrorMsg = $"Unable to decode Round Number in line {rdCtr}";
                                return -1;
                            }
                            if (roundNbr == i)
                            {
                                if (!int.TryParse(words[2], out j))
                                {
                                    ErrorMsg = $" Unable to decode Table Number in line {rdCtr}";
                                    return -1;
                                }
                                if (!int.TryParse(words[3], out int NSPairNbr))
                                {
                                    ErrorMsg = $"Unable to decode NS Pair Number in line {rdCtr}";
                                    return -1;
                                }
                                if (!int.TryParse(words[4], out int EWPairNbr))
                                {
                                    ErrorMsg = $"Unable to decode EW Pair Number in line {rdCtr}";
                                    return -1;
                                }
                                C_HistoryLog.Log(C_HistoryLog.LogLevel.Movements, $"C_Movement.ReadMovement - Stage 4, Round {roundNbr}, Table {j}");
                                int QPlayerNbr;
                                int brdSetNbr;
                                if (Rounds[i - 1].IsQuintuple)
                                {
                                    if (!int.TryParse(words[5], out QPlayerNbr))
                                    {
                                        ErrorMsg = $"Unable to decode Quintuple Player Number in line {rdCtr}";
                                        return -1;
                                    }
                                    if (!int.TryParse(words[6], out brdSetNbr))
                                    {
                                        ErrorMsg = $"Unable to decode Boardset Number in line {rdCtr}";
                                        return -1;
                                    }
                                }
                                else
                                {
                                    QPlayerNbr = -1;
                                    if (!int.TryParse(words[5], out brdSetNbr))
                                    {
                                        ErrorMsg = $"Unable to decode Boardset Number in line {rdCtr}";
                                        return -1;
                                    }
                                }
                                if (j < MvmtLowestTable)
                                    MvmtLowestTable = j;

                                bool switched = false;
                                // For one-winner pairs, a "T" in the seventh field marks the table
                                // as switched for that round; once one is found, the movement's
                                // Switched property is set.
                                if (Section.Event.Class == MovementClass.Pairs && Section.Event.NbrWinners == 1 && words[6] == "T")
                                    switched = true;
                                if (switched)
                                    Switched = switched;
                                C_TableConfig newTable = new C_TableConfig(roundNbr, j, NSPairNbr, EWPairNbr, brdSetNbr, switched);
                                if (brdSetNbr > NbrBrdSets)
                                    NbrBrdSets = brdSetNbr;
                                // For individuals the NS and EW fields each pack two players, as
                                // in CreateTeamsListForIndividualEvent. NSPairNbr and EWPairNbr
                                // are then overwritten with the N and E players, and S and W go to
                                // their own fields.
                                if (Section.Event.Class == MovementClass.Individual)
                                {
                                    string NPlayer = NSPairNbr.ToString("D4").Substring(0, 2);
                                    string SPlayer = NSPairNbr.ToString("D4").Substring(2, 2);
                                    string EPlayer = EWPairNbr.ToString("D4").Substring(0, 2);
                                    string WPlayer = EWPairNbr.ToString("D4").Substring(2, 2);
                                    newTable.NSPairNbr = int.Parse(NPlayer);
                                    newTable.EWPairNbr = int.Parse(EPlayer);
                                    newTable.SPlayerNbr = int.Parse(SPlayer);
                                    newTable.WPlayerNbr = int.Parse(WPlayer);
                                    newTable.QPlayerNbr = QPlayerNbr;
                                }
                                // The config joins the most recently added round.
                                Rounds[Rounds.Count - 1].TableConfigs.Add(newTable);
                                int tableIndex;
                                // Linear search; a table number not yet listed is added on its
                                // first appearance.
                                for (tableIndex = 0; tableIndex < Tables.Count; tableIndex++)
                                {
                                    if (j == Tables[tableIndex].TableNbr)
                                        break;
                                }
                                if (tableIndex == Tables.Count)
                                    Tables.Add(new C_Table(j));
                                // The original packed values are passed, since the individual
                                // routine splits them itself.
                                if (Section.Event.Class == MovementClass.Pairs)
                                {
                                    CreateTeamsListForPairsEvent(NSPairNbr, EWPairNbr);
                                }
                                else
                                {
                                    CreateTeamsListForIndividualEvent(NSPairNbr, EWPairNbr);
                                }
                                if (Rounds[Rounds.Count - 1].TableConfigs.Count == NbrTables)
                                {
                                    i += 1;
                                }
                            }
                        }
                    }
                }
                // Sorted by C_Team's default ordering once every team has been added.
                Section.Teams.Sort();
            }
            catch (Exception e)
            {
                C_HistoryLog.Log("ReadMovement - Unable to process the Movements file", true, false, System.Drawing.Color.Red);
                C_HistoryLog.Log("Error Description: " + e.Message, false, false, System.Drawing.Color.Red);
                ErrorMsg = e.Message;
                return e.HResult;
            }
            // Relays come from round 1 only, with its tables taken in file order.
            Relays.Clear();
            int maxBrdSetNbr = 0;  // first find the maximum board set number in the first round
            for (int i = 0; i < Rounds[0].TableConfigs.Count; i++)
            {
                maxBrdSetNbr = Rounds[0].TableConfigs[i].BoardSetNbr > maxBrdSetNbr ? Rounds[0].TableConfigs[i].BoardSetNbr : maxBrdSetNbr;
                if (i == Rounds[0].TableConfigs.Count - 1)
                    break;  // skip the last table in the round
                // A gap between adjacent tables' board sets means boards are relayed between them:
                // table 3 on set 3 and table 4 on set 6 gives delta = 6 - (3 + 1) = 2, so a relay
                // of 2 sets between tables 3 and 4.
                int delta = (Rounds[0].TableConfigs[i + 1].BoardSetNbr) - (Rounds[0].TableConfigs[i].BoardSetNbr + 1);
                // if the board sets of the two tables being compared are not contiguous, create a relay for th missing boards
                if (delta > 0)
                {
                    Relays.Add(new C_Relay() { TableLo = Rounds[0].TableConfigs[i].TableNbr, TableHi = Rounds[0].TableConfigs[i + 1].TableNbr, NbrBrdSets = delta });
                }
            }
            // if the movement lowest table number doesn't have board set 1 create a relay for the deep tables
            if ((maxBrdSetNbr != Rounds[0].TableConfigs[0].BoardSetNbr) && ((NbrBrdSets - maxBrdSetNbr) > 0))
            {
                Relays.Add(new C_Relay() { TableLo = (MvmtLowestTable + NbrTables - 1), TableHi = MvmtLowestTable, NbrBrdSets = (NbrBrdSets - maxBrdSetNbr) });
            }
            // Runs after all rounds are loaded so each round's switched tables are final.
            ArrowSwitchedRound();

            // Now self-initialize the shared boards
            for (int i = 0; i < Rounds[0].TableConfigs.Count; i++)
            {
                int j;
                for (j = i + 1; j < Rounds[0].TableConfigs.Count; j++)
                {
                    if (Rounds[0].TableConfigs[i].BoardSetNbr == Rounds[0].TableConfigs[j].BoardSetNbr)
                    {
                        C_Table tableI = Tables.Find(x => x.TableNbr == Rounds[0].TableConfigs[i].TableNbr);
                        C_Table tableJ = Tables.Find(x => x.TableNbr == Rounds[0].TableConfigs[j].TableNbr);
                        tableI.IsSharedBoard = true;
                        tableJ.IsSharedBoard = true;
                        tableI.ShareTableNbr = tableJ.TableNbr;
                        tableJ.ShareTableNbr = tableI.TableNbr;
                        break;
                    }
                }
            }
            ErrorMsg = "";
            return 0;
        }

        /// <summary>
        /// Hands this movement to C_Utilities.SearchMovementsIndex with the individual library name
        /// from the user settings.
        /// </summary>
        public void RecommendIndividualMovement()
        {
            C_Utilities.SearchMovementsIndex(Properties.Settings.Default.Individual_LibName, this);
        }

        /// <summary>
        /// Picks the search by event class, then logs the resulting name and file number.
        /// </summary>
        public void RecommendMovement()
        {
            // Determine a starting movement file here.
            if (Section.Event.Class == MovementClass.Pairs)
                RecommendPairsMovement();
            else if (Section.Event.Class == MovementClass.Individual)
                RecommendIndividualMovement();
            C_HistoryLog.Log($"C_Movement.RecommendMovement - Event {Section.Event.EventIndex + 1} Section {Section.Letter}, Movement Name {MvmtName}, File Number {FileNbr}");
        }

        /// <summary>
        /// Searches the default libraries in a fixed order, the one-winner list for one winner and
        /// the two-winner list for two, and stops at the first search that leaves FileNbr above 0.
        /// It then shows NbrTables in the section's table-count box. Other winner counts search
        /// nothing.
        /// </summary>
        void RecommendPairsMovement()
        {
            string[] dfltLibs = new[] { C_Settings.OneW_Mitchell, C_Settings.OneW_Favourites, C_Settings.ThreeQuarterHowell, C_Settings.Howell };
            string[] dfltLibs2 = new[] { C_Settings.TwoW_Mitchell, C_Settings.TwoW_IncompleteMitchell, C_Settings.TwoW_ExtdMitchell, C_Settings.TwoW_Bowman };
            // Determine a starting movement file here.
            if (Section.Event.NbrWinners == 1)
            {
                foreach (string libName in dfltLibs)
                {
                    C_Utilities.SearchMovementsIndex(libName, this);
                    if (FileNbr > 0)
                    {
                        Section.UserControl.Tb_NbrTables.Text = NbrTables.ToString();
                        break;
                    }
                }
            }
            else if (Section.Event.NbrWinners == 2)
            {
                foreach (string libName in dfltLibs2)
                {
                    C_Utilities.SearchMovementsIndex(libName, this);
                    if (FileNbr > 0)
                    {
                        Section.UserControl.Tb_NbrTables.Text = NbrTables.ToString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shifts every table, team and player number by the difference between the requested
        /// lowest values and the movement's current ones. For example, a lowest table of 1 moved to
        /// 5 gives tblAdj 4, so table 3 becomes 7. With one winner, EW numbers use the NS offset so
        /// both sides move together. If all offsets are zero, nothing changes.
        /// </summary>
        public void UpdateMovementLowestValues(C_Movement ThisMovement, int LowestTableNbr, int LowestTeamNbr, int LowestEWTeamNbr)
        {
            int tblAdj = LowestTableNbr - ThisMovement.MvmtLowestTable;
            int teamAdj = LowestTeamNbr - ThisMovement.MvmtLowestTeam;
            int ewTeamAdj;
            if (Section.Event.NbrWinners == 2)
            {
                ewTeamAdj = LowestEWTeamNbr - ThisMovement.MvmtLowestEWTeam;
            }
            else
            {
                ewTeamAdj = teamAdj;
            }
            if (tblAdj == 0 && teamAdj == 0 && ewTeamAdj == 0)
            {
                return;
            }
            C_HistoryLog.Log($"C_Movement.UpdateMovementLowestValues - Event {Section.Event.EventIndex + 1}, Section {Section.Letter} Updating Movement's Lowest Table and Team numbers");
            C_HistoryLog.Log($"Old Lowest Table {ThisMovement.MvmtLowestTable}, Old Lowest NS {ThisMovement.MvmtLowestTeam}, Old Lowest EW {ThisMovement.MvmtLowestEWTeam}", false);
            C_HistoryLog.Log($"New Lowest Table {LowestTableNbr}, New Lowest NS {LowestTeamNbr}, New Lowest EW {LowestEWTeamNbr}", false);
            foreach (C_Round round in ThisMovement.Rounds)
            {
                foreach (C_TableConfig table in round.TableConfigs)
                {
                    table.TableNbr += tblAdj;
                    table.NSPairNbr += teamAdj;
                    table.EWPairNbr += ewTeamAdj;
                    if (Section.Event.Class == MovementClass.Individual)
                    {
                        // Individual configs also carry S and W player numbers, shifted with their
                        // NS and EW sides.
                        table.SPlayerNbr += teamAdj;
                        table.WPlayerNbr += ewTeamAdj;
                    }
                }
            }
            foreach (C_Table table in ThisMovement.Tables)
            {
                table.TableNbr += tblAdj;
            }

            for (int i = 0; i < ThisMovement.TableMovements.Count; i++)
            {
                S_TableMovement move = ThisMovement.TableMovements[i];
                move.TableNbr += tblAdj;
                // Only the first run of digits in the movement text is shifted: "12" with tblAdj 2
                // becomes "14". Replace swaps every occurrence of that digit string in the text.
                Match m3 = Regex.Match(move.NSMovement, @"\d+");
                if (m3.Success)
                {
                    string newStr = move.NSMovement.Replace(m3.Value, (int.Parse(m3.Value) + tblAdj).ToString());
                    move.NSMovement = newStr;
                }
                Match m4 = Regex.Match(move.EWMovement, @"\d+");
                if (m4.Success)
                {
                    string newStr = move.EWMovement.Replace(m4.Value, (int.Parse(m4.Value) + tblAdj).ToString());
                    move.EWMovement = newStr;
                }
                // Stores the modified struct back, since move is a copy.
                ThisMovement.TableMovements[i] = move;
            }
            if (tblAdj != 0)
            {
                foreach (C_Relay relay in Relays)
                {
                    relay.TableLo += tblAdj;
                    relay.TableHi += tblAdj;
                }
            }
            // Storing the new lowest values makes the next call compute its offsets from this
            // numbering.
            ThisMovement.MvmtLowestTable = LowestTableNbr;
            ThisMovement.MvmtLowestTeam = LowestTeamNbr;
            ThisMovement.MvmtLowestEWTeam = LowestEWTeamNbr;
        }

        /// <summary>
        /// Rebuilds the file text. It writes the first line unchanged, then one line per table
        /// movement coded 00 plus its position (the third is "0003"), then for each round a header
        /// coded RR00 giving the round's position and NbrTables. Each header is followed by RRTT
        /// lines with round, table, NS, EW, board set and T or F for switched. Every line ends with
        /// a tab and CRLF. S and W player numbers and movement text are not written.
        /// </summary>
        public string UpdateMovementFile()
        {
            StringBuilder sbFile = new StringBuilder();
            sbFile.Clear();
            sbFile.Append(MvmtFileLine1 + "\r\n");
            for (int tableMvmts = 0; tableMvmts < TableMovements.Count; tableMvmts++)
            {
                sbFile.Append((tableMvmts + 1).ToString("D4") + "\t");
                sbFile.Append((TableMovements[tableMvmts].TableNbr).ToString() + "\t");
                sbFile.Append("\"" + TableMovements[tableMvmts].NSMovement + "\"\t");
                sbFile.Append("\"" + TableMovements[tableMvmts].EWMovement + "\"\t\r\n");
            }
            for (int roundCtr = 0; roundCtr < Rounds.Count; roundCtr++)
            {
                sbFile.Append((Rounds[roundCtr].RoundNbr).ToString("D2") + "00" + "\t" + (roundCtr + 1).ToString() + "\t" + NbrTables.ToString() + "\t\r\n");
                for (int tableCtr = 0; tableCtr < Rounds[roundCtr].TableConfigs.Count; tableCtr++)
                {
                    // The code uses the config's position in the round, and the real table number
                    // goes in the third field: round 2's third config gives "0203".
                    sbFile.Append((Rounds[roundCtr].RoundNbr).ToString("D2") + (tableCtr + 1).ToString("D2") + "\t");
                    sbFile.Append((Rounds[roundCtr].RoundNbr).ToString() + "\t");
                    sbFile.Append((Rounds[roundCtr].TableConfigs[tableCtr].TableNbr).ToString() + "\t");
                    sbFile.Append((Rounds[roundCtr].TableConfigs[tableCtr].NSPairNbr).ToString() + "\t");
                    sbFile.Append((Rounds[roundCtr].TableConfigs[tableCtr].EWPairNbr).ToString() + "\t");
                    sbFile.Append((Rounds[roundCtr].TableConfigs[tableCtr].BoardSetNbr).ToString() + "\t");
                    if (Rounds[roundCtr].TableConfigs[tableCtr].Switched)
                        sbFile.Append("T" + "\t" + "\r\n");
                    else
                        sbFile.Append("F" + "\t" + "\r\n");
                }
            }
            return sbFile.ToString();
        }
    }
}
