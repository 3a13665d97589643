/*
 * Lets the user replace a section's movement with another one taken from the movement libraries on
 * disk. On load it walks every library folder and keeps the index entries whose class, winner
 * count, type range, team count and round count fit the section. It then drops movements whose
 * files turn out to be equivalent and lists the rest. The filter boxes parse their text into lists
 * of rounds, sources, types and names while validating, and each Validated event rebuilds the list
 * through Filter. Each list item's Tag is its index in AlternativeMvmts, and Select, View and the
 * selection handler use that index to find the movement. Select reads the chosen movement file
 * and, on success, installs it as the section's first movement and closes the form.
 */
using System.Runtime.Versioning;
using System.Text.RegularExpressions;

namespace Bridge_Scorer;

[SupportedOSPlatform("windows")]
public partial class F_ChangeMovement : Form {
    private C_Section ThisSection; // reference to owning Section
    private int       NbrBrds;     // Number of Boards
    private int       BrdsPerRnd;  // Number of Boards per round
    private int       NbrRounds;   // New number of Rounds
    private int       NbrTables;   // Number of Tables
    private int       NbrTeams;    // Number of Teams
    private int       NbrWinners;    // Number Of Winners
    private S_Globals.MovementClass MvmtClass; // New Movement Class

    /// <summary>
    /// Regular-style copy of the list's bold font. Filter applies it to the sub-items of every row
    /// except the current movement's.
    /// </summary>
    private Font ItemFont;       // normal Font for Items
    /// <summary>
    /// Tag of the movement last shown in the top group box. The selection handler returns early
    /// when the focused item's tag equals it. It starts at 0.
    /// </summary>
    private int  SelectedMvmtTag; // Tag of selected Movemment

    /// <summary>
    /// Comparer installed as the list's item sorter. InitialSort and column clicks set its column
    /// and order before calling Sort.
    /// </summary>
    private F_ChangeMovement.C_ListViewColumnSorter MovementSorter;

    /// <summary>
    /// Accepts a range of one- or two-digit round counts such as "3 - 5". Tb_Rounds_Validating
    /// expands it to every count from the first number to the second.
    /// </summary>
    public static string MatchRange = @"^\d{1,2}\s*-\s*\d{1,2}s*";
    /// <summary>
    /// Accepts a comma-separated list of one- or two-digit numbers such as "4, 6, 8". It is
    /// anchored only at the start, so only the matched prefix is used.
    /// </summary>
    public static string MatchList = @"^\d{1,2}\s*(,\s*\d{1,2}\s*)*";
    /// <summary>
    /// Accepts "&gt;" followed by one or two digits, such as "&gt;8".
    /// </summary>
    public static string MatchGreaterThan = @"^>\d{1,2}s*$";
    /// <summary>
    /// Accepts "&lt;" followed by one or two digits, such as "&lt;5".
    /// </summary>
    public static string MatchLessThan = @"^<\d{1,2}s*$";
    /// <summary>
    /// Accepts a comma-separated list of word-character runs. Both the type filter and the source
    /// filter use it, and only the matched prefix of the text is kept.
    /// </summary>
    public static string MatchTypeList = @"^\w+\s*(,\s*\w+\s*)*";
    /// <summary>
    /// Each match is a run of characters between commas, which is how the name filter is split into
    /// terms.
    /// </summary>
    public static string MatchCommaSeparatedList = @"[^,]+";

    /// <summary>
    /// Copies the section's and event's counts into fields before Load runs, and attaches the
    /// column sorter to the list. NbrBrds is boards per round times rounds, e.g. 3 boards over 8
    /// rounds gives 24.
    /// </summary>
    public F_ChangeMovement(C_Section thisSection) {
        InitializeComponent();
        ThisSection = thisSection;
        MvmtClass = ThisSection.Event.Class;
        NbrRounds = ThisSection.NbrRounds;
        NbrTeams = ThisSection.NbrTeams;
        NbrWinners = ThisSection.Event.NbrWinners;
        // For Pairs, an odd pair count rounds up to a whole table: 9 pairs give 9/2 + 9%2 = 4 + 1
        // = 5 tables.
        NbrTables = ThisSection.Event.Class == S_Globals.MovementClass.Pairs ? (NbrTeams / 2) + (NbrTeams % 2) : (NbrTeams / 4) + (NbrTeams % 4);
        BrdsPerRnd = ThisSection.BoardsPerRound;
        NbrBrds = BrdsPerRnd * NbrRounds;
        ItemFont = new Font(Lv_ChangeMovement.Font, FontStyle.Regular);
        MovementSorter = new F_ChangeMovement.C_ListViewColumnSorter(Lv_ChangeMovement);
        Lv_ChangeMovement.ListViewItemSorter = MovementSorter;
    }


    /// <summary>
    /// One library index entry that passed WalkMovementsLibrary's checks. Select and View copy its
    /// fields into a new C_Movement.
    /// </summary>
    private class C_AlternativeMvmt {
        public string                LibraryName        { get; set; }
        public string                LibraryDescription { get; set; }
        public int                   FileNbr            { get; set; }
        public string                MvmtName           { get; set; }
        public S_Globals.MovememtType Type;
        public int                   NbrBoardSets       { get; set; }
        public int                   NbrRounds          { get; set; }
        public int                   NbrTables          { get; set; }
        public string                Source             { get; set; }
    }

    /// <summary>
    /// Records this form as the application's current active form each time it is activated.
    /// </summary>
    private void F_ChangeMovement_Activated(object? sender, EventArgs e) {
        C_BridgeScorer.CurrentActiveForm = this;
    }

