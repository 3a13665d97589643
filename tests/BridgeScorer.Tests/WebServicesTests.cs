/*
 * Runs the program's lookups and uploads against a local web services process started for each
 * test. The process has its own data file of members, a club and SIM events, and the program's URL
 * and account settings point at it. The constructor writes the data, starts the process, changes
 * settings through Point and opens the main window on a dedicated UI thread. Point records each
 * setting's first value. Each test then acts on that thread through OnUi, which polls the open
 * forms, closes message boxes and hands other forms to a step callback. Dispose disposes what the
 * test opened, restores and saves the settings, stops the process and deletes the folder.
 */
using System.Diagnostics;
using System.Reflection;
using System.Xml.Linq;
using Bridge_Scorer;

namespace BridgeScorer.Tests;

// The national body's and the club website's services through the stand-in (stubs/WebServices), started here
// on a free port with members, a club and SIM events of its own; the program is pointed at it by its settings.
public class WebServicesTests : IDisposable
{
    /// <summary>
    /// A unique temporary folder per test instance. The trailing separator lets names be appended
    /// by plain concatenation, as Dir + "data.txt" does.
    /// </summary>
    private readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), $"web{Guid.NewGuid():N}")).FullName + Path.DirectorySeparatorChar;
    private readonly Process StandIn;
    private readonly Bridge_Scorer.Properties.Settings Settings = Bridge_Scorer.Properties.Settings.Default;
    /// <summary>
    /// Original values of every setting changed, keyed by name, for Dispose to put back.
    /// </summary>
    private readonly Dictionary<string, object> Before = [];
    /// <summary>
    /// Forms already open before this test, so Dispose only disposes the ones the test added.
    /// </summary>
    private readonly List<Form> OpenBefore;
    private F_Main Main;

    public WebServicesTests()
    {
        // One tab-separated record per line for the process to serve. SIM dates are relative to
        // today (a week ago, today, in nine and in thirty days), so the listing test holds on any
        // day. Only two carry this club's number, and one carries none.
        File.WriteAllLines(Dir + "data.txt",
        [
            "club\t00001234\tsecret\tAnytown Bridge Club",
            "member\t1001\tSmith\tJohn\tAnytown", "member\t1002\tJones\tMary\tAnytown", "member\t1003\tBrown\tPeter\tOldbridge",
            "member\t1004\tSmith\tAnne\tOldbridge", "member\t1005\tTaylor\tDavid\tAnytown",
            $"sim\tPAST\t{DateTime.Today.AddDays(-7):yyyy-MM-dd}\tLast week's SIM\t00001234",
            $"sim\tLATER\t{DateTime.Today.AddDays(30):yyyy-MM-dd}\tWinter SIM\t00001234",
            $"sim\tSOON\t{DateTime.Today.AddDays(9):yyyy-MM-dd}\tAutumn SIM\t00009999",
            $"sim\tTODAY\t{DateTime.Today:yyyy-MM-dd}\tToday's SIM\t",
            "bridgewebs\tanytown\tsecret",
        ]);
        // Port 0 makes the system pick a free port, which is read back and then released so the
        // process can bind it.
        System.Net.Sockets.TcpListener Free = new(System.Net.IPAddress.Loopback, 0);
        Free.Start();
        int Port = ((System.Net.IPEndPoint)Free.LocalEndpoint).Port;
        Free.Stop();
        // The process's folder is found by swapping the test project's path segment in the output
        // folder. The forward slashes mean the swap only matches where / is the separator.
        string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace("tests/BridgeScorer.Tests", "stubs/WebServices"), "WebServices.exe");
        StandIn = Process.Start(new ProcessStartInfo("mono", $"\"{Exe}\" {Port} \"{Dir}store\" \"{Dir}data.txt\"") { UseShellExecute = false, RedirectStandardOutput = true });
        // Blocks until the process reports it is listening, so no request is sent before it can
        // answer.
        Assert.StartsWith("Listening", StandIn.StandardOutput.ReadLine());

        // The settings a user points at the stand-in and the club's accounts (user.config), then the main window
        // loads them as at the program's start
        string Host = $"http://127.0.0.1:{Port}";
        // These three are recorded although Point never sets them, so Dispose can restore what the
        // main window's start overwrites.
        foreach (string Name in new[] { "NextEBUSIMId", "NextEBUSIMDate", "NextEBUSIMDesc" }) Before[Name] = Settings[Name];   // the start saves the SIM found
        Point(new()
        {
            ["EBUAPIURL"] = Host + "/members/api-3.1/", ["EBUGetSIMsURL"] = Host + "/members/api-3.1/sims",
            ["EBUParseURL"] = Host + "/members/api/p2p/parse-usebio-1.1.php", ["BridgewebsURL"] = Host + "/cgi-bin/bwx/api.cgi?club=",
            ["EBUClubId"] = "00001234", ["EBUPword"] = "secret", ["BridgewebsClubName"] = "anytown", ["BridgewebsPword"] = "secret",
            ["BridgewebsUploadDealFiles"] = true, ["PlayerIdMethod"] = "EBU Number", ["ReportingSystem"] = "Manual", ["IsDeveloper"] = false, ["NbrWinners"] = 1, ["BoardsPerSet"] = 2,
            ["UserBaseFolderPath"] = Dir, ["MovementLibraryFolder"] = "Movements\\",
            ["ProgramBaseFolderPath"] = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar,
        });
        // OpenForms is read on the UI thread that owns the forms. Invoke returns object, hence the
        // cast.
        OpenBefore = (List<Form>)Ui.Invoke(new Func<List<Form>>(() => Application.OpenForms.Cast<Form>().ToList()));
        // Creates and shows the main window on the UI thread. Zero boxes means OnUi returns as
        // soon as that returns.
        OnUi(() => (Main = new()).Show(), 0);
    }

    /// <summary>
    /// Applies this test's setting values and reloads the C_Settings statics from them. Settings is
    /// saved only in Dispose, not here.
    /// </summary>
    private void Point(Dictionary<string, object> Values)
    {
        foreach (KeyValuePair<string, object> Value in Values)
        {
            // Only the first value per key is kept, so a later call in a test (the wrong password)
            // cannot replace the original with a test value.
            if (!Before.ContainsKey(Value.Key)) Before[Value.Key] = Settings[Value.Key];
            Settings[Value.Key] = Value.Value;
        }
        C_Settings.LoadPersistentData();
    }

    [Fact]
    public void TheSIMPairsDialogListsTheForthcomingSIMsAndTheNextOneTheClubIsRegisteredFor()
    {
        List<string[]> Rows = [];
        // Step answers false until the SIM dialog is open and its grid has a real row, since the
        // form can be open before it is filled. Each false answer lets the next poll offer the
        // form again.
        OnUi(() => Item(Main, "Mi_SIMPairs").PerformClick(), 0, Open =>
        {
            if (Open is not F_EBUSimPairs Sims) return false;
            DataGridView Grid = (DataGridView)Sims.Controls.Find("DGV_SimPairs", true)[0];
            if (Grid.Rows.Cast<DataGridViewRow>().All(r => r.IsNewRow)) return false;
            Rows.AddRange(Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()));
            Sims.Close();
            return true;
        });

        // Columns are date, description, id and a flag. The past event is left out and the rest
        // run in date order, today's first.
        Assert.Equal(["TODAY", "SOON", "LATER"], Rows.Select(x => x[2]));
        Assert.Equal(["Today's SIM", "Autumn SIM", "Winter SIM"], Rows.Select(x => x[1]));
        Assert.Equal(DateTime.Today.AddDays(9).ToString("dd-MMM-yyyy"), Rows[1][0]);
        // Only the listed event carrying this club's number is flagged. The one with no number and
        // the one for another club are not.
        Assert.Equal(["False", "False", "True"], Rows.Select(x => x[3]));
        // The next SIM kept in settings uses dd-MM-yyyy, unlike the dd-MMM-yyyy shown in the grid.
        Assert.Equal(("LATER", DateTime.Today.AddDays(30).ToString("dd-MM-yyyy"), "Winter SIM"), (C_Settings.NextEBUSIMId, C_Settings.NextEBUSIMDate, C_Settings.NextEBUSIMDesc));
    }

    [Fact]
    public void SearchingTheEBUBySurnameListsTheMembersAndTakesTheOneChosen()
    {
        List<string> Listed = [];
        F_PlayerDetails Details = null;
        OnUi(() =>
        {
            // The lower-case surname still finds the capitalised member records. The -1 and null
            // are passed as they stand.
            Details = new(new C_PlayerDetails { Surname = "smith" }, -1, null);
            Details.Show(Main);
            ((Button)Details.Controls.Find("B_SearchEBU", true)[0]).PerformClick();
        }, 0, Open =>
        {
            if (Open is not F_EBU_Possibilities Possibles) return false;
            DataGridView Grid = (DataGridView)Possibles.Controls.Find("DGV_EBUPossibilities", true)[0];
            // Each row is read as surname, first name, number and town. Numbers come back padded
            // to eight digits.
            Listed.AddRange(Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => $"{r.Cells[0].Value} {r.Cells[1].Value} {r.Cells[2].Value} {r.Cells[3].Value}"));
            Grid.Rows[0].Selected = true;
            ((Button)Possibles.Controls.Find("B_Select", true)[0]).PerformClick();
            return true;
        });

        Assert.Equal(["Smith Anne 00001004 Oldbridge", "Smith John 00001001 Anytown"], Listed);
        // Choosing the first row fills the form, with the member number shown unpadded.
        Assert.Equal(("Anne", "Smith", "1004"), (Field(Details, "Tb_FirstName"), Field(Details, "Tb_Surname"), Field(Details, "Tb_EBUNbr")));
    }

    [Fact]
    public void AnUnknownEBUNumberTypedInASectionFetchesTheMembersNameIntoTheSectionAndThePlayerDatabase()
    {
        // Team 1 holds the two given players. Typing 1005, a member not in the event, into column
        // 3 of row 0 replaces team 1's second player.
        C_Event Event = PlayedEvent(("John Smith", 1001), ("Mary Jones", 1002));
        C_Section Section = Event.Sections[0];
        DataGridView Grid = null;
        OnUi(() =>
        {
            ((Button)Section.UserControl.Controls.Find("B_Start", true)[0]).PerformClick();
            Grid = (DataGridView)Section.ProgressForm.Controls.Find("DGV_PlayerPairs", true)[0];
            Type(Grid, 0, 3, "1005");
        }, 0, _ => Section.Teams.Single(x => x.TeamNbr == 1).TeamMembers[1].Name != "Mary Jones");

        Assert.Equal(("David Taylor", 1005), (Section.Teams.Single(x => x.TeamNbr == 1).TeamMembers[1].Name, Section.Teams.Single(x => x.TeamNbr == 1).TeamMembers[1].EBUNbr));
        Assert.Equal("David Taylor", Grid.Rows[0].Cells[2].Value);
        // The fetched member is also added to the player database, with first name and surname
        // split.
        Assert.Contains(C_PlayerDatabase.pDatabase, x => x.ebu == 1005 && x.FirstName == "David" && x.Surname == "Taylor");
    }

    [Fact]
    public void AFailureReplyToAMemberLookupIsReported()
    {
        C_Event Event = PlayedEvent(("John Smith", 1001), ("Mary Jones", 1002));
        C_Section Section = Event.Sections[0];
        // Changed only after the event is played, so only the member lookup meets the bad
        // password.
        Point(new() { ["EBUPword"] = "wrong" });
        List<string> Boxes = OnUi(() =>
        {
            ((Button)Section.UserControl.Controls.Find("B_Start", true)[0]).PerformClick();
            Type((DataGridView)Section.ProgressForm.Controls.Find("DGV_PlayerPairs", true)[0], 0, 3, "1005");
        }, 1);

        Assert.Equal($"EBU returned the following error for an EBU Id 1005{Environment.NewLine}{Environment.NewLine}Invalid club number or password", Assert.Single(Boxes));
        // The failed lookup leaves the existing player in place.
        Assert.Equal("Mary Jones", Section.Teams.Single(x => x.TeamNbr == 1).TeamMembers[1].Name);
    }

    [Fact]
    public void UploadingToTheEBUChecksThePlayersAndSubmitsTheResultsReplacingAnEarlierSubmission()
    {
        C_Event Event = PlayedEvent(("John Smith", 1001), ("Mary Jones", 1002), ("Peter Brown", 1003), ("Anne Smith", 1004));

        // The first submission gets session 1001 from the service, and the stored file holds the
        // four members' national numbers.
        Assert.Equal(["Results successfully submitted to the EBU"], OnUi(() => Item(Event.EventForm, "eBUToolStripMenuItem").PerformClick(), 1));
        Assert.Equal(1001, Event.EBUSessionId);
        Assert.Equal(["1001", "1002", "1003", "1004"], XDocument.Load(Dir + "store/ebu/1001.xml").Descendants("NATIONAL_ID_NUMBER").Select(x => x.Value).OrderBy(x => x));

        // Submitting again gives a new session, while the service keeps the earlier file renamed
        // as deleted.
        Assert.Equal(["Results successfully submitted to the EBU"], OnUi(() => Item(Event.EventForm, "eBUToolStripMenuItem").PerformClick(), 1));
        Assert.Equal(1002, Event.EBUSessionId);
        Assert.Equal(["1001.deleted.xml", "1002.xml"], Directory.GetFiles(Dir + "store/ebu").Select(Path.GetFileName).OrderBy(x => x));
    }

    [Fact]
    public void PlayersTheEBUDoesNotKnowAreListedAndNothingIsSubmitted()
    {
        // The second surname differs by one letter from the member record and the third number is
        // unknown, so the check shows a report instead of uploading.
        C_Event Event = PlayedEvent(("John Smith", 1001), ("Mary Jonas", 1002), ("Peter Brown", 1009));
        List<string> Problems = [];
        OnUi(() => Item(Event.EventForm, "eBUToolStripMenuItem").PerformClick(), 0, Open =>
        {
            if (Open is not F_EBU_ErrorReport Report) return false;
            // Each report row is joined with | as problem, number, surname given and surname on
            // record, which is empty when there is none.
            Problems.AddRange(((DataGridView)Report.Controls.Find("DGV_ErrorReport", true)[0]).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
            Report.Close();
            return true;
        });

        Assert.Equal(["Surname Mismatch|1002|Jonas|Jones", "Unknown EBU Number|1009|Brown|"], Problems);
        // No national submissions folder means nothing reached the service, and the session id
        // keeps its unset value of -1.
        Assert.False(Directory.Exists(Dir + "store/ebu"));
        Assert.Equal(-1, Event.EBUSessionId);
    }

    [Fact]
    public void UploadingToBridgewebsSendsTheResultsAndThenTheDealFile()
    {
        Directory.CreateDirectory(Dir + "Deals and Information");
        // A deal file named with today's date in the deals subfolder of the user folder, which the
        // upload is expected to send after the results.
        File.WriteAllText(Dir + $"Deals and Information/{DateTime.Today:yyyy-MM-dd}.pbn", "[Board \"1\"]\n[Deal \"N:AKQJ.T98.765.432 T98.765.432.AKQJ 765.432.AKQJ.T98 432.AKQJ.T98.765\"]\n");
        C_Event Event = PlayedEvent(("John Smith", 1001));

        Assert.Equal(["Results successfully uploaded to Bridgewebs"], OnUi(() => Item(Event.EventForm, "bridgewebsToolStripMenuItem").PerformClick(), 1));
        // The service stores the upload under the club name, with today's date and the event id
        // the program kept after uploading.
        string Stored = Dir + $"store/bridgewebs/anytown/{DateTime.Today:yyyyMMdd}-{Event.BridgewebsEventId}";
        // One PAIR element for each of the seven pairs PlayedEvent builds.
        Assert.Equal(7, XDocument.Load(Stored + ".xml").Descendants("PAIR").Count());
        Assert.Equal(File.ReadAllText(Dir + $"Deals and Information/{DateTime.Today:yyyy-MM-dd}.pbn"), File.ReadAllText(Stored + ".pbn"));
    }

    // A one-section event of 7 pairs, 4 rounds, made in a new event window and scored as the section form does
    // (every table 3NT by North, a trick more at each higher table), whose first pairs are the players given
    // (name, EBU number); saved, then opened again as Open Event does
    private C_Event PlayedEvent(params (string Name, int Ebu)[] Players)
    {
        C_Event Event = null;
        OnUi(() =>
        {
            Launch(C_Event.State.New, null);
            // A launched event is appended to C_BridgeScorer.Events, so Last() is the window just
            // opened.
            Event = C_BridgeScorer.Events.Last();
            UC_SectionData First = Event.Sections[0].UserControl;
            (First.NUD_NumberOfTeams.Value, First.NUD_NumberOfRounds.Value) = (7, 4);
            (Event.EventName, Event.EventFileName) = ("Club Pairs", Dir + "Club Pairs.evnt");
            C_Section Section = Event.Sections[0];
            EventTests.Play(Section);
            foreach (C_Team Team in Section.Teams)
            {
                for (int m = 0; m < Team.TeamMembers.Count; m++)
                {
                    // Team n's members take players 2(n-1) and 2(n-1)+1. With four players, team 1
                    // gets 0 and 1, team 2 gets 2 and 3, and later teams keep the names Play gave
                    // them.
                    int Player = (Team.TeamNbr - 1) * 2 + m;
                    if (Player < Players.Length) (Team.TeamMembers[m].Name, Team.TeamMembers[m].EBUNbr) = Players[Player];
                }
            }
            // An empty message from SaveEvent means the save worked. Otherwise the test stops
            // here.
            Assert.Equal(string.Empty, Event.SaveEvent(false));
            string Saved = Event.EventFileName;
            Event.EventForm.Close();
            // The window is closed and the file reopened as a historic event, so tests work on
            // what was saved rather than on the in-memory event.
            Launch(C_Event.State.Historic, Saved);
            Event = C_BridgeScorer.Events.Last();
        }, 0);
        return Event;
    }

    /// <summary>
    /// Calls F_Main's private LaunchEvent on this test's main window with the given state and file.
    /// </summary>
    private void Launch(C_Event.State State, string File) => typeof(F_Main).GetMethod("LaunchEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Main, [State, File]);

    // Clicks into a cell of a grid, types and moves to the next row, as a user does
    private static void Type(DataGridView Grid, int Row, int Column, string Text)
    {
        Application.DoEvents();   // the section form finishes showing before the edit starts
        Grid.Focus();
        Grid.CurrentCell = Grid.Rows[Row].Cells[Column];
        // Starting the edit and then moving to the next row commits the typed text, so the grid's
        // validation and change handlers run. Row + 1 must exist.
        Grid.BeginEdit(true);
        Grid.EditingControl.Text = Text;
        Grid.CurrentCell = Grid.Rows[Row + 1].Cells[Column];
    }

    /// <summary>
    /// Designer fields are private, so menu items and text boxes are fetched by field name. A wrong
    /// name makes GetValue throw a NullReferenceException.
    /// </summary>
    private static ToolStripMenuItem Item(Form Form, string Name) => (ToolStripMenuItem)Form.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

    private static string Field(Form Form, string Name) => ((TextBox)Form.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).Text;

    // One UI thread for these tests, pumping for the life of the process: Mono's WindowsFormsSynchronizationContext
    // posts every await's continuation to one control, made on the first thread that needed it, so it is made here
    private static readonly Control Ui = StartUiThread();

    private static Control StartUiThread()
    {
        Control Marshal = null;
        using ManualResetEventSlim Ready = new();
        Thread Thread = new(() =>
        {
            Marshal = new Control();
            // Forces the handle on this thread, which Invoke and BeginInvoke from the test threads
            // need.
            Marshal.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Marshal);
            // Signals once the control exists and is set on the context, before Application.Run
            // starts pumping. Anything posted meanwhile waits in the queue.
            Ready.Set();
            Application.Run();
        })
        { IsBackground = true };
        // WinForms windows need a single-threaded apartment. IsBackground keeps this thread from
        // holding the process open.
        Thread.SetApartmentState(ApartmentState.STA);
        Thread.Start();
        Ready.Wait();
        return Marshal;
    }

    // Runs Start on the UI thread, offers each open form to Step (if any) until Step has taken one, and closes each
    // message box shown; returns when Start has returned, Step is done and NbrBoxes boxes were shown, with the text
    // of each box
    private static List<string> OnUi(Action Start, int NbrBoxes, Func<Form, bool> Step = null)
    {
        List<string> Boxes = [];
        Exception Failure = null;
        bool Started = false, Stepped = Step == null;
        // Start is posted rather than invoked. If it opens a modal window it does not return until
        // that window closes, yet the Invoke calls below still run inside that window's message
        // loop, which is how boxes get closed and steps taken.
        Ui.BeginInvoke(new Action(() =>
        {
            try { Start(); }
            catch (Exception ex) { Failure = ex; }
            Started = true;
        }));
        // Polls every 200 ms for up to 60 s. It stops once Start has returned, Step is satisfied
        // and enough boxes were seen, or as soon as Start threw.
        for (DateTime End = DateTime.Now.AddSeconds(60); (!Started || !Stepped || Boxes.Count < NbrBoxes) && Failure == null && DateTime.Now < End; Thread.Sleep(200))
        {
            Ui.Invoke(new Action(() =>
            {
                // Copied to a list because closing forms changes OpenForms during the loop.
                foreach (Form Open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (Open.GetType().Name == "MessageBoxForm")
                    {
                        // MessageBoxForm is the type name of Mono's message box window, and its
                        // text sits in the private msgbox_text field.
                        Boxes.Add((string)Open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Open));
                        Open.Close();
                    }
                    else if (!Stepped) Stepped = Step(Open);
                }
            }));
        }
        Assert.Null(Failure);
        // On a timeout, the failure message carries the box texts seen so far.
        Assert.True(Started && Stepped && Boxes.Count >= NbrBoxes, "The program did not finish: " + string.Join(" / ", Boxes));
        return Boxes;
    }

    // The windows this test opened are put away unclosed (closing asks about unsaved changes), and the settings put back
    public void Dispose()
    {
        Ui.Invoke(new Action(() =>
        {
            // Reverse order disposes the newest forms first, dialogs before the windows that own
            // them.
            foreach (Form Form in Application.OpenForms.Cast<Form>().Except(OpenBefore).Reverse().ToList()) Form.Dispose();
            Main?.Dispose();
        }));
        // Events is static, so it is emptied for the next test.
        C_BridgeScorer.Events.Clear();
        foreach (KeyValuePair<string, object> Value in Before) Settings[Value.Key] = Value.Value;
        Settings.Save();   // GetNextSIM saved them
        C_Settings.LoadPersistentData();
        // The process is stopped before Dir is deleted, since it writes under Dir/store.
        if (!StandIn.HasExited) StandIn.Kill();
        Directory.Delete(Dir, true);
    }
}
