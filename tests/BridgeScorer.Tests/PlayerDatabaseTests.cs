/*
 * Drives the player list, details, filter and picker forms and a section's progress form by
 * calling their private handlers through reflection. It checks both the rows shown and the static
 * player database once it has been written and read back. Each test points the settings at its own
 * temporary folder and runs the form work through OnUi, whose timer answers every message box with
 * Yes and records its text. Dispose clears the static state and deletes the folder, so no test
 * sees another's players.
 */
using System.Reflection;
using System.Threading;
using Bridge_Scorer;
using static Bridge_Scorer.C_PlayerDatabase;

namespace BridgeScorer.Tests;

/// <summary>
/// xUnit runs this collection alongside no other collection.
/// </summary>
[CollectionDefinition("Player Database", DisableParallelization = true)]
public class PlayerDatabaseCollection { }

// The database and the settings naming its file are the program's static state: these tests run on their own
[Collection("Player Database")]
public class PlayerDatabaseTests : IDisposable
{
    private readonly string Dir = Path.Combine(Path.GetTempPath(), $"players{Guid.NewGuid():N}");

    public PlayerDatabaseTests()
    {
        // The three paths are set after LoadPersistentData, so any values it loaded for them are
        // replaced before the database is read.
        C_Settings.LoadPersistentData();
        C_Settings.UserBaseFolder = Dir + "/";
        C_Settings.PlayerDbSubFolder = "Player Database/";
        C_Settings.LocalPlayerDbFilename = "Players.json";
        ReadPlayerDatabase();
    }