    /// <summary>
    /// Filter criteria filled by the Validating handlers. An empty list puts no restriction on that
    /// field. Each handler clears its list first, so emptying a box removes its filter.
    /// </summary>
    private List<int>        FilteredRounds  = [];
    private List<string>     FilteredNames   = [];
    private List<string>     FilteredSources = [];
    private List<string>     FilteredTypes   = [];

    /// <summary>
    /// AlternativeMvmts holds every candidate left after de-duplication, and its indexes are stored
    /// as list item Tags. It must therefore keep its order once Filter has run. FilteredMvmts is
    /// cleared and rebuilt by each Filter call.
    /// </summary>
    private List<C_AlternativeMvmt> AlternativeMvmts = [];
    private List<C_AlternativeMvmt> FilteredMvmts    = [];

    private void F_ChangeMovement_Load(object? sender, EventArgs e) {
        C_HistoryLog.Log("F_ChangeMovement.F_ChangeMovement_Load - Entered");

        // The form opens offset from the event form by S_Globals.WndOffset both across and down.
        Location = new Point(ThisSection.Event.EventForm.Location.X + S_Globals.WndOffset,
                                 ThisSection.Event.EventForm.Location.Y + S_Globals.WndOffset);

        // The event is named in the title only when more than one event exists.
        if (C_BridgeScorer.Events.Count == 1) {
            Text = "Section " + ThisSection.Letter + " - " + ThisSection.Movements[0].MvmtName + " - Change Movement";
        }
        else {
            Text = "Event " + ThisSection.Event + ", Section " + ThisSection.Letter + " - " + ThisSection.Movements[0].MvmtName + " - Change Movement";
        }
        Tb_MovementClass.Text = S_Globals.MovementClassName[(int)MvmtClass];
        Tb_NbrRounds.Text = NbrRounds.ToString();
        Tb_NbrTeams.Text = NbrTeams.ToString();
        Tb_NbrWinners.Text = NbrWinners.ToString();
        // Pairs sections count pairs; every other class is labelled as players.
        L_NumberOfTeams.Text = (ThisSection.Event.Class == S_Globals.MovementClass.Pairs) ? "Number of Pairs:" : "Number of Players:";

        // Cleared before the walk, so the walk fills the list from empty and the index-based Tags
        // count from zero.
        AlternativeMvmts.Clear();

        // The walk fills AlternativeMvmts and ends by calling Filter, so the list is populated
        // before Shown runs.
        WalkMovementsLibrary();
    }


    /// <summary>
    /// Runs after Load has filled the list. With no candidates, Select and View are disabled;
    /// otherwise the list is sorted by round count.
    /// </summary>
    private void F_ChangeMovement_Shown(object? sender, EventArgs e) {
        if (Lv_ChangeMovement.Items.Count == 0) {
            B_Select.Enabled = false;
            B_View.Enabled = false;
        }
        else {
            InitialSort();
        }
    }

    /// <summary>
    /// Moving focus to the list raises the current filter box's Validating and Validated events,
    /// and Validated calls Filter. The button itself does no filtering.
    /// </summary>
    private void B_Filter_Click(object? sender, EventArgs e) {
        Lv_ChangeMovement.Focus();
    }

