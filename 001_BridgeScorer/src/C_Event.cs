using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Bridge_Scorer
{
    /// <summary>
    /// One event: its details, its physical sections and, once it has two or more sections, the
    /// multi-section that combines them. It saves itself as the .evnt text that C_XMLDescriptor
    /// reads back, writes USEBIO result files and uploads them to Bridgewebs and the EBU.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_Event
    {
        /// <summary>
        /// Bits, so an event can be, for example, Historic and Modified at once.
        /// </summary>
        [Flags]
        public enum State { New = 1, Historic = 2, Recovered = 4, Relaunched = 8, Modified = 16, BeingEdited = 32 }

        /// <summary>
        /// A row of the EBU master point scale (S_Globals.EBUBaseAwards): the award per contestant
        /// of the ranking for one-winner pairs, two-winner pairs and individual events.
        /// </summary>
        public class C_BaseAward
        {
            public string EBUStatus { get; set; } = string.Empty;
            public double Winners1 { get; set; }
            public double Winners2 { get; set; }
            public double Individual { get; set; }
        }

        /// <summary>
        /// A player whose EBU number is unknown to the EBU, or whose surname there differs from the
        /// club's, found while checking the players before the results are submitted.
        /// </summary>
        public class C_EBUProblem
        {
            public string Type { get; set; } = string.Empty;
            public int EbuId { get; set; }
            public string ClubName { get; set; } = string.Empty;
            public string EbuName { get; set; } = string.Empty;
        }

        public State Status { get; set; } = State.New;
        public int EventIndex { get; set; }
        public string EventName { get; set; } = string.Empty;
        public DateTime EventDate { get; set; } = DateTime.Now;
        public string EventFileName { get; set; } = string.Empty;
        public string DirectorName { get; set; } = string.Empty;
        public string ScorerName { get; set; } = string.Empty;
        public S_Globals.MovementClass Class { get; set; } = S_Globals.MovementClass.Pairs;
        public S_Globals.ScoringMethod ScoringMethod { get; set; } = S_Globals.ScoringMethod.MatchPoints;
        public int NbrWinners { get; set; } = 1;
        public int NbrSections { get; set; } = 1;
        public bool AcrossTheField { get; set; } = true;

        // Physical sections in ascending ID order; the multi-section is held apart
        public List<C_Section> Sections = new(10);
        public int SectionIndex { get; set; }
        public C_Section MultiSection { get; set; }

        public F_Event EventForm { get; set; }
        public C_XMLDescriptor XMLDescriptor { get; set; }

        // Deal file hands, read by ReadDealFile
        public List<C_HandRecord> HandRecords = new(36);
        public bool IsDealUpload { get; set; }

        // Result files and the Bridgewebs / EBU identities of this event
        public string USEBIO_BW { get; set; } = string.Empty;
        public string USEBIO_EBU { get; set; } = string.Empty;
        public int BridgewebsEventId { get; set; } = 1;
        public int EBUSessionId { get; set; } = -1;
        public string UMSCode { get; set; } = string.Empty;
        public bool IsSIM { get; set; }
        public string EBUSIMID { get; set; } = "-1";
        public string EBUSIMDescription { get; set; } = string.Empty;
        public string EBUSIMDate { get; set; } = string.Empty;

        // Master point awards by position (index 0 = 1st) of each scoring section, made by UpdateMstrPntSchemas
        public Dictionary<C_Section, List<int>> MstrPntSchemas = new();

        private C_WebClient BridgewebsClient;

        /// <summary>
        /// Match points and percentages are shown to C_Settings.ResultAccuracy decimal places.
        /// </summary>
        public NumberFormatInfo nfi => new() { NumberDecimalDigits = C_Settings.ResultAccuracy, PercentDecimalDigits = C_Settings.ResultAccuracy };
        public string XIMPFormat => "F" + C_Settings.ResultAccuracy;

        /// <summary>
        /// The event name without characters that a file name cannot hold, and with runs of spaces
        /// made single, as in the names of the event, interface and result files.
        /// </summary>
        public string CleanName => Regex.Replace(string.Concat((EventName ?? string.Empty).Split(Path.GetInvalidFileNameChars())), " {2,}", " ");

        public string EventTitle()
        {
            return $"Event {EventIndex + 1}:  {EventName}  {EventDate:dd-MMM-yyyy}  ({Status & ~State.BeingEdited})";
        }

        /// <summary>
        /// Makes current the section whose letter is the given letter number (A = 1, B = 2 ...).
        /// </summary>
        public void SetSectionIndex(int LetterNbr)
        {
            int Index = Sections.FindIndex(x => x.Letter[0] - 64 == LetterNbr);
            if (Index >= 0) SectionIndex = Index;
        }

        /// <summary>
        /// Names the reporting system's interface file after the event's date and name.
        /// </summary>
        public void RRSInterfaceName()
        {
            C_ReportingSystem.InterfaceFile = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + Properties.Settings.Default.BridgemateInterfaceSubFolder +
                                              EventDate.ToString("yyyy-MM-dd HH-mm") + " " + CleanName + ".bws";
            C_ReportingSystem.OleDbConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + C_ReportingSystem.InterfaceFile;
            C_HistoryLog.Log($"C_Event.RRSInterfaceName - Event {EventIndex + 1}, Interface file {C_ReportingSystem.InterfaceFile}");
        }

        #region Deal files
        /// <summary>
        /// Deal files are PBN files in the deal-file folder named from the event date, e.g.
        /// "2024-01-05.pbn"; one ending in a section's letter, e.g. "2024-01-05 B.pbn", belongs to
        /// that section alone. Returns true if any deal file was found.
        /// </summary>
        public bool CheckForDealFile()
        {
            string Folder = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + C_Settings.DealFileSubFolder;
            string[] Files = Directory.Exists(Folder) ? Directory.GetFiles(Folder, EventDate.ToString("yyyy-MM-dd") + "*.pbn") : [];
            Array.Sort(Files);
            string EventDealFile = Array.Find(Files, f => !Regex.IsMatch(Path.GetFileNameWithoutExtension(f), " [A-Z]{1,2}$")) ?? string.Empty;

            foreach (C_Section Section in Sections)
            {
                Section.DealFile = Array.Find(Files, f => Path.GetFileNameWithoutExtension(f).EndsWith(" " + Section.Letter)) ?? EventDealFile;
            }
            if (MultiSection != null) MultiSection.DealFile = EventDealFile;

            C_HistoryLog.Log($"C_Event.CheckForDealFile - Event {EventIndex + 1}, {Files.Length} Deal file(s) found in {Folder}");
            return Files.Length > 0;
        }

        /// <summary>
        /// Reads the hands of the current section's deal file from its [Board] and [Deal] tags. A
        /// deal such as "E:hand hand hand hand" lists the hands clockwise from East.
        /// </summary>
        public void ReadDealFile()
        {
            HandRecords.Clear();
            string DealFile = Sections.Count > SectionIndex ? Sections[SectionIndex].DealFile : string.Empty;
            if (string.IsNullOrEmpty(DealFile)) return;

            try
            {
                C_HandRecord Record = null;
                foreach (string Line in File.ReadAllLines(DealFile))
                {
                    Match Tag = Regex.Match(Line, "^\\[(Board|Deal) \"([^\"]*)\"\\]");
                    if (!Tag.Success) continue;
                    if (Tag.Groups[1].Value == "Board")
                    {
                        Record = new C_HandRecord { BoardsNbr = int.Parse(Tag.Groups[2].Value) };
                        HandRecords.Add(Record);
                    }
                    else if (Record != null && Tag.Groups[2].Value.Length > 2)
                    {
                        int First = "NESW".IndexOf(char.ToUpper(Tag.Groups[2].Value[0]));
                        string[] Hands = Tag.Groups[2].Value.Substring(2).Split(' ');
                        for (int h = 0; h < Hands.Length && h < 4; h++) Record.Hands[(First + h) % 4] = Hands[h];
                    }
                }
                C_HistoryLog.Log($"C_Event.ReadDealFile - Event {EventIndex + 1}, {HandRecords.Count} Boards read from Deal file {DealFile}");
            }
            catch (Exception ex)
            {
                HandRecords.Clear();
                C_HistoryLog.Log($"C_Event.ReadDealFile - Event {EventIndex + 1}, Unable to read Deal file {DealFile}", true, false, Color.Red);
                C_HistoryLog.Log(ex.Message, false, false, Color.Red);
            }
        }
        #endregion Deal files

        #region Multi-section
        // The sections scored across the field: physical ones that hold boards (one aborted or never started holds none)
        private IEnumerable<C_Section> ScoredSections => Sections.Where(x => x.Status != C_Section.State.MultiSection && x.Boards.Count > 0);

        /// <summary>
        /// Rebuilds the multi-section from the sections holding boards: their teams, and one
        /// board per board number holding every section's results of that board, then scores
        /// those boards across the field.
        /// </summary>
        public void UpdateMultiSectionLists()
        {
            if (MultiSection == null) return;

            MultiSection.Teams.Clear();
            MultiSection.Boards.Clear();
            MultiSection.NbrBoards = 0;

            foreach (C_Section Section in ScoredSections)
            {
                MultiSection.Teams.AddRange(Section.Teams);
                MultiSection.NbrBoards = Math.Max(MultiSection.NbrBoards, Section.NbrBoards);
                foreach (C_Board Board in Section.Boards)
                {
                    C_Board MultiBoard = MultiSection.Boards.Find(x => x.BoardNbr == Board.BoardNbr);
                    if (MultiBoard == null)
                    {
                        MultiBoard = new C_Board(MultiSection) { BoardNbr = Board.BoardNbr };
                        MultiSection.Boards.Add(MultiBoard);
                    }
                    MultiBoard.Results.AddRange(Board.Results);
                }
            }
            MultiSection.NbrTeams = MultiSection.Teams.Count;
            MultiSection.Boards.Sort((x, y) => x.BoardNbr.CompareTo(y.BoardNbr));

            foreach (C_Board MultiBoard in MultiSection.Boards) MultiBoard.CalculateBoardPoints();
            C_HistoryLog.Log($"C_Event.UpdateMultiSectionLists - Event {EventIndex + 1}, {MultiSection.Teams.Count} Teams, {MultiSection.Boards.Count} Boards");
        }

        /// <summary>
        /// The across-the-field window saves the event once no section is still in play and a
        /// section holds unsaved results; otherwise it can only be closed.
        /// </summary>
        public void ConfigureMultiSectionButtons()
        {
            F_SectionInProgress Form = MultiSection?.ProgressForm;
            if (Form == null) return;

            bool CanSave = AcrossTheField && !Sections.Any(x => x.Status == C_Section.State.In_Progress) &&
                           Sections.Any(x => x.Status == C_Section.State.Finished || x.Status == C_Section.State.Corrected);

            Form.B_End.Visible = CanSave;
            Form.B_End.Enabled = CanSave;
            Form.B_End.Text = "&Save";
            Form.B_Abort.Left = CanSave ? Form.Width / 2 + 27 : Form.Width / 2 - 37;
            Form.B_Abort.Text = "&Close";
            Form.B_Abort.Visible = true;
            Form.B_Abort.Enabled = true;
        }

        /// <summary>
        /// Works out the master points for each place of every ranking: each physical section, and
        /// the multi-section when scored across the field. First place gets the EBU base award for
        /// the club's status (C_Settings.EbuStatus) times the number of contestants in the ranking
        /// (all pairs, the pairs of one direction with two winners, or all players); the top third
        /// of the ranking are awarded, falling in equal steps. For example, 20 pairs with one
        /// winner at Club status give 120, 103, 86, 69, 51, 34 and 17.
        /// </summary>
        public void UpdateMstrPntSchemas()
        {
            C_BaseAward Award = S_Globals.EBUBaseAwards.Find(x => x.EBUStatus == C_Settings.EbuStatus) ?? S_Globals.EBUBaseAwards[0];
            double Base = Class == S_Globals.MovementClass.Individual ? Award.Individual : NbrWinners == 1 ? Award.Winners1 : Award.Winners2;

            MstrPntSchemas.Clear();
            foreach (C_Section Section in Sections)
            {
                MstrPntSchemas[Section] = MstrPntSchema(Base, Section.Teams);
            }
            if (MultiSection != null && AcrossTheField)
            {
                MstrPntSchemas[MultiSection] = MstrPntSchema(Base, ScoredSections.SelectMany(x => x.Teams).ToList());
            }
        }

        private List<int> MstrPntSchema(double Base, List<C_Team> Teams)
        {
            int Field = Teams.Count(x => !x.IsMissingPair && (NbrWinners == 1 || Class == S_Globals.MovementClass.Individual || x.IsNS));
            if (NbrWinners != 1 && Class == S_Globals.MovementClass.Pairs) Field = Math.Max(Field, Teams.Count(x => !x.IsMissingPair && !x.IsNS));

            int Places = (Field + 2) / 3;
            List<int> Schema = new(Places);
            for (int Place = 1; Place <= Places; Place++)
            {
                Schema.Add((int)Math.Round(Base * Field * (Places - Place + 1) / Places));
            }
            return Schema;
        }
        #endregion Multi-section

        #region Save Event
        /// <summary>
        /// Writes the event, its sections, players, results and arrow switches to EventFileName in
        /// the layout C_XMLDescriptor reads, and makes the saved text the event's descriptor.
        /// Returns "" on success, otherwise the error, which is also shown when Notify is set.
        /// </summary>
        public string SaveEvent(bool Notify)
        {
            if (string.IsNullOrEmpty(EventFileName))
            {
                EventFileName = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) + Properties.Settings.Default.EventSubFolder + EventDate.ToString("yyyy-MM-dd HH-mm") + " - " + CleanName + ".evnt";
            }

            // A new event held on the date of the club's next SIM Pairs heat is that heat
            if ((Status & State.New) == State.New && !IsSIM && C_Settings.NextEBUSIMId != "-1" && EventDate.ToString("dd-MM-yyyy") == C_Settings.NextEBUSIMDate)
            {
                IsSIM = true;
                EBUSIMID = C_Settings.NextEBUSIMId;
                EBUSIMDescription = C_Settings.NextEBUSIMDesc;
                EBUSIMDate = C_Settings.NextEBUSIMDate;
            }

            bool UsingEBUNumber = C_Settings.PlayerIdMethod == "EBU Number";
            string Version = Regex.Match(S_Globals.VersionNumber ?? string.Empty, @"\d+(\.\d+)*").Value;
            List<string> Lines =
            [
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\" ?>",
                "<!DOCTYPE event SYSTEM \"file:///BridgeGemEvent.dtd\">",
                $"<event Nbr=\"{EventIndex + 1}\" Name=\"{Enc(EventName)}\" Date=\"{EventDate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture)}\" Version=\"{(Version == string.Empty ? "0" : Version)}\" " +
                $"BridgewebsEventId=\"{BridgewebsEventId}\" EBUSessionId=\"{EBUSessionId}\" UMSCode=\"{EventUMSCode()}\">",
                $"\t<fileName>{Enc(Path.GetFileName(EventFileName))}</fileName>",
                $"\t<class>{Class}</class>",
                $"\t<scoringMethod>{ScoringMethod}</scoringMethod>",
                $"\t<director>{Enc(DirectorName)}</director>",
                $"\t<scorer>{Enc(ScorerName)}</scorer>",
                $"\t<simSession IsSIM=\"{IsSIM}\" Id=\"{Enc(EBUSIMID)}\" Description=\"{Enc(EBUSIMDescription)}\" Date=\"{EBUSIMDate}\"/>",
                $"\t<nbrWinners>{NbrWinners}</nbrWinners>",
                $"\t<nbrSections>{Sections.Count}</nbrSections>",
                $"\t<multiSection>{(AcrossTheField ? "Across the Field" : "Within Sections")}</multiSection>"
            ];

            foreach (C_Section Section in Sections)
            {
                C_Movement Movement = Section.Movements[0];
                int Saved = Section.Boards.Count == 0 && XMLDescriptor != null && (Status & State.New) == 0 ? XMLDescriptor.FindSection(Section.ID) : -1;
                Section.XMLStartIndex = Lines.Count;
                if (Saved >= 0)
                {
                    // A section not loaded since the event was read keeps its saved text
                    Lines.AddRange(XMLDescriptor.XMLLines.GetRange(Saved, XMLDescriptor.XMLLines.FindIndex(Saved, x => x == "\t</section>") - Saved + 1));
                    continue;
                }
                Lines.Add($"\t<section Id=\"{Section.ID}\" Letter=\"{Section.Letter}\">");
                Lines.Add($"\t\t<startTime>{Section.SectionStart:yyyy-MM-dd HH:mm:ss}</startTime>");
                Lines.Add($"\t\t<nbrTeams>{Section.NbrTeams}</nbrTeams>");
                Lines.Add($"\t\t<nbrRounds>{Section.NbrRounds}</nbrRounds>");
                Lines.Add($"\t\t<boardsPerRound>{Section.BoardsPerRound}</boardsPerRound>");
                Lines.Add($"\t\t<lowestTable Nbr=\"{Section.LowestTable}\"/>");
                Lines.Add($"\t\t<lowestNumberedNSPair Nbr=\"{Section.LowestTeam}\"/>");
                Lines.Add($"\t\t<lowestNumberedEWPair Nbr=\"{Section.LowestEWTeam}\"/>");
                Lines.Add(Section.MissingPair ? $"\t\t<missingPair Table=\"{Section.MissingPairTable}\" Direction=\"{(Section.IsNSMissing ? "NS" : "EW")}\"/>" : "\t\t<missingPair/>");

                // The movement's name runs to the end of its line, its details follow one a line
                Lines.Add($"\t\t<movement>{Enc(Movement.MvmtName)}");
                Lines.Add($"\t\t\t<nbrBoards>{Section.NbrBoards}</nbrBoards>");
                Lines.Add($"\t\t\t<nbrTables>{Movement.NbrTables}</nbrTables>");
                Lines.Add($"\t\t\t<libraryName>{Enc(Movement.LibraryName)}</libraryName>");
                Lines.Add($"\t\t\t<fileNumber>{Movement.FileNbr}</fileNumber>");
                Lines.Add($"\t\t\t<numberBoardSets>{Movement.NbrBrdSets}</numberBoardSets>");
                List<string> Switches = Movement.Rounds.Where(r => r.TableConfigs.Any(t => t.Switched))
                                                       .Select(r => $"\t\t\t\t<round Nbr=\"{r.RoundNbr}\" Tables=\"{string.Join(",", r.TableConfigs.Where(t => t.Switched).Select(t => t.TableNbr))}\"/>").ToList();
                // Every section has its block, so that a section's search never reaches the next one's
                Lines.Add("\t\t\t<arrowSwitch>");
                Lines.AddRange(Switches);
                Lines.Add("\t\t\t</arrowSwitch>");
                Lines.Add("\t\t</movement>");

                // Players: number, name and id of each member, and direction
                foreach (C_Team Team in Section.Teams)
                {
                    string Members = string.Concat(Team.TeamMembers.Select((m, i) => $" Name{(Team.TeamMembers.Count > 1 ? (i + 1).ToString() : "")}=\"{Enc(m.Name)}\" Id{(Team.TeamMembers.Count > 1 ? (i + 1).ToString() : "")}=\"{(UsingEBUNumber ? m.EBUNbr : m.MemberNbr)}\""));
                    Lines.Add($"\t\t<pair Nbr=\"{Team.TeamNbr}\"{Members} IsNS=\"{Team.IsNS}\"/>");
                }

                // Results by board; a weighted result holds its weighted scores and is closed on its own line
                if (Section.Boards.Count == 0)
                {
                    for (int b = 1; b <= Section.NbrBoards; b++) Lines.AddRange([$"\t\t<board Nbr=\"{b}\">", "\t\t</board>"]);
                }
                foreach (C_Board Board in Section.Boards)
                {
                    Lines.Add($"\t\t<board Nbr=\"{Board.BoardNbr}\">");
                    foreach (C_Result Result in Board.Results)
                    {
                        string Players = Class == S_Globals.MovementClass.Pairs ? $"NS=\"{Result.NS}\" EW=\"{Result.EW}\"" : $"N=\"{Result.N}\" E=\"{Result.E}\" S=\"{Result.S}\" W=\"{Result.W}\"";
                        bool Weighted = (Result.Status & C_Result.State.Weighted) == C_Result.State.Weighted;
                        Lines.Add($"\t\t\t<result BoardNbr=\"{Board.BoardNbr}\" Round=\"{Result.Round}\" Table=\"{Result.Table}\" {Players} Bid=\"{Result.Bid}\" By=\"{Result.By}\" Lead=\"{Result.Lead}\" " +
                                  $"Tricks=\"{Result.Tricks}\" NSScore=\"{Result.NSScore}\" EWScore=\"{Result.EWScore}\" Status=\"{Result.Status}\" Remarks=\"{Enc(Result.Remarks)}\"{(Weighted ? ">" : "/>")}");
                        if (!Weighted) continue;
                        foreach (C_Result.C_WeightedScore Score in Result.WeightedScores)
                        {
                            Lines.Add($"\t\t\t\t<weightedScore Score=\"{Score.Score}\" Probability=\"{Math.Round(Score.Probability)}%\" Applies=\"{Score.Applies}\"/>");
                        }
                        Lines.Add("\t\t\t</result>");
                    }
                    Lines.Add("\t\t</board>");
                }
                Lines.Add("\t</section>");
            }
            Lines.Add("</event>");

            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(EventFileName));
                File.WriteAllLines(EventFileName, Lines, new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                C_HistoryLog.Log($"C_Event.SaveEvent - Event {EventIndex + 1}, Unable to save the Event file {EventFileName}", true, false, Color.Red);
                C_HistoryLog.Log(ex.Message, false, false, Color.Red);
                if (Notify)
                {
                    using (new CenterWinDialog(EventForm))
                    {
                        MessageBox.Show(EventForm, $"Unable to save the Event file{Environment.NewLine}{EventFileName}{Environment.NewLine}{Environment.NewLine}{ex.Message}", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                return ex.Message;
            }

            XMLDescriptor = new C_XMLDescriptor(Lines) { XMLFileName = EventFileName };
            C_HistoryLog.Log($"C_Event.SaveEvent - Event {EventIndex + 1} saved to {EventFileName}", Notify, Notify, Color.Blue);
            return string.Empty;
        }

        private static string Enc(string Text) => C_Utilities.XMLEncode(Text);

        // The UMS code as two digits; the club's default scale if the event has none of its own
        private string EventUMSCode()
        {
            return string.IsNullOrEmpty(UMSCode) ? ((int)Enum.Parse(typeof(S_Globals.UMSCodes), C_Settings.EBU_UMS_Codes)).ToString("D2") : UMSCode;
        }
        #endregion Save Event

        #region Results
        /// <summary>
        /// Writes the results in USEBIO form to USEBIO_EBU for the EBU, else to USEBIO_BW: one
        /// section across the field, or each section in turn, with its pairs or players, their
        /// places, totals and master points, and every board's traveller. The EBU file carries the
        /// EBU numbers, UMS code and any SIM; the Bridgewebs file the club numbers and event id.
        /// </summary>
        public bool CreateUSEBIOResultFile(S_Globals.ResultType Target)
        {
            string FileName = Target == S_Globals.ResultType.EBU ? USEBIO_EBU : USEBIO_BW;
            bool Pairs = Class == S_Globals.MovementClass.Pairs;
            bool MPs = ScoringMethod == S_Globals.ScoringMethod.MatchPoints;
            List<C_Section> Units = MultiSection != null && AcrossTheField ? [MultiSection] : Sections;
            int Set = Units[0] == MultiSection ? 1 : 0;

            C_HistoryLog.Log($"C_Event.CreateUSEBIOResultFile - Event {EventIndex + 1}, Creating {Target} results file {FileName}");
            try
            {
                // Sections of a saved event that have not been opened are loaded first
                foreach (C_Section Section in Sections)
                {
                    if (Section.Boards.Count == 0 && !Section.UpdateSectionLists(EventForm)) return false;
                }
                if (MultiSection != null) UpdateMultiSectionLists();
                UpdateMstrPntSchemas();

                XElement Event = new("EVENT", new XAttribute("EVENT_TYPE", S_Globals.USEBIOEventType[(int)Class]),
                    new XElement("EVENT_DESCRIPTION", EventName),
                    new XElement("EVENT_IDENTIFIER", Target == S_Globals.ResultType.EBU ? EBUSessionId : BridgewebsEventId),
                    new XElement("DATE", EventDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)),
                    new XElement("PROGRAM_NAME", S_Globals.ProgramName),
                    new XElement("PROGRAM_VERSION", S_Globals.VersionNumber),
                    new XElement("BOARD_SCORING_METHOD", S_Globals.USEBIOMethodName[(int)ScoringMethod]),
                    new XElement("WINNER_TYPE", NbrWinners),
                    new XElement("BOARDS_PLAYED", Sections.Max(x => x.NbrBoards)));
                if (Target == S_Globals.ResultType.EBU)
                {
                    Event.Add(new XElement("UMS_CODE", EventUMSCode()));
                    if (IsSIM) Event.Add(new XElement("SIM_EVENT", new XElement("SIM_ID", EBUSIMID), new XElement("SIM_DESCRIPTION", EBUSIMDescription), new XElement("SIM_DATE", EBUSIMDate)));
                }

                foreach (C_Section Unit in Units)
                {
                    Unit.UpdateTeamPoints();
                    XElement Participants = new("PARTICIPANTS");
                    foreach (C_Team Team in Unit.Teams.Where(x => !x.IsMissingPair))
                    {
                        var Points = Team.TeamPointsSets[Set];
                        XElement Participant = new(Pairs ? "PAIR" : "PLAYER",
                            new XElement("PLACE", Points.Position),
                            new XElement(Pairs ? "PAIR_NUMBER" : "PLAYER_NUMBER", Team.TeamNbr));
                        if (Pairs && NbrWinners != 1) Participant.Add(new XElement("DIRECTION", Team.IsNS ? "NS" : "EW"));
                        foreach (C_TeamMember Member in Team.TeamMembers)
                        {
                            XElement Player = Pairs ? new XElement("PLAYER") : Participant;
                            Player.Add(new XElement("PLAYER_NAME", Member.Name));
                            if (Target == S_Globals.ResultType.EBU && Member.EBUNbr > 0) Player.Add(new XElement("NATIONAL_ID_NUMBER", Member.EBUNbr));
                            if (Member.MemberNbr > 0) Player.Add(new XElement("CLUB_ID_NUMBER", Member.MemberNbr));
                            if (Points.MasterPoints > 0) Player.Add(new XElement("MASTER_POINTS", new XElement("MASTER_POINTS_AWARDED", Points.MasterPoints)));
                            if (Pairs) Participant.Add(Player);
                        }
                        Participant.Add(new XElement("TOTAL_SCORE", Math.Round(MPs ? Points.AdjustedMPs : Points.AdjustedXIMPs, C_Settings.ResultAccuracy)));
                        if (MPs) Participant.Add(new XElement("PERCENTAGE", Math.Round(Points.Percentage * 100, 2)));
                        Participants.Add(Participant);
                    }

                    XElement Section = new("SECTION", new XElement("SECTION_ID", Unit.Letter), Participants);
                    foreach (C_Board Board in Unit.Boards)
                    {
                        XElement BoardElement = new("BOARD", new XElement("BOARD_NUMBER", Board.BoardNbr));
                        C_HandRecord Hands = HandRecords.Find(x => x.BoardsNbr == Board.BoardNbr);
                        if (Hands != null) BoardElement.Add(new XElement("HANDSET", Hands.Hands.Select((h, d) => new XElement("HAND", new XAttribute("DIRECTION", "NESW"[d]), h))));
                        foreach (C_Result Result in Board.Results.Where(x => x.Status != C_Result.State.NotPlayed))
                        {
                            C_PointsSet ResultPoints = Result.PointsSets[Set];
                            XElement Line = new("TRAVELLER_LINE");
                            if (Pairs) Line.Add(new XElement("NS_PAIR_NUMBER", Result.NS), new XElement("EW_PAIR_NUMBER", Result.EW));
                            else Line.Add(new XElement("NORTH_PLAYER_NUMBER", Result.N), new XElement("EAST_PLAYER_NUMBER", Result.E), new XElement("SOUTH_PLAYER_NUMBER", Result.S), new XElement("WEST_PLAYER_NUMBER", Result.W));
                            Line.Add(new XElement("CONTRACT", Result.Bid), new XElement("PLAYED_BY", Result.By), new XElement("LEAD", Result.Lead), new XElement("TRICKS", Result.Tricks),
                                     new XElement("SCORE", int.TryParse(Result.NSScore, out _) || int.TryParse(Result.EWScore, out _) ? Result.BoardScore.ToString() : Result.NSScore + Result.EWScore),
                                     new XElement("NS_MATCH_POINTS", Math.Round(MPs ? ResultPoints.NSAdjustedMPs : ResultPoints.NSAdjustedXIMPs, C_Settings.ResultAccuracy)),
                                     new XElement("EW_MATCH_POINTS", Math.Round(MPs ? ResultPoints.EWAdjustedMPs : ResultPoints.EWAdjustedXIMPs, C_Settings.ResultAccuracy)));
                            BoardElement.Add(Line);
                        }
                        Section.Add(BoardElement);
                    }
                    Event.Add(Section);
                }

                XDocument USEBIO = new(new XDeclaration("1.0", "UTF-8", null), new XDocumentType("USEBIO", null, "http://www.usebio.org/USEBIO_1_1.dtd", null),
                    new XElement("USEBIO", new XAttribute("Version", "1.1"),
                        new XElement("CLUB",
                            new XElement("CLUB_NAME", Target == S_Globals.ResultType.EBU ? C_Settings.EbuClubName : C_Settings.ClubName),
                            new XElement("CLUB_ID_NUMBER", Target == S_Globals.ResultType.EBU ? C_Settings.EbuClubNumber : C_Settings.BridgewebsClubName)),
                        Event));

                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                using (StreamWriter Writer = new(FileName, false, new UTF8Encoding(false))) USEBIO.Save(Writer);
            }
            catch (Exception ex)
            {
                C_HistoryLog.Log($"C_Event.CreateUSEBIOResultFile - Event {EventIndex + 1}, Unable to create the results file {FileName}", true, false, Color.Red);
                C_HistoryLog.Log(ex.Message, false, false, Color.Red);
                ShowMessage($"Unable to create the results file{Environment.NewLine}{FileName}{Environment.NewLine}{Environment.NewLine}{ex.Message}", MessageBoxIcon.Error);
                return false;
            }
            C_HistoryLog.Log($"C_Event.CreateUSEBIOResultFile - Event {EventIndex + 1}, Results file {FileName} created", true, true, Color.Blue);
            return true;
        }

        /// <summary>
        /// Posts the Bridgewebs results file, then any deal files, to the club's Bridgewebs page on
        /// a worker thread; BridgewebsUploadComplete reports each reply. Returns false if the
        /// results file cannot be read.
        /// </summary>
        public bool UploadResultsBridgewebs()
        {
            string Results;
            try
            {
                Results = File.ReadAllText(USEBIO_BW);
            }
            catch (Exception ex)
            {
                C_HistoryLog.Log($"C_Event.UploadResultsBridgewebs - Event {EventIndex + 1}, Unable to read {USEBIO_BW}", true, false, Color.Red);
                C_HistoryLog.Log(ex.Message, false, false, Color.Red);
                return false;
            }
            C_WebClient.HttpRequest_Complete -= BridgewebsUploadComplete;
            C_WebClient.HttpRequest_Complete += BridgewebsUploadComplete;
            SendToBridgewebs(S_Globals.RemoteRequestType.BridgewebResultUpload, "upload_results", Results);
            return true;
        }

        private void SendToBridgewebs(S_Globals.RemoteRequestType Type, string Pid, string Contents)
        {
            string Form = $"pid={Pid}&club={Uri.EscapeDataString(C_Settings.BridgewebsClubName ?? "")}&password={Uri.EscapeDataString(C_Settings.BridgewebsPword ?? "")}" +
                          $"&event_id={BridgewebsEventId}&event_date={EventDate:yyyyMMdd}&file={System.Web.HttpUtility.UrlEncode(Contents)}";
            C_WebRequest Request = new()
            {
                MessageType = Type, HttpMessageType = "POST", Url = C_Settings.BridgewebsURL + C_Settings.BridgewebsClubName, Data = Encoding.UTF8.GetBytes(Form), IsOverWrite = true
            };
            BridgewebsClient = new C_WebClient { RequestType = Type, URI = Request.Url };
            C_WebClient Client = BridgewebsClient;
            _ = Task.Run(() => Client.WebSend(Request));
        }

        // Reports a Bridgewebs reply on the event's form; after the results, the deal files follow if wanted
        private void BridgewebsUploadComplete(object sender, C_WebRequest_CompleteEventArgs e)
        {
            if (sender != BridgewebsClient) return;
            bool OK = e.Result == "OK" && e.ResponseString?.IndexOf("error", StringComparison.OrdinalIgnoreCase) < 0;
            string What = e.MessageType == S_Globals.RemoteRequestType.BridgewebResultUpload ? "Results" : "Deal file";

            C_HistoryLog.Log($"C_Event.BridgewebsUploadComplete - Event {EventIndex + 1}, {What} upload to Bridgewebs {(OK ? "succeeded" : "failed: " + e.Result + " " + e.Message)}", true, false, OK ? Color.Blue : Color.Red);
            if (OK && e.MessageType == S_Globals.RemoteRequestType.BridgewebResultUpload && IsDealUpload)
            {
                string DealFile = Sections.Select(x => x.DealFile).FirstOrDefault(x => !string.IsNullOrEmpty(x));
                if (DealFile != null)
                {
                    SendToBridgewebs(S_Globals.RemoteRequestType.BridgewebsDealUpload, "upload_deals", File.ReadAllText(DealFile));
                    return;
                }
            }
            C_WebClient.HttpRequest_Complete -= BridgewebsUploadComplete;
            EventForm?.BeginInvoke(new Action(() =>
            {
                EventForm.Ss_Progress.Text = string.Empty;
                EventForm.Event_StatusStrip.Update();
                ShowMessage(OK ? "Results successfully uploaded to Bridgewebs"
                               : $"{What} upload to Bridgewebs failed{Environment.NewLine}{Environment.NewLine}{e.Result}{Environment.NewLine}{e.Message}{Environment.NewLine}{e.ResponseString}",
                            OK ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }));
        }

        /// <summary>
        /// Checks every player's EBU number and surname with the EBU, lists any mismatch and stops,
        /// else withdraws any earlier submission of this session, submits the EBU results file and
        /// keeps the session id the EBU returns. Returns true if the results were accepted.
        /// </summary>
        public async Task<bool> UploadResultsEBU()
        {
            string Key = Convert.ToBase64String(Encoding.UTF8.GetBytes(C_Settings.EbuClubNumber + ":" + C_Settings.EbuPassword));
            List<C_EBUProblem> Problems = [];

            C_HistoryLog.Log($"C_Event.UploadResultsEBU - Event {EventIndex + 1}, Checking the Players with the EBU");
            foreach (C_TeamMember Member in Sections.SelectMany(x => x.Teams).SelectMany(x => x.TeamMembers).Where(x => x.EBUNbr > 0))
            {
                C_HttpClient Check = new();
                System.Net.Http.HttpResponseMessage Response = await Check.SendGetRequest(S_Globals.RemoteRequestType.EBUCheckPlayers, C_Settings.EBU_API_URL + "members/" + Member.EBUNbr.ToString("D8"), Key);
                if (Response == null) return EndEBUUpload(false);
                string Reply = await Check.ReceiveHttpResponse(Response, S_Globals.RemoteRequestType.EBUCheckPlayers);
                string EbuSurname = Regex.Match(Reply, "Surname\":\"([^\"]*)").Groups[1].Value;
                string ClubSurname = Member.Name.Trim().Split(' ').Last();

                if (Reply.IndexOf("failure\":", StringComparison.OrdinalIgnoreCase) >= 0 || Reply == string.Empty)
                    Problems.Add(new C_EBUProblem { Type = "Unknown EBU Number", EbuId = Member.EBUNbr, ClubName = ClubSurname, EbuName = string.Empty });
                else if (!string.Equals(EbuSurname, ClubSurname, StringComparison.OrdinalIgnoreCase))
                    Problems.Add(new C_EBUProblem { Type = "Surname Mismatch", EbuId = Member.EBUNbr, ClubName = ClubSurname, EbuName = EbuSurname });
            }

            if (Problems.Count > 0)
            {
                C_HistoryLog.Log($"C_Event.UploadResultsEBU - Event {EventIndex + 1}, {Problems.Count} Player mismatch(es), submission aborted", true, false, Color.Red);
                _ = new F_EBU_ErrorReport(Problems).ShowDialog(EventForm);
                return EndEBUUpload(false);
            }

            if (EBUSessionId > 0)
            {
                C_HistoryLog.Log($"C_Event.UploadResultsEBU - Event {EventIndex + 1}, Deleting the earlier submission, EBU Session {EBUSessionId}");
                if (await new C_HttpClient().SendGetRequest(S_Globals.RemoteRequestType.EBUDeleteSession, C_Settings.EBU_API_URL + "sessions/" + EBUSessionId, Key) == null) return EndEBUUpload(false);
            }

            C_HistoryLog.Log($"C_Event.UploadResultsEBU - Event {EventIndex + 1}, Submitting {USEBIO_EBU} to the EBU");
            C_HttpClient Http = new();
            System.Net.Http.HttpResponseMessage Submission = await Http.SendPOSTRequest(C_Settings.EBU_Parse_URL, File.ReadAllBytes(USEBIO_EBU), new MediaTypeWithQualityHeaderValue("application/json"), Key, S_Globals.RemoteRequestType.EBUSubmitResults);
            if (Submission == null) return EndEBUUpload(false);
            string Answer = await Http.ReceivePOSTResponse(Submission, S_Globals.RemoteRequestName[(int)S_Globals.RemoteRequestType.EBUSubmitResults]);

            int Failure = Answer.IndexOf("failure\":", StringComparison.OrdinalIgnoreCase);
            // The error text runs from past 'failure":"' to 3 characters before "process_time", as the EBU replies
            int End = Answer.IndexOf("process_time", StringComparison.OrdinalIgnoreCase) is int At and >= 0 ? At : Answer.Length + 3;
            if (Answer == string.Empty || Failure >= 0)
            {
                C_HistoryLog.Log($"C_Event.UploadResultsEBU - Event {EventIndex + 1}, The EBU refused the results: {Answer}", true, false, Color.Red);
                ShowMessage("The EBU refused the results" + Environment.NewLine + Environment.NewLine + (Failure >= 0 ? Answer.Substring(Failure + 10, End - Failure - 13) : "No reply"), MessageBoxIcon.Error);
                return EndEBUUpload(false);
            }

            Match Session = Regex.Match(Answer, "session_?id\"\\s*:\\s*\"?(\\d+)", RegexOptions.IgnoreCase);
            if (Session.Success)
            {
                EBUSessionId = int.Parse(Session.Groups[1].Value);
                _ = SaveEvent(false);
            }
            C_HistoryLog.Log($"C_Event.UploadResultsEBU - Event {EventIndex + 1}, Results accepted by the EBU, Session {EBUSessionId}", true, true, Color.Blue);
            ShowMessage("Results successfully submitted to the EBU", MessageBoxIcon.Information);
            return EndEBUUpload(true);
        }

        private bool EndEBUUpload(bool Success)
        {
            if (EventForm != null)
            {
                EventForm.Ss_Progress.Text = string.Empty;
                EventForm.Event_StatusStrip.Update();
            }
            return Success;
        }

        private void ShowMessage(string Message, MessageBoxIcon Icon)
        {
            using (new CenterWinDialog(EventForm))
            {
                MessageBox.Show(EventForm, Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, Icon);
            }
        }
        #endregion Results
    }
}
