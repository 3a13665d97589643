using System.Reflection;
using System.Xml.Linq;
using Bridge_Scorer;

// The forms of all tests share one Mono windowing system and the program's static lists: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BridgeScorer.Tests;

// Events made in F_Event with the shipped movement libraries, saved, reopened through F_Main's launch and exported
public class EventTests : IDisposable
{
    private readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), $"events{Guid.NewGuid():N}")).FullName + Path.DirectorySeparatorChar;
    private readonly Form Main = new() { Name = "F_Main" };   // F_Event places itself by the main window

    // The settings' own default libraries, UMS scale and folders under a folder of the test's
    public EventTests()
    {
        var Settings = Bridge_Scorer.Properties.Settings.Default;
        string Default(string Name) => (string)Settings.Properties[Name].DefaultValue;
        Settings.Individual_LibName = Default("Individual_LibName");
        (Settings.NbrWinners, Settings.BoardsPerSet) = (1, 2);   // a new event's winners and its sections' boards a round
        C_Settings.EBU_UMS_Codes = Default("EBU_UMS_Scale");
        C_Settings.ProgramBaseFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        C_Settings.MovementLibSubFolder = "Movements\\";
        C_Settings.UserBaseFolder = Dir;
        (C_Settings.OneW_Mitchell, C_Settings.OneW_Favourites, C_Settings.ThreeQuarterHowell, C_Settings.Howell) =
            (Default("OneW_Mitchell_LibName"), Default("OneW_Favourites_LibName"), Default("OneW_ThreeQuarter_Howell_LibName"), Default("OneW_Howell_LibName"));
        (C_Settings.TwoW_Mitchell, C_Settings.TwoW_IncompleteMitchell, C_Settings.TwoW_ExtdMitchell, C_Settings.TwoW_Bowman) =
            (Default("TwoW_Mitchells_LibName"), Default("TwoW_IncompleteMitchell_LibName"), Default("TwoW_Extended_Mitchell_LibName"), Default("TwoW_Bowman_LibName"));
        Main.Show();
    }

    public void Dispose() => Main.Close();

    // Opens an event window as the main window's Event menu does, adding the messages it showed to Boxes
    private static C_Event Launch(C_Event.State State, string File, List<string> Boxes = null)
    {
        int Before = C_BridgeScorer.Events.Count;
        using F_Main Opener = new();
        _ = Opener.Handle;   // its error message is centred on it
        List<string> Shown = WithMessageBoxes(() => typeof(F_Main).GetMethod("LaunchEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Opener, [State, File]));
        Boxes?.AddRange(Shown);
        return C_BridgeScorer.Events.Count > Before ? C_BridgeScorer.Events.Last() : null;
    }

    // Runs an action that may show message boxes, closing each; returns their texts
    private static List<string> WithMessageBoxes(Action Action)
    {
        List<string> Boxes = [];
        using System.Windows.Forms.Timer Timer = new() { Interval = 100 };
        Timer.Tick += (_, _) =>
        {
            foreach (Form Box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
            {
                Boxes.Add((string)Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Box));
                Box.Close();
            }
        };
        Timer.Start();
        Action();
        return Boxes;
    }

    // A new event of 7 pairs and 4 rounds a section, each scored as the section form does: every table plays
    // 3NT by North, making one trick more at each higher table; the missing pair's tables are not played.
    // It is saved and closed, and the event's outline and results are returned.
    private (string, string, string) SavedEvent(int Sections)
    {
        C_Event Event = Launch(C_Event.State.New, null);
        UC_SectionData First = Event.Sections[0].UserControl;
        (First.NUD_NumberOfTeams.Value, First.NUD_NumberOfRounds.Value) = (7, 4);
        Event.EventForm.NUD_NumberOfSections.Value = Sections;
        (Event.EventName, Event.EventFileName) = ("Club Pairs", Dir + "Club Pairs.evnt");
        foreach (C_Section Section in Event.Sections) Play(Section);
        (string, string, string) Saved = (Event.EventFileName, string.Join("/", Event.Sections.Select(Outline)), string.Join("/", Event.Sections.Select(Results)));
        Assert.Equal(string.Empty, Event.SaveEvent(false));
        Event.EventForm.Close();
        Assert.DoesNotContain(Event, C_BridgeScorer.Events);
        return Saved;
    }

    // Every table plays 3NT by North, making one trick more at each higher table; the missing pair's tables are not
    // played. Players are named by their pair.
    internal static void Play(C_Section Section)
    {
        Assert.True(Section.CreateBoardList());
        foreach (C_Team Team in Section.Teams)
        {
            Team.IsMissingPair = Team.TeamNbr == Section.MissingPairNbr && Team.IsNS == Section.IsNSMissing;
            for (int m = 0; m < Team.TeamMembers.Count; m++) Team.TeamMembers[m].Name = $"Player {Team.TeamNbr}{"ab"[m]}";
        }
        foreach (C_Board Board in Section.Boards)
        {
            foreach (C_Result Result in Board.Results.Where(x => x.NS != Section.MissingPairNbr && x.EW != Section.MissingPairNbr))
            {
                (Result.Bid, Result.By, Result.Tricks, Result.Status) = ("3NT", "N", (8 + Result.Table - Section.LowestTable).ToString(), C_Result.State.Good);
                Result.CalculateResultScore();
                Result.SetBoardScore();
                Result.AddResultToTeams(Section);
            }
            Board.CalculateBoardPoints();
        }
        Section.UpdateTeamPoints();
    }

    // Across the field the master points go by the pairs of the sections played: an aborted section's pairs are no part of the field
    [Fact]
    public void TheCombinedViewPaysMasterPointsForTheFieldOfTheSectionsPlayed()
    {
        C_Settings.EbuStatus = "Club";
        C_Event Event = Launch(C_Event.State.New, null);
        try
        {
            Event.EventForm.NUD_NumberOfSections.Value = 3;   // 6 pairs a section
            foreach (C_Section Section in Event.Sections.Take(2))
            {
                Play(Section);
                Section.Status = C_Section.State.Finished;
            }
            C_Section Aborted = Event.Sections[2];
            Play(Aborted);
            Aborted.Status = C_Section.State.Finished;
            Event.UpdateMultiSectionLists();
            Event.UpdateMstrPntSchemas();   // worked out while the section holds results, as a result typed there does
            Aborted.AbortSection();
            // 12 pairs, 6 points a pair for first at club status, the top third paid in equal steps
            Assert.Equal([72, 54, 36, 18], Event.MstrPntSchemas[Event.MultiSection]);
        }
        finally
        {
            WithMessageBoxes(() => Event.EventForm.Close());
        }
    }

    // A number typed over the Sections box brings the sections to it, not one step towards it
    [Fact]
    public void TheSectionsBoxAddsAndRemovesSectionsUpToTheNumberTyped()
    {
        C_Event Event = Launch(C_Event.State.New, null);
        try
        {
            TabControl Tabs = Event.EventForm.Tab_Sections;
            Event.EventForm.NUD_NumberOfSections.Value = 3;
            Assert.Equal(["Section A", "Section B", "Section C", "Across the Field"], Tabs.TabPages.Cast<TabPage>().Select(x => x.Text));
            Assert.Equal(3, Event.Sections.Count);
            Event.EventForm.NUD_NumberOfSections.Value = 1;
            Assert.Equal(["Section A"], Tabs.TabPages.Cast<TabPage>().Select(x => x.Text));
            Assert.Single(Event.Sections);
        }
        finally
        {
            WithMessageBoxes(() => Event.EventForm.Close());
        }
    }

    // Change offers the 3 round Mitchell and the 5 round Howell for 6 pairs: the Howell viewed, then the dialog closed
    [Fact]
    public void AMovementViewedInChangeLeavesTheSectionAsItWas()
    {
        C_Event Event = Launch(C_Event.State.New, null);
        UC_SectionData Section = Event.Sections[0].UserControl;
        (Section.NUD_NumberOfTeams.Value, Section.NUD_NumberOfRounds.Value) = (6, 3);
        bool Viewed = false;
        using System.Windows.Forms.Timer User = new() { Interval = 100 };
        User.Tick += (_, _) =>
        {
            if (Application.OpenForms.OfType<F_ViewMovement>().FirstOrDefault() is F_ViewMovement View)
            {
                Viewed = true;
                View.Close();
            }
            else if (Application.OpenForms.OfType<F_ChangeMovement>().FirstOrDefault() is not F_ChangeMovement Change) return;
            else if (Viewed) Change.Close();
            else
            {
                ListView List = (ListView)Change.Controls.Find("Lv_ChangeMovement", true)[0];
                foreach (ListViewItem Item in List.Items) Item.Selected = Item.Text == "5";
                Change.BeginInvoke(() => typeof(F_ChangeMovement).GetMethod("B_View_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Change, [null, EventArgs.Empty]));
            }
        };
        User.Start();
        try
        {
            Section.B_Change.PerformClick();
            Assert.True(Viewed);
            Assert.Equal((3, 3m, "3 Table Mitchell (Arrow Switched)"), (Section.ThisSection.NbrRounds, Section.NUD_NumberOfRounds.Value, Section.ThisSection.Movements[0].MvmtName));
        }
        finally
        {
            WithMessageBoxes(() => Event.EventForm.Close());
        }
    }

    [Fact]
    public void ASavedEventReopensWithTheSameSectionsTeamsResultsAndArrowSwitches()
    {
        (string File, string Outlines, string Scores) = SavedEvent(2);
        // the second section's movement is named beyond ASCII, and the SIM element is an older one, without description and date
        string[] Lines = System.IO.File.ReadAllLines(File);
        Lines[Array.FindLastIndex(Lines, x => x.StartsWith("\t\t<movement>"))] += " – Café";
        System.IO.File.WriteAllLines(File, Lines.Select(x => x.Replace(" Description=\"\" Date=\"\"", "")));

        C_Event Read = Launch(C_Event.State.Historic, File);
        try
        {
            Assert.Equal(("Club Pairs", 2, true), (Read.EventName, Read.Sections.Count, Read.AcrossTheField));
            Assert.Equal((false, "-1", "", ""), (Read.IsSIM, Read.EBUSIMID, Read.EBUSIMDescription, Read.EBUSIMDate));
            Assert.NotNull(Read.MultiSection);
            foreach (C_Section Section in Read.Sections) Assert.True(Section.UpdateSectionLists(Read.EventForm));   // players and results
            Assert.EndsWith(" – Café", Read.Sections[1].Movements[0].MvmtName);
            Assert.Equal(Outlines, string.Join("/", Read.Sections.Select(Outline)).Replace(" – Café", ""));
            Assert.Contains("4 Table Share and Relay Mitchell (Arrow Switched)|4|True", Outlines);
            Assert.Contains("|4:5,6,7,8|", Outlines);
            Assert.Equal(Scores, string.Join("/", Read.Sections.Select(Results)));
            Assert.Contains(" Good ", Scores);
        }
        finally
        {
            Read.EventForm.Close();
        }
    }

    // A section's layout: movement, missing pair, arrow-switched tables by round, teams and players
    private static string Outline(C_Section Section) => string.Join("|", [Section.ID, Section.Letter, Section.NbrTeams, Section.NbrRounds, Section.NbrBoards,
        Section.Movements[0].MvmtName, Section.Movements[0].NbrTables, Section.MissingPair, Section.MissingPairTable, Section.IsNSMissing, Section.LowestTable, Section.LowestTeam,
        .. Section.Movements[0].Rounds.Select(r => r.RoundNbr + ":" + string.Join(",", r.TableConfigs.Where(t => t.Switched).Select(t => t.TableNbr))),
        .. Section.Teams.OrderBy(t => t.TeamNbr).Select(t => $"{t.TeamNbr} {t.IsNS} " + string.Join(" & ", t.TeamMembers.Select(m => m.Name)))]);

    // A section's results, board by board, and the teams' totals
    private static string Results(C_Section Section) => string.Join("|", [
        .. Section.Boards.SelectMany(b => b.Results).Select(r => $"{r.Board} {r.Round} {r.Table} {r.NS}-{r.EW} {r.Bid} {r.By} {r.Tricks} {r.NSScore}/{r.EWScore} {r.Status} {r.PointsSets[0].NSMPs}"),
        .. Section.Teams.OrderBy(t => t.TeamNbr).Select(t => $"{t.TeamNbr}: {t.TeamPointsSets[0].AdjustedMPs} {t.TeamPointsSets[0].Position}")]);

    [Fact]
    public void TheResultFileOfAScoredSectionHoldsItsPairsTotals()
    {
        (string Saved, _, string Scores) = SavedEvent(1);
        C_Event Event = Launch(C_Event.State.Historic, Saved);
        try
        {
            List<string> Boxes = WithMessageBoxes(() => ((ToolStripMenuItem)typeof(F_Event).GetField("resultFileToolStripMenuItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Event.EventForm)).PerformClick());

            string File = Dir + "Results\\Club Pairs USEBIO.xml";
            Assert.Equal($"Results file successfully created{Environment.NewLine}{Environment.NewLine}{File}", Assert.Single(Boxes));
            XElement Section = XDocument.Load(File.Replace('\\', Path.DirectorySeparatorChar)).Root.Element("EVENT").Element("SECTION");
            C_Section Scored = Event.Sections[0];
            Assert.Equal(Scored.Letter, (string)Section.Element("SECTION_ID"));
            // the totals read back from the saved event; the missing pair is not listed
            Assert.EndsWith(string.Join("|", Scored.Teams.OrderBy(t => t.TeamNbr).Select(t => $"{t.TeamNbr}: {t.TeamPointsSets[0].AdjustedMPs} {t.TeamPointsSets[0].Position}")), Scores);
            Assert.Equal(Scored.Teams.Where(t => !t.IsMissingPair).OrderBy(t => t.TeamNbr).Select(t => (t.TeamNbr, Math.Round(t.TeamPointsSets[0].AdjustedMPs, 2), t.TeamPointsSets[0].Position)),
                Section.Element("PARTICIPANTS").Elements("PAIR").Select(p => ((int)p.Element("PAIR_NUMBER"), (double)p.Element("TOTAL_SCORE"), (int)p.Element("PLACE"))).OrderBy(p => p.Item1));
            Assert.Equal(Scored.Teams.Where(t => !t.IsMissingPair).SelectMany(t => t.TeamMembers).Select(m => m.Name).OrderBy(x => x),
                Section.Descendants("PLAYER_NAME").Select(x => (string)x).OrderBy(x => x));
            Assert.Equal(Scored.Boards.Sum(b => b.Results.Count(r => r.Status == C_Result.State.Good)), Section.Descendants("TRAVELLER_LINE").Count());
        }
        finally
        {
            Event.EventForm.Close();
        }
    }

    [Fact]
    public void TheRecommendedMovementIsTheShippedOneForTheSize()
    {
        C_Event Event = Launch(C_Event.State.New, null);
        F_Event Form = Event.EventForm;
        UC_SectionData Section = Event.Sections[0].UserControl;
        string Shown() => Section.Tb_MvmtName.Text + (Section.Gb_MissingPair.Visible ? " (missing pair)" : "");
        string Movement(int Teams, int Rounds)
        {
            (Section.NUD_NumberOfTeams.Value, Section.NUD_NumberOfRounds.Value) = (Teams, Rounds);
            return Shown();
        }
        try
        {
            Assert.Equal("3 Table Mitchell (Arrow Switched)", Movement(6, 3));
            Assert.Equal("4 Table Share and Relay Mitchell (Arrow Switched) (missing pair)", Movement(7, 4));
            Assert.Equal("2 Table Howell", Movement(4, 3));                   // no Mitchell of 2 tables: the Howell library is next
            Assert.Equal("3 Table Howell", Movement(6, 5));
            Assert.Equal("Cannot recommend a Movement", Movement(20, 9));
            Assert.False(Section.B_Start.Enabled);
            Form.NUD_NumberOfWinners.Value = 2;
            Assert.Equal("3 Table Mitchell", Movement(6, 3));
            Form.NUD_NumberOfWinners.Value = 1;
            Assert.Equal("4 Table Share and Relay Mitchell (Arrow Switched) (missing pair)", Movement(7, 4));
            // players have no missing pair; back to pairs, the odd pair is missing again
            Form.Cb_Class.SelectedIndex = (int)S_Globals.MovementClass.Individual;
            Assert.Equal("Cannot recommend a Movement", Shown());
            Form.Cb_Class.SelectedIndex = (int)S_Globals.MovementClass.Pairs;
            Assert.Equal("4 Table Share and Relay Mitchell (Arrow Switched) (missing pair)", Shown());
            Form.Cb_Class.SelectedIndex = (int)S_Globals.MovementClass.Individual;
            Assert.Equal("2 Table Individual (8 players)", Movement(8, 7));
        }
        finally
        {
            Form.Close();
        }
    }

    // Closing validates the section's boxes, the hidden missing-pair table of an even number of pairs too
    [Fact]
    public void EndEventClosesAnEventWithOrWithoutAMissingPair()
    {
        foreach (int Pairs in new[] { 6, 5 })
        {
            C_Event Event = Launch(C_Event.State.New, null);
            Event.Sections[0].UserControl.NUD_NumberOfTeams.Value = Pairs;
            Assert.Equal(Pairs % 2 == 1, Event.Sections[0].MissingPair);
            Assert.Empty(WithMessageBoxes(() => ((Button)Event.EventForm.Controls.Find("B_EndEvent", true)[0]).PerformClick()));
            Assert.True(Event.EventForm.IsDisposed);
            Assert.DoesNotContain(Event, C_BridgeScorer.Events);
            Assert.NotNull(Application.OpenForms["F_Main"]);   // the program goes on
        }
    }

    [Fact]
    public void ANewEventIsNotOpenedWhenNoLibraryHoldsAMovementForItsSize()
    {
        C_Settings.OneW_Mitchell = C_Settings.ThreeQuarterHowell = C_Settings.Howell = C_Settings.OneW_Favourites;   // shipped empty
        C_Settings.TwoW_Mitchell = C_Settings.TwoW_IncompleteMitchell = C_Settings.TwoW_ExtdMitchell = C_Settings.OneW_Favourites;
        List<string> Boxes = [];

        Assert.Null(Launch(C_Event.State.New, null, Boxes));
        Assert.StartsWith("Unable to recommend a Movement for ", Assert.Single(Boxes));
    }

    [Fact]
    public void AFileThatIsNotASavedEventIsNotOpened()
    {
        File.WriteAllLines(Dir + "notes.evnt", ["<?xml version=\"1.0\"?>", "<notes>", "</notes>"]);
        List<string> Boxes = [];

        Assert.Null(Launch(C_Event.State.Historic, Dir + "notes.evnt", Boxes));
        Assert.StartsWith($"Unable to open the Event file '{Dir}notes.evnt'", Assert.Single(Boxes));
        Assert.EndsWith($"Not a {S_Globals.ProgramName} Event file", Boxes[0]);
    }

    // The recovery question is answered by its buttons alone: a click on the dialog's own surface leaves it open
    [Fact]
    public void TheRecoverQuestionIsAnsweredOnlyByItsButtons()
    {
        using F_RecoverMsg Question = new();
        DialogResult OnSurface = DialogResult.Abort;
        using System.Windows.Forms.Timer Timer = new() { Interval = 100 };
        Timer.Tick += (_, _) =>
        {
            Timer.Stop();
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Question, [EventArgs.Empty]);
            OnSurface = Question.DialogResult;
            ((Button)Question.Controls["B_Yes"]).PerformClick();
        };
        Timer.Start();

        Assert.Equal(DialogResult.OK, Question.ShowDialog(Main));
        Assert.Equal(DialogResult.None, OnSurface);
    }
}
