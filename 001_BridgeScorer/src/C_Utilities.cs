/*
 * Shared helpers for the scoring forms: board vulnerability arithmetic, centring of header labels,
 * contract-to-tricks conversion, candidate round counts, movement index lookup, XML entity
 * escaping, and display and saving of the history log. The longest path handles a result edited in
 * a DataGridView. ValidateEditedResult accepts or rejects the typed text (1 or -1).
 * ProcessEditedResult then normalises the cell, may call ProcessPlayerChange, and always ends in
 * TidyUpEditedResult. That last step copies the row into its C_Result, moves the result between
 * teams (using GetTeams), updates round problem counts and recalculates board and team points. The
 * log is built by HistoryToRTB, saved by SaveLog, and shown by LaunchHistoryLog on its own STA
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Bridge_Scorer;

/// <summary>
/// Marked Windows-only because it imports user32 and builds WinForms controls; every member is
/// static and the class keeps no fields of its own.
/// </summary>
[SupportedOSPlatform("windows")]
public static class C_Utilities
{
    //  This file contains generic routines that are used accross all the forms.

    [DllImport("user32.dll")]
    private static extern bool EnumThreadWindows(int dwThreadId, EnumThreadDelegate lpfn, IntPtr lParam);

    /// <summary>
    /// Callback shape for EnumThreadWindows: it is called once per window of the thread, and
    /// returning true asks for the next window.
    /// </summary>
    private delegate bool EnumThreadDelegate(IntPtr hWnd, IntPtr lParam);

    /// <summary>
    /// Returns a value in 0..3 that depends only on the board number and repeats every 16 boards.
    /// Remainder is the position within a group of four, Quotient is the group index modulo 4, and
    /// the two are added modulo 4. Examples: board 1 gives 0, board 2 gives 1, board 5 gives 0+1 =
    /// 1, board 16 gives (3+3)%4 = 2. Board numbers start at 1; 0 or less yields a negative result,
    /// because C# % keeps the sign of the dividend.
    /// </summary>
    public static int CalculateVulnerability(int BoardNbr)
    {
        //  Calculate the vulerability for a Board Nbr
        int Remainder = (BoardNbr - 1) % 4;
        int Quotient = ((BoardNbr - 1) / 4) % 4;
        int Vulnerable = (Remainder + Quotient) % 4;

        return Vulnerable;
    }

    /// <summary>
    /// L1/T1 form the first label-and-text pair and L2/T2 the second. The pairs are placed end to
    /// end and the whole run is centred in FormWidth. Example with one event, FormWidth 800, L1 100
    /// wide and T1 50 wide: HeadsLength is 150, L1.X = 325 and T1.X = 425. The second pair is still
    /// positioned when it is hidden.
    /// </summary>
    public static void CentreHeaders(Label L1, Label T1, Label L2, Label T2, int FormWidth)
    {
        //  Calculate the positions of the 4 section labels to keep them centered horizontally in the forms headings
        //  for 1, 2 or 4 sections

        int HeadsLength;

        // The choice rests on the global event count, not on anything held by the form that passes
        // the labels in.
        if (C_BridgeScorer.Events.Count == 1)
        {
            L2.Visible = false;
            T2.Visible = false;
            HeadsLength = L1.Width + T1.Width;
        }
        else
        {
            L2.Visible = true;
            T2.Visible = true;
            HeadsLength = L1.Width + T1.Width + L2.Width + T2.Width;
        }

        // Integer division centres to the nearest pixel on the left; if the labels are wider than
        // FormWidth, X becomes negative.
        L1.Location = new Point((FormWidth - HeadsLength) / 2, L1.Location.Y);
        T1.Location = new Point(L1.Location.X + L1.Width, T1.Location.Y);
        L2.Location = new Point(T1.Location.X + T1.Width, L2.Location.Y);
        T2.Location = new Point(L2.Location.X + L2.Width, L2.Location.Y);
    }

    /// <summary>
    /// Turns a contract and a relative result into the total number of tricks as text: the level
    /// plus 6 plus any overtricks or undertricks. "3NT" with "=" gives 9, and "4S" with "-2" gives
    /// 4 - 2 + 6 = 8. An empty Result with a real contract, a non-numeric Result other than "=", or
    /// a contract with no leading digits (which includes "pass") all return an empty string.
    /// </summary>
    public static string ConvertResult(string Contract, string Result)
    {
        string ResultNumber = string.Empty;

        if (Result != string.Empty || Contract.Equals("pass", StringComparison.CurrentCultureIgnoreCase))
        {
            // Only the one or two digits at the very start of the contract are read as the level;
            // "pass" matches nothing, so it returns empty here.
            if (!int.TryParse(Regex.Match(Contract, @"^\d{1,2}").Value, out int ContractNumber))
            {
                return ResultNumber;
            }

            if (Result == "=")
            {
                ResultNumber = (ContractNumber + 6).ToString();
            }
            else if (int.TryParse(Result, out int WinLose))
            {
                // int.TryParse accepts a leading sign, so both "+1" and "-1" are handled here.
                ResultNumber = (ContractNumber + WinLose + 6).ToString();
            }
        }

        return ResultNumber;
    }

    /// <summary>
    /// Collects the handles of every window that belongs to any thread of the given process. Each
    /// thread is enumerated in turn, and the lambda appends each handle to the shared list.
    /// Process.GetProcessById throws if no process has that id.
    /// </summary>
    private static IEnumerable<IntPtr> EnumerateProcessWindowHandles(int ProcessId)
    {
        var Handles = new List<IntPtr>();

        foreach (ProcessThread Thread in Process.GetProcessById(ProcessId).Threads)
        {
            // The bool returned by EnumThreadWindows is discarded; the lambda always returns true,
            // so enumeration never stops early.
            _ = EnumThreadWindows(Thread.Id, (hWnd, lParam) =>
            {
                Handles.Add(hWnd);
                return true;

            }, IntPtr.Zero);
        }

        return Handles;
    }

    /// <summary>
    /// Returns the teams in ThisSection whose numbers appear in the result, so a caller can detach
    /// the result from them. Pairs events match the NS and EW numbers. Other classes match the four
    /// seat numbers. A number with no matching team is skipped, so the list holds zero to four
    /// entries. The same team can appear twice if two seats carry the same number.
    /// </summary>
    private static List<C_Team> GetTeams(C_Result ThisResult, F_Bridge_Scorer ThisForm, C_Section ThisSection)
    {
        //  Search the list of possible Teams and return a list of Teams that might apply

        List<C_Team> ListOfRelevantTeams = [];

        // When NbrWinners is 1, a team number identifies one team, so the number alone is enough.
        if (ThisForm.ThisEvent.Class == S_Globals.MovementClass.Pairs)
        {
            if (ThisForm.ThisEvent.NbrWinners == 1)
            {
                if (ThisSection.Teams.Find(x => x.TeamNbr == ThisResult.NS) is { } tNS1)
                {
                    ListOfRelevantTeams.Add(tNS1);
                }

                if (ThisSection.Teams.Find(x => x.TeamNbr == ThisResult.EW) is { } tEW1)
                {
                    ListOfRelevantTeams.Add(tEW1);
                }
            }
            else
            {
                // Otherwise NS and EW teams can share numbers, so the IsNS flag picks the team
                // sitting in the matching direction.
                if (ThisSection.Teams.Find(x => (x.TeamNbr == ThisResult.NS) && x.IsNS) is { } tNS2)
                {
                    ListOfRelevantTeams.Add(tNS2);
                }

                if (ThisSection.Teams.Find(x => (x.TeamNbr == ThisResult.EW) && !x.IsNS) is { } tEW2)
                {
                    ListOfRelevantTeams.Add(tEW2);
                }
            }
        }
        else
        {
            // For individual-style events each seat number is looked up separately, in N, S, E, W
            // order.
            if (ThisSection.Teams.Find(x => x.TeamNbr == ThisResult.N) is { } tN)
            {
                ListOfRelevantTeams.Add(tN);
            }

            if (ThisSection.Teams.Find(x => x.TeamNbr == ThisResult.S) is { } tS)
            {
                ListOfRelevantTeams.Add(tS);
            }

            if (ThisSection.Teams.Find(x => x.TeamNbr == ThisResult.E) is { } tE)
            {
                ListOfRelevantTeams.Add(tE);
            }

            if (ThisSection.Teams.Find(x => x.TeamNbr == ThisResult.W) is { } tW)
            {
                ListOfRelevantTeams.Add(tW);
            }
        }

        return ListOfRelevantTeams;
    }

    /// <summary>
    /// Rebuilds the whole RichTextBox from C_HistoryLog.EventLog: a blue, bold, underlined title
    /// line with the version and a timestamp, then one line per item. Each line starts with a time
    /// (or a tab when ShowTime is off), then a tab and the description. Selection colour and font
    /// must be set before each AppendText because they apply to the text appended next.
    /// </summary>
    public static void HistoryToRTB(RichTextBox RTB)
    {
        //  Write the Event Log created by the HistoryLog class to a RichTextBox to save to file

        Font CurrentFont = RTB.SelectionFont;
        // The bold font is derived from the box's current selection font, so it keeps that font's
        // family and size.
        Font BoldFont = new Font(CurrentFont, FontStyle.Bold);
        Color CurrentColour = RTB.SelectionColor;

        RTB.Clear();
        RTB.SelectionColor = Color.Blue;
        RTB.SelectionFont = new Font(BoldFont, BoldFont.Style | FontStyle.Underline);
        RTB.AppendText("Bridge Gem (" + S_Globals.VersionNumber + ") History Log  - " + DateTime.Now.ToString("yyyy-MM-dd HH-mm") + Environment.NewLine);

        // Colour and font are restored after the title so the title styling does not carry into
        // the log lines.
        RTB.SelectionColor = CurrentColour;
        RTB.SelectionFont = CurrentFont;

        foreach (C_HistoryLog.LogItem LI in C_HistoryLog.EventLog)
        {
            // Color.Empty on an item means "use the default colour", which is the colour captured
            // before the box was cleared.
            if (LI.Colour != Color.Empty)
            {
                RTB.SelectionColor = LI.Colour;
            }
            else
            {
                RTB.SelectionColor = CurrentColour;
            }

            if (LI.ShowTime)
            {
                RTB.AppendText(LI.Time.ToString("HH:mm:ss:fff"));
            }
            else
            {
                RTB.AppendText("\t");
            }

            if (LI.Bold)
            {
                RTB.SelectionFont = BoldFont;
            }

            RTB.AppendText("\t" + LI.Description + Environment.NewLine);

            // Font is reset after each line so a bold item does not make the following items bold.
            RTB.SelectionFont = CurrentFont;
        }
    }

    /// <summary>
    /// Looks for an open form named "F_HistoryLog". If there is one, it brings that form to the
    /// front. Otherwise it starts one, normally on a new thread so the log stays responsive while
    /// other forms run modal dialogs.
    /// </summary>
    public static void LaunchHistoryLog()
    {
        //  Launch the history log, if it hasn't already been launched

        Form HistoryLogForm;
        bool AlreadyRunning = false;

        if (Application.OpenForms["F_HistoryLog"] != null)
        {
            //  Find out if F_HistoryLog has already been launched

            HistoryLogForm = Application.OpenForms["F_HistoryLog"];
            AlreadyRunning = true;
            // The log form may live on the worker thread created below, so activation is
            // marshalled to that thread through Invoke when needed.
            if (HistoryLogForm.InvokeRequired)
            {
                _ = HistoryLogForm.Invoke(new MethodInvoker(delegate { HistoryLogForm.Activate(); }));
            }
            else
            {
                HistoryLogForm.Activate();
            }
        }

        if (!AlreadyRunning)
        {
            // Mono's X11 driver takes one UI thread only: there the log is shown on this one
            if (Type.GetType("Mono.Runtime") != null)
            {
                new F_HistoryLog().Show();
                return;
            }
            // The thread runs StartHistoryLog. STA is required for WinForms windows, and
            // IsBackground lets the process exit without waiting for this thread.
            Thread Worker = new(StartHistoryLog);
            Worker.SetApartmentState(ApartmentState.STA);
            Worker.IsBackground = true;
            Worker.Start();
        }
    }

    /// <summary>
    /// Signature matching ModelessMsgBox, so the method can marshal itself onto the main form's
    /// thread.
    /// </summary>
    public delegate void ModelessMsgBox_StatusThreadSafeDelegate(Form CurrentForm, string Message);

    /// <summary>
    /// Shows a non-blocking F_ModelessMsgBox. When called from a thread other than the one that
    /// owns the form named "F_Main", it re-invokes itself on that thread; the second call then
    /// takes the else branch and shows the form there. A form named "F_Main" must be open.
    /// </summary>
    public static void ModelessMsgBox(Form CurrentForm, string Message)
    {
        // Create a new form to display the message in a thread safe manner

        if (Application.OpenForms["F_Main"].InvokeRequired)
        {
            // Invoke is synchronous, so the caller waits until the message form has been created
            // and shown on the main thread.
            _ = Application.OpenForms["F_Main"].Invoke(new ModelessMsgBox_StatusThreadSafeDelegate(ModelessMsgBox), new object[] { CurrentForm, Message });
        }
        else
        {
            F_ModelessMsgBox MsgBoxForm = new(CurrentForm, Message);
            MsgBoxForm.Show();
        }

        return;
    }

    /// <summary>
    /// Handles one finished cell edit on an F_SectionInProgress grid. It finds the C_Result behind
    /// the row, normalises the typed text, and applies rules specific to the column. It then always
    /// hands off to TidyUpEditedResult, which writes the row back into the result and recalculates
    /// scores. The grid's column order matters: clearing starts at column index 5.
    /// </summary>
    public static void ProcessEditedResult(DataGridView ThisDataGridView)
    {
        //  Event Handler for editing a cell in a DataGridView containing a result

        F_SectionInProgress ThisForm = ThisDataGridView.FindForm() as F_SectionInProgress;
        StringBuilder BidBuilder = new(10);

        int RowIndex = ThisDataGridView.CurrentCell.RowIndex;
        int ColumnIndex = ThisDataGridView.CurrentCell.ColumnIndex;
        string ColumnName = ThisDataGridView.Columns[ColumnIndex].Name;

        string NewValue = string.Empty;
        string NewValueNS = string.Empty;
        string NewValueEW = string.Empty;

        int BoardNbr = (int)ThisForm.NUD_Progress_Board.Value;
        // The row header holds the position of the result within the board's Results list. That
        // list is indexed through the header rather than RowIndex, so the link survives any
        // reordering of rows.
        int DGVRow = Convert.ToInt32(ThisDataGridView.Rows[RowIndex].HeaderCell.Value);

        C_Result CR = ThisForm.ThisSection.Boards.Find(x => BoardNbr == x.BoardNbr).Results[DGVRow];
        // Saved on the form so that TidyUpEditedResult can find, through the section's progress
        // form, which real section owns this result in a multi-section view.
        ThisForm.EditedResult = CR;

        C_HistoryLog.Log($"C_Utiliies.ProcessEditedResult - Event {ThisForm.ThisSection.Event.EventIndex + 1}, " +
            $"Section {ThisForm.ThisSection.Letter}, Board {BoardNbr}, Cell {ThisDataGridView.CurrentCellAddress}");

        // Both scores are read before the edited cell is rewritten; the C_Status branch uses them
        // to choose between Good and NotPlayed.
        if (ThisDataGridView.Rows[RowIndex].Cells["C_NS_Score"].Value != null)
        {
            NewValueNS = ThisDataGridView.Rows[RowIndex].Cells["C_NS_Score"].Value.ToString();
        }

        if (ThisDataGridView.Rows[RowIndex].Cells["C_EW_Score"].Value != null)
        {
            NewValueEW = ThisDataGridView.Rows[RowIndex].Cells["C_EW_Score"].Value.ToString();
        }

        // A cleared cell is stored as an empty string, so later Convert.ToString reads of the row
        // give "" rather than null.
        if (ThisDataGridView.Rows[RowIndex].Cells[ColumnIndex].Value == null)
        {
            ThisDataGridView.Rows[RowIndex].Cells[ColumnIndex].Value = string.Empty;
            NewValue = string.Empty;
        }
        else
        {
            NewValue = ThisDataGridView.Rows[RowIndex].Cells[ColumnIndex].Value.ToString();
            //  Uppercase the new value and strip any whitespace
            NewValue = NewValue.Trim().ToUpper();
            ThisDataGridView.Rows[RowIndex].Cells[ColumnIndex].Value = NewValue;
        }

        // Seat and pair columns may need a swap or a dialog, so ProcessPlayerChange adjusts those
        // cells before TidyUpEditedResult reads them.
        if (ColumnName == "C_NS" || ColumnName == "C_EW"
            || ColumnName == "C_N" || ColumnName == "C_S"
            || ColumnName == "C_E" || ColumnName == "C_W")
        {
            //  Either a NS, EW, N, S, E or W  number has been edited

            ProcessPlayerChange(ThisDataGridView, NewValue, CR);

        }
        else if (ColumnName == "C_Bid")
        {
            //  A Bid has been edited - lower-case any trailing X's and convert the pass and not played codes.
            //      Also if Bid = "Passed Out" or "Not Played", clear all othe columns

            if (NewValue != string.Empty)
            {
                // Number of trailing characters, the doubling marks, to cut from the bid before
                // the lower-case suffix is appended.
                int ShortenBid = 0;
                _ = BidBuilder.Clear();

                // Example: "4sxx" arrives upper-cased as "4SXX". The builder gets "xx", ShortenBid
                // is 2, and the insert below puts "4S" in front, giving "4Sxx".
                if (NewValue[^2..].Equals("XX", StringComparison.CurrentCultureIgnoreCase))
                {
                    _ = BidBuilder.Append("xx");
                    ShortenBid = 2;
                }
                else if (NewValue[^1..] == "X")
                {
                    _ = BidBuilder.Append('x');
                    ShortenBid = 1;
                }
                else if (NewValue == "PASS" || NewValue == "PASSED" || NewValue == "PASSED OUT")
                {
                    NewValue = "Passed Out";
                    ShortenBid = 0;
                }
                else if (NewValue == "NO PLAY" || NewValue == "NOT PLAYED")
                {
                    NewValue = string.Empty;
                    ShortenBid = 0;
                }

                // The base bid goes in at position 0, ahead of any lower-case doubling suffix
                // already in the builder. For "NO PLAY" the value is empty by now, so the cell
                // becomes empty.
                _ = BidBuilder.Insert(0, NewValue.Substring(0, NewValue.Length - ShortenBid));
                ThisDataGridView.Rows[RowIndex].Cells[ColumnIndex].Value = BidBuilder.ToString();
            }

            // A passed-out or unplayed board has no declarer, lead, tricks or scores, so every
            // column from index 5 to the end is blanked.
            if (NewValue == string.Empty || NewValue == "Passed Out")
            {
                //  If a pass or empty was entered fill the columns from the Declarer onwards with blanks

                for (int j = 5; j < ThisDataGridView.Columns.Count; j++)
                {
                    ThisDataGridView.Rows[RowIndex].Cells[j].Value = string.Empty;
                }
            }
        }
        else if (ColumnName == "C_By" || ColumnName == "C_Tricks")
        {
            //  If a Declarer is cleared insert blanks into the columns to the right

            if (string.IsNullOrEmpty(NewValue))
            {
                // Clearing the declarer or the tricks blanks columns from index 5 onward.
                for (int j = 5; j < ThisDataGridView.Columns.Count; j++)
                {
                    ThisDataGridView.Rows[RowIndex].Cells[j].Value = string.Empty;
                }
            }
        }
        else if (ColumnName == "C_Status")
        {
            //  Update the Status column when a Fouling is entered or modified

            if (!string.IsNullOrEmpty(NewValue))
            {
                //  Fouling entered
                ThisDataGridView.Rows[RowIndex].Cells["C_Status"].Value = C_Result.State.Fouled;
            }
            else
            {
                // With the fouling removed, the row counts as played only if at least one score
                // was present before this edit.
                if (string.IsNullOrEmpty(NewValueNS) && string.IsNullOrEmpty(NewValueEW))
                {
                    ThisDataGridView.Rows[RowIndex].Cells["C_Status"].Value = C_Result.State.NotPlayed;
                }
                else
                {
                    ThisDataGridView.Rows[RowIndex].Cells["C_Status"].Value = C_Result.State.Good;
                }
            }
        }

        // Runs for every column, so the C_Result and all derived points are recalculated after any
        // edit.
        TidyUpEditedResult(ThisForm, ThisDataGridView, RowIndex, CR);
        // Focus is put back on the grid; the two log calls below record whether that took effect.
        ThisForm.ActiveControl = ThisDataGridView;

        C_HistoryLog.Log(C_HistoryLog.LogLevel.Miscellaneous, $"C_Utilities.ProcessEditedResult - Event {ThisForm.ThisEvent.EventIndex + 1}, " +
            $"Section {ThisForm.ThisSection.Letter}, " +
            $"Active Control on Form {ThisForm.Name} is {ThisForm.ActiveControl.Name}", true, false, Color.Red);

        if (ThisForm.ActiveControl == ThisDataGridView)
        {
            C_HistoryLog.Log(C_HistoryLog.LogLevel.Miscellaneous, $"C_Utilities.ProcessEditedResult - {ThisDataGridView.Name}, Current Cell {ThisDataGridView.CurrentCellAddress}", false, false, Color.Red);
        }
    }

    /// <summary>
    /// Resolves an edit to a pair or seat number so that the result's numbers stay consistent with
    /// the section's team list. For NS or EW, a number that matches the result's other side is
    /// treated as a board played the other way round, and the two cells are swapped. Anything else
    /// opens F_EditPlayers. For N, S, E or W the user is asked first; declining or cancelling puts
    /// back the numbers stored in the result.
    /// </summary>
    public static void ProcessPlayerChange(DataGridView ThisDataGridView, string NewTeamNbr, C_Result ThisResult)
    {
        //  Process a change to the players who played the hand.  The objective is to ensure
        //      that the team numbers stored in the result can always be validated against those
        //      in the list of teams for the event.  This is not possible if a pair changes their
        //      method of play for example from Mitchell to non-Mitchell halfway through a Movement

        F_SectionInProgress ThisForm = ThisDataGridView.FindForm() as F_SectionInProgress;

        // The column is read from the grid's current cell, so this must be called while that cell
        // is still the edited one.
        string ColumnName = ThisDataGridView.CurrentCell.OwningColumn.Name;

        _ = string.Empty;
        _ = string.Empty;

        int NewTeamIndex = ThisDataGridView.CurrentCell.RowIndex;

        if (ColumnName == "C_NS" || ColumnName == "C_EW")
        {
            //  Board was played the wrong way round or by the wrong teams.
            //      If it was played the wrong way round, swap the two numbers
            //      If wrong teams, offer to let the user select which ones played

            int WrongNS = ThisResult.NS;
            int WrongEW = ThisResult.EW;

            // Example with one winner, result NS 3 and EW 7: typing 7 in the NS column (or 3 in
            // the EW column) swaps the cells to NS 7 and EW 3. With more than one winner, NS and
            // EW numbers can overlap, so only a match on the old NS number counts as a swap.
            // NewTeamNbr must already be numeric, which ValidateEditedResult checks first.
            if (int.Parse(NewTeamNbr) == WrongNS || (int.Parse(NewTeamNbr) == WrongEW && ThisForm.ThisSection.Event.NbrWinners == 1))
            {
                //  Played the wrong way round

                ThisDataGridView.Rows[NewTeamIndex].Cells["C_NS"].Value = WrongEW;
                ThisDataGridView.Rows[NewTeamIndex].Cells["C_EW"].Value = WrongNS;

                C_HistoryLog.Log($"C_Utilities.ProcessPlayerChange - Board was played the other way round by NS {WrongEW} and EW {WrongNS}");
            }
            else
            {
                //  Neither NS nor EW matches the Result NS/EW so this is a wrong pair error - offer to change it

                F_EditPlayers EP = new(ThisDataGridView, NewTeamIndex);
                _ = EP.ShowDialog(ThisForm);

                // On OK the grid keeps whatever F_EditPlayers left in it. Any other outcome
                // restores the original pair numbers.
                if (EP.DialogResult == DialogResult.OK)
                {
                    C_HistoryLog.Log($"C_Utilities.ProcessPlayerChange - Board was played by different teams NS {WrongEW} and EW {WrongNS}", true, false, Color.Red);
                }
                else
                {
                    ThisDataGridView.Rows[NewTeamIndex].Cells["C_NS"].Value = WrongNS;
                    ThisDataGridView.Rows[NewTeamIndex].Cells["C_EW"].Value = WrongEW;
                }
            }

            return;
        }
        else
        {
            //  At least one of North, South, East or West has been changed - check if any of them have been
            //      swapped around and only one has been edited with the wrong number

            int WrongNorth = ThisResult.N;
            int WrongEast = ThisResult.E;
            int WrongSouth = ThisResult.S;
            int WrongWest = ThisResult.W;
            DialogResult AnswerNotification = DialogResult.No;

            // The answer starts as No, so the restore path below also runs if the box returns
            // anything other than Yes.
            using (_ = new CenterWinDialog(ThisForm))
            {
                AnswerNotification = MessageBox.Show(ThisForm, "Board was played by the wrong players ?",
                    $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }

            if (AnswerNotification == DialogResult.Yes)
            {
                //  Players definitely changed - allow the user to select the correct ones

                F_EditPlayers EP = new(ThisDataGridView, NewTeamIndex);
                _ = EP.ShowDialog(ThisForm);

                // Only Cancel reverts the seats; any other dialog result keeps the grid as the
                // dialog left it.
                if (EP.DialogResult == DialogResult.Cancel)
                {
                    ThisDataGridView.Rows[NewTeamIndex].Cells["C_N"].Value = WrongNorth;
                    ThisDataGridView.Rows[NewTeamIndex].Cells["C_E"].Value = WrongEast;
                    ThisDataGridView.Rows[NewTeamIndex].Cells["C_S"].Value = WrongSouth;
                    ThisDataGridView.Rows[NewTeamIndex].Cells["C_W"].Value = WrongWest;
                }
            }
            else
            {
                //  Don't know what to do - just revert to the players names that are currently displayed

                using (_ = new CenterWinDialog(ThisForm))
                {
                    AnswerNotification = MessageBox.Show(ThisForm, "Edit aborted - reverting to original players",
                        $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                ThisDataGridView.Rows[NewTeamIndex].Cells["C_N"].Value = WrongNorth;
                ThisDataGridView.Rows[NewTeamIndex].Cells["C_E"].Value = WrongEast;
                ThisDataGridView.Rows[NewTeamIndex].Cells["C_S"].Value = WrongSouth;
                ThisDataGridView.Rows[NewTeamIndex].Cells["C_W"].Value = WrongWest;
            }
        }

        // Logs the seat numbers finally left in the grid, which TidyUpEditedResult will copy into
        // the result.
        C_HistoryLog.Log($"C_Utilities.ProcessPlayerChange - Return North: {ThisDataGridView.Rows[NewTeamIndex].Cells["C_N"].Value},  " +
            $"South: {ThisDataGridView.Rows[NewTeamIndex].Cells["C_S"].Value},  " +
            $"East: {ThisDataGridView.Rows[NewTeamIndex].Cells["C_E"].Value},  " +
            $"WSest: {ThisDataGridView.Rows[NewTeamIndex].Cells["C_W"].Value},  ");
    }

    /// <summary>
    /// Fills ListOfRounds with every whole number of rounds that splits NbrBoards evenly and lies
    /// between NbrTables - 2 and 2 * NbrTables - 1. Here j is the boards per round, from 2 up to
    /// NbrBoards - 1. Example with 24 boards and 7 tables: j = 2, 3 and 4 give 12, 8 and 6, all
    /// within 5..13, while 4, 3 and 2 fall below. The list is [12, 8, 6], largest first. Fewer than
    /// 4 boards always gives an empty list.
    /// </summary>
    public static void RoundCandidates(int NbrBoards, List<int> ListOfRounds, int NbrTables)
    {
        //  Build the list of candidate numbers of rounds for the given number of boards and tables

        ListOfRounds.Clear();

        for (int j = 2; j < NbrBoards; j++)
        {
            if (NbrBoards % j == 0)
            {
                if (NbrBoards / j >= NbrTables - 2 && NbrBoards / j <= (2 * NbrTables) - 1)
                {
                    ListOfRounds.Add(NbrBoards / j);
                }
            }
        }
    }

    /// <summary>
    /// Renders the log into a RichTextBox that is never shown and saves it as RTF. The file is
    /// named with the current time to the minute. The folder settings are joined directly with no
    /// separator added, so each must end with one. Any exception from SaveFile is caught and
    /// ignored, and nothing is logged or shown.
    /// </summary>
    public static void SaveLog()
    {
        //  Save the Events history log to disk as an RTF file

        RichTextBox HistogLogRTFBox = new();

        HistoryToRTB(HistogLogRTFBox);

        string Filename = Environment.ExpandEnvironmentVariables(C_Settings.UserBaseFolder) +
            C_Settings.HistoryLogSubFolder + DateTime.Now.ToString("yyyy-MM-dd HH-mm") + "  -  Bridge Gem Event Log.rtf";

        try
        {
            HistogLogRTFBox.SaveFile(Filename);
        }
#pragma warning disable CA1031
        catch (Exception)
        {
        }
#pragma warning restore CA1031
    }

    /// <summary>
    /// Finds the first line of a movement library's index.idx whose rounds and tables fields match
    /// the section, and copies its details into Movement. The file is tab-separated; lines with
    /// fewer than 10 fields are skipped. Fields used: 0 file number, 2 tables, 3 rounds, 4 teams, 7
    /// type, 8 source, 9 quoted name. Movement is reset first, so FileNbr 0 after the call means no
    /// match. A missing head.txt is only logged; any other read or parse error is logged and also
    /// shown in a message box.
    /// </summary>
    public static void SearchMovementsIndex(string IndexName, C_Movement Movement)
    {
        //  Read through the movements index file looking for a match for the collected parameters
        //      for the Event and Sections

        string nRounds;
        string nTables;
        string[] SplitLine = new string[15];
        string[] LibraryHeader;


        // A pairs section with an odd number of teams is looked up with one more, so 13 pairs
        // searches for "14".
        string nTeams = (Movement.Section.Event.Class == S_Globals.MovementClass.Pairs && Movement.Section.NbrTeams % 2 == 1)
            ? (Movement.Section.NbrTeams + 1).ToString() : Movement.Section.NbrTeams.ToString();

        Movement.FileNbr = 0;
        Movement.NbrTables = 0;
        Movement.Type = 48;
        Movement.MvmtName = string.Empty;
        Movement.LibraryName = string.Empty;
        Movement.LibraryDescription = string.Empty;
        Movement.Source = string.Empty;

        C_HistoryLog.Log($"C_Utilities.SearchMovementsIndex - Event {Movement.Section.Event.EventIndex + 1} Section {Movement.Section.Letter}  " +
            $"reading the Movements Index file");
        C_HistoryLog.Log(Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder) + C_Settings.MovementLibSubFolder +
            IndexName + "\\index.idx", false, true);

        try
        {
            foreach (string Line in File.ReadLines(Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder) + C_Settings.MovementLibSubFolder +
                IndexName + "\\index.idx"))
            {
                // After the break below, SplitLine still holds the matching line, and the block
                // after the loop reads its remaining fields.
                SplitLine = Line.Split('\t');

                if (SplitLine.Length >= 10)
                {
                    nRounds = SplitLine[3];
                    nTables = SplitLine[4];

                    // Matching compares text, so the index must hold the plain decimal form: "07"
                    // would not match 7.
                    if (nRounds == Movement.Section.NbrRounds.ToString() && nTables == nTeams)
                    {
                        Movement.FileNbr = int.Parse(SplitLine[0]);
                        break;
                    }
                }
            }

            // A matching line whose file number field is 0 is treated the same as no match.
            if (Movement.FileNbr != 0)
            {
                Movement.NbrTables = int.Parse(SplitLine[2]);
                Movement.Type = int.Parse(SplitLine[7]);
                Movement.MvmtName = SplitLine[9].Trim('"');
                Movement.LibraryName = IndexName;
                Movement.Source = SplitLine[8];

                try
                {
                    LibraryHeader = File.ReadAllLines(Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder) + C_Settings.MovementLibSubFolder +
                        IndexName + "\\head.txt");

                    // The library description is the first line of head.txt; if that read fails,
                    // the movement found above is still kept.
                    Movement.LibraryDescription = LibraryHeader[0];
                }
                catch (Exception Ex)
                {
                    C_HistoryLog.Log($"SearchMovementsIndex - Unable to read Header File, \"\\head.txt\"\", in Movements Library, {IndexName}", true, false, Color.Red);
                    C_HistoryLog.Log(Ex.Message, false, false, Color.Red);
                }
            }
        }
        catch (Exception Ex)
        {
            C_HistoryLog.Log("SearchMovementsIndex - Error when reading the Movements Index file", true, false, Color.Red);
            C_HistoryLog.Log(Ex.Message, false, false, Color.Red);

            using (_ = new CenterWinDialog(Form.ActiveForm))
            {
                _ = MessageBox.Show(Form.ActiveForm, "Error when trying to read Movements Index: \r\n\n" + IndexName + "\r\n\n" +
                "Error Description:  " + Ex.Message + "\r\n\n" + "Error Number     :  " + Ex.HResult,
                    $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    /// <summary>
    /// Runs as the body of the worker thread started by LaunchHistoryLog; Start() passes no
    /// argument, so Handle is null. Application.Run() with no form starts a message loop that keeps
    /// this thread, and with it the log window, processing messages until the loop is ended.
    /// </summary>
    private static void StartHistoryLog(object? Handle)
    {
        //  Raise the history log form on a new thread (to be like an independent and always visible form)

        F_HistoryLog HistoryLogForm = new();
        HistoryLogForm.Show();
        Application.Run();
    }

    /// <summary>
    /// Commits an edited grid row to its C_Result and brings everything derived from it up to date.
    /// The steps are: find the owning section and board, and detach the result from its old teams
    /// using the numbers stored before the edit. Then copy the cells into the result, decide
    /// whether the result is complete, and score it or reset it. Last, recalculate board points,
    /// section status and team points. The result's numbers must be overwritten only after the
    /// teams are looked up.
    /// </summary>
    public static void TidyUpEditedResult(F_Bridge_Scorer ThisForm, DataGridView ThisDataGridView, int RowIndex, C_Result ThisResult)
    {
        //  Process the result that was edited

        C_Board Board = ThisForm.ThisSection.Boards.Find(x => ThisResult.Board == x.BoardNbr);
        C_Movement Movement;
        C_Round Round;
        C_ProblemResult Problem;
        C_Section ResultSection = ThisForm.ThisSection;
        C_Section MultiSection = ThisForm.ThisEvent.MultiSection;
        F_SectionInProgress SectionProgressForm;

        C_HistoryLog.Log($"C_Utilities.TidyUpEditedResult - Event {ThisForm.ThisSection.Event.EventIndex + 1}, " +
            $"Section {ThisForm.ThisSection.Letter}, Board {ThisResult.Board}, Round {ThisResult.Round}, Table {ThisResult.Table}");

        //  Set the Section On Display to the Section that the result belongs to (multi-section) and the Form to
        //      that of the Section On Display so as to update the coorect underlying result and form/tab.

        SectionProgressForm = ThisForm.ThisSection.ProgressForm;
        // ResultOwner starts as the section on display and changes below only when the edit was
        // made in the multi-section view.
        SectionProgressForm.ResultOwner = ResultSection;

        // In the multi-section view the board found above belongs to the combined section, so the
        // real section and board that hold the edited result must be located.
        if (MultiSection != null && ThisForm.ThisSection == MultiSection)
        {
            //  The edited result is being altered in the Multisection view

            bool Found = false;

            foreach (C_Section tSection in ThisForm.ThisEvent.Sections)
            {
                if (tSection.Status != C_Section.State.MultiSection)
                {
                    foreach (C_Board tBoard in tSection.Boards)
                    {
                        // IndexOf finds the board whose Results list contains the result saved by
                        // ProcessEditedResult; sections whose status is MultiSection are excluded.
                        if (tBoard.Results.IndexOf(SectionProgressForm.EditedResult) != -1)
                        {
                            //  This is the board that matches the edited result so its result should be processed
                            //      rather than the board picked up by ThisSection.Boards.Find(X => ThisResult.Board == X.BoardNbr);
                            //      earlier on.  The tBoard.CalculateBoardPoints() can then be called correctly

                            ResultSection = tSection;
                            SectionProgressForm.ResultOwner = tSection;
                            Board = tBoard;
                            Found = true;
                            break;
                        }
                    }

                    if (Found)
                    {
                        break;
                    }
                }
            }
        }

        // Only the first movement of the owning section is used, and the round is found by the
        // round number stored in the result.
        Movement = ResultSection.Movements[0];
        Round = Movement.Rounds.Find(x => ThisResult.Round == x.RoundNbr);

        //  Clear any old records in the teams that were affected by editing board and
        //      reflect the changes in the team result history

        List<C_Team> ListOfTeams = GetTeams(ThisResult, ThisForm, Movement.Section);

        // The teams come from GetTeams, called with the result's old numbers, so the result is
        // removed from the teams it used to be filed under. AddResultToTeams later files it again
        // under the new numbers if the result is complete.
        foreach (C_Team ThisTeam in ListOfTeams)
        {
            _ = ThisTeam.Results.Remove(ThisResult);
        }

        //  Update the Result object so that it is in step with the DataGridView

        if (ThisForm.ThisEvent.Class == S_Globals.MovementClass.Pairs)
        {
            // int.Parse requires these cells to hold numbers; ValidateEditedResult and
            // ProcessPlayerChange keep them numeric.
            ThisResult.NS = int.Parse(Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_NS"].Value));
            ThisResult.EW = int.Parse(Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_EW"].Value));
        }
        else
        {
            ThisResult.N = int.Parse(Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_N"].Value));
            ThisResult.S = int.Parse(Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_S"].Value));
            ThisResult.E = int.Parse(Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_E"].Value));
            ThisResult.W = int.Parse(Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_W"].Value));
        }

        ThisResult.Bid = Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_Bid"].Value);
        ThisResult.By = Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_By"].Value);
        ThisResult.Lead = Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_Lead"].Value);
        ThisResult.Tricks = Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_Tricks"].Value);
        ThisResult.NSScore = Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_NS_Score"].Value);
        ThisResult.EWScore = Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_EW_Score"].Value);

        // An empty or null status cell means NotPlayed; otherwise the cell holds a C_Result.State
        // value, as ProcessEditedResult stores, and is cast back.
        if (ThisDataGridView.Rows[RowIndex].Cells["C_Status"].Value == null || string.IsNullOrEmpty(Convert.ToString(ThisDataGridView.Rows[RowIndex].Cells["C_Status"].Value)))
        {
            ThisResult.Status = C_Result.State.NotPlayed;
        }
        else
        {
            ThisResult.Status = (C_Result.State)ThisDataGridView.Rows[RowIndex].Cells["C_Status"].Value;
        }

        // Weighted scores are rebuilt only when the form is an F_EditResult; for any other form
        // the list stays empty after this point.
        ThisResult.WeightedScores.Clear();

        if (ThisForm as F_EditResult is { } EditResult)
        {
            for (int j = 0; j < EditResult.DGV_WeightedScore.Rows.Count; j++)
            {
                ThisResult.WeightedScores.Add(new C_Result.C_WeightedScore());
                ThisResult.WeightedScores[j].Score = int.Parse(Convert.ToString(EditResult.DGV_WeightedScore.Rows[j].Cells[0].Value));
                // The probability column shows a percentage, so "25%" is stored as 25.
                ThisResult.WeightedScores[j].Probability = int.Parse(EditResult.DGV_WeightedScore.Rows[j].Cells[1].Value.ToString().Replace("%", ""));
                ThisResult.WeightedScores[j].Applies = Convert.ToString(EditResult.DGV_WeightedScore.Rows[j].Cells[2].Value);
            }
        }

        // A result counts as complete if it has a bid, a declarer and tricks. It also counts if it
        // was passed out, or its status is Artificial, Assigned or has the Weighted flag set. The
        // Weighted check tests a flag, so combined states that include it also qualify.
        if ((!string.IsNullOrEmpty(ThisResult.Bid) && !string.IsNullOrEmpty(ThisResult.By) && !string.IsNullOrEmpty(ThisResult.Tricks))
            || (ThisResult.Bid == "Passed Out" || ThisResult.Status == C_Result.State.Artificial ||
                ThisResult.Status == C_Result.State.Assigned || (ThisResult.Status & C_Result.State.Weighted) == C_Result.State.Weighted))
        {
            // A complete result still marked NotPlayed becomes Good; Fouled, Assigned and similar
            // statuses are kept.
            ThisResult.Status = ThisResult.Status == C_Result.State.NotPlayed ? C_Result.State.Good : ThisResult.Status;
            ThisResult.AddResultToTeams(ResultSection);

            Problem = Round.ProblemResults.Find(x => x.Board == ThisResult.Board && x.Table == ThisResult.Table);

            // Only a Missing problem is settled here: the result now exists, so it counts as one
            // more good result in its round.
            if (Problem != null && Problem.ProblemType == C_ProblemResult.Type.Missing)
            {
                //  The processed result was previously not played, so the number of good results is increased by one
                //      and the ProblemResult is removed

                _ = Round.ProblemResults.Remove(Problem);
                Round.NbrGoodResults++;

                // Example: 7 tables and 3 boards per round mark an Incomplete round Finished when
                // NbrGoodResults reaches 21.
                if (Round.NbrGoodResults == (ResultSection.Movements[0].NbrTables * ResultSection.BoardsPerRound) && Round.Status == C_Round.State.Incomplete)
                {
                    Round.Status = C_Round.State.Finished;
                }
            }

            // The result score is calculated before the board score is set from it.
            ThisResult.CalculateResultScore();
            ThisResult.SetBoardScore();

            // Remarks are cleared only for plain results, so explanations attached to other
            // statuses survive the edit.
            if (ThisResult.Status == C_Result.State.Good || ThisResult.Status == C_Result.State.NotPlayed)
            {
                ThisResult.Remarks = string.Empty;
            }
        }
        else
        {
            // An incomplete result is reset to unplayed: its scores are emptied, and its points
            // sets are replaced by fresh Single-Section and Multi-Section sets.
            ThisResult.NSScore = string.Empty;
            ThisResult.EWScore = string.Empty;
            ThisResult.BoardScore = 0;
            ThisResult.Status = C_Result.State.NotPlayed;
            ThisResult.PointsSets.Clear();
            ThisResult.PointsSets.Add(new C_PointsSet("Single-Section"));
            ThisResult.PointsSets.Add(new C_PointsSet("Multi-Section"));
        }

        //  Calculate any changes to the points scored in this Board.
        //  Then if the event is a multi-section event, also calculate the board points
        //      for the multi-section event.

        Board.CalculateBoardPoints();

        // In a multi-section event the combined section's board with the same number is
        // recalculated as well, because it ranks the result across sections.
        if (MultiSection != null)
        {
            MultiSection.Boards.Find(x => ThisResult.Board == x.BoardNbr).CalculateBoardPoints();
        }

        // Edits to a historic event mark the section Corrected. Otherwise a section that was Saved
        // becomes Finished, which signals that it has changed since it was saved.
        if ((ThisForm.ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic)
        {
            ResultSection.Status = C_Section.State.Corrected;
        }
        else if (ResultSection.Status == C_Section.State.Saved)
        {
            //  Indicate that the edited session has not been saved since the edit
            ResultSection.Status = C_Section.State.Finished;
            MultiSection?.Status = C_Section.State.Finished;
        }

        // The remaining calls refresh the progress form's title and buttons, the event's master
        // point schemas, and the team points of both the owning section and the multi-section.
        ResultSection.ProgressForm?.SetUpTitleAndButtons(false);
        ResultSection.Event.UpdateMstrPntSchemas();
        ResultSection.UpdateTeamPoints();
        MultiSection?.UpdateTeamPoints();
    }

    /// <summary>
    /// Checks the text typed into a result cell before the grid commits it, returning -1 to reject
    /// and 1 to accept. A row involving the section's missing pair or player is refused for every
    /// column. Each column is then checked by its own rule: numbers in range, bid, declarer, lead
    /// and status patterns, tricks 0..13, and scores in steps of 10. Rejections on number columns
    /// and on the guards against passed-out or unplayed boards also reset the editor's text. Other
    /// rejections leave the typed text in place.
    /// </summary>
    public static int ValidateEditedResult(F_Bridge_Scorer thisForm, DataGridView ThisDataGridView, DataGridViewCellValidatingEventArgs e)
    {
        // Checks to ensure the entry is not corruptive to the Bridge Gem database

        int Test;

        C_Event ThisEvent = thisForm.ThisEvent;
        C_Section ThisSection = thisForm.ThisSection;
        C_Movement ThisMovement = thisForm.ThisMovement;

        _ = ThisDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null ? ThisDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() : string.Empty;
        // FormattedValue is the text the user typed, trimmed; the cell's Value still holds the old
        // content at this point.
        string NewValue = e.FormattedValue.ToString().Trim();

        C_HistoryLog.Log($"C_Utilities.ValidateEditedResult - Row Index: {e.RowIndex};  Column Name: {ThisDataGridView.Columns[e.ColumnIndex].Name};  " +
            $"Old Value: {ThisDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value};  New Value: {e.FormattedValue}");

        //  If the Section has missing pair, not let any results for the missing players be edited
        if (ThisSection.MissingPair)
        {
            if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
            {
                if (int.Parse(ThisDataGridView.Rows[e.RowIndex].Cells["C_NS"].Value.ToString()) == ThisSection.MissingPairNbr
                    || int.Parse(ThisDataGridView.Rows[e.RowIndex].Cells["C_EW"].Value.ToString()) == ThisSection.MissingPairNbr)
                {
                    using (_ = new CenterWinDialog(thisForm))
                    {
                        _ = MessageBox.Show(thisForm, "Cannot edit the result of a Missing Pair !", $"Bridge Gem ({S_Globals.VersionNumber})",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Number columns get their current value back; other columns are blanked
                    // before the edit is ended.
                    if (ThisDataGridView.Columns[e.ColumnIndex].Name != "C_NS" && ThisDataGridView.Columns[e.ColumnIndex].Name != "C_EW")
                    {
                        ThisDataGridView.EditingControl.Text = string.Empty;
                    }
                    else
                    {
                        ThisDataGridView.EditingControl.Text = ThisDataGridView.CurrentCell.Value.ToString();
                    }

                    _ = ThisDataGridView.EndEdit();

                    return -1;
                }
            }
            else
            {
                if (int.Parse(ThisDataGridView.Rows[e.RowIndex].Cells["C_N"].Value.ToString()) == ThisSection.MissingPairNbr
                    || int.Parse(ThisDataGridView.Rows[e.RowIndex].Cells["C_S"].Value.ToString()) == ThisSection.MissingPairNbr
                    || int.Parse(ThisDataGridView.Rows[e.RowIndex].Cells["C_E"].Value.ToString()) == ThisSection.MissingPairNbr
                    || int.Parse(ThisDataGridView.Rows[e.RowIndex].Cells["C_W"].Value.ToString()) == ThisSection.MissingPairNbr)
                {
                    using (_ = new CenterWinDialog(thisForm))
                    {
                        _ = MessageBox.Show(thisForm, "Cannot edit the result of a Missing Player !", $"Bridge Gem ({S_Globals.VersionNumber})",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    if (ThisDataGridView.Columns[e.ColumnIndex].Name != "C_N" && ThisDataGridView.Columns[e.ColumnIndex].Name != "C_S"
                        && ThisDataGridView.Columns[e.ColumnIndex].Name != "C_E" && ThisDataGridView.Columns[e.ColumnIndex].Name != "C_W")
                    {
                        ThisDataGridView.EditingControl.Text = string.Empty;
                    }
                    else
                    {
                        ThisDataGridView.EditingControl.Text = ThisDataGridView.CurrentCell.Value.ToString();
                    }

                    _ = ThisDataGridView.EndEdit();

                    return -1;
                }
            }
        }

        // The six number columns share one check: a number that is not the missing pair, within
        // the movement's range.
        switch (ThisDataGridView.Columns[e.ColumnIndex].Name)
        {
            case "C_NS":
            case "C_EW":

            case "C_N":
            case "C_E":
            case "C_S":
            case "C_W":

                if (!int.TryParse(NewValue, out Test))
                {
                    //  Not a number

                    using (_ = new CenterWinDialog(thisForm))
                    {
                        _ = MessageBox.Show(thisForm, "Invalid Pair/Player Number", $"Bridge Gem ({S_Globals.VersionNumber})",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    ThisDataGridView.EditingControl.Text = ThisDataGridView.CurrentCell.Value.ToString();
                    return -1;
                }

                if (ThisSection.MissingPair && Test == ThisSection.MissingPairNbr)
                {
                    //  Cannot enter the Missing Pair/Player number

                    using (_ = new CenterWinDialog(thisForm))
                    {
                        _ = MessageBox.Show(thisForm, "Cannot change to the Missing Pair/Player", $"Bridge Gem ({S_Globals.VersionNumber})",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    ThisDataGridView.EditingControl.Text = ThisDataGridView.CurrentCell.Value.ToString();
                    return -1;
                }

                if (ThisEvent.Class == S_Globals.MovementClass.Pairs)
                {
                    //  Team must be within the range of the Movement and be a valid team to the table

                    int LowestEWTeam = ThisSection.Event.NbrWinners == 1 ? ThisMovement.Section.LowestTeam + ThisMovement.NbrTables : ThisMovement.Section.LowestEWTeam;

                    // The condition groups as (outside the NS block AND outside the EW block) OR
                    // the missing pair. Example with one winner, LowestTeam 1 and 6 tables: NS
                    // 1..6 and EW 7..12 are accepted, and 13 is rejected.
                    if ((Test < ThisMovement.Section.LowestTeam || Test >= ThisMovement.Section.LowestTeam + ThisMovement.NbrTables)
                        && (Test < LowestEWTeam || Test >= LowestEWTeam + ThisMovement.NbrTables) || Test == ThisSection.MissingPairNbr)
                    {
                        using (_ = new CenterWinDialog(thisForm))
                        {
                            _ = MessageBox.Show(thisForm, "Pair Number out of Range", $"Bridge Gem ({S_Globals.VersionNumber})",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        ThisDataGridView.EditingControl.Text = ThisDataGridView.CurrentCell.Value.ToString();
                        return -1;
                    }
                }
                else
                {
                    // Individual numbers must lie from LowestTeam up to one less than LowestTeam
                    // plus the number of teams in the section.
                    if (Test < ThisMovement.Section.LowestTeam || Test >= (ThisMovement.Section.LowestTeam + ThisSection.Teams.Count) || Test == ThisSection.MissingPairNbr)
                    {
                        using (_ = new CenterWinDialog(thisForm))
                        {
                            _ = MessageBox.Show(thisForm, "Player Number out of Range", $"Bridge Gem ({S_Globals.VersionNumber})",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        ThisDataGridView.EditingControl.Text = ThisDataGridView.CurrentCell.Value.ToString();
                        return -1;
                    }
                }

                break;

            // An empty bid is accepted; ProcessEditedResult then treats it as not played.
            case "C_Bid":
                if (!string.IsNullOrEmpty(NewValue))
                {
                    //  Check if it is a pass, no play, not played or editing to correct result
                    const string CheckBid = @"(?i)^[1-7]{1}(C|D|H|S|NT){1}(X){0,2}$|(?i)^(Pass|Passed|Passed Out|No Play|Not Played){1}$";

                    if (!Regex.IsMatch(NewValue, CheckBid))
                    {
                        using (_ = new CenterWinDialog(thisForm))
                        {
                            _ = MessageBox.Show(thisForm, "Invalid Bid", $"Bridge Gem ({S_Globals.VersionNumber})",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        return -1;
                    }
                }

                break;

            case "C_By":
                //  If the bid was a "Passed Out" or "Not Played" then declarer must be blank

                if (ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value != null)
                {
                    // These texts are compared with the form ProcessEditedResult writes into the
                    // bid cell, so the check applies once the bid has been normalised.
                    if ((ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value.ToString() == "Passed Out")
                        || (ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value.ToString() == "Not Played"))
                    {
                        using (_ = new CenterWinDialog(thisForm))
                        {
                            _ = MessageBox.Show(thisForm, "Cannot enter a Declarer if the Board was 'Not Played' or 'Passed Out'", $"Bridge Gem ({S_Globals.VersionNumber})",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        ThisDataGridView.EditingControl.Text = string.Empty;
                        return -1;
                    }
                }

                if (!string.IsNullOrEmpty(NewValue))
                {
                    //  Check if it is a valid declarer
                    const string CheckDeclarer = @"(?i)^(N|E|S|W|){1}$";

                    if (!Regex.IsMatch(NewValue, CheckDeclarer))
                    {
                        using (_ = new CenterWinDialog(thisForm))
                        {
                            _ = MessageBox.Show(thisForm, "Invalid Declarer", $"Bridge Gem ({S_Globals.VersionNumber})",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        return -1;
                    }

                }

                break;

            case "C_Lead":
                //  If the bid was a "Passed Out" or "Not Played" then lead must be blank

                if (ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value != null)
                {
                    if ((ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value.ToString() == "Passed Out")
                        || (ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value.ToString() == "Not Played"))
                    {
                        using (_ = new CenterWinDialog(thisForm))
                        {
                            _ = MessageBox.Show(thisForm, "Cannot enter a Lead if the Board was 'Not Played' or 'Passed Out'", $"Bridge Gem ({S_Globals.VersionNumber})",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        ThisDataGridView.EditingControl.Text = string.Empty;
                        return -1;
                    }
                }

                if (!string.IsNullOrEmpty(NewValue))
                {
                    // The rank is 2 to 9, 10 or a court card, followed by a suit letter. "10H" and
                    // "qs" pass, while "TH" fails.
                    const string CheckLead = @"(?i)^([2-9]|10|J|Q|K|A){1}(C|D|H|S){1}$";

                    if (!Regex.IsMatch(NewValue, CheckLead))
                    {
                        using (_ = new CenterWinDialog(thisForm))
                        {
                            _ = MessageBox.Show(thisForm, "Invalid Lead", $"Bridge Gem ({S_Globals.VersionNumber})",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        return -1;
                    }
                }

                break;

            case "C_Tricks":
                //  If the bid was a "Passed Out" or "Not Played" then tricks must be blank

                if (ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value != null)
                {
                    if ((ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value.ToString() == "Passed Out")
                        || (ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value.ToString() == "Not Played"))
                    {
                        using (_ = new CenterWinDialog(thisForm))
                        {
                            _ = MessageBox.Show(thisForm, "Cannot enter Tricks made if the Board was 'Not Played' or 'Passed Out'", $"Bridge Gem ({S_Globals.VersionNumber})",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        ThisDataGridView.EditingControl.Text = string.Empty;
                        return -1;
                    }
                }

                if (!string.IsNullOrEmpty(NewValue))
                {
                    //  Number of tricks made must be a number from 0 to 13

                    if (!int.TryParse(NewValue, out int TestTricks) || (TestTricks < 0 || TestTricks > 13))
                    {
                        using (_ = new CenterWinDialog(thisForm))
                        {
                            _ = MessageBox.Show(thisForm, "Invalid Number of Tricks", $"Bridge Gem ({S_Globals.VersionNumber})",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        return -1;
                    }
                }

                break;

            case "C_NS_Score":
            case "C_EW_Score":

                //  Score can be non-numeric for a weighted scores movement

                if (NewValue != string.Empty)
                {
                    // Non-numeric scores are accepted only as the three average markers, compared
                    // without regard to case.
                    if (!int.TryParse(NewValue, out int TestScore))
                    {
                        //  If there is a weighted table then a non-numeric score might be permitted
                        //      If string is not a number, it must be "ave+", "ave-" or "ave" (case-insensitive)

                        if (NewValue.Equals("ave", StringComparison.CurrentCultureIgnoreCase) == false
                            && NewValue.Equals("ave+", StringComparison.CurrentCultureIgnoreCase) == false
                            && NewValue.Equals("ave-", StringComparison.CurrentCultureIgnoreCase) == false)
                        {
                            using (_ = new CenterWinDialog(thisForm))
                            {
                                _ = MessageBox.Show(thisForm, "Invalid Score", $"Bridge Gem ({S_Globals.VersionNumber})",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            return -1;
                        }
                    }
                    else
                    {
                        // Numeric scores must be multiples of 10 from 10 to 7600, so 420 passes
                        // while 425, 0 and negative values fail.
                        if ((TestScore % 10 != 0) || (TestScore < 10) || (TestScore > 7600))
                        {
                            using (_ = new CenterWinDialog(thisForm))
                            {
                                _ = MessageBox.Show(thisForm, "Invalid Score", $"Bridge Gem ({S_Globals.VersionNumber})",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            return -1;
                        }
                    }
                }

                break;

            case "C_Status":
                // A status cannot be set on a board whose bid cell reads "Not Played".
                if (ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value != null)
                {
                    //  Cannot enter a status if the board has not been played
                    if (ThisDataGridView.Rows[e.RowIndex].Cells["C_Bid"].Value.ToString() == "Not Played")
                    {
                        using (_ = new CenterWinDialog(thisForm))
                        {
                            _ = MessageBox.Show(thisForm, "Cannot change the Status if the board has not been played'", $"Bridge Gem ({S_Globals.VersionNumber})",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        ThisDataGridView.EditingControl.Text = string.Empty;
                        return -1;
                    }
                }

                //  Status is currently only ever "Fouled" so anything other than "Fouled" or empty will be a problem

                if (!NewValue.Equals("Fouled", StringComparison.CurrentCultureIgnoreCase) &&
                    !NewValue.Equals("F", StringComparison.CurrentCultureIgnoreCase) && NewValue != string.Empty)
                {
                    using (_ = new CenterWinDialog(thisForm))
                    {
                        _ = MessageBox.Show(thisForm, "Invalid Status", $"Bridge Gem ({S_Globals.VersionNumber})",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    return -1;
                }

                break;
        }

        return 1;
    }

    /// <summary>
    /// Replaces the five predefined XML entities with their characters; null or empty input returns
    /// an empty string. Numeric character references are left as they are.
    /// </summary>
    public static string XMLDecode(string XMLText)
    {
        //  Translate from XML encoded format

        return XMLText == null || XMLText == string.Empty ? string.Empty : XMLText.Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'");
    }

    /// <summary>
    /// "&amp;" is escaped first, so the entities produced by the later replacements are not escaped
    /// again. "a&lt;b &amp; c" becomes "a&amp;lt;b &amp;amp; c", and null or empty input returns an
    /// empty string.
    /// </summary>
    public static string XMLEncode(string PlainText)
    {
        //  Translate to XML encoded format

        return PlainText == null || PlainText == string.Empty ? string.Empty : PlainText.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
    }
}
