using System.Reflection;
using Bridge_Scorer;

namespace BridgeScorer.Tests;

// The movement libraries' folder is a setting that other tests point elsewhere, so these run alone
[CollectionDefinition("Movement Libraries", DisableParallelization = true)]
public class MovementLibrariesCollection { }

// A section's movement changed in F_ViewMovement, as its View/Edit button opens it, read from the shipped libraries
// or from a copy of one in a temporary folder; the settings are put back afterwards
[Collection("Movement Libraries")]
public class MovementTests : IDisposable
{
    private readonly (string, string, Form) Before = (C_Settings.ProgramBaseFolder, C_Settings.MovementLibSubFolder, C_BridgeScorer.CurrentActiveForm);
    private readonly string Dir = Path.Combine(Path.GetTempPath(), $"movements{Guid.NewGuid():N}") + "/";
    private readonly Form Owner = new();

    public MovementTests()
    {
        Owner.Show();
        C_BridgeScorer.CurrentActiveForm = Owner;   // F_ViewMovement opens beside the active form
    }

    public void Dispose()
    {
        Owner.Close();
        (C_Settings.ProgramBaseFolder, C_Settings.MovementLibSubFolder, C_BridgeScorer.CurrentActiveForm) = Before;
        if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
    }

    // A section of the given size with its library's movement, numbered from table 1 and pair 1
    private static C_Section NewSection(string Folder, string Library, int Pairs, int Rounds)
    {
        (C_Settings.ProgramBaseFolder, C_Settings.MovementLibSubFolder) = (Folder, "Movements\\");
        C_Event Event = new() { EventName = "Movements" };
        C_Section Section = new(out int Id) { ID = C_BridgeScorer.GapEliminator(Id), Event = Event, NbrTeams = Pairs, NbrRounds = Rounds, BoardsPerRound = 1 };
        Section.Letter = Section.SectionIDToLetter(Section.ID);
        Event.Sections.Add(Section);
        Answering(() => C_Utilities.SearchMovementsIndex(Library, Section.Movements[0]));   // a library it cannot read is reported in a message box
        Assert.Equal(0, Section.Movements[0].ReadMovement(out _));
        Section.CalcNbrBoards();
        Section.UpdateSectionData();
        return Section;
    }

    // The section's movement open for editing on its Details tab
    private F_ViewMovement Open(C_Section Section)
    {
        F_ViewMovement View = new(Section.Movements[0], true);
        View.Show(Owner);
        ((TabControl)View.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
        return View;
    }

    private static void Call(Form Form, string Handler, params object[] Args) =>
        Form.GetType().GetMethod(Handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, Args);

    // Runs an action, answering the message boxes it shows with OK and its dialogs of type T with Answer
    private static void Answering(Action Action) => Answering<Form>(Action, null);

    private static void Answering<T>(Action Action, Action<T> Answer) where T : Form
    {
        using System.Windows.Forms.Timer Timer = new() { Interval = 100 };
        Timer.Tick += (_, _) =>
        {
            Timer.Stop();
            foreach (Form Dialog in Application.OpenForms.Cast<Form>().Where(x => x.Modal && !x.InvokeRequired).ToList())
            {
                if (Dialog.GetType().Name == "MessageBoxForm") Dialog.DialogResult = DialogResult.OK;
                else if (Dialog is T Asked) Answer?.Invoke(Asked);
            }
            Timer.Start();
        };
        Timer.Start();
        Action();
    }

    private static Button Button(Form Form, string Name) => (Button)Form.Controls.Find(Name, true)[0];

    [Fact]
    public void DoubleClickingARoundSwitchesTheArrowsAtEveryTableOfThatRoundInTheSection()
    {
        C_Section Section = NewSection(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/", "7_3 Mitchells - switched", 6, 3);
        string Seating(int Round)
        {
            Assert.True(Section.CreateBoardList());
            return string.Join(" ", Section.Boards.SelectMany(b => b.Results).Where(r => r.Round == Round).OrderBy(r => r.Table).Select(r => $"{r.Table}:{r.NS}-{r.EW}"));
        }
        Assert.Equal("1:1-4 2:2-5 3:3-6", Seating(1));
        Assert.Equal("1:5-1 2:6-2 3:4-3", Seating(3));   // the library switches the last round

        F_ViewMovement View = Open(Section);
        Call(View, "DGV_MvmtDetails_CellDoubleClick", null, new DataGridViewCellEventArgs(-1, 0));   // round 1's header
        Answering(() => Call(View, "B_Accept_Click", null, EventArgs.Empty));
        View.Close();

        Assert.Single(Section.Movements);
        Assert.Equal("1:4-1 2:5-2 3:6-3", Seating(1));
        Assert.Equal("1:5-1 2:6-2 3:4-3", Seating(3));
    }

    [Fact]
    public void AMovementSavedUnderANewNumberIsReadBackWithTheSameRounds()
    {
        const string Library = "Bridge Gem Howell Movements";
        string Folder = Directory.CreateDirectory(Dir + "Movements/" + Library).FullName;
        foreach (string File in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Movements", Library)))
            System.IO.File.Copy(File, Path.Combine(Folder, Path.GetFileName(File)));
        C_Section Section = NewSection(Dir, Library, 6, 5);

        // Edit renumbers from table 11 and pair 21, then Save keeps the number F_NewMovement offers, M01002.mvt, once a cleared name is refused
        F_ViewMovement View = Open(Section);
        Answering(() => Call(View, "editToolStripMenuItem_Click", null, EventArgs.Empty), (F_EditMovement Edit) =>
        {
            (Edit.Controls.Find("Tb_LowestTable", true)[0].Text, Edit.Controls.Find("Tb_LowestPair", true)[0].Text) = ("11", "21");
            Edit.ValidateChildren();
            Button(Edit, "B_OK").PerformClick();
        });
        bool EmptyRefused = false;
        Answering(() => Call(View, "B_Save_Click", null, EventArgs.Empty), (F_NewMovement New) =>
        {
            Control Name = New.Controls.Find("Tb_NewName", true)[0];
            string Offered = Name.Text;
            Name.Text = string.Empty;
            Answering(() => EmptyRefused = !New.ValidateChildren());
            Name.Text = Offered;
            Button(New, "B_Accept").PerformClick();
        });
        View.Close();
        Assert.True(EmptyRefused);
        C_Movement Saved = Assert.Single(Section.Movements);

        // Its index line stands before the one it was made from, so it is now the library's first choice for the size
        C_Movement Read = new(Section);
        Answering(() => C_Utilities.SearchMovementsIndex(Library, Read));
        Assert.Equal((1002, "3 Table Howell (Lowest Table 11, Lowest Team 21)"), (Read.FileNbr, Read.MvmtName));
        Assert.Equal(0, Read.ReadMovement(out _));
        Assert.Equal(Rounds(Saved), Rounds(Read));
        Assert.StartsWith("1: 11/26-25/1 12/21-24/2 13/22-23/3", Rounds(Read));
        Assert.Equal(Moves(Saved), Moves(Read));
    }

    private static string Moves(C_Movement Movement) => string.Join(" | ", Movement.TableMovements.Select(m => $"{m.TableNbr}: {m.NSMovement} / {m.EWMovement}"));

    private static string Rounds(C_Movement Movement) => string.Join(" | ", Movement.Rounds.Select(r =>
        $"{r.RoundNbr}: " + string.Join(" ", r.TableConfigs.Select(t => $"{t.TableNbr}/{t.NSPairNbr}-{t.EWPairNbr}/{t.BoardSetNbr}" + (t.Switched ? "x" : "")))));
}