    /// <summary>
    /// Also called from a double-click with null event args. It does nothing when no row is
    /// selected.
    /// </summary>
    private void B_Select_Click(object? sender, EventArgs? e) {
        C_Movement newMovement = new(ThisSection);
        if (Lv_ChangeMovement.SelectedItems.Count <= 0) return;

        string Message;
        // The row's Tag is the movement's index in AlternativeMvmts, as set by Filter.
        C_AlternativeMvmt selectedMvmt = AlternativeMvmts[(int)Lv_ChangeMovement.SelectedItems[0].Tag];

        C_HistoryLog.Log("F_ChangeMovement.B_Selected_Click - Movement changed to: " + selectedMvmt.MvmtName);
        newMovement.Class = (int)MvmtClass;
        newMovement.FileNbr = selectedMvmt.FileNbr;
        newMovement.LibraryName = selectedMvmt.LibraryName;
        newMovement.LibraryDescription = selectedMvmt.LibraryDescription;
        newMovement.MvmtName = selectedMvmt.MvmtName;
        newMovement.NbrBrdSets = selectedMvmt.NbrBoardSets;
        // The section's round count and the event's winner count are written before ReadMovement
        // runs. The round count is put back when the read fails.
        int oldNbrRounds = ThisSection.NbrRounds;
        ThisSection.NbrRounds = selectedMvmt.NbrRounds;
        newMovement.NbrTables = selectedMvmt.NbrTables;
        ThisSection.Event.NbrWinners = NbrWinners;
        newMovement.Type = (int)selectedMvmt.Type;
        newMovement.Source = selectedMvmt.Source;
        ThisSection.BoardsPerRound = ThisSection.BoardsPerRound;

        // ReadMovement returns 0 on success and otherwise describes the problem in Message.
        if (newMovement.ReadMovement(out Message) == 0) {
            // having sucessfully configured a new movement, push the required changes to the section object
            C_HistoryLog.Log("F_ChangeMovement.B_Select - Movement changed");
            C_HistoryLog.Log("From Library \"" + ThisSection.Movements[0].LibraryName + "\",  Movement Name \"" + ThisSection.Movements[0].MvmtName + "\",  File Number " + ThisSection.Movements[0].FileNbr, false);
            C_HistoryLog.Log("To Library \"" + newMovement.LibraryName + "\",  Movement Name \"" + newMovement.MvmtName + "\",  File Number " + newMovement.FileNbr, false);
            // Only the first entry of Movements is replaced, after which the section recomputes
            // its data from it.
            ThisSection.Movements[0] = newMovement;
            ThisSection.UpdateSectionData();

            // The missing-pair handlers are detached while CalculateMissingPairNbr runs, so any
            // change it makes to the missing-pair box or the N button raises no validation or
            // MissingPair_Changed. They are reattached straight afterwards.
            ThisSection.UserControl.Tb_MissingPairTable.Validating -= ThisSection.UserControl.Tb_MissingPairTable_Validating;
            ThisSection.UserControl.Tb_MissingPairTable.Validated -= ThisSection.UserControl.MissingPair_Changed;
            ThisSection.UserControl.Rb_N.CheckedChanged -= ThisSection.UserControl.MissingPair_Changed;

            ThisSection.CalculateMissingPairNbr();

            ThisSection.UserControl.Tb_MissingPairTable.Validating += ThisSection.UserControl.Tb_MissingPairTable_Validating;
            ThisSection.UserControl.Tb_MissingPairTable.Validated += ThisSection.UserControl.MissingPair_Changed;
            ThisSection.UserControl.Rb_N.CheckedChanged += ThisSection.UserControl.MissingPair_Changed;
            // The form closes only on success; after a failure it stays open so another movement
            // can be chosen.
            Close();
        }
        else { // failed to read the selected movement
            ThisSection.NbrRounds = oldNbrRounds;
            // The path shown is the library name, "\M", the file number padded to five digits and
            // ".mvt". For example, file 42 in library L gives L\M00042.mvt.
            C_HistoryLog.Log("F_ChangeMovement.B_Select_Click - Error reading Movements File " +
                             selectedMvmt.LibraryName + "\\M" + selectedMvmt.FileNbr.ToString("D5") + ".mvt", true, true, Color.Red);
            C_HistoryLog.Log(Message, false, true, Color.Red);
            using CenterWinDialog center = new(this);
            MessageBox.Show(this, "Error reading Movements File\n" +
                            selectedMvmt.LibraryName + "\\M" + selectedMvmt.FileNbr.ToString("D5") + ".mvt\n\n" + Message,
                            "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Builds a C_Movement much as Select does but only displays it. The section's Movements list
    /// is not changed.
    /// </summary>
    private void B_View_Click(object? sender, EventArgs e) {
        C_Movement newMovement = new(ThisSection);
        if (Lv_ChangeMovement.SelectedItems.Count <= 0) return;

        string Message;
        C_AlternativeMvmt selectedMvmt = AlternativeMvmts[(int)Lv_ChangeMovement.SelectedItems[0].Tag];

        newMovement.LibraryName = selectedMvmt.LibraryName;
        newMovement.LibraryDescription = selectedMvmt.LibraryDescription;
        newMovement.FileNbr = selectedMvmt.FileNbr;
        newMovement.Class = (int)MvmtClass;
        newMovement.Type = (int)selectedMvmt.Type;
        newMovement.MvmtName = selectedMvmt.MvmtName;
        // Previewing writes the selected round count into the section while the movement is read
        // and shown. The original count is put back afterwards.
        int oldNbrRounds = ThisSection.NbrRounds;
        ThisSection.NbrRounds = selectedMvmt.NbrRounds;
        newMovement.NbrTables = selectedMvmt.NbrTables;
        ThisSection.Event.NbrWinners = NbrWinners;
        newMovement.Source = selectedMvmt.Source;

        if (newMovement.ReadMovement(out Message) == 0) {
            // The viewer is modal, so the round count is put back only after it closes.
            F_ViewMovement ViewMovement = new(newMovement, false);
            ViewMovement.ShowDialog();
            ThisSection.NbrRounds = oldNbrRounds;
            return;
        }
        // failed to read the selected movement
        ThisSection.NbrRounds = oldNbrRounds;
        C_HistoryLog.Log("F_ChangeMovement.B_View_Click - Error reading Movements File \"" + selectedMvmt.LibraryName + "\"", true, true, Color.Red);
        C_HistoryLog.Log(Message, false, true, Color.Red);
        using CenterWinDialog center = new(this);
        MessageBox.Show(this, "Error reading Movements File\n" +
                              selectedMvmt.LibraryName + "\\M" + selectedMvmt.FileNbr.ToString("D5") + ".mvt\n\n" + Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Rebuilds the list from AlternativeMvmts. A movement is shown when its round count is in
    /// FilteredRounds and when its source, its type name and its name each contain at least one
    /// term of the matching list, ignoring case. An empty list lets everything through, so sources
    /// ["abc"] with no other filters keep every movement whose source contains "abc".
    /// </summary>
    private void Filter() {
        ListViewItem? listViewItem = null;
        string[] items = new string[5];

        Lv_ChangeMovement.Items.Clear();
        FilteredMvmts.Clear();
        foreach (C_AlternativeMvmt altMvmt in AlternativeMvmts) {
            bool Show = true;
            if (FilteredRounds.Count > 0) {
                if (FilteredRounds.IndexOf(altMvmt.NbrRounds) == -1) Show = false;
            }
            if (Show && FilteredSources.Count > 0) {
                bool sourceOK = false;
                foreach (string s in FilteredSources) {
                    sourceOK = false;
                    if (altMvmt.Source.ToLower().Contains(s.ToLower())) {
                        sourceOK = true;
                        break;
                    }
                }
                Show = sourceOK;
            }
            if (Show && FilteredTypes.Count > 0) {
                bool typeOK = false;
                foreach (string t in FilteredTypes) {
                    typeOK = false;
                    if (S_Globals.MovementTypeName[(int)altMvmt.Type].ToLower().Contains(t.ToLower())) {
                        typeOK = true;
                        break;
                    }
                }
                Show = typeOK;
            }
            // With no name terms this loop body never runs, so Show stays true.
            if (Show) { // now look for matching name(s)
                foreach (string s in FilteredNames) {
                    Show = false;
                    if (altMvmt.MvmtName.ToLower().Contains(s.ToLower())) {
                        Show = true;
                        break;
                    }
                }
            }
            if (Show) {
                FilteredMvmts.Add(altMvmt);
            }
        }
        // we now have a list of Movements that need to be displayed 
        foreach (C_AlternativeMvmt altMvmt in FilteredMvmts) {
            items[0] = altMvmt.NbrRounds.ToString();
            items[1] = altMvmt.Source;
            items[2] = S_Globals.MovementTypeName[(int)altMvmt.Type];
            items[3] = altMvmt.MvmtName;
            listViewItem = new ListViewItem(items);
            // The Tag is the index in the full AlternativeMvmts list, not in FilteredMvmts, so the
            // handlers can look the movement up there.
            listViewItem.Tag = AlternativeMvmts.IndexOf(altMvmt);
            // check whether the selected movement matches this one
            listViewItem.UseItemStyleForSubItems = false;
            // The current movement is matched by library name and file number. It is selected and
            // drawn blue, while the other rows get the regular ItemFont. Both styles take effect
            // per sub-item because UseItemStyleForSubItems is false.
            if (altMvmt.LibraryName == ThisSection.Movements[0].LibraryName &&
                altMvmt.FileNbr == ThisSection.Movements[0].FileNbr) {
                listViewItem.Selected = true;
                listViewItem.SubItems[0].ForeColor = Color.Blue;
                listViewItem.SubItems[1].ForeColor = Color.Blue;
                listViewItem.SubItems[2].ForeColor = Color.Blue;
                listViewItem.SubItems[3].ForeColor = Color.Blue;
            }
            else {
                listViewItem.SubItems[0].Font = ItemFont;
                listViewItem.SubItems[1].Font = ItemFont;
                listViewItem.SubItems[2].Font = ItemFont;
                listViewItem.SubItems[3].Font = ItemFont;
            }
            Lv_ChangeMovement.Items.Add(listViewItem);

        }
        // If the filters hid the current movement, it is added back anyway, selected and blue. The
        // list therefore offers it whenever it is among the candidates.
        if (Lv_ChangeMovement.SelectedItems.Count == 0) {
            C_AlternativeMvmt? recommendedMvmt = AlternativeMvmts.Find(x => (x.LibraryName == ThisSection.Movements[0].LibraryName && x.FileNbr == ThisSection.Movements[0].FileNbr));
            if (recommendedMvmt is not null) {
                items[0] = recommendedMvmt.NbrRounds.ToString();
                items[1] = recommendedMvmt.Source;
                items[2] = S_Globals.MovementTypeName[(int)recommendedMvmt.Type];
                items[3] = recommendedMvmt.MvmtName;
                listViewItem = new ListViewItem(items);
                listViewItem.Tag = AlternativeMvmts.IndexOf(recommendedMvmt);
                listViewItem.UseItemStyleForSubItems = false;
                listViewItem.SubItems[0].ForeColor = Color.Blue;
                listViewItem.SubItems[1].ForeColor = Color.Blue;
                listViewItem.SubItems[2].ForeColor = Color.Blue;
                listViewItem.SubItems[3].ForeColor = Color.Blue;
                listViewItem.Selected = true;
                Lv_ChangeMovement.Items.Add(listViewItem);

            }
        }

        // Scrolls so the first selected row is visible.
        if (Lv_ChangeMovement.SelectedItems.Count > 0) {
            Lv_ChangeMovement.EnsureVisible(Lv_ChangeMovement.SelectedItems[0].Index);
        }

    }

    /// <summary>
    /// Two movements count as duplicates when the cells of a block of lines in their files match.
    /// The caller only calls this for movements with equal type, rounds and tables. If either file
    /// cannot be read, the error is logged and the pair is treated as different, so both are kept.
    /// </summary>
    private bool IsDuplicateMvmt(C_AlternativeMvmt MvmtA, C_AlternativeMvmt MvmtB) {
        string FileNameA, FileNameB;
        // Each path is base folder, library subfolder, library name, "\M", the five-digit file
        // number and ".mvt".
        FileNameA = Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder) + C_Settings.MovementLibSubFolder +
            MvmtA.LibraryName + @"\M" + MvmtA.FileNbr.ToString("D5") + ".mvt";
        FileNameB = Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder) + C_Settings.MovementLibSubFolder +
            MvmtB.LibraryName + @"\M" + MvmtB.FileNbr.ToString("D5") + ".mvt";
        string[] Lines_A;
        try {
            Lines_A = File.ReadAllLines(FileNameA);
        }
        catch (Exception E) {
            C_HistoryLog.Log("F_ChangeMovement.IsDuplicateMvmt - Error reading Movement file " + MvmtA.MvmtName, true, false, Color.Red);
            C_HistoryLog.Log(E.Message, false, false, Color.Red);
            return false;
        }
        string[] Lines_B;
        try {
            Lines_B = File.ReadAllLines(FileNameB);
        }
        catch (Exception E) {
            C_HistoryLog.Log("F_ChangeMovement.IsDuplicateMvmt - Error reading Movement file " + MvmtB.MvmtName, true, false, Color.Red);
            C_HistoryLog.Log(E.Message, false, false, Color.Red);
            return false;
        }
        // Now check round by round
        string[] CellsA;
        string[] CellsB;

        for (int Line = MvmtA.NbrTables + 2; Line <= 2 * MvmtA.NbrTables + 2; Line++) {
            CellsA = Lines_A[Line].Split([',', '\t'], StringSplitOptions.RemoveEmptyEntries);
            CellsB = Lines_B[Line].Split([',', '\t'], StringSplitOptions.RemoveEmptyEntries);
            // the 2 movements are effectively identical iff all respective cells in this line and
            // therefore every line are identical. Check this cell by cell
            for (int Cell = 1; Cell <= CellsA.Length - 1; Cell++) {
                // Cells are split on commas and tabs with empty entries removed. Cell 0 of each
                // line is not compared, and the count of cells compared is taken from line A.
                if (CellsA[Cell] != CellsB[Cell]) return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Column 0 holds round counts, which the sorter compares as integers.
    /// </summary>
    private void InitialSort() {
        MovementSorter.Order = SortOrder.Ascending;
        MovementSorter.SortColumn = 0;        // first sort by number of rounds, ascending
        Lv_ChangeMovement.Sort();
    }

    /// <summary>
    /// Clicking the current sort column flips its order. Clicking any other column sorts by that
    /// column ascending.
    /// </summary>
    private void Lv_ChangeMovement_ColumnClick(object? sender, ColumnClickEventArgs e) {
        if (e.Column == MovementSorter.SortColumn) {
            if (MovementSorter.Order == SortOrder.Ascending) {
                MovementSorter.Order = SortOrder.Descending;
            }
            else {
                MovementSorter.Order = SortOrder.Ascending;
            }
        }
        else {
            MovementSorter.SortColumn = e.Column;
            MovementSorter.Order = SortOrder.Ascending;
        }
        // Perform the sort with these new sort options.
        this.Lv_ChangeMovement.Sort();
    }

    /// <summary>
    /// Routes a double-click through B_Select_Click, which does not use its event args.
    /// </summary>
    private void Lv_ChangeMovement_DoubleClick(object? sender, EventArgs e) {
        C_HistoryLog.Log("Lv_ChangeMovement_DoubleClick");
        B_Select_Click(Lv_ChangeMovement, null);
    }

    private void Lv_ChangeMovement_Enter(object? sender, EventArgs e) {
        // Sets the hint while the list has focus; Update repaints the strip at once.
        SS_Hint.Text = "Select a Movement, then click Select, Double-click, or press Return";
        SS_ChangeMovement.Update();
    }

    private void Lv_ChangeMovement_Leave(object? sender, EventArgs e) {
        SS_Hint.Text = string.Empty;
        SS_ChangeMovement.Update();
    }

    /// <summary>
    /// Shows the focused movement's round count in the top box and retitles it. Returns early when
    /// nothing has focus or the same movement is already shown.
    /// </summary>
    private void Lv_ChangeMovement_SelectedIndexChanged(object? sender, EventArgs e) {
        if (Lv_ChangeMovement.FocusedItem == null) return;
        if ((int)Lv_ChangeMovement.FocusedItem.Tag == SelectedMvmtTag) return;
        C_AlternativeMvmt SelectedMvmt = AlternativeMvmts[(int)Lv_ChangeMovement.FocusedItem.Tag];
        SelectedMvmtTag = (int)Lv_ChangeMovement.FocusedItem.Tag;
        Tb_NbrRounds.Text = SelectedMvmt.NbrRounds.ToString();
        Gb_CurrentSelection.Text = "Selected Movement";
        // A round count that differs from the section's current one is shown bold and red; an
        // equal one goes back to regular black.
        if (SelectedMvmt.NbrRounds != NbrRounds) {
            Tb_NbrRounds.Font = new Font(Tb_NbrRounds.Font, FontStyle.Bold);
            Tb_NbrRounds.ForeColor = Color.Red;
        }
        else {
            Tb_NbrRounds.Font = new Font(Tb_NbrRounds.Font, FontStyle.Regular);
            Tb_NbrRounds.ForeColor = Color.Black;
        }
    }


    /// <summary>
    /// Return in the rounds, type or source box moves focus to the Filter button, which validates
    /// the box and runs Filter. Returning true stops the key from reaching the form's accept
    /// button, Select.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
        if ((ModifierKeys == Keys.None) && (keyData == Keys.Return)) {
            if (Tb_Rounds.Focused || Tb_MovementType.Focused || Tb_Source.Focused) {
                B_Filter.Focus();
                return true;
            }
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }
    private void Tb_MvmtName_Enter(object? sender, EventArgs e) {
        SS_Hint.Text = "Enter a comma separated list of full or part Movement Names (case insensitive)";
        SS_ChangeMovement.Update();
    }

    private void Tb_MvmtName_Validated(object? sender, EventArgs e) {
        SS_Hint.Text = string.Empty;
        SS_ChangeMovement.Update();
        Filter();

    }

    /// <summary>
    /// Splits the text on commas and trims each part. For example, "ab , cd" gives the terms "ab"
    /// and "cd". The entry is never rejected.
    /// </summary>
    private void Tb_MvmtName_Validating(object? sender, System.ComponentModel.CancelEventArgs e) {
        TextBox? box = sender as TextBox;

        Regex matchExp = new(MatchCommaSeparatedList);
        e.Cancel = false;
        FilteredNames.Clear();

        // An empty box leaves FilteredNames empty, which removes the name filter.
        if (box!.Text == string.Empty) return;
        MatchCollection matches = matchExp.Matches(box.Text);
        foreach (Match match in matches) {
            FilteredNames.Add(match.Value.Trim());
        }

    }

    private void Tb_MovementType_Enter(object? sender, EventArgs e) {
        SS_Hint.Text = "Enter a comma separated list of full or part Movement Types (case insensitive)";
        SS_ChangeMovement.Update();
    }
    private void Tb_MovementType_Validated(object? sender, EventArgs e) {
        SS_Hint.Text = string.Empty;
        SS_ChangeMovement.Update();
        Filter();

    }

    /// <summary>
    /// Takes the word list at the start of the text and splits it on commas and spaces. So "ab, cd"
    /// gives ["ab","cd"], and "a b" also gives two terms. Text that does not start with a word
    /// character is rejected.
    /// </summary>
    private void Tb_MovementType_Validating(object? sender, System.ComponentModel.CancelEventArgs e) {
        TextBox? box = sender as TextBox;
        FilteredTypes.Clear();
        if (box!.Text == string.Empty) return;

        Match NbrMatch = Regex.Match(box.Text.Trim(), MatchTypeList);
        if (NbrMatch.Success) {
            string[] typeList = NbrMatch.Value.Split([',', ' '], StringSplitOptions.RemoveEmptyEntries);
            FilteredTypes = [.. typeList];
            return;
        }
        using (CenterWinDialog Center = new CenterWinDialog(this)) {
            MessageBox.Show(this, "Invalid entry, please try again", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        // Cancelling keeps focus in the box, so neither Validated nor Filter runs until the entry
        // is valid.
        e.Cancel = true;
    }

    private void Tb_Rounds_Enter(object? sender, EventArgs e) {
        SS_Hint.Text = "Enter a comma separated list of, a range of , less than this, or greater than this Number of Rounds";
        SS_ChangeMovement.Update();
    }

    private void Tb_Rounds_Validated(object? sender, EventArgs e) {
        SS_Hint.Text = string.Empty;
        SS_ChangeMovement.Update();
        Filter();
    }

    /// <summary>
    /// Tries the patterns in order: range, list, less-than, greater-than. The first one that
    /// matches fills FilteredRounds; if none matches, the entry is rejected. An empty box clears
    /// the rounds filter.
    /// </summary>
    private void Tb_Rounds_Validating(object? sender, System.ComponentModel.CancelEventArgs e) {
        TextBox? box = sender as TextBox;
        C_HistoryLog.Log("F_ChangeMovement.Tb_Rounds_Validating");
        FilteredRounds.Clear();
        if (box!.Text == string.Empty) return;

        // Range: "3-5" yields the numbers 3 and 5, and the inner loop adds 3, 4 and 5.
        Match Numbers = Regex.Match(box.Text.Trim(), MatchRange);
        if (Numbers.Success) {
            MatchCollection Nbrs = Regex.Matches(Numbers.Value.Trim(), @"\d{1,2}");
            for (int i = 0; i < Nbrs.Count; i += 2) {
                for (int j = Convert.ToInt32(Nbrs[i].Value); j <= Convert.ToInt32(Nbrs[i + 1].Value); j++) {
                    FilteredRounds.Add(j);
                }
            }
            return;
        }
        // List: "4, 6" is split on commas and spaces into 4 and 6.
        Numbers = Regex.Match(box.Text.Trim(), MatchList);
        if (Numbers.Success) {
            string[] Nbrs = Numbers.Value.Split([',', ' '], StringSplitOptions.RemoveEmptyEntries);
            FilteredRounds = [.. Nbrs.Select(r => int.Parse(r))];
            return;
        }

        Numbers = Regex.Match(box.Text.Trim(), MatchLessThan);
        if (Numbers.Success) {
            // Less-than: "<5" gives Nbr = 4, so rounds 1 to 4 are added.
            int Nbr = int.Parse(Numbers.Value[1..]) - 1;
            for (int i = 1; i <= Nbr; i++) {
                FilteredRounds.Add(i);
            }
            return;
        }

        Numbers = Regex.Match(box.Text.Trim(), MatchGreaterThan);
        if (Numbers.Success) {
            // Greater-than: ">8" gives Nbr = 9, so rounds 9 to 20 are added; 20 is the upper
            // bound.
            int Nbr = int.Parse(Numbers.Value[1..]) + 1;
            for (int i = Nbr; i <= 20; i++) {
                FilteredRounds.Add(i);
            }
            return;
        }

        using (CenterWinDialog Center = new CenterWinDialog(this)) {
            MessageBox.Show(this, "Invalid entry, please try again", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        // Cancelling keeps focus here until a valid entry is given.
        e.Cancel = true;
    }

    private void Tb_Source_Enter(object? sender, EventArgs e) {
        SS_Hint.Text = "Enter a comma separated list of full or part Source Names (case insensitive)";
        SS_ChangeMovement.Update();
    }

    private void Tb_Source_Validated(object? sender, EventArgs e) {
        SS_Hint.Text = string.Empty;
        SS_ChangeMovement.Update();
        Filter();

    }

    /// <summary>
    /// Parsed exactly like the type filter, with the same pattern and separators, but it fills
    /// FilteredSources.
    /// </summary>
    private void Tb_Source_Validating(object? sender, System.ComponentModel.CancelEventArgs e) {
        TextBox? box = sender as TextBox;
        FilteredSources.Clear();
        if (box!.Text == string.Empty) return;

        Match SourceMatch = Regex.Match(box.Text.Trim(), MatchTypeList);
        if (SourceMatch.Success) {
            string[] sourceList = SourceMatch.Value.Split([',', ' '], StringSplitOptions.RemoveEmptyEntries);
            FilteredSources = [.. sourceList];
            return;
        }
        using (CenterWinDialog Center = new CenterWinDialog(this)) {
            MessageBox.Show(this, "Invalid entry, please try again", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        e.Cancel = true;
    }

    /// <summary>
    /// Each subfolder of the movements library is one library. Its head.txt must exist, and its
    /// first line must name the section's class and a compatible number of winners. Each
    /// tab-separated line of its index.idx then becomes a candidate if it passes the checks below.
    /// A read failure in one library is logged and the walk goes on to the next library.
    /// </summary>
    private void WalkMovementsLibrary() {
        try {
            string[] subFolders = Directory.GetDirectories(Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder) + C_Settings.MovementLibSubFolder);
            foreach (string libFolder in subFolders) {
                try {
                    string[] header = File.ReadAllLines(libFolder + "\\head.txt", System.Text.Encoding.UTF8);
                    string lowerHeader = header[0].ToLower();
                    // The class name shown in Tb_MovementClass must appear in the header, ignoring
                    // case.
                    if (!lowerHeader.Contains(Tb_MovementClass.Text.ToLower())) {
                        continue;
                    }
                    // "1 or 2 winner" is tested first because it also contains "2 winner". A
                    // header that mentions neither form is accepted for any winner count.
                    if (!lowerHeader.Contains("1 or 2 winner")) {
                        if (lowerHeader.Contains("2 winner") && Tb_NbrWinners.Text == "1") {
                            continue;
                        } else if (lowerHeader.Contains("1 winner") && Tb_NbrWinners.Text == "2") {
                           continue;
                       }
                    }
                    try {
                        string[] indexLines = File.ReadLines(libFolder + @"\index.idx", System.Text.Encoding.UTF8).ToArray<string>();
                        foreach (string li in indexLines) {
                            string[] line = li.Split('\t');
                            // Fields 0 to 5, 7 and 11 must all parse as integers, or the line is
                            // skipped. Field 8 holds the source and field 9 the name, both with
                            // their quotes trimmed.
                            if (!int.TryParse(line[0], out int MvmtIndex)
                                || !int.TryParse(line[1], out int MovementClass)
                                || !int.TryParse(line[2], out int MvmtTables)
                                || !int.TryParse(line[3], out int MvmtRounds)
                                || !int.TryParse(line[4], out int MvmtTeams)
                                || !int.TryParse(line[5], out int NbrWinnersInMvmt)
                                || !int.TryParse(line[7], out int MvmtType)
                                || !int.TryParse(line[11], out int NbrBoardSets)) {
                                continue;
                            }
                            string mvmtName = line[9].Trim('"');
                            // check that we have the correct Movement Class
                            if (MvmtIndex != 0 && (int)MvmtClass == MovementClass) {
                                // Types 30 to 41 are kept only for non-Pairs classes and are
                                // excluded for Pairs.
                                if ((MvmtClass == S_Globals.MovementClass.Pairs && MvmtType >= 30 && MvmtType <= 41) ||   // Pairs Movements exclude types 30 to 41
                                    (MvmtClass != S_Globals.MovementClass.Pairs && (MvmtType < 30 || MvmtType > 41)))     // other Movements need types 30 to 41
                                     continue;
                                if (ThisSection.Event.Class == S_Globals.MovementClass.Pairs) {
                                    // A Pairs movement must have the pair count rounded up to
                                    // even, so 9 pairs need a movement for 10. Individual
                                    // movements need an exact match, and other classes are not
                                    // checked here.
                                    if (NbrTeams + (NbrTeams % 2) != MvmtTeams) {    // check for correct number of teams
                                        continue;
                                    }
                                }
                                else {
                                    if ((ThisSection.Event.Class == S_Globals.MovementClass.Individual) && (NbrTeams != MvmtTeams)) {
                                        continue;
                                    }
                                }
                                // For Pairs, a section with 7 rounds accepts movements of 4 to 10
                                // rounds. For other classes, 7 rounds accepts movements of 5 to 7
                                // rounds.
                                if (MvmtClass == S_Globals.MovementClass.Pairs) {
                                    // for Pairs movements accept within 3 rounds either way
                                    if (MvmtRounds < ThisSection.NbrRounds - 3) {
                                        continue;
                                    }
                                    else 
                                        if (MvmtRounds > ThisSection.NbrRounds + 3) continue;
                                    }
                               else {
                                    // for other movements accept up to 2 rounds fewer
                                    if (NbrRounds < MvmtRounds || NbrRounds > MvmtRounds + 2) {
                                        continue;
                                    }
                                }
                                // The movement's winner count must equal the event's exactly.
                                if (NbrWinnersInMvmt == NbrWinners) {
                                    string Folder = Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder) + C_Settings.MovementLibSubFolder;
                                    C_AlternativeMvmt Mvmt = new() {
                                        LibraryName        = libFolder.Remove(0, Folder.Length).TrimStart('/'),   // Mono joins the folder and its subfolder with a '/'
                                        LibraryDescription = header[0],
                                        FileNbr            = int.Parse(line[0]),
                                        MvmtName           = mvmtName,
                                        Type               = (S_Globals.MovememtType)int.Parse(line[7]),
                                        NbrBoardSets       = NbrBoardSets,
                                        NbrRounds          = MvmtRounds,
                                        NbrTables          = MvmtTables,
                                        Source             = line[8].Trim('"')
                                    };
                                    AlternativeMvmts.Add(Mvmt);
                                }
                            }
                        }
                    } catch (Exception E) {
                        C_HistoryLog.Log("F_ChangeMovement.WalkMovementsLibrary - Error reading Index File in Movements Library \"" + libFolder, true, false, Color.Red);
                        C_HistoryLog.Log(E.Message, false, false, Color.Red);
                    }
                }
                catch (Exception E) {
                    C_HistoryLog.Log("F_ChangeMovement.WalkMovementsLibrary - Error reading Header File in Movements Library \"" + libFolder, true, false, Color.Red);
                    C_HistoryLog.Log(E.Message, false, false, Color.Red);
                }
            }
            // done walking the Movements Libraries;
            // now check for duplicate Movements
            int Outer = 0;
            int Inner = 0;
            for (Outer = 0; Outer < AlternativeMvmts.Count; Outer++) {
                C_HistoryLog.Log(C_HistoryLog.LogLevel.Movements, "F_ChangeMovement.WalkMovementsLibrary - Outer Movement Source " + AlternativeMvmts[Outer].Source + ", Name " + AlternativeMvmts[Outer].MvmtName);
                C_HistoryLog.Log(C_HistoryLog.LogLevel.Movements, "F_ChangeMovement.WalkMovementsLibrary - Inner Movement");
                for (Inner = Outer + 1; Inner < AlternativeMvmts.Count; Inner++) {
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.Movements, "\tSource " + AlternativeMvmts[Inner].Source + ", Name " + AlternativeMvmts[Inner].MvmtName);
                    if ((AlternativeMvmts[Outer].Type == AlternativeMvmts[Inner].Type)
                        && (AlternativeMvmts[Outer].NbrRounds == AlternativeMvmts[Inner].NbrRounds)
                        && (AlternativeMvmts[Outer].NbrTables == AlternativeMvmts[Inner].NbrTables)) {
                        if (IsDuplicateMvmt(AlternativeMvmts[Outer], AlternativeMvmts[Inner])) {
                            if ((AlternativeMvmts[Outer].Source != "Bridge Gem") || (AlternativeMvmts[Inner].Source != "Bridge Gem")) {
                                // The outer movement is removed when the inner one is the
                                // section's current movement or mentions "bridge gem" in its
                                // source or library name. Otherwise the inner movement is removed.
                                if ((AlternativeMvmts[Inner].FileNbr == ThisSection.Movements[0].FileNbr && AlternativeMvmts[Inner].LibraryName == ThisSection.Movements[0].LibraryName)
                                    || (AlternativeMvmts[Inner].Source.ToLower().Contains("bridge gem") || (AlternativeMvmts[Inner].LibraryName.ToLower().Contains("bridge gem")))) {
                                    // Bit 16 of the history log level enables these detailed
                                    // discard messages.
                                    if (((int)C_Settings.HistoryLogLevel & 16) == 16) {
                                        C_HistoryLog.Log($"F_ChangeMovement.WalkMovementsLibrary - discarding outer movement  '{AlternativeMvmts[Outer].MvmtName}'  in library  '{AlternativeMvmts[Outer].LibraryName}'", true, false, Color.Olive);
                                        C_HistoryLog.Log($"\tEquivalent to movement  '{AlternativeMvmts[Inner].MvmtName}'  in library  '{AlternativeMvmts[Inner].LibraryName}'", false, false, Color.Olive);
                                    }
                                    // After removing the outer movement, the next one moves into
                                    // its index. Decrementing Outer and breaking lets the outer
                                    // loop resume at that same index.
                                    AlternativeMvmts.RemoveAt(Outer);
                                    Outer--;
                                    break;
                                }
                                else {
                                    if (((int)C_Settings.HistoryLogLevel & 16) == 16) {
                                        C_HistoryLog.Log($"F_ChangeMovement.WalkMovementsLibrary - discarding inner movement  '{AlternativeMvmts[Inner].MvmtName}'  in library  '{AlternativeMvmts[Inner].LibraryName}'", true, false, Color.Coral);
                                        C_HistoryLog.Log($"\tEquivalent to movement  '{AlternativeMvmts[Outer].MvmtName}'  in library  '{AlternativeMvmts[Outer].LibraryName}'", false, false, Color.Coral);
                                    }
                                    // Decrementing Inner rechecks the movement that moved into the
                                    // removed slot.
                                    AlternativeMvmts.RemoveAt(Inner);
                                    Inner--;
                                }
                            }
                        }
                    }
                }
            }
            // Filter runs only after de-duplication, so the Tags it stores point into the final
            // list.
            Filter();

        }
        catch (Exception E) {
            // If the folders cannot be listed, nothing is added and Filter is not called. The list
            // stays empty, and Shown then disables Select and View.
            C_HistoryLog.Log("F_ChangeMovements.WalkMovementsLibrary - Error obtaining list of folders in Movements Library \"" +
                  C_Settings.ProgramBaseFolder + C_Settings.MovementLibSubFolder + "\"", true, false, Color.Red);
            C_HistoryLog.Log(E.Message, false, false, Color.Red);
        }
    }

    /// <summary>
    /// IComparer used by the list's sorting. It compares the sub-item text of one column and
    /// applies the chosen order.
    /// </summary>
    public class C_ListViewColumnSorter : System.Collections.IComparer {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private System.Collections.CaseInsensitiveComparer ObjectCompare;

        public int SortColumn {
            set { ColumnToSort = value; }
            get { return ColumnToSort; }
        }

        public SortOrder Order {
            set { OrderOfSort = value; }
            get { return OrderOfSort; }
        }

        public C_ListViewColumnSorter(ListView lvToSort) {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.Ascending;
            ObjectCompare = new System.Collections.CaseInsensitiveComparer();
        }

        /// <summary>
        /// Column 0 is parsed as integers, so "9" sorts before "10". Filter always fills that
        /// column from a round count, so the parse sees digits. Other columns compare text without
        /// regard to case.
        /// </summary>
        public int Compare(object? x, object? y)  {
            int compareResult;
            ListViewItem listviewX, listviewY;
            listviewX = (ListViewItem)x!;
            listviewY = (ListViewItem)y!;

            if (ColumnToSort == 0) {
                compareResult = ObjectCompare.Compare(int.Parse(listviewX.SubItems[ColumnToSort].Text), int.Parse(listviewY.SubItems[ColumnToSort].Text));
            }
            else {
                compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
            }
            if (OrderOfSort == SortOrder.Ascending) {
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending) {
                return (-compareResult);
            }
            else {
                // With no sort order, every pair compares as equal.
                return 0;
            }
        }
    }
}
