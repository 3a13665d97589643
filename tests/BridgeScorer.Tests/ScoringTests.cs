using System.Reflection;
using Bridge_Scorer;

namespace BridgeScorer.Tests;

public class ScoringTests
{
    // A 3 table Howell (6 pairs, 5 rounds, one board a round) read from the shipped library, its boards made by the section
    private static C_Section Howell(S_Globals.ScoringMethod method)
    {
        C_Settings.ProgramBaseFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        C_Settings.MovementLibSubFolder = "Movements\\";
        C_Event ev = new() { EventName = "Scoring", ScoringMethod = method };
        C_Section section = new(out int id) { ID = C_BridgeScorer.GapEliminator(id), Event = ev, NbrTeams = 6, NbrRounds = 5, BoardsPerRound = 1 };
        section.Letter = section.SectionIDToLetter(section.ID);
        ev.Sections.Add(section);
        C_Utilities.SearchMovementsIndex("Bridge Gem Howell Movements", section.Movements[0]);
        Assert.Equal(0, section.Movements[0].ReadMovement(out string error));
        section.CalcNbrBoards();
        section.UpdateSectionData();
        Assert.True(section.CreateBoardList());
        return section;
    }

    // Board 1's results as typed (contract, declarer, tricks; null keeps a result set up by the test), scored and totalled as the section form does
    private static List<C_Result> Play(C_Section section, params (string Bid, string By, string Tricks)[] typed)
    {
        List<C_Result> results = section.Boards[0].Results;
        Assert.Equal(typed.Length, results.Count);
        for (int i = 0; i < typed.Length; i++)
        {
            if (typed[i].Bid != null)
                (results[i].Bid, results[i].By, results[i].Tricks, results[i].Status) = (typed[i].Bid, typed[i].By, typed[i].Tricks, C_Result.State.Good);
            results[i].CalculateResultScore();
            results[i].SetBoardScore();
            results[i].AddResultToTeams(section);
        }
        section.Boards[0].CalculateBoardPoints();
        section.UpdateTeamPoints();
        return results;
    }

    private static C_Team.C_TeamPointsSet Team(C_Section section, int pair) => section.Teams.Single(x => x.TeamNbr == pair).TeamPointsSets[0];

    [Fact]
    public void CrossIMPsAverageTheIMPsAgainstEachOtherResult()
    {
        C_Section section = Howell(S_Globals.ScoringMethod.XIMP);
        List<C_Result> r = Play(section, ("4S", "N", "10"), ("4S", "N", "9"), ("3NT", "N", "9"));

        Assert.Equal([420, -50, 400], r.Select(x => x.BoardScore));
        // 420 gains 10 IMPs against -50 and 1 against 400; -50 loses 10 to each
        Assert.Equal([5.5, -10, 4.5], r.Select(x => x.PointsSets[0].NSXIMPs));
        Assert.Equal([-5.5, 10, -4.5], r.Select(x => x.PointsSets[0].EWXIMPs));
        Assert.Equal([1, 2, 3, 4, 5, 6], new[] { r[1].EW, r[0].NS, r[2].NS, r[2].EW, r[0].EW, r[1].NS }.Select(x => Team(section, x).Position));
    }

    [Fact]
    public void AWeightedScoreCountsByItsProbability()
    {
        C_Section section = Howell(S_Globals.ScoringMethod.MatchPoints);
        C_Result weighted = section.Boards[0].Results[2];
        weighted.Status = C_Result.State.Weighted;
        weighted.WeightedScores.AddRange([new() { Score = 420, Probability = 60, Applies = "Both" }, new() { Score = 400, Probability = 40, Applies = "Both" }]);
        List<C_Result> r = Play(section, ("4S", "N", "10"), ("3NT", "N", "9"), (null, null, null));

        // As 420 it would score 3 (a tie and a win), as 400 it would score 1: 60% of 3 + 40% of 1
        Assert.Equal(2.2, weighted.PointsSets[0].NSMPs, 6);
        Assert.Equal(1.8, weighted.PointsSets[0].EWMPs, 6);
        Assert.Equal(3.4, r[0].PointsSets[0].NSMPs, 6);
    }

