/*
 * Checks the wireless scoring interface, a SQLite file kept for an event. A result row put into
 * ReceivedData must be scored into the section, a name typed for a started section must be written
 * to PlayerNumbers, and a second section must join the file made for the first. The constructor
 * points C_Settings at a new temporary user folder per test and at the Database Creator beside the
 * test binaries. Tests run one at a time because that static state is shared.
 */
using System.Reflection;
using System.Threading;
using Bridge_Scorer;
using Mono.Data.Sqlite;

namespace BridgeScorer.Tests;

// One Database Creator at a time (the pipe name is fixed), and no other test while these set C_Settings
[CollectionDefinition("Construct Database Pipe", DisableParallelization = true)]
public class ConstructDatabasePipeCollection { }

/// <summary>
/// Joins the collection defined above, so these tests never run at the same time as any other test.
/// </summary>
[Collection("Construct Database Pipe")]
public class WirelessScoringTests
{
    public WirelessScoringTests()
    {
        // xUnit builds a new instance for each test, so each test gets its own folder and
        // interface file.
        string folder = Path.Combine(Path.GetTempPath(), $"wireless{Guid.NewGuid():N}") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(folder + "Bridgemate Interface");
        Bridge_Scorer.Properties.Settings.Default.BridgemateInterfaceSubFolder = "Bridgemate Interface\\";
        C_Settings.UserBaseFolder = folder;
        C_Settings.ReportingSystem = S_Globals.ReportingSystem.Bridgemate;
        C_Settings.DatabaseCreatorApp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseCreator.exe");
        C_Settings.DbReadInterval = 100;
    }

    // One table, one round, pair 1 NS against pair 2 on board 1, added to the event as F_Event adds a section
    private static C_Section NewSection(C_Event ev)
    {
        C_Section section = new(out int id) { ID = C_BridgeScorer.GapEliminator(id), Event = ev };
        section.Letter = section.SectionIDToLetter(section.ID);
        ev.Sections.Add(section);
        C_Movement movement = section.Movements[0];
        movement.Tables.Add(new C_Table(1));
        movement.NbrTables = movement.NbrBrdSets = 1;
        C_Round round = new() { RoundNbr = 1 };
        round.TableConfigs.Add(new C_TableConfig(1, 1, 1, 2, 1, false));
        movement.Rounds.Add(round);
        section.Teams.AddRange([new C_Team(1, S_Globals.MovementClass.Pairs), new C_Team(2, S_Globals.MovementClass.Pairs)]);
        section.BoardsPerRound = section.NbrBoards = section.ResultsPerRound = 1;
        // CreateBoardList must succeed for the section's one board to exist in Boards.
        Assert.True(section.CreateBoardList());
        return section;
    }

    private static void Execute(string sql)
    {
        using SqliteConnection db = new("Data Source=" + C_ReportingSystem.InterfaceFile.Replace('\\', '/'));
        db.Open();
        new SqliteCommand(sql, db).ExecuteNonQuery();
    }

    /// <summary>
    /// 4 S by North making one over, lead H5, gives 11 tricks. On board 1, vulnerable for neither
    /// side, that scores 120 + 300 + 30 = 450 to NS.
    /// </summary>
    private static string ReceivedData(int section) => "INSERT INTO ReceivedData (Section, [Table], Round, Board, PairNS, PairEW, Declarer, [NS/EW], Contract, Result, LeadCard, Remarks) " +
        $"VALUES ({section}, 1, 1, 1, 1, 2, 1, 'N', '4 S', '+1', 'H5', '')";

    [Fact]
    public void AResultPutIntoReceivedDataIsScoredIntoTheSection()
    {
        C_Event ev = new() { EventName = "Wireless" };
        C_Section section = NewSection(ev);
        C_Round round = section.Movements[0].Rounds[0];
        Assert.True(C_Bridgemate.CreateInterface(section));
        section.Status = C_Section.State.In_Progress;
        section.ProgressForm = new F_SectionInProgress(section);
        // The timer from SetTimer is what reads ReceivedData here. Nulling it in finally stops the
        // reads even when the wait fails.
        section.AccessReadTimer = C_Bridgemate.SetTimer();
        try
        {
            Execute(ReceivedData(section.ID));
            // Waits up to 100 × 100 ms for the round's Finished flag.
            for (int i = 0; i < 100 && (round.Status & C_Round.State.Finished) == 0; i++) Thread.Sleep(100);
        }
        finally
        {
            section.AccessReadTimer = null;
            // Releases the event's use of the interface so the next test does not inherit it.
            C_ReportingSystem.DecrementUsers(ev);
        }

        C_Result result = section.Boards[0].Results.Single();
        Assert.Equal(C_Round.State.Finished, round.Status);
        Assert.Equal(C_Result.State.Good, result.Status);
        Assert.Equal(("4S", "N", "5H", "11"), (result.Bid, result.By, result.Lead, result.Tricks));
        Assert.Equal("450", result.NSScore);
        // Both pairs share the one result object.
        Assert.All(section.Teams, t => Assert.Same(result, t.Results.Single()));
    }