    [Fact]
    public void PlayersAddedAndEditedInTheListAreThereAfterARestart()
    {
        string Written = null;
        OnUi(() =>
        {
            using F_Players List = Open();
            // Anne is given every field and Bob only some, with an empty join date. The expected
            // rows below show how missing values appear, for example Bob's EBU number as 0.
            Ok(Details(List, "newToolStripMenuItem"), ("Tb_FirstName", "Anne"), ("Tb_Surname", "Smith"), ("Tb_EBUNbr", "1001"), ("Tb_ClubId", "7"), ("Cb_Status", "Member"),
                ("Tb_Address1", "1 High St"), ("Tb_Address2", "Anytown"), ("Tb_Postcode", "AB1 2CD"), ("Tb_Telephone", "01234 567890"), ("Tb_Mobile", "07700 900001"),
                ("Tb_Email", "anne@club.example"), ("Tb_JoinDate", "01/02/2020"));
            Ok(Details(List, "newToolStripMenuItem"), ("Tb_FirstName", "Bob"), ("Tb_Surname", "Jones"), ("Tb_ClubId", "8"), ("Cb_Status", "Visitor"), ("Tb_JoinDate", ""));
            Select(List, "Anne Smith");
            F_PlayerDetails Anne = Details(List, "editToolStripMenuItem");
            // the list sorted the other way by name while Anne's details are open
            List.GetType().GetMethod("Lv_Members_ColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(List, [null, new ColumnClickEventArgs(0)]);
            // Anne's new mobile must land on her record even though the resort moved her row.
            Ok(Anne, ("Tb_Mobile", "07700 900002"));
            // Each row holds name, EBU number, club id, telephone, mobile, email, status, the
            // address parts joined with ", ", and join date. Bob comes first because of the
            // reversed sort.
            Assert.Equal(["Bob Jones|0|8||||Visitor||", "Anne Smith|1001|7|01234 567890|07700 900002|anne@club.example|Member|1 High St, Anytown, AB1 2CD|01/02/2020"], Rows(List));
            Written = Dump();
        });

        // Emptying the in-memory list first means the next comparison checks only what was read
        // back from the file.
        pDatabase = [];
        ReadPlayerDatabase();
        Assert.Equal(Written, Dump());
        OnUi(() =>
        {
            using F_Players List = Open();
            Assert.Equal(["Anne Smith", "Bob Jones"], Rows(List).Select(x => x.Split('|')[0]));
        });
    }

    [Fact]
    public void DeletingAndPurgingTheMarkedRemoveJustThosePlayers()
    {
        Seed(("Amy", S_Globals.ClubMemberState.Member), ("Ben", S_Globals.ClubMemberState.Visitor), ("Col", S_Globals.ClubMemberState.Visitor), ("Dot", S_Globals.ClubMemberState.Member), ("Eve", S_Globals.ClubMemberState.Member), ("Fay", S_Globals.ClubMemberState.LapsedMember));
        List<string> Boxes = OnUi(() =>
        {
            using F_Players List = Open();
            Select(List, "Ben Player");
            Invoke(List, "deleteToolStripMenuItem_Click");
            Select(List, "Dot Player");           // now one place further up the database than its row said when the list opened
            Invoke(List, "deleteToolStripMenuItem_Click");
            Select(List, "Col Player");
            Invoke(List, "markToolStripMenuItem_Click");
            // Amy, Col and Eve are marked together, which gives the three-player question below
            // even though Col was already marked.
            Select(List, "Amy Player", "Col Player", "Eve Player");
            Invoke(List, "markToolStripMenuItem_Click");    // Col marked already
            Select(List, "Col Player");
            Invoke(List, "markToolStripMenuItem_Click");    // unmarked: back to Visitor
            // Purge removes the players still marked, Amy and Eve. Ben and Dot were deleted
            // earlier, so only Col and Fay remain.
            Invoke(List, "purgeToolStripMenuItem_Click");
            Assert.Equal(["Col Player", "Fay Player"], Rows(List).Select(x => x.Split('|')[0]));
        });

        Assert.Equal(["Delete Ben Player  ? ", "Delete Dot Player  ? ", "Mark player Col Player?", "Do you wish to mark these 3 players\" ? ", "Do you wish to permanently delete these 2 players  ? "], Boxes);
        // Reading the file again proves that the deletions, the unmarking and the purge were all
        // written out.
        ReadPlayerDatabase();
        Assert.Equal(["Col Visitor", "Fay LapsedMember"], pDatabase.Select(x => $"{x.FirstName} {x.ClubStatus}"));
    }

    [Fact]
    public void TheFilterShowsOnlyTheStatusesTicked()
    {
        Seed(("Una", S_Globals.ClubMemberState.Undefined), ("Lee", S_Globals.ClubMemberState.LapsedMember), ("Max", S_Globals.ClubMemberState.Marked), ("Meg", S_Globals.ClubMemberState.Member), ("Vic", S_Globals.ClubMemberState.Visitor), ("Val", S_Globals.ClubMemberState.Visitor));
        OnUi(() =>
        {
            using F_Players List = Open();
            F_PlayerFilter Filter = new();
            Filter.Show(List);
            // Unticking boxes 0, 2 and 3 hides Una, Max and Meg, whose statuses are Undefined,
            // Marked and Member.
            foreach (int State in new[] { 0, 2, 3 })
                ((CheckBox)Filter.Controls.Find($"Cb_State{State}", true)[0]).Checked = false;
            Invoke(Filter, "B_OK_Click");
            // Rows stay sorted by name, and column 6 shows the status as text, with "Lapsed
            // Member" spelt with a space.
            Assert.Equal(["Lee Player|Lapsed Member", "Val Player|Visitor", "Vic Player|Visitor"], Rows(List).Select(x => x.Split('|')[0] + "|" + x.Split('|')[6]));
        });
    }

    [Fact]
    public void ThePickerOpensOnThePlayerWithTheNumberAndHandsBackThePlayerDoubleClicked()
    {
        Seed(("Amy", S_Globals.ClubMemberState.Member), ("Ben", S_Globals.ClubMemberState.Visitor));
        pDatabase[1].ebu = 2002;
        C_PlayerDetails Seat = new() { EBUNbr = 2002 };
        string Offered = null;
        OnUi(() =>
        {
            using Form Section = new();
            Section.Show();
            // ShowDialog below blocks, so the timer, ticking inside the dialog's message loop,
            // does the picking.
            F_Players Picker = new(Seat, false);
            using System.Windows.Forms.Timer Pick = new() { Interval = 100 };
            Pick.Tick += (_, _) =>
            {
                Pick.Stop();
                // Recording the item selected when the dialog opens shows that the picker chose
                // Ben by the seat's number 2002.
                Offered = Lv(Picker).SelectedItems[0].Text;
                Picker.GetType().GetMethod("Lv_Members_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Picker, [null, null]);
            };
            Pick.Start();
            Assert.Equal(DialogResult.OK, Picker.ShowDialog(Section));
        });
        Assert.Equal("Ben Player", Offered);
        // The double-click copied Ben's record into the seat: his club id, 2 from Seed, becomes
        // MemberNbr, and his status comes back as text.
        Assert.Equal(("Ben", "Player", 2002, 2, "Visitor"), (Seat.FirstName, Seat.Surname, Seat.EBUNbr, Seat.MemberNbr, Seat.Status));
    }

    [Fact]
    public void InASectionThePlayerPickedFromTheListOrTypedTakesTheSeat()
    {
        Seed(("Anne", S_Globals.ClubMemberState.Member), ("Bob", S_Globals.ClubMemberState.Visitor));
        (pDatabase[0].ebu, pDatabase[1].ebu) = (1001, 1002);
        (C_Settings.ProgramBaseFolder, C_Settings.MovementLibSubFolder) = (AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/", "Movements/");   // the shipped libraries
        // With players identified by EBU number, the 1002 typed for pair 2's second seat is
        // expected to bring in Bob's name.
        C_Settings.PlayerIdMethod = "EBU Number";
        string Saved = Bridge_Scorer.Properties.Settings.Default.ReportingSystem;
        Bridge_Scorer.Properties.Settings.Default.ReportingSystem = "Manual";   // a new event takes it from the saved settings
        string[] Seats = null;
        OnUi(() =>
        {
            if (Application.OpenForms["F_Main"] == null) new Form { Name = "F_Main" }.Show();
            using F_Main Opener = new();
            typeof(F_Main).GetMethod("LaunchEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Opener, [C_Event.State.New, null]);
            C_Section Section = C_BridgeScorer.Events.Last().Sections[0];
            Section.UserControl.B_Start.PerformClick();
            Application.DoEvents();
            DataGridView Grid = (DataGridView)Section.ProgressForm.Controls.Find("DGV_PlayerPairs", true)[0];

            // Pair 1's first seat double-clicked (Mono begins editing the cell first): Bob is double-clicked in the list
            using System.Windows.Forms.Timer Pick = new() { Interval = 100 };
            Pick.Tick += (_, _) =>
            {
                // The timer keeps ticking until a modal picker is open, then picks Bob once and
                // stops.
                if (Application.OpenForms.OfType<F_Players>().FirstOrDefault(x => x.Modal) is not F_Players Picker) return;
                Pick.Stop();
                Select(Picker, "Bob Player");
                Picker.GetType().GetMethod("Lv_Members_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Picker, [null, null]);
            };
            Pick.Start();
            Grid.Focus();
            Grid.CurrentCell = Grid[0, 0];
            Grid.BeginEdit(true);
            Section.ProgressForm.GetType().GetMethod("DGV_PlayerPairs_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Section.ProgressForm, [Grid, new DataGridViewCellEventArgs(0, 0)]);

            // Pair 2: Anne's name typed in lower case in the first seat, Bob's number in the second
            foreach ((int Column, string Text) in new[] { (0, "anne player"), (3, "1002") })
            {
                Grid.CurrentCell = Grid[Column, 1];
                Grid.BeginEdit(true);
                // Text goes into the editing control. Moving the current cell to the third row
                // then ends the edit, and DoEvents lets the grid's handlers run.
                Grid.EditingControl.Text = Text;
                Grid.CurrentCell = Grid[0, 2];
                Application.DoEvents();
            }
            // Collects the cell values of the first two grid rows, and the members of teams 1 and
            // 2 as name and EBU number.
            Seats = [.. Grid.Rows.Cast<DataGridViewRow>().Take(2).Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))),
                .. Section.Teams.Where(t => t.TeamNbr <= 2).Select(t => string.Join("|", t.TeamMembers.Select(m => $"{m.Name} {m.EBUNbr}")))];
            Section.Event.EventForm.Close();
        });
        Bridge_Scorer.Properties.Settings.Default.ReportingSystem = Saved;
        // Pair 1 holds only Bob, with its empty second seat listed as a blank name and 0. In pair
        // 2 the lower-case name became Anne Player with 1001, and the typed 1002 filled in Bob's
        // name.
        Assert.Equal(["Bob Player|1002||", "Anne Player|1001|Bob Player|1002", "Bob Player 1002| 0", "Anne Player 1001|Bob Player 1002"], Seats);
    }

    private static void Seed(params (string Name, S_Globals.ClubMemberState State)[] Players)
    {
        // Club ids run from 1 in the given order and every surname is Player, so names read
        // "<first> Player".
        pDatabase = [.. Players.Select((x, i) => new C_PlayerData { FirstName = x.Name, Surname = "Player", ClubId = i + 1, ClubStatus = x.State })];
        iPlayerCount = pDatabase.Count;
        WritePlayerDatabase();
    }

    // The player list as Players > Player List opens it (it opens beside the main window)
    private static F_Players Open()
    {
        if (Application.OpenForms["F_Main"] == null) new Form { Name = "F_Main" }.Show();
        F_Players List = new(null, false);
        List.Show();
        return List;
    }

    // Every field of every player
    private static string Dump() => string.Join("\n", pDatabase.Select(p => string.Join("|", typeof(C_PlayerData).GetProperties().Select(x => x.GetValue(p)))));

    private static ListView Lv(F_Players List) => (ListView)List.Controls["Lv_Members"];

    private static void Select(F_Players List, params string[] Names)
    {
        // Selection is cleared first, then each item is selected only if its text is one of the
        // names, so earlier selections never carry over.
        Lv(List).SelectedItems.Clear();
        foreach (ListViewItem Item in Lv(List).Items)
            Item.Selected = Names.Contains(Item.Text);
    }

    private static List<string> Rows(F_Players List) => [.. Lv(List).Items.Cast<ListViewItem>().Select(x => string.Join("|", x.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))];

    /// <summary>
    /// Calls a private instance handler by name with a null sender and EventArgs.Empty. For a
    /// misspelt name GetMethod gives null, and the call then throws NullReferenceException.
    /// </summary>
    private static void Invoke(Form Form, string Handler) =>
        Form.GetType().GetMethod(Handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, [null, EventArgs.Empty]);

    // Opens the player's details from the list's menu item
    private static F_PlayerDetails Details(F_Players List, string MenuItem)
    {
        Invoke(List, MenuItem + "_Click");
        // Single needs exactly one details form owned by the list, so each earlier one must have
        // closed on OK before the next is opened.
        return List.OwnedForms.OfType<F_PlayerDetails>().Single();
    }

    // Types into the details' fields and clicks OK
    private static void Ok(F_PlayerDetails Form, params (string Field, string Text)[] Typed)
    {
        // Fields are found by name anywhere in the form's control tree, and their text is set
        // directly before OK reads it.
        foreach ((string Field, string Text) in Typed)
            Form.Controls.Find(Field, true)[0].Text = Text;
        Invoke(Form, "B_OK_Click");
    }

    // Runs Job on a UI thread, answering Yes to each message box shown; returns the texts of the boxes
    private static List<string> OnUi(Action Job)
    {
        List<string> Boxes = [];
        Exception Failure = null;
        // Windows Forms needs an STA thread. The timer ticks only while this thread runs a message
        // loop, such as a message box's or a dialog's.
        Thread Ui = new(() =>
        {
            using System.Windows.Forms.Timer Timer = new() { Interval = 100 };
            Timer.Tick += (_, _) =>
            {
                // Message boxes are found by their form type name and their text is read from a
                // private field. Setting DialogResult closes each one as if Yes had been clicked.
                foreach (Form Box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                {
                    Boxes.Add((string)Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Box));
                    Box.DialogResult = DialogResult.Yes;
                }
            };
            Timer.Start();
            try
            {
                Job();
            }
            catch (Exception ex)
            {
                // Failures are caught here and rethrown on the test thread after Join, carrying
                // the UI exception as the inner one.
                Failure = ex;
            }
        });
        Ui.SetApartmentState(ApartmentState.STA);
        Ui.Start();
        Assert.True(Ui.Join(60000), "The player list did not finish");
        if (Failure != null) throw new Exception("On the UI thread", Failure);
        return Boxes;
    }

    public void Dispose()
    {
        // Resets the static list and count so the next test starts empty, then removes this test's
        // folder.
        pDatabase = [];
        iPlayerCount = 0;
        if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
    }
}
