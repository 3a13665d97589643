/*
 * Builds the interface database that the reporting system reads and writes, then polls it on a
 * timer. CreateInterface runs once per section. For the first section of a new event it has an
 * external program create the file over a named pipe and writes the session and player-name rows;
 * for every section it writes that section's own rows. SetTimer starts one shared timer whose
 * ReadInterface callback opens a fresh connection on each tick. For every in-progress section with
 * a progress form it reads table log-ons, player numbers and received results, and marks each row
 * Processed so later ticks skip it. InterfaceEvent decides whether a database must be created,
 * ReadLock stops ticks from overlapping, and every statement binds its values through Command.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.Versioning;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;

namespace Bridge_Scorer
{
    /// <summary>
    /// The interface database shared with the reporting system: created (through the Database
    /// Creator program) and filled from the event, then polled for table log-ons, player numbers
    /// and results, which are handed to the sections' progress forms.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static class C_Bridgemate
    {
        public static bool DisableMessages { get; set; }                // Holds back reporting-system messages while a modal box is up

        /// <summary>
        /// Created once by SetTimer and set back to null by StopTimer; its Elapsed handler runs on
        /// a thread-pool thread, not the UI thread.
        /// </summary>
        private static System.Timers.Timer ReadTimer;
        /// <summary>
        /// Held for a whole poll; a tick that finds it taken returns at once, so polls never
        /// overlap.
        /// </summary>
        private static readonly object ReadLock = new();
        /// <summary>
        /// Compared by reference; once a different event calls CreateInterface, a new database is
        /// built for it.
        /// </summary>
        private static C_Event InterfaceEvent;                          // The event whose interface database exists

        /// <summary>
        /// Registers the section with the reporting system and writes it into the interface
        /// database, which is created (with the event's session) for the first section of an event.
        /// </summary>
        public static bool CreateInterface(C_Section ThisSection)
        {
            C_Event ThisEvent = ThisSection.Event;
            try
            {
                // A new event's database must exist before the connection below opens it; if
                // creation fails, nothing is written and false is returned.
                if (InterfaceEvent != ThisEvent)
                {
                    ThisEvent.RRSInterfaceName();
                    if (!CreateDatabase(ThisEvent)) return false;
                }
                using OleDbConnection Cn = new(C_ReportingSystem.OleDbConnectionString);
                Cn.Open();
                // Event-level rows are written only once per event. InterfaceEvent is set only
                // after they all succeed, so an exception here leaves it unchanged and the next
                // section starts again from creation.
                if (InterfaceEvent != ThisEvent)
                {
                    // The lowest ID in Clients becomes this computer's ID, which FillSection
                    // writes against every table.
                    C_BridgeScorer.ComputerID = Convert.ToInt32(new OleDbCommand("SELECT MIN(ID) FROM [Clients]", Cn).ExecuteScalar());
                    // Session always has ID 1, matching the Session value FillSection writes for
                    // each section. The event name is cut to 40 characters, Date takes only the
                    // date part and Time the full DateTime, and both are bound as dates by
                    // Command.
                    Insert(Cn, "Session", "[ID], [Name], [Date], [Time], [GUID], [PairsMoveAcrossField]", 1, ThisEvent.EventName.Substring(0, Math.Min(ThisEvent.EventName.Length, 40)), ThisEvent.EventDate.Date,
                        ThisEvent.EventDate, Guid.NewGuid().ToString(), ThisEvent.AcrossTheField);
                    // Any PlayerIdMethod other than "EBU Number" identifies players by ClubId.
                    bool EBUNbrs = C_Settings.PlayerIdMethod == "EBU Number";
                    // Only players with a positive number are written; the name is cut to 18
                    // characters, and strID holds the same number as text.
                    foreach (C_PlayerDatabase.C_PlayerData Player in C_PlayerDatabase.pDatabase.Where(x => (EBUNbrs ? x.ebu : x.ClubId) > 0))
                    {
                        int Nbr = EBUNbrs ? Player.ebu : Player.ClubId;
                        string Name = (Player.FirstName + " " + Player.Surname).Trim();
                        Insert(Cn, "PlayerNames", "[ID], [Name], [strID]", Nbr, Name.Substring(0, Math.Min(Name.Length, 18)), Nbr.ToString());
                    }
                    InterfaceEvent = ThisEvent;
                }
                // The section's rows are written on every call, including the call that created
                // the database.
                FillSection(Cn, ThisSection);
                // NbrUsers counts the sections written and rises only on success.
                C_ReportingSystem.NbrUsers++;
                C_HistoryLog.Log($"C_Bridgemate.CreateInterface - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter} written to {C_ReportingSystem.InterfaceFile}, {C_ReportingSystem.NbrUsers} Users");
                return true;
            }
            catch (Exception Ex)
            {
                // Any failure, including a pipe timeout in CreateDatabase, is logged in red and
                // returned as false, and NbrUsers is left as it was.
                C_HistoryLog.Log($"C_Bridgemate.CreateInterface - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}: {Ex.Message}", true, false, Color.Red);
                return false;
            }
        }

        /// <summary>
        /// Has the Database Creator program build the empty interface database: it is sent
        /// "File,DBVersion,EventClass" down its pipe and answers "ErrorCode,Description,Source".
        /// </summary>
        private static bool CreateDatabase(C_Event ThisEvent)
        {
            // RRSs is indexed by the integer value of the ReportingSystem setting; for Another,
            // the database version comes from the settings instead.
            C_RRS RRS = C_ReportingSystem.RRSs[(int)C_Settings.ReportingSystem];
            string DbVersion = C_Settings.ReportingSystem == S_Globals.ReportingSystem.Another ? C_Settings.OtherRRSDbVersion : RRS.AccessDBVersion;
            // The creator program is started first; Connect then waits up to 30 s for its pipe and
            // throws if none appears, which CreateInterface's catch logs.
            Process.Start(Environment.ExpandEnvironmentVariables(C_Settings.DatabaseCreatorApp));
            using NamedPipeClientStream Pipe = new(".", "Construct Database Pipe", PipeDirection.InOut);
            Pipe.Connect(30000);
            StreamWriter Writer = new(Pipe);
            StreamReader Reader = new(Pipe);
            // One line is sent: the interface file, then 32 when the version string equals the one
            // named here and 64 otherwise, then the event class as an integer.
            Writer.WriteLine($"{C_ReportingSystem.InterfaceFile},{(DbVersion == "Access 97" ? 32 : 64)},{(int)ThisEvent.Class}");
            Writer.Flush();
            // A pipe closed without a reply gives null, which is replaced by a reply whose code is
            // -1, so it is treated as a failure.
            string Reply = Reader.ReadLine() ?? "-1,No reply,Database Creator";
            // Only the first comma-separated field is checked: "0" means success, and anything
            // else is logged together with the whole reply.
            if (Reply.Split(',')[0] == "0") return true;
            C_HistoryLog.Log($"C_Bridgemate.CreateDatabase - {C_ReportingSystem.InterfaceFile}: Error {Reply}", true, false, Color.Red);
            return false;
        }

        /// <summary>
        /// Writes the section's rows: Section, Tables, RoundData from the movement (boards of set n
        /// are (n-1) * BoardsPerRound + 1 onwards), Settings from the settings, and HandRecord when
        /// the section has a deal file.
        /// </summary>
        private static void FillSection(OleDbConnection Cn, C_Section ThisSection)
        {
            C_Event ThisEvent = ThisSection.Event;
            // Only the section's first movement is written.
            C_Movement ThisMovement = ThisSection.Movements[0];
            bool Pairs = ThisEvent.Class == S_Globals.MovementClass.Pairs;
            // This ID is the key in Section and the Section column in every other table.
            int ID = ThisSection.ID;

            // A section started again (after an abort) replaces its earlier rows
            Command(Cn, "DELETE FROM [Section] WHERE [ID] = ?", ID).ExecuteNonQuery();
            // HandRecord rows are deleted even when the section now has no deal file, so no
            // earlier hands are left behind.
            foreach (string Table in new[] { "Tables", "RoundData", "Settings", "HandRecord" })
                Command(Cn, $"DELETE FROM [{Table}] WHERE [Section] = ?", ID).ExecuteNonQuery();
            // MissingPair is 0 when no pair is missing, Session is always 1, ScoringType is 2 for
            // XIMP and 1 otherwise, EventType is the class's integer value, and a null deal file
            // is written as an empty string.
            Insert(Cn, "Section", "[ID], [Letter], [Tables], [MissingPair], [Session], [ScoringType], [Winners], [EventType], [HandRecordFilePath]", ID, ThisSection.Letter,
                ThisMovement.NbrTables, ThisSection.MissingPair ? ThisSection.MissingPairNbr : 0, 1, ThisEvent.ScoringMethod == S_Globals.ScoringMethod.XIMP ? 2 : 1,
                ThisEvent.NbrWinners, (int)ThisEvent.Class, ThisSection.DealFile ?? string.Empty);
            foreach (C_Table Table in ThisMovement.Tables)
                Insert(Cn, "Tables", "[Section], [Table], [ComputerID]", ID, Table.TableNbr, C_BridgeScorer.ComputerID);
            foreach (C_TableConfig Tc in ThisMovement.Rounds.SelectMany(x => x.TableConfigs))
            {
                // For example, with 4 boards per round, board set 3 gives LowBoard = 2 * 4 + 1 = 9
                // and HighBoard = 12.
                int LowBoard = (Tc.BoardSetNbr - 1) * ThisSection.BoardsPerRound + 1;
                // For pairs, a switched table swaps the two pair numbers so that NSPair holds the
                // pair written for NS; otherwise each seat gets its own number, with no swapping.
                if (Pairs)
                    Insert(Cn, "RoundData", "[Section], [Table], [Round], [NSPair], [EWPair], [LowBoard], [HighBoard]", ID, Tc.TableNbr, Tc.RoundNbr,
                        Tc.Switched ? Tc.EWPairNbr : Tc.NSPairNbr, Tc.Switched ? Tc.NSPairNbr : Tc.EWPairNbr, LowBoard, LowBoard + ThisSection.BoardsPerRound - 1);
                else
                    Insert(Cn, "RoundData", "[Section], [Table], [Round], [NSPair], [EWPair], [South], [West], [LowBoard], [HighBoard]", ID, Tc.TableNbr, Tc.RoundNbr,
                        Tc.NSPairNbr, Tc.EWPairNbr, Tc.SPlayerNbr, Tc.WPlayerNbr, LowBoard, LowBoard + ThisSection.BoardsPerRound - 1);
            }
            // Flags stored as bools are written as 1 or 0; the other settings are bound as they
            // are held.
            Insert(Cn, "Settings", "[Section], [ScorePoints], [EnterResultsMethod], [AutoPoweroffTime], [VerificationTime], [LeadCard], [BM2PINcode], [BM2ValidateLeadCard], [BM2SummaryPoints]",
                ID, C_Settings.PointsPerspective ? 1 : 0, C_Settings.ResultsEntry ? 1 : 0, C_Settings.PowerTimeOut, C_Settings.VerificationTime, C_Settings.LeadEnter,
                C_Settings.TD_PIN, C_Settings.LeadValidate, C_Settings.ResultsSummary ? 1 : 0);
            // With no deal file, no hand records are written.
            if (string.IsNullOrEmpty(ThisSection.DealFile)) return;
            // Every hand record of the event is written under this section, so each section with a
            // deal file gets the full set.
            foreach (C_HandRecord Record in ThisEvent.HandRecords)
            {
                // Each PBN hand is "spades.hearts.diamonds.clubs"; hands are held N, E, S, W
                List<object> Values = [ID, Record.BoardsNbr];
                // Appending "..." ensures that a short or empty hand still splits into at least
                // four parts. For example, "AK.Q" becomes "AK.Q...", which gives AK, Q, "" and "";
                // a void suit is an empty string. Four hands give 16 values after Section and
                // Board.
                foreach (string Hand in Record.Hands) Values.AddRange((Hand + "...").Split('.').Take(4));
                // The column list is built seat by seat, then suit by suit (NorthSpades …
                // WestClubs), which matches the order of Values.
                Insert(Cn, "HandRecord", "[Section], [Board], " + string.Join(", ", from Seat in new[] { "North", "East", "South", "West" }
                    from Suit in new[] { "Spades", "Hearts", "Diamonds", "Clubs" } select $"[{Seat}{Suit}]"), Values.ToArray());
            }
        }

        /// <summary>
        /// One ? is made per value, so Columns must name exactly as many columns as Values holds,
        /// in the same order.
        /// </summary>
        private static void Insert(OleDbConnection Cn, string Table, string Columns, params object[] Values) =>
            Command(Cn, $"INSERT INTO [{Table}] ({Columns}) VALUES ({string.Join(", ", Values.Select(x => "?"))})", Values).ExecuteNonQuery();

        /// <summary>
        /// A command whose ? marks take Values in order (OleDb binds by position).
        /// </summary>
        private static OleDbCommand Command(OleDbConnection Cn, string Sql, params object[] Values)
        {
            OleDbCommand Cmd = new(Sql, Cn);
            foreach (object Value in Values)
            {
                // AddWithValue infers the parameter type from the value; the name "?" plays no
                // part in binding.
                OleDbParameter Param = Cmd.Parameters.AddWithValue("?", Value);
                // For a DateTime, AddWithValue would infer DBTimeStamp, so the type is set to Date
                // instead.
                if (Value is DateTime) Param.OleDbType = OleDbType.Date;
            }
            return Cmd;
        }

        /// <summary>
        /// Starts (once) the timer that polls the interface database every DbReadInterval ms, and
        /// returns it.
        /// </summary>
        public static System.Timers.Timer SetTimer()
        {
            // Repeated calls reuse one timer and one handler subscription, so ReadInterface is
            // never attached twice; the interval is read from the settings only when the timer is
            // created.
            if (ReadTimer == null)
            {
                // AutoReset stays at its default (true), so the timer keeps firing until stopped.
                ReadTimer = new System.Timers.Timer(C_Settings.DbReadInterval);
                ReadTimer.Elapsed += ReadInterface;
            }
            ReadTimer.Start();
            return ReadTimer;
        }

        /// <summary>
        /// Because the timer is disposed and set to null, the next SetTimer builds a new one with
        /// the current interval.
        /// </summary>
        internal static void StopTimer()
        {
            ReadTimer?.Stop();
            ReadTimer?.Dispose();
            ReadTimer = null;
            C_HistoryLog.Log("C_Bridgemate.StopTimer - Read Database Timer stopped");
        }

        /// <summary>
        /// One poll: every section reading the interface gets its new table log-ons, player numbers
        /// and results. Results wait while the section's board is being edited.
        /// </summary>
        private static void ReadInterface(object sender, ElapsedEventArgs e)
        {
            // TryEnter does not wait: if the previous tick is still running, this tick does
            // nothing, and the finally below runs only after the lock was taken.
            if (!Monitor.TryEnter(ReadLock)) return;
            try
            {
                using OleDbConnection Cn = new(C_ReportingSystem.OleDbConnectionString);
                Cn.Open();
                // The sections are copied into a list before the loop. A non-null AccessReadTimer
                // marks a section whose interface is being read.
                foreach (C_Section ThisSection in C_BridgeScorer.Sections.Where(x => x.AccessReadTimer != null && x.Status == C_Section.State.In_Progress && x.ProgressForm != null).ToList())
                {
                    F_SectionInProgress Form = ThisSection.ProgressForm;
                    // Tables are read first, so a round closed as Incomplete here can still be
                    // moved to Finished by late results read below in the same tick.
                    ReadTables(Cn, ThisSection);
                    if (ReadPlayerNumbers(Cn, ThisSection)) Form.UpdatePlayerStatus(ThisSection);
                    // WaitOne(0) tests the board mutex without waiting. While the form holds it,
                    // this section's results stay unprocessed in the database and are read on a
                    // later tick; the release happens in finally on the same thread that acquired
                    // it.
                    if (!Form.Mut_Board.WaitOne(0)) continue;
                    bool NewResults;
                    try { NewResults = ReadReceivedData(Cn, ThisSection); }
                    finally { Form.Mut_Board.ReleaseMutex(); }
                    // Board, round and result displays are refreshed only when at least one result
                    // row was read.
                    if (!NewResults) continue;
                    Form.UpdateBoardStatus();
                    Form.UpdateRoundStatus(ThisSection);
                    Form.UpdateResultStatus();
                }
            }
            catch (Exception Ex)
            {
                // An exception abandons the rest of this tick for all sections; rows not yet
                // marked Processed are read again on the next tick.
                C_HistoryLog.Log($"C_Bridgemate.ReadInterface - {Ex.Message}", true, false, Color.Red);
            }
            finally
            {
                Monitor.Exit(ReadLock);
            }
        }

        /// <summary>
        /// Copies the tables' log-on state; rounds all logged-on tables have moved past are closed:
        /// Incomplete (with their missing results) if started, Skipped if never started.
        /// </summary>
        private static void ReadTables(OleDbConnection Cn, C_Section ThisSection)
        {
            C_Movement ThisMovement = ThisSection.Movements[0];
            bool Changed = false;
            // PassedRound becomes the lowest current round among logged-on tables. For example,
            // tables on rounds 4, 3 and 5 give 3, so rounds 1 and 2 can be closed.
            int PassedRound = int.MaxValue;
            using (OleDbDataReader Rdr = Command(Cn, "SELECT [Table], [LogOnOff], [CurrentRound] FROM [Tables] WHERE [Section] = ?", ThisSection.ID).ExecuteReader())
            {
                while (Rdr.Read())
                {
                    // Rows for tables not in the movement are ignored.
                    if (ThisMovement.Tables.Find(x => x.TableNbr == Convert.ToInt32(Rdr["Table"])) is not { } Table) continue;
                    // A LogOnOff value of 1 means logged on; any other value means not logged on.
                    C_Table.State LogOnOff = Convert.ToInt32(Rdr["LogOnOff"]) == 1 ? C_Table.State.Logged_On : C_Table.State.Not_Logged_On;
                    Changed |= Table.LogOnOff != LogOnOff;
                    Table.LogOnOff = LogOnOff;
                    if (LogOnOff == C_Table.State.Logged_On) PassedRound = Math.Min(PassedRound, Convert.ToInt32(Rdr["CurrentRound"]));
                }
            }
            // With 0, no round number is lower, so no round is closed.
            if (PassedRound == int.MaxValue) PassedRound = 0;              // No table logged on
            // The table display is refreshed only when some log-on state changed.
            if (Changed) ThisSection.ProgressForm.UpdateTableStatus(ThisSection);

            bool Closed = false;
            // Status is a set of flags; the Problems flag is kept through every change below.
            foreach (C_Round Round in ThisMovement.Rounds.Where(x => x.RoundNbr < PassedRound))
            {
                if ((Round.Status & C_Round.State.Not_Started) != 0)
                    Round.Status = C_Round.State.Skipped | (Round.Status & C_Round.State.Problems);
                else if ((Round.Status & C_Round.State.Started) == C_Round.State.Started)
                {
                    Round.Status = C_Round.State.Incomplete | (Round.Status & C_Round.State.Problems);
                    Round.TimeFinished = DateTime.Now;
                    foreach (C_Result Result in ThisSection.Boards.SelectMany(x => x.Results).Where(x => x.Round == Round.RoundNbr && x.Status == C_Result.State.NotPlayed
                        && !(ThisSection.MissingPair && (x.NS == ThisSection.MissingPairNbr || x.EW == ThisSection.MissingPairNbr))))
                        Round.ProblemResults.Add(Problem(Result, C_ProblemResult.Type.Missing));
                    // For example, 12 results per round with 9 good results leaves 3 missing.
                    Round.NbrMissingResults = ThisSection.ResultsPerRound - Round.NbrGoodResults;
                }
                else continue;
                Closed = true;
            }
            if (!Closed) return;
            // The counts are taken over all rounds; Finished and Incomplete rounds both count as
            // played.
            ThisSection.RoundsSkipped = ThisMovement.Rounds.Count(x => x.Status == C_Round.State.Skipped);
            ThisSection.RoundsPlayed = ThisMovement.Rounds.Count(x => (x.Status & (C_Round.State.Finished | C_Round.State.Incomplete)) != 0);
            ThisSection.ProgressForm.UpdateRoundStatus(ThisSection);
        }

        /// <summary>
        /// Gives each player reported at a table (round 0 = the start) to the team seated there,
        /// by EBU or club number as the settings say, named from the player database if known.
        /// </summary>
        private static bool ReadPlayerNumbers(OleDbConnection Cn, C_Section ThisSection)
        {
            bool Pairs = ThisSection.Event.Class == S_Globals.MovementClass.Pairs;
            bool EBUNbrs = C_Settings.PlayerIdMethod == "EBU Number";
            // All rows are read, and the reader closed, before the UPDATE commands below run on
            // the same connection.
            List<object[]> Rows = [];
            using (OleDbDataReader Rdr = Command(Cn, "SELECT [Table], [Direction], [Number], [Name], [Round] FROM [PlayerNumbers] WHERE [Section] = ? AND [Processed] = False", ThisSection.ID).ExecuteReader())
                while (Rdr.Read()) Rows.Add([Convert.ToInt32(Rdr["Table"]), Convert.ToString(Rdr["Direction"]), Convert.ToString(Rdr["Number"]), Convert.ToString(Rdr["Name"]), Convert.ToInt32(Rdr["Round"])]);

            foreach (object[] Row in Rows)
            {
                int Table = (int)Row[0], Round = (int)Row[4];
                string Dir = (string)Row[1];
                // Round 0 is looked up as round 1. An unknown round or table gives a null Tc and
                // therefore team number 0.
                C_TableConfig Tc = ThisSection.Movements[0].Rounds.Find(x => x.RoundNbr == Math.Max(Round, 1))?.TableConfigs.Find(x => x.TableNbr == Table);
                bool NS = Dir == "N" || Dir == "S";
                // Without pairs, N and E take the config's NS and EW numbers and S and W its
                // player numbers; any other direction is treated as W. With pairs, N and S get the
                // NS pair unless the table is switched; for example, E at a switched table gets
                // NSPairNbr.
                int TeamNbr = !Pairs ? Dir switch { "N" => Tc?.NSPairNbr ?? 0, "E" => Tc?.EWPairNbr ?? 0, "S" => Tc?.SPlayerNbr ?? 0, _ => Tc?.WPlayerNbr ?? 0 }
                    : NS != (Tc?.Switched ?? false) ? Tc?.NSPairNbr ?? 0 : Tc?.EWPairNbr ?? 0;
                // With pairs and more than one winner, an NS team and an EW team can share a
                // number, so IsNS must also match.
                C_Team Team = ThisSection.Teams.Find(x => x.TeamNbr == TeamNbr && (!Pairs || ThisSection.Event.NbrWinners == 1 || x.IsNS == NS));
                if (Team != null)
                {
                    // With pairs, N and E are member 0 and S and W are member 1; otherwise every
                    // direction is member 0 of its own team.
                    C_TeamMember Member = Team.TeamMembers[Pairs && (Dir == "S" || Dir == "W") ? 1 : 0];
                    // A number that does not parse gives 0; it is stored as such and skips the
                    // database lookup.
                    _ = int.TryParse((string)Row[2], out int Nbr);
                    if (EBUNbrs) Member.EBUNbr = Nbr; else Member.MemberNbr = Nbr;
                    C_PlayerDatabase.C_PlayerData Player = Nbr > 0 ? C_PlayerDatabase.FindPlayer(Member, EBUNbrs) : null;
                    // A player found in the database supplies the name and both numbers; otherwise
                    // the name entered at the table is used.
                    Member.Name = Player != null ? (Player.FirstName + " " + Player.Surname).Trim() : (string)Row[3];
                    if (Player != null) { Member.EBUNbr = Player.ebu; Member.MemberNbr = Player.ClubId; }
                    C_HistoryLog.Log($"C_Bridgemate.ReadPlayerNumbers - Section {ThisSection.Letter}, Table {Table}, Round {Round}, {Dir}: Team {TeamNbr}, {Nbr} {Member.Name}");
                }
                // The row is marked processed even when no team matched, so it is never read
                // again; it is keyed by section, table, direction and round.
                Command(Cn, "UPDATE [PlayerNumbers] SET [Processed] = True WHERE [Section] = ? AND [Table] = ? AND [Direction] = ? AND [Round] = ?", ThisSection.ID, Table, Dir, Round).ExecuteNonQuery();
            }
            // True whenever any row was read, even if none matched, so the caller refreshes player
            // status.
            return Rows.Count > 0;
        }

        /// <summary>
        /// Enters each new result into its board: Bridgemate's "4 S x" becomes "4SX", a lead
        /// "S10" becomes "10S", and "+1" becomes tricks. A result played the wrong way is included
        /// and noted; one matching no seating is only noted. Rounds start and finish as results come.
        /// </summary>
        private static bool ReadReceivedData(OleDbConnection Cn, C_Section ThisSection)
        {
            bool Pairs = ThisSection.Event.Class == S_Globals.MovementClass.Pairs;
            List<Dictionary<string, object>> Rows = [];
            // Rows are taken in ID order, so a later entry for the same board overwrites an
            // earlier one.
            using (OleDbDataReader Rdr = Command(Cn, "SELECT * FROM [ReceivedData] WHERE [Section] = ? AND [Processed] = False AND [Erased] = False ORDER BY [ID]", ThisSection.ID).ExecuteReader())
                while (Rdr.Read()) Rows.Add(Enumerable.Range(0, Rdr.FieldCount).ToDictionary(Rdr.GetName, i => Rdr[i]));

            foreach (Dictionary<string, object> Row in Rows)
            {
                int Rnd = Convert.ToInt32(Row["Round"]), Tab = Convert.ToInt32(Row["Table"]), Brd = Convert.ToInt32(Row["Board"]);
                int PairNS = Convert.ToInt32(Row["PairNS"]), PairEW = Convert.ToInt32(Row["PairEW"]);
                // Spaces are removed and letters upper-cased, so "4 s x" becomes "4SX".
                string Bid = Convert.ToString(Row["Contract"]).Replace(" ", string.Empty).ToUpper();
                C_Round Round = ThisSection.Movements[0].Rounds.Find(x => x.RoundNbr == Rnd);
                C_Board Board = ThisSection.Boards.Find(x => x.BoardNbr == Brd);
                C_Result Result = Board?.Results.Find(x => x.Round == Rnd && x.Table == Tab);
                // The row is marked processed before any check, so a row for a round not in the
                // movement is simply dropped.
                Command(Cn, "UPDATE [ReceivedData] SET [Processed] = True WHERE [ID] = ?", Row["ID"]).ExecuteNonQuery();
                if (Round == null) continue;

                // UnExpected means no result is expected for this board, round and table, or (with
                // pairs) the two numbers match the seating in neither order. WrongWay means the
                // numbers match but are swapped, and Undetermined means there is no problem. For
                // example, with 3 v 7 expected, 7 v 3 is WrongWay and 3 v 8 is UnExpected.
                C_ProblemResult.Type Type = Result == null || Pairs && !(Result.NS == PairNS && Result.EW == PairEW || Result.NS == PairEW && Result.EW == PairNS)
                    ? C_ProblemResult.Type.UnExpected : Pairs && Result.NS != PairNS ? C_ProblemResult.Type.WrongWay : C_ProblemResult.Type.Undetermined;
                // An unexpected result gets a new record that is never added to the board; it only
                // feeds the problem list.
                if (Type == C_ProblemResult.Type.UnExpected)
                    Result = new C_Result { Board = Brd, Round = Rnd, Table = Tab };
                // The result is first removed from every team, so re-entering it does not add it
                // to a team twice in AddResultToTeams.
                foreach (C_Team Team in ThisSection.Teams) Team.Results.Remove(Result);
                // A result that was already played is updated, but below it is not counted again
                // as a good result.
                bool WasPlayed = Result.Status != C_Result.State.NotPlayed;
                // With pairs, the received numbers are stored, so a wrong-way result keeps the
                // seating that was actually played.
                if (Pairs) { Result.NS = PairNS; Result.EW = PairEW; }
                else { Result.N = PairNS; Result.E = PairEW; Result.S = Convert.ToInt32(Row["South"]); Result.W = Convert.ToInt32(Row["West"]); }
                // A passed-out board has no declarer.
                Result.Bid = Bid == "PASS" ? "Passed Out" : Bid;
                Result.By = Bid == "PASS" ? string.Empty : Convert.ToString(Row["NS/EW"]);
                // A leading suit letter is moved to the end: "S10" becomes "10S" and "HA" becomes
                // "AH"; text that does not start with C, D, H or S is left unchanged.
                Result.Lead = Regex.Replace(Convert.ToString(Row["LeadCard"]), "^([CDHS])(.+)$", "$2$1");
                Result.Tricks = C_Utilities.ConvertResult(Bid, Convert.ToString(Row["Result"]));
                Result.Remarks = Convert.ToString(Row["Remarks"]);
                // Any nonzero SuspiciousContract adds the Suspicious flag to Good.
                Result.Status = C_Result.State.Good | (Convert.ToInt32(Row["SuspiciousContract"]) != 0 ? C_Result.State.Suspicious : 0);
                C_HistoryLog.Log($"C_Bridgemate.ReadReceivedData - Section {ThisSection.Letter}, Round {Rnd}, Table {Tab}, Board {Brd}: {PairNS} v {PairEW}, {Result.Bid} by {Result.By}, {Result.Tricks} tricks {Type}");

                // WrongWay and UnExpected results are both added to NbrUnexpectedResults; WrongWay
                // also has its own counter, and both set the round's Problems flag.
                if (Type != C_ProblemResult.Type.Undetermined)
                {
                    C_ProblemResult ProblemResult = Problem(Result, Type);
                    Round.ProblemResults.Add(ProblemResult);
                    Round.NbrUnexpectedResults++;
                    if (Type == C_ProblemResult.Type.WrongWay) Round.NbrWrongWayResults++;
                    Round.Status |= C_Round.State.Problems;
                    // The box is modeless and is skipped while DisableMessages is set.
                    if (!DisableMessages)
                        C_Utilities.ModelessMsgBox(ThisSection.ProgressForm, $"Section {ThisSection.Letter}, Round {Rnd}, Table {Tab}, Board {Brd}: {ProblemResult.GetProblemType()}");
                    // An unexpected result stops here: it is not scored, does not start the round
                    // and does not count as good.
                    if (Type == C_ProblemResult.Type.UnExpected) continue;
                }
                if ((Result.Status & C_Result.State.Suspicious) != 0) Round.NbrSuspiciousResults++;
                // Scoring order: the result's score, the board score, the teams, then board points
                // for this section and for the matching board of the event's multi-section, if
                // there is one.
                Result.CalculateResultScore();
                Result.SetBoardScore();
                Result.AddResultToTeams(ThisSection);
                Board.CalculateBoardPoints();
                ThisSection.Event.MultiSection?.Boards.Find(x => x.BoardNbr == Brd)?.CalculateBoardPoints();

                // The first result of a round that is not started or was skipped starts it.
                if ((Round.Status & (C_Round.State.Not_Started | C_Round.State.Skipped)) != 0)
                {
                    Round.Status = C_Round.State.Started | (Round.Status & C_Round.State.Problems);
                    Round.TimeStarted = DateTime.Now;
                }
                // CurrentRound only ever increases.
                ThisSection.CurrentRound = Math.Max(ThisSection.CurrentRound, Rnd);
                // A re-entered result stops here, so the round's good count is not doubled.
                if (WasPlayed) continue;
                // A Missing problem added by ReadTables for this board and table is cleared now
                // that the result has arrived.
                if (Round.ProblemResults.Find(x => x.ProblemType == C_ProblemResult.Type.Missing && x.Board == Brd && x.Table == Tab) is { } Missing)
                {
                    Round.ProblemResults.Remove(Missing);
                    Round.NbrMissingResults--;
                }
                // For example, with 12 results per round, the twelfth new result finishes a round
                // that is Started or Incomplete.
                if (++Round.NbrGoodResults >= ThisSection.ResultsPerRound && (Round.Status & (C_Round.State.Started | C_Round.State.Incomplete)) != 0)
                {
                    Round.Status = C_Round.State.Finished | (Round.Status & C_Round.State.Problems);
                    Round.TimeFinished = DateTime.Now;
                }
            }
            // The played count is recomputed once, after all rows are done.
            ThisSection.RoundsPlayed = ThisSection.Movements[0].Rounds.Count(x => (x.Status & (C_Round.State.Finished | C_Round.State.Incomplete)) != 0);
            return Rows.Count > 0;
        }

        /// <summary>
        /// The result's fields are copied into a new problem record.
        /// </summary>
        private static C_ProblemResult Problem(C_Result Result, C_ProblemResult.Type Type) => new()
        {
            ProblemType = Type, Board = Result.Board, Round = Result.Round, Table = Result.Table, NS = Result.NS, EW = Result.EW,
            N = Result.N, E = Result.E, S = Result.S, W = Result.W, Bid = Result.Bid, By = Result.By, Lead = Result.Lead, Tricks = Result.Tricks
        };
    }
}