    // A section started from a new event with the control program stand-in: a name typed for a pair goes to the interface
    [Fact]
    public void APlayerTypedIntoAStartedSectionIsWrittenToTheInterface()
    {
        var Settings = Bridge_Scorer.Properties.Settings.Default;
        string Saved = Settings.ReportingSystem;
        // Reads a setting's declared default, used for the movement library names this test needs.
        string Default(string Name) => (string)Settings.Properties[Name].DefaultValue;
        (C_Settings.ProgramBaseFolder, C_Settings.MovementLibSubFolder, C_Settings.OneW_Mitchell, C_Settings.EBU_UMS_Codes) =
            (AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/", "Movements\\", Default("OneW_Mitchell_LibName"), Default("EBU_UMS_Scale"));
        // The control program is reached by climbing from the test output folder to its own build
        // folder.
        C_Settings.BridgemateProgram = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ControlProgram/bin/Debug/net48/ControlProgram.exe"));
        Settings.ReportingSystem = "Bridgemate";   // a new event takes it from the saved settings
        using Form Main = new() { Name = "F_Main" };
        Main.Show();
        using F_Main Opener = new();
        typeof(F_Main).GetMethod("LaunchEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Opener, [C_Event.State.New, null]);
        C_Event Event = C_BridgeScorer.Events.Last();
        C_Section Section = Event.Sections[0];
        try
        {
            (Section.UserControl.NUD_NumberOfTeams.Value, Section.UserControl.NUD_NumberOfRounds.Value) = (6, 3);
            Section.UserControl.B_Start.PerformClick();
            for (int i = 0; i < 100 && Section.AccessReadTimer == null; i++)   // the control program is started a second later
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.NotNull(Section.AccessReadTimer);
            DataGridView Grid = (DataGridView)Section.ProgressForm.Controls.Find("DGV_PlayerPairs", true)[0];
            // Row 0, column 0 takes the name that the query below finds for table 1, North. Moving
            // to row 1 commits the edit, and DoEvents lets its handlers write to the interface.
            Grid.CurrentCell = Grid[0, 0];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = "Anne Player";
            Grid.CurrentCell = Grid[0, 1];
            Application.DoEvents();

            using SqliteConnection db = new("Data Source=" + C_ReportingSystem.InterfaceFile.Replace('\\', '/'));
            db.Open();
            Assert.Equal("Anne Player", new SqliteCommand($"SELECT Name FROM PlayerNumbers WHERE Section = {Section.ID} AND [Table] = 1 AND Direction = 'N'", db).ExecuteScalar());
        }
        finally
        {
            // Aborting, closing both windows and restoring ReportingSystem run even on failure, so
            // later tests see the saved setting.
            Section.AbortSection();
            Section.ProgressForm?.Close();
            Event.EventForm.Close();
            Settings.ReportingSystem = Saved;
        }
    }

    [Fact]
    public void TheInterfaceIsCreatedOnceForAnEventNotOnceASection()
    {
        C_Event ev = new() { EventName = "Two sections" };
        C_Section first = NewSection(ev);
        Assert.True(C_Bridgemate.CreateInterface(first));
        Execute(ReceivedData(first.ID));
        C_Section second = NewSection(ev);
        // A second CreateInterface for the same event must keep the file, so both sections are
        // listed and the first section's received row survives.
        Assert.True(C_Bridgemate.CreateInterface(second));

        using SqliteConnection db = new("Data Source=" + C_ReportingSystem.InterfaceFile.Replace('\\', '/'));
        db.Open();
        Assert.Equal(2L, new SqliteCommand($"SELECT COUNT(*) FROM Section WHERE ID IN ({first.ID}, {second.ID})", db).ExecuteScalar());
        Assert.Equal(1L, new SqliteCommand($"SELECT COUNT(*) FROM ReceivedData WHERE Section = {first.ID}", db).ExecuteScalar());
        // Resets the user count the two sections left, so later tests start from none.
        C_ReportingSystem.NbrUsers = 0;
    }
}
