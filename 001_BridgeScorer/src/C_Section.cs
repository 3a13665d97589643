using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    /// <summary>
    /// One section of an event: its movement, boards and teams, its numbering (lowest table and
    /// team numbers, which run on from the previous section), its missing pair and its progress.
    /// The multi-section of an event is a C_Section too, with ID 1000 and the MultiSection state.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_Section : INotifyPropertyChanged
    {
        /// <summary>
        /// A new section is Not_Started (also called New). StateName is indexed by these values,
        /// so the two must keep the same order.
        /// </summary>
        public enum State { Not_Started, New = Not_Started, In_Progress, Finished, Saved, UnderReview, Corrected, Reviewed, Released, MultiSection, Hosting }

        public static string[] StateName = { "Not Started", "In Progress", "Finished", "Saved", "Under Review", "Corrected", "Reviewed", "Released", "Multi-section", "Hosting" };

        public event PropertyChangedEventHandler PropertyChanged;

        private State status = State.Not_Started;
        /// <summary>
        /// A change of state is reported through PropertyChanged.
        /// </summary>
        public State Status
        {
            get => status;
            set
            {
                if (status == value) return;
                status = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Status)));
            }
        }

        public int ID { get; set; }
        public int Index { get; set; }
        public string Letter { get; set; } = string.Empty;
        public C_Event Event { get; set; }
        public bool IsStatusChangeSubscribed { get; set; }

        public List<C_Movement> Movements = new(2);
        public List<C_Board> Boards = new(36);
        public List<C_Team> Teams = new(30);

        public F_SectionInProgress ProgressForm { get; set; }
        public UC_SectionData UserControl { get; set; }
        public TabPage TabControl { get; set; }
        public Bitmap ResultsBitmap { get; set; }
        public System.Timers.Timer AccessReadTimer { get; set; }
        public string DealFile { get; set; } = string.Empty;
        public int XMLStartIndex { get; set; }
        public DateTime SectionStart { get; set; }

        public int NbrTeams { get; set; }
        public int NbrRounds { get; set; }
        public int BoardsPerRound { get; set; }
        public int NbrBoards { get; set; }
        public int ResultsPerRound { get; set; }

        // 0 until the section is first numbered by UpdateSectionData or read from the event file
        public int LowestTable { get; set; }
        public int LowestTeam { get; set; }
        public int LowestEWTeam { get; set; }

        public bool MissingPair { get; set; }
        public int MissingPairTable { get; set; }
        public int MissingPairNbr { get; set; }
        public bool IsNSMissing { get; set; }

        public int UnidentifiedPlayers { get; set; }
        public int TablesStarted { get; set; }
        public int RoundsPlayed { get; set; }
        public int RoundsSkipped { get; set; }
        public int CurrentRound { get; set; }

        /// <summary>
        /// Gives the section the next ID above the highest in use (callers may replace it, e.g. by
        /// C_BridgeScorer.GapEliminator), adds it to C_BridgeScorer.Sections and gives it one movement.
        /// </summary>
        public C_Section(out int id)
        {
            ID = C_BridgeScorer.HighestSectionID + 1;
            id = ID;
            C_BridgeScorer.Sections.Add(this);
            Movements.Add(new C_Movement(this));
        }

        /// <summary>
        /// 1 gives "A", 26 "Z", 27 "AA"; ID 1000 is the multi-section, "Across the Field".
        /// </summary>
        public string SectionIDToLetter(int SectionID)
        {
            if (SectionID == 1000) return "Across the Field";
            string Text = string.Empty;
            for (; SectionID > 0; SectionID = (SectionID - 1) / 26)
            {
                Text = (char)('A' + (SectionID - 1) % 26) + Text;
            }
            return Text;
        }

        /// <summary>
        /// Takes the number of teams, rounds and boards per round from the section's control panel.
        /// </summary>
        public void InitialiseStatic(UC_SectionData SectionData)
        {
            UserControl = SectionData;
            NbrTeams = (int)SectionData.NUD_NumberOfTeams.Value;
            NbrRounds = (int)SectionData.NUD_NumberOfRounds.Value;
            BoardsPerRound = (int)SectionData.NUD_BoardsPerRound.Value;
            Movements[0].Class = (int)Event.Class;
            C_HistoryLog.Log($"C_Section.InitialiseStatic - Event {Event.EventIndex + 1}, Section {Letter}, Teams {NbrTeams}, Rounds {NbrRounds}, Boards per Round {BoardsPerRound}");
        }

        /// <summary>
        /// Clears what play builds up: progress counts, boards, the teams' results, the rounds'
        /// result counts and the tables' log-ons.
        /// </summary>
        public void InitialiseDynamic()
        {
            RoundsPlayed = 0;
            RoundsSkipped = 0;
            CurrentRound = 0;
            TablesStarted = 0;
            ResultsBitmap = null;
            Boards.Clear();
            foreach (C_Team Team in Teams)
            {
                Team.Results.Clear();
            }
            UnidentifiedPlayers = Teams.Sum(x => x.TeamMembers.Count);
            foreach (C_Round Round in Movements[0].Rounds)
            {
                Round.Status = C_Round.State.Not_Started;
                Round.NbrGoodResults = Round.NbrUnexpectedResults = Round.NbrMissingResults = Round.NbrWrongWayResults = Round.NbrSuspiciousResults = 0;
                Round.ProblemResults.Clear();
            }
            foreach (C_Table Table in Movements[0].Tables)
            {
                Table.LogOnOff = C_Table.State.Not_Logged_On;
            }
            C_HistoryLog.Log($"C_Section.InitialiseDynamic - Event {Event.EventIndex + 1}, Section {Letter}");
        }

        /// <summary>
        /// Boards are the movement's board sets times the boards per round.
        /// </summary>
        public void CalcNbrBoards()
        {
            NbrBoards = Movements[0].NbrBrdSets * BoardsPerRound;
        }

        /// <summary>
        /// Run after a movement is read: numbers its tables and the section's teams from the
        /// section's lowest table and team numbers. A section of a new event that has not started
        /// (or one never numbered) follows on from the previous section, e.g. after tables 1-7 and
        /// pairs 1-14 it starts at table 8 and pair 15, and the unstarted section after it follows
        /// on in turn; otherwise the numbers the section holds are kept.
        /// </summary>
        public void UpdateSectionData()
        {
            C_Movement Movement = Movements[0];
            bool TwoWinners = Event.NbrWinners == 2;
            int Position = Event.Sections.IndexOf(this);
            bool Renumber = LowestTable == 0 || ((Event.Status & C_Event.State.New) == C_Event.State.New && Status == State.Not_Started);

            if (Renumber)
            {
                int OldLowestTable = LowestTable;
                C_Section Previous = Position > 0 ? Event.Sections[Position - 1] : null;
                LowestTable = Previous == null ? 1 : Previous.LowestTable + Previous.Movements[0].NbrTables;
                LowestTeam = Previous == null ? 1 : Previous.Teams.Where(x => !TwoWinners || x.IsNS).Select(x => x.TeamNbr).DefaultIfEmpty(Previous.LowestTeam - 1).Max() + 1;
                LowestEWTeam = !TwoWinners ? 0 : Previous == null ? 1 : Previous.Teams.Where(x => !x.IsNS).Select(x => x.TeamNbr).DefaultIfEmpty(Previous.LowestEWTeam - 1).Max() + 1;
                if (MissingPair && OldLowestTable > 0) MissingPairTable += LowestTable - OldLowestTable;
            }

            // The teams carry the movement's numbers, so both move by the same amounts
            ShiftTeams(LowestTeam - Movement.MvmtLowestTeam, TwoWinners ? LowestEWTeam - Movement.MvmtLowestEWTeam : LowestTeam - Movement.MvmtLowestTeam);
            Movement.UpdateMovementLowestValues(Movement, LowestTable, LowestTeam, LowestEWTeam);
            CalculateMissingPairNbr();
            C_HistoryLog.Log($"C_Section.UpdateSectionData - Event {Event.EventIndex + 1}, Section {Letter}, Lowest Table {LowestTable}, Lowest Team {LowestTeam}, Lowest EW Team {LowestEWTeam}, Missing Pair {MissingPairNbr}");

            if (Renumber && Position + 1 < Event.Sections.Count && Event.Sections[Position + 1].Status == State.Not_Started)
            {
                Event.Sections[Position + 1].UpdateSectionData();
                Event.Sections[Position + 1].UserControl?.DisplayMovement();
            }
        }

        /// <summary>
        /// Takes new lowest table and team numbers once the movement already carries them: the
        /// teams and the missing pair's table move by the same amounts.
        /// </summary>
        public void UpdateSectionLowestValues(int NewLowestTable, int NewLowestTeam, int NewLowestEWTeam)
        {
            ShiftTeams(NewLowestTeam - LowestTeam, Event.NbrWinners == 2 ? NewLowestEWTeam - LowestEWTeam : NewLowestTeam - LowestTeam);
            if (MissingPair) MissingPairTable += NewLowestTable - LowestTable;
            LowestTable = NewLowestTable;
            LowestTeam = NewLowestTeam;
            LowestEWTeam = NewLowestEWTeam;
            CalculateMissingPairNbr();
            C_HistoryLog.Log($"C_Section.UpdateSectionLowestValues - Event {Event.EventIndex + 1}, Section {Letter}, Lowest Table {LowestTable}, Lowest Team {LowestTeam}, Lowest EW Team {LowestEWTeam}");
        }

        // With two winners EW pairs have their own numbering; otherwise every team moves alike
        private void ShiftTeams(int TeamAdj, int EWTeamAdj)
        {
            foreach (C_Team Team in Teams)
            {
                Team.TeamNbr += Event.NbrWinners == 2 && !Team.IsNS ? EWTeamAdj : TeamAdj;
            }
        }

        /// <summary>
        /// Run on a section just removed from its event: the sections numbered above it that have
        /// not started move down into the gap it leaves, tables and teams alike.
        /// </summary>
        public void RenumberTeams()
        {
            List<C_Section> Above = Event.Sections.FindAll(x => x != this && x.Status == State.Not_Started && x.LowestTable > LowestTable);
            if (LowestTable == 0 || Above.Count == 0) return;

            C_Section Next = Above.OrderBy(x => x.LowestTable).First();
            int TableAdj = LowestTable - Next.LowestTable;
            int TeamAdj = LowestTeam - Next.LowestTeam;
            int EWTeamAdj = LowestEWTeam - Next.LowestEWTeam;
            foreach (C_Section Section in Above)
            {
                C_Movement Movement = Section.Movements[0];
                Movement.UpdateMovementLowestValues(Movement, Section.LowestTable + TableAdj, Section.LowestTeam + TeamAdj, Section.LowestEWTeam + EWTeamAdj);
                Section.UpdateSectionLowestValues(Section.LowestTable + TableAdj, Section.LowestTeam + TeamAdj, Section.LowestEWTeam + EWTeamAdj);
                Section.UserControl?.DisplayMovement();
            }
            C_HistoryLog.Log($"C_Section.RenumberTeams - Event {Event.EventIndex + 1}, Section {Letter} removed: {Above.Count} Section(s) renumbered by {TableAdj} Tables and {TeamAdj} Teams");
        }

        /// <summary>
        /// The missing pair is the one sitting NS or EW (IsNSMissing) at the missing pair's table
        /// in round 1; a table outside the section's tables is taken as its last table. 0 when
        /// there is no missing pair.
        /// </summary>
        public void CalculateMissingPairNbr()
        {
            C_Movement Movement = Movements[0];
            int LastTable = LowestTable + Movement.NbrTables - 1;
            if (MissingPair && (MissingPairTable < LowestTable || MissingPairTable > LastTable)) MissingPairTable = LastTable;

            C_TableConfig Table = MissingPair && Movement.Rounds.Count > 0 ? Movement.Rounds[0].TableConfigs.Find(x => x.TableNbr == MissingPairTable) : null;
            MissingPairNbr = Table == null ? 0 : IsNSMissing ? Table.NSPairNbr : Table.EWPairNbr;
        }

        /// <summary>
        /// Gives each table of the movement its end of round moves: NS (or N), EW (or E), S and W.
        /// </summary>
        public void EndOfRoundMovements()
        {
            C_Movement Movement = Movements[0];
            foreach (C_Table Table in Movement.Tables)
            {
                S_TableMovement Moves = Movement.TableMovements.Find(x => x.TableNbr == Table.TableNbr);
                Table.TableMoves[0] = Moves.NSMovement ?? string.Empty;
                Table.TableMoves[1] = Moves.EWMovement ?? string.Empty;
                Table.TableMoves[2] = Moves.SMovement ?? string.Empty;
                Table.TableMoves[3] = Moves.WMovement ?? string.Empty;
            }
        }

        /// <summary>
        /// Creates boards 1 to NbrBoards (Boards[n - 1] is board n), each holding an unplayed
        /// result for every round and table that plays it. False if the number of boards does not
        /// match the movement's board sets.
        /// </summary>
        public bool CreateBoardList()
        {
            C_Movement Movement = Movements[0];
            Boards.Clear();
            if (NbrBoards != Movement.NbrBrdSets * BoardsPerRound)
            {
                C_HistoryLog.Log($"C_Section.CreateBoardList - Event {Event.EventIndex + 1}, Section {Letter}: {NbrBoards} Boards do not match {Movement.NbrBrdSets} Board Sets of {BoardsPerRound} Boards", true, false, Color.Red);
                return false;
            }

            for (int BoardNbr = 1; BoardNbr <= NbrBoards; BoardNbr++)
            {
                Boards.Add(new C_Board(this) { BoardNbr = BoardNbr });
            }

            foreach (C_Round Round in Movement.Rounds)
            {
                foreach (C_TableConfig Table in Round.TableConfigs)
                {
                    // Board set 2 of 3 boards per round holds boards 4 to 6
                    for (int BoardNbr = (Table.BoardSetNbr - 1) * BoardsPerRound + 1; BoardNbr <= Table.BoardSetNbr * BoardsPerRound; BoardNbr++)
                    {
                        C_Result Result = new() { Board = BoardNbr, Round = Round.RoundNbr, Table = Table.TableNbr, Status = C_Result.State.NotPlayed };
                        if (Event.Class == S_Globals.MovementClass.Pairs)
                        {
                            // An arrow-switched table has the movement's NS pair sitting EW
                            Result.NS = Table.Switched ? Table.EWPairNbr : Table.NSPairNbr;
                            Result.EW = Table.Switched ? Table.NSPairNbr : Table.EWPairNbr;
                        }
                        else
                        {
                            Result.N = Table.NSPairNbr;
                            Result.E = Table.EWPairNbr;
                            Result.S = Table.SPlayerNbr;
                            Result.W = Table.WPlayerNbr;
                        }
                        Boards[BoardNbr - 1].Results.Add(Result);
                    }
                }
            }
            C_HistoryLog.Log($"C_Section.CreateBoardList - Event {Event.EventIndex + 1}, Section {Letter}, {Boards.Count} Boards created");
            return true;
        }

        /// <summary>
        /// For a saved section never opened in this session: builds its boards, reads its players
        /// and results from the event file, scores them and totals the teams.
        /// </summary>
        public bool UpdateSectionLists(F_Event EventForm)
        {
            C_HistoryLog.Log($"C_Section.UpdateSectionLists - Event {Event.EventIndex + 1}, Section {Letter}");
            foreach (C_Team Team in Teams)
            {
                Team.Results.Clear();
                Team.IsMissingPair = MissingPair && Team.TeamNbr == MissingPairNbr && Team.IsNS == IsNSMissing;
            }

            if (!CreateBoardList() || !Event.XMLDescriptor.ReadPlayers(this) || !Event.XMLDescriptor.ReadResults(this))
            {
                C_HistoryLog.Log($"C_Section.UpdateSectionLists - Event {Event.EventIndex + 1}, Section {Letter}: unable to read the Section from the Event file", true, false, Color.Red);
                using (new CenterWinDialog(EventForm))
                {
                    MessageBox.Show(EventForm, $"Unable to read Section {Letter} from the Event file", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

            ScoreResults();
            UpdateTeamPoints();
            return true;
        }

        /// <summary>
        /// Each result is rescored and added to its teams before the board's points are worked
        /// out. Missing results are scored but left out of team totals.
        /// </summary>
        public void ScoreResults()
        {
            foreach (C_Board Board in Boards)
            {
                foreach (C_Result Result in Board.Results)
                {
                    Result.CalculateResultScore();
                    Result.SetBoardScore();
                    if (Result.Status != C_Result.State.NotPlayed)
                    {
                        Result.AddResultToTeams(this);
                    }
                }
                Board.CalculateBoardPoints();
            }
        }

        /// <summary>
        /// Totals each team's points over its results and ranks the teams (NS and EW apart with two
        /// winners), in points set 1 for the multi-section and 0 otherwise. Match points of a board
        /// played fewer times than the most played board are first factored up (Neuberg:
        /// (MPs + 1) × most / played - 1), so every board has the same top. An artificial score
        /// (AVE-, AVE, AVE+) counts 40, 50 or 60% of the top; suspicious results count nothing
        /// until resolved. Cross-IMPs are factored by the most boards any team played over the
        /// team's own. Tied teams share a position and the master points of the places they
        /// hold (Event.MstrPntSchemas), rounded up.
        /// </summary>
        public void UpdateTeamPoints()
        {
            int Set = Status == State.MultiSection ? 1 : 0;
            bool MPs = Event.ScoringMethod == S_Globals.ScoringMethod.MatchPoints;
            int MostResults = Boards.Select(x => x.ResultSets.Count > 0 ? x.ResultSets[0].NbrResults : 0).DefaultIfEmpty(0).Max();
            double Top = 2 * Math.Max(MostResults - 1, 0);

            C_HistoryLog.Log(C_HistoryLog.LogLevel.Scores, $"C_Section.UpdateTeamPoints - Event {Event.EventIndex + 1}, Section {Letter}, Most Results on a Board {MostResults}");

            foreach (C_Board Board in Boards)
            {
                Board.IsUnderplayedAdjusted = false;
                if (!MPs) continue;
                foreach (C_Result Result in Board.Results)
                {
                    // As in C_Board: fouled results are scored in the second results set;
                    // artificial and other fouled results, and unplayed ones, in none
                    int ResultSet = Result.Status == C_Result.State.Fouled ? 1 : 0;
                    if (Result.Status == C_Result.State.NotPlayed || (ResultSet == 0 && (Result.Status & (C_Result.State.Fouled | C_Result.State.Artificial)) != 0) ||
                        Board.ResultSets.Count <= ResultSet || Board.ResultSets[ResultSet].NbrResults == 0) continue;

                    double Factor = (double)MostResults / Board.ResultSets[ResultSet].NbrResults;
                    C_PointsSet Points = Result.PointsSets[Set];
                    Points.NSAdjustedMPs = (Points.NSMPs + 1) * Factor - 1;
                    Points.EWAdjustedMPs = (Points.EWMPs + 1) * Factor - 1;
                    Board.IsUnderplayedAdjusted |= Factor != 1;
                }
            }

            Dictionary<C_Team, int> BoardsPlayed = new();
            foreach (C_Team Team in Teams)
            {
                C_Team.C_TeamPointsSet Points = Team.TeamPointsSets[Set];
                Points.AdjustedMPs = Points.MaxMPs = Points.AdjustedXIMPs = 0;
                Points.Position = Points.MasterPoints = 0;
                BoardsPlayed[Team] = 0;
                foreach (C_Result Result in Team.Results)
                {
                    if (Result.Status == C_Result.State.NotPlayed || (Result.Status & C_Result.State.Suspicious) == C_Result.State.Suspicious) continue;

                    bool NS = Event.Class == S_Globals.MovementClass.Pairs ? (Event.NbrWinners == 2 ? Team.IsNS : Result.NS == Team.TeamNbr) : (Result.N == Team.TeamNbr || Result.S == Team.TeamNbr);
                    Points.MaxMPs += Top;
                    if ((Result.Status & C_Result.State.Artificial) == C_Result.State.Artificial)
                    {
                        string Score = NS ? Result.NSScore : Result.EWScore;
                        Points.AdjustedMPs += Top * (Score == "AVE+" ? 0.6 : Score == "AVE-" ? 0.4 : 0.5);
                        continue;
                    }
                    Points.AdjustedMPs += NS ? Result.PointsSets[Set].NSAdjustedMPs : Result.PointsSets[Set].EWAdjustedMPs;
                    Points.AdjustedXIMPs += NS ? Result.PointsSets[Set].NSAdjustedXIMPs : Result.PointsSets[Set].EWAdjustedXIMPs;
                    BoardsPlayed[Team]++;
                }
                Points.Percentage = Points.MaxMPs > 0 ? Points.AdjustedMPs / Points.MaxMPs : 0;
            }

            int MostPlayed = BoardsPlayed.Values.DefaultIfEmpty(0).Max();
            foreach (C_Team Team in Teams)
            {
                Team.TeamPointsSets[Set].XIMPFactor = BoardsPlayed[Team] > 0 ? (double)MostPlayed / BoardsPlayed[Team] : 0;
            }

            Event.MstrPntSchemas.TryGetValue(this, out List<int> Schema);
            double TeamScore(C_Team Team) => Math.Round(MPs ? Team.TeamPointsSets[Set].Percentage : Team.TeamPointsSets[Set].AdjustedXIMPs * Team.TeamPointsSets[Set].XIMPFactor, 6);
            foreach (IGrouping<bool, C_Team> Ranking in Teams.Where(x => !x.IsMissingPair).GroupBy(x => Event.NbrWinners == 2 && x.IsNS))
            {
                List<C_Team> Ranked = Ranking.OrderByDescending(TeamScore).ToList();
                int First = 0;
                while (First < Ranked.Count)
                {
                    int Last = First + 1;
                    while (Last < Ranked.Count && TeamScore(Ranked[Last]) == TeamScore(Ranked[First])) Last++;
                    double Award = Schema == null ? 0 : Enumerable.Range(First, Last - First).Sum(Place => Place < Schema.Count ? Schema[Place] : 0) / (double)(Last - First);
                    for (int Tied = First; Tied < Last; Tied++)
                    {
                        Ranked[Tied].TeamPointsSets[Set].Position = First + 1;
                        Ranked[Tied].TeamPointsSets[Set].MasterPoints = (int)Math.Ceiling(Award);
                    }
                    First = Last;
                }
            }
        }

        /// <summary>
        /// Ends the section's form after the user confirmed the abort. A section in play, or
        /// finished but not saved, goes back to not started and loses its results; a historic
        /// section under review, or being corrected (whose edits are dropped), is left reviewed.
        /// </summary>
        public void AbortSection()
        {
            C_HistoryLog.Log($"C_Section.AbortSection - Event {Event.EventIndex + 1}, Section {Letter}, State {Status}", true, true, Color.Blue);
            switch (Status)
            {
                case State.In_Progress:
                    AccessReadTimer = null;
                    C_ReportingSystem.DecrementUsers(Event);
                    Boards.Clear();
                    Status = State.Not_Started;
                    break;
                case State.Finished:
                    Boards.Clear();
                    Status = State.Not_Started;
                    break;
                case State.Corrected:
                    // With no boards, the section is read again from the event file when next needed
                    Boards.Clear();
                    Status = State.Reviewed;
                    break;
                case State.UnderReview:
                    Status = State.Reviewed;
                    break;
            }

            Event.UpdateMstrPntSchemas();   // the awards are worked out again for the field without this section's boards
            if (ProgressForm != null) ProgressForm.OKtoClose = true;
            UserControl?.ConfigureSectionControls();
            Event.EventForm?.ConfigureEventControls();
        }
    }
}
