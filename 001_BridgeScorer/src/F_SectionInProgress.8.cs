using System;
using System.Collections;
using System.Runtime.Versioning;
using System.Threading;
using System.Windows.Forms;
using static Bridge_Scorer.C_Result;

namespace Bridge_Scorer
{
    [SupportedOSPlatform("windows")]
    public partial class F_SectionInProgress : F_Bridge_Scorer
    {
        private bool IsThisSection(C_Section x) => x.ID == ThisSection.ID;

        private class C_EditTimer : System.Timers.Timer { }

        private class C_TeamSorter : IComparer
        {
            public int Compare(object? x, object? y)
            {
                DataGridViewRow y1 = x as DataGridViewRow;
                DataGridViewRow y2 = y as DataGridViewRow;
                return string.Compare(y1!.HeaderCell.Value!.ToString(), y2!.HeaderCell.Value!.ToString());
            }
        }

        private delegate void OnEditTimeoutThreadSafeDelegate(object? sender, EventArgs e);

        private enum State { Ok = 0, PlayerReadError = 1, ResultReadError = 2, NbrBoardSetsError = 3, UnexpectedSection };

        private delegate void UpdateBoardStatusThreadSafeDelegate();

        private delegate void UpdateBoardStatusThreadSafeDelegate2( int BoardNbr );

        private delegate void UpdatePlayerStatusThreadSafeDelegate(C_Section ThisSection);

        private delegate void UpdateResultStatusThreadSafeDelegate();

        private delegate void UpdateRoundStatusThreadSafeDelegate(C_Section ThisSection);

        private delegate void UpdateTableStatusThreadSafeDelegate( C_Section ThisSection );

        protected internal void DGV_Boards_CellDoubleClick(object Sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header or the row header cells arrive with an index of -1 and
            // are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            C_HistoryLog.ShowStackTrace = false;

            DataGridView Grid = (DataGridView)Sender;
            // The board number is taken from the row as it was clicked. With Boards.Start 1, row 0
            // gives board 1 and row 2 gives board 3.
            int BoardNbr = e.RowIndex + this.ResultOwner.Section.Boards.Start;
            // Row header values count from 1, so row 2 is matched later by header value 3.
            int ResultIndex = e.RowIndex + 1;
            int CellIndex = e.ColumnIndex;

            // The work is posted to the UI thread to run after the double-click has been handled,
            // so the values above are captured now rather than read from the grid later.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellDoubleClick.BeginInvoke - Event {this.ThisEvent.EventIndex + 1}, Section {this.ThisSection.Letter}, Current Cell {Grid.CurrentCellAddress}, IsInEditMode{Grid.IsCurrentCellInEditMode}");

                //Suppress Board Status updates during play entry
                this.DGV_Boards.CellValidating -= new DataGridViewCellValidatingEventHandler(this.DGV_Boards_CellValidating);
                this.DGV_Boards.CellValueChanged -= new DataGridViewCellEventHandler(this.DGV_Boards_CellValueChanged);
                C_HistoryLog.Log(C_HistoryLog.LogLevel.EventProcs, $"F_SectionInProgress.DGV_Boards_CellDoubleClick.BeginInvoke - Event {this.ThisEvent.EventIndex + 1}, Section {this.ThisSection.Letter}, Unsubscribed from DGV_Boards .CellValidating & .CellValueChanged", true, false, System.Drawing.Color.Chocolate);

                C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellDoubleClick.BeginInvoke - Event {this.ThisEvent.EventIndex + 1}, Section {this.ThisSection.Letter} Acquiring Boards' Mutex", true, false, System.Drawing.Color.Olive);
                // The mutex is tried up to five times for 200 ms each, about one second in all.
                // Only the fifth failure logs and tells the user. The earlier failures just retry.
                for (int i = 0; i < 5; i++)
                {
                    if (this.Mut_Board.WaitOne(200) == false)
                    {
                        if (i == 4)
                        {
                            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellBeginEdid - Event {this.ThisEvent.EventIndex + 1} Section {this.ThisSection.Letter} Board {(int)this.NUD_Progress_Board.Value} Gave up waiting for Boards' Mutex", true, true, System.Drawing.Color.Olive);
                            using (CenterWinDialog _ = new(this))
                            {
                                MessageBox.Show(this, "Unable to display the Board's updated Results at this time." + System.Environment.NewLine
                                                      + System.Environment.NewLine
                                                      + "Results will be displayed later",
                                                      $"Bridge Gem ({S_Globals.VersionNumber})", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Information);
                            }
                        }
                        // When the mutex is not acquired, nothing below runs on this pass, and the
                        // mutex is not released.
                        continue;
                    }
                    this.ResultOwner.ProgressForm?.UpdateBoardStatus(BoardNbr);
                    this.ThisEvent.MultiSection?.ProgressForm?.UpdateBoardStatus(BoardNbr);

                    //Finding the matching row is the proper way to display the result - as this row contains the board result and will remain static 
                    //(whereas, row e.RowIndex can change by the inadvertent pressing of the up or down Arrow key whilst making research edits!)
                    foreach (DataGridViewRow Row in this.DGV_Boards.Rows)
                    {
                        // The header value is cast straight to int, so every row's header cell
                        // must hold a boxed int.
                        if ((int)Row.HeaderCell.Value == ResultIndex)
                        {
                            this.DGV_Boards.CurrentCell = this.DGV_Boards[CellIndex, Row.Index];
                            break;
                        }
                    }
                    C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellDoubleClick.BeginInvoke - Event {this.ThisEvent.EventIndex + 1}, Section {this.ThisSection.Letter} Releasing Boards' Mutex", true, false, System.Drawing.Color.Olive);
                    // ReleaseMutex must run on the thread that acquired the mutex. Both happen
                    // inside this one UI-thread delegate.
                    this.Mut_Board.ReleaseMutex();
                    // One successful pass is enough, so the loop stops here.
                    break;
                }

                //Restore Board Status checking prior to leaving data entry mode
                this.DGV_Boards.CellValidating += new DataGridViewCellValidatingEventHandler(this.DGV_Boards_CellValidating);
                this.DGV_Boards.CellValueChanged += new DataGridViewCellEventHandler(this.DGV_Boards_CellValueChanged);
                C_HistoryLog.Log(C_HistoryLog.LogLevel.EventProcs, $"F_SectionInProgress.DGV_Boards_CellDoubleClick.BeginInvoke - Event {this.ThisEvent.EventIndex + 1}, Section {this.ThisSection.Letter},RE-subscribed to DGV_Boards .CellValidating & .CellValueChanged", true, false, System.Drawing.Color.Chocolate);

                // Each double-click adds another Activated subscription. The handler is not
                // removed in this method.
                this.Activated += new System.EventHandler(this.F_SectionInProgress_Activated);

                C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellDoubleClick - Completed Edit, Section {this.ThisSection.Letter}, Current Cell {Grid.CurrentCellAddress}");
            }));
        }
    }
}