    private static T Field<T>(object Owner, string Name) => (T)Owner.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Owner);

    // Runs an action that may show message boxes, closing each; returns their texts
    private static List<string> WithMessageBoxes(Action Action)
    {
        List<string> Boxes = [];
        using System.Windows.Forms.Timer Timer = new() { Interval = 100 };
        Timer.Tick += (_, _) =>
        {
            foreach (Form Box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
            {
                Boxes.Add(Field<string>(Box, "msgbox_text"));
                Box.Close();
            }
        };
        Timer.Start();
        Action();
        return Boxes;
    }

    [Fact]
    public void ResultsTypedIntoANewSectionAreScoredAndRankedAndAWrongEntryIsRefused()
    {
        string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), $"scoring{Guid.NewGuid():N}")).FullName + Path.DirectorySeparatorChar;
        (C_Settings.ProgramBaseFolder, C_Settings.MovementLibSubFolder, C_Settings.UserBaseFolder) = (AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/", "Movements\\", Dir);
        string Default(string Name) => (string)Bridge_Scorer.Properties.Settings.Default.Properties[Name].DefaultValue;
        (C_Settings.OneW_Mitchell, C_Settings.OneW_Favourites, C_Settings.ThreeQuarterHowell, C_Settings.Howell) =
            (Default("OneW_Mitchell_LibName"), Default("OneW_Favourites_LibName"), Default("OneW_ThreeQuarter_Howell_LibName"), Default("OneW_Howell_LibName"));
        string Saved = Bridge_Scorer.Properties.Settings.Default.ReportingSystem;
        // a new event takes its reporting system from the saved settings
        (Bridge_Scorer.Properties.Settings.Default.ReportingSystem, C_Settings.EBU_UMS_Codes) = ("Manual", Default("EBU_UMS_Scale"));
        using Form Main = new() { Name = "F_Main" };
        Main.Show();
        using F_Main Opener = new();
        _ = Opener.Handle;
        WithMessageBoxes(() => typeof(F_Main).GetMethod("LaunchEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Opener, [C_Event.State.New, null]));
        C_Event Event = C_BridgeScorer.Events.Last();
        C_Section Section = Event.Sections[0];
        (Section.UserControl.NUD_NumberOfTeams.Value, Section.UserControl.NUD_NumberOfRounds.Value) = (6, 3);   // a 3 table Mitchell
        typeof(UC_SectionData).GetMethod("B_Start_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Section.UserControl, [null, EventArgs.Empty]);
        F_SectionInProgress Form = Section.ProgressForm;
        try
        {
            Form.Tab_InProgress.SelectedTab = Form.Tab_InProgress.TabPages["Tp_Boards"];
            Application.DoEvents();
            DataGridView Grid = Field<DataGridView>(Form, "DGV_Boards");
            Assert.Equal(3, Grid.Rows.Count);
            void Type(int Row, string Column, string Text)
            {
                Grid.CurrentCell = Grid[Column, Row];
                Grid.BeginEdit(true);
                Grid.EditingControl.Text = Text;
                Grid.EndEdit();
                Application.DoEvents();
            }

            List<C_Result> Board = Section.Boards[0].Results;
            Assert.Equal(["Invalid Bid"], WithMessageBoxes(() => Type(0, "C_Bid", "8S")));
            Assert.All(Board, x => Assert.Equal((C_Result.State.NotPlayed, ""), (x.Status, x.Bid)));
            Grid.CancelEdit();
            string[][] Typed = [["4S", "N", "10"], ["4S", "S", "10"], ["3NT", "N", "9"]];
            for (int Row = 0; Row < 3; Row++)
            {
                for (int c = 0; c < 3; c++) Type(Row, new[] { "C_Bid", "C_By", "C_Tricks" }[c], Typed[Row][c]);
            }
            // rows are in NS order, as the results are
            Assert.Equal(["420", "420", "400"], Board.Select(x => x.NSScore));
            // two match points for each score beaten and one for each tie
            Assert.Equal([3.0, 3, 0], Board.Select(x => x.PointsSets[0].NSMPs));
            Assert.Equal([1.0, 1, 4], Board.Select(x => x.PointsSets[0].EWMPs));
            Assert.Equal(["3", "3", ""], Grid.Rows.Cast<DataGridViewRow>().Select(x => Convert.ToString(x.Cells["C_NS_Points"].Value)));

            Form.Tab_InProgress.SelectedTab = Form.Tab_InProgress.TabPages["Tp_Results"];
            Application.DoEvents();
            Dictionary<int, string> Ranking = Field<DataGridView>(Form, "DGV_Results").Rows.Cast<DataGridViewRow>()
                .ToDictionary(x => Convert.ToInt32(x.Cells["PairNumber"].Value), x => Convert.ToString(x.Cells["Position"].Value));
            // the EW pair that beat both 420s first, the two 420 NS pairs second equal, ...
            Assert.Equal(["1", "2", "2", "4", "4", "6"], new[] { Board[2].EW, Board[0].NS, Board[1].NS, Board[0].EW, Board[1].EW, Board[2].NS }.Select(x => Ranking[x]));
            // a double-click on the rounds grid's header is on no round
            typeof(F_SectionInProgress).GetMethod("DGV_Rounds_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, [null, new DataGridViewCellEventArgs(0, -1)]);

            // another pair typed into a result's NS cell opens the pairs dialog: one past the last pair is refused there,
            // then its OK moves the result to the pair typed
            Form.Tab_InProgress.SelectedTab = Form.Tab_InProgress.TabPages["Tp_Boards"];
            Application.DoEvents();
            C_Result Moved = Board.Single(x => Convert.ToString(x.NS) == Convert.ToString(Grid["C_NS", 0].Value));
            int NewNS = Board.First(x => x != Moved).NS;   // a NS pair of another table
            int PastLast = Section.LowestTeam + Section.Teams.Count;
            int InDialog = PastLast;   // then the pair wanted
            using System.Windows.Forms.Timer Ok = new() { Interval = 100 };
            Ok.Tick += (_, _) =>
            {
                if (Application.OpenForms["F_EditPlayers"] is not Form Dialog) return;
                Ok.Stop();
                Dialog.Controls["Tb_NSPair"].Focus();
                Dialog.Controls["Tb_NSPair"].Text = InDialog.ToString();
                InDialog = NewNS;
                // as a click on OK: the focus leaves the box, and OK is clicked only if the box lets it go
                if (Dialog.Controls["B_OK"].Focus()) (Dialog.Controls["B_OK"] as Button).PerformClick();
                Ok.Start();
            };
            Ok.Start();
            Assert.Equal([$"Pair Number - {PastLast} - out of Range"], WithMessageBoxes(() => Type(0, "C_NS", NewNS.ToString())));
            Assert.Equal(NewNS, Moved.NS);

            // a declarer cleared blanks the columns from the declarer on, and the contract stays
            int Cleared = Grid.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells["C_Bid"].Value) == "3NT").Index;
            Assert.Empty(WithMessageBoxes(() => Type(Cleared, "C_By", "")));
            Assert.Equal(["3NT", "", "", ""], new[] { "C_Bid", "C_By", "C_Lead", "C_Tricks" }.Select(x => Convert.ToString(Grid[x, Cleared].Value)));
        }
        finally
        {
            Section.AbortSection();
            Form.Close();
            WithMessageBoxes(() => Event.EventForm.Close());
            Bridge_Scorer.Properties.Settings.Default.ReportingSystem = Saved;
        }
    }
}
