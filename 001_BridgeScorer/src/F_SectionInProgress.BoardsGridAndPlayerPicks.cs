/*
 * Handles the boards grid and the player-pair grids of the section-in-progress form. The boards
 * grid's context menu cuts, copies, pastes or deletes the result in the current row through the
 * shared clip fields DGV_BoardsClipResult and DGV_BoardsClipStatus. When a row is rewritten, that
 * happens under Mut_Board with the grid's CellValidating and CellValueChanged handlers detached,
 * and the row is then passed to C_Utilities.ProcessEditedResult. Whenever the edit timer is
 * running, the context-menu click and the Leave handler stop it and release Mut_Board together. A
 * paint handler draws spanning captions over the column headers and a sort handler orders cells
 * numerically, while double-clicking a player cell either looks up the EBU member or opens the
 * player dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using static Bridge_Scorer.C_Event;
using static Bridge_Scorer.C_HistoryLog;
using static Bridge_Scorer.C_Result;
using static Bridge_Scorer.C_Section;
using static Bridge_Scorer.C_Utilities;
using static Bridge_Scorer.F_Bridge_Scorer;
using static Bridge_Scorer.S_Globals;
using Clipboard = System.Windows.Forms.Clipboard;
using DataGridViewCell = System.Windows.Forms.DataGridViewCell;
using DataGridViewCellCancelEventArgs = System.Windows.Forms.DataGridViewCellCancelEventArgs;
using DataGridViewCellEventArgs = System.Windows.Forms.DataGridViewCellEventArgs;
using DataGridViewCellValidatingEventArgs = System.Windows.Forms.DataGridViewCellValidatingEventArgs;
using DataGridViewCellValidatingEventHandler = System.Windows.Forms.DataGridViewCellValidatingEventHandler;
using DataGridViewSortCompareEventArgs = System.Windows.Forms.DataGridViewSortCompareEventArgs;
using DataGridViewTextBoxColumn = System.Windows.Forms.DataGridViewTextBoxColumn;
using DataGridViewTextBoxEditingControl = System.Windows.Forms.DataGridViewTextBoxEditingControl;

namespace Bridge_Scorer
{
   public partial class F_SectionInProgress : F_Bridge_Scorer
   {
      /// <summary>
      /// Applies the chosen menu action to the current row of the boards grid, for the board shown
      /// in NUD_Progress_Board. Copy only fills the clip fields. Cut, Paste and Delete also rewrite
      /// the row and reprocess it, which is what AltEditing records.
      /// </summary>
      private void DGV_Boards_ContextMenu_Click(object sender, EventArgs e)
      {
         ToolStripMenuItem SelectedMenu = sender as ToolStripMenuItem;
         // A null board means the spinner's number is not in ThisSection.Boards, and nothing is
         // changed.
         C_Board TargetBoard = ThisSection.Boards.Find(x => x.BoardNbr == (int)NUD_Progress_Board.Value);
         C_Result TargetResult = new C_Result();
         Int32 ThisRowIdx = DGV_Boards.CurrentCell.RowIndex;
         bool AltEditing = false;

         if (TargetBoard == null)
         {
            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Cannot find Board {NUD_Progress_Board.Value}",
                                  true, false, Color.Red);
            return;
         }

         // A cell whose Value is null makes ToString throw, so a row that cannot be read is logged
         // and left untouched. An empty Status cell is read as NotPlayed. Otherwise the cell's
         // value is cast directly to C_Result.State.
         try
         {
            TargetResult.Bid = DGV_Boards.Rows[ThisRowIdx].Cells["C_Bid"].Value.ToString();
            TargetResult.By = DGV_Boards.Rows[ThisRowIdx].Cells["C_By"].Value.ToString();
            TargetResult.Lead = DGV_Boards.Rows[ThisRowIdx].Cells["C_Lead"].Value.ToString();
            TargetResult.Tricks = DGV_Boards.Rows[ThisRowIdx].Cells["C_Tricks"].Value.ToString();
            TargetResult.Status = DGV_Boards.Rows[ThisRowIdx].Cells["C_Status"].Value.ToString() == string.Empty ? C_Result.State.NotPlayed : (C_Result.State)DGV_Boards.Rows[ThisRowIdx].Cells["C_Status"].Value;
         }

         catch
         {
            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Cannot copy the Result",
                           true, false, Color.Red);
            return;
         }

         // The timer and the mutex are released together, the same pairing DGV_Boards_Leave uses.
         if (EditTimer.Enabled)
         {
            EditTimer.Stop();
            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Stopped the Edit Timer",
                             true, false, Color.Magenta);
            EditTimer.Enabled = false;
            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Releasing Boards' Mutex",
                              true, false, Color.Olive);
            Mut_Board.ReleaseMutex();
         }

         // The menu item's text selects the action, so these labels must match the item texts
         // exactly. Any other text leaves AltEditing false, and nothing is written back.
         switch (SelectedMenu.Text)
         {
            // Cut saves the row into the clip fields, then blanks the row to an unplayed result.
            case "Cut Result":
               C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Click.Cut Result - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Board {(int)NUD_Progress_Board.Value}, Row Index: {DGV_Boards.CurrentCell.RowIndex}");
               DGV_BoardsClipResult[0] = TargetResult.Bid;
               DGV_BoardsClipResult[1] = TargetResult.By;
               DGV_BoardsClipResult[2] = TargetResult.Lead;
               DGV_BoardsClipResult[3] = TargetResult.Tricks;
               DGV_BoardsClipStatus = TargetResult.Status;
               TargetResult.Bid = string.Empty;
               TargetResult.By = string.Empty;
               TargetResult.Lead = string.Empty;
               TargetResult.Tricks = string.Empty;
               TargetResult.Status = C_Result.State.NotPlayed;
               AltEditing = true;
               break;

            // Copy leaves the grid untouched, so it needs neither the mutex nor reprocessing.
            case "Copy Result":
               C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Click.Copy Result - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Board {(int)NUD_Progress_Board.Value}, Row Index: {DGV_Boards.CurrentCell.RowIndex}");
               DGV_BoardsClipResult[0] = TargetResult.Bid;
               DGV_BoardsClipResult[1] = TargetResult.By;
               DGV_BoardsClipResult[2] = TargetResult.Lead;
               DGV_BoardsClipResult[3] = TargetResult.Tricks;
               DGV_BoardsClipStatus = TargetResult.Status;
               break;

            // Paste takes whatever the clip fields hold, including the saved status.
            case "Paste Result":
               C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Click.Paste Result - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Board {(int)NUD_Progress_Board.Value}, Row Index: {DGV_Boards.CurrentCell.RowIndex}");
               TargetResult.Bid = DGV_BoardsClipResult[0];
               TargetResult.By = DGV_BoardsClipResult[1];
               TargetResult.Lead = DGV_BoardsClipResult[2];
               TargetResult.Tricks = DGV_BoardsClipResult[3];
               TargetResult.Status = DGV_BoardsClipStatus;
               AltEditing = true;
               break;

            case "Delete Result":
               C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Click.Delete Result - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Board {(int)NUD_Progress_Board.Value}, Row Index: {DGV_Boards.CurrentCell.RowIndex}");
               TargetResult.Bid = string.Empty;
               TargetResult.By = string.Empty;
               TargetResult.Lead = string.Empty;
               TargetResult.Tricks = string.Empty;
               TargetResult.Status = C_Result.State.NotPlayed;
               AltEditing = true;
               break;
         }

         if (AltEditing)
         {
            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Click.{SelectedMenu.Text} - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Acquiring Boards' Mutex",
                             true, false, Color.Olive);
            // The handlers are detached while the five cells are written, so these writes do not
            // run the per-cell validation and change logic. ProcessEditedResult then handles the
            // whole row before the handlers are reattached.
            Mut_Board.WaitOne();
            DGV_Boards.CellValidating -= DGV_Boards_CellValidating;
            DGV_Boards.CellValueChanged -= DGV_Boards_CellValueChanged;
            C_HistoryLog.Log(C_HistoryLog.LogLevel.EventProcs, $"F_SectionInProgress.DGV_Boards_ContextMenu_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Unsubscribed from DGV_Boards .CellValidating & .CellValueChanged",
                            true, false, Color.Chocolate);
            DGV_Boards.Rows[ThisRowIdx].Cells["C_Bid"].Value = TargetResult.Bid;
            DGV_Boards.Rows[ThisRowIdx].Cells["C_By"].Value = TargetResult.By;
            DGV_Boards.Rows[ThisRowIdx].Cells["C_Lead"].Value = TargetResult.Lead;
            DGV_Boards.Rows[ThisRowIdx].Cells["C_Tricks"].Value = TargetResult.Tricks;
            DGV_Boards.Rows[ThisRowIdx].Cells["C_Status"].Value = TargetResult.Status;
            C_Utilities.ProcessEditedResult(DGV_Boards);
            DGV_Boards.CellValidating += DGV_Boards_CellValidating;
            DGV_Boards.CellValueChanged += DGV_Boards_CellValueChanged;
            C_HistoryLog.Log(C_HistoryLog.LogLevel.EventProcs, $"F_SectionInProgress.DGV_Boards_ContextMenu_Click - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, RE-subscribed to DGV_Boards .CellValidating & .CellValueChanged",
                            true, false, Color.Chocolate);

            // Status is tested as a bit flag. In a Historic event, changing a result marks a
            // single section as Corrected, while a MultiSection section keeps its status.
            if ((ThisEvent.Status & C_Event.State.Historic) == C_Event.State.Historic &&
                           ThisSection.Status != C_Section.State.MultiSection)
            {
               ThisSection.Status = C_Section.State.Corrected;
            }

            // The board's status is refreshed while the mutex is still held.
            ThisSection.ProgressForm.UpdateBoardStatus(TargetBoard.BoardNbr);
            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Click.{SelectedMenu.Text} - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Releasing Boards' Mutex",
                             true, false, Color.Olive);
            Mut_Board.ReleaseMutex();
         }
      }

      /// <summary>
      /// Sets which menu items are enabled for the current row. Cut, Copy and Delete need something
      /// in the row, and Paste needs something in the clip.
      /// </summary>
      private void DGV_Boards_ContextMenu_Opening(object sender, EventArgs e)
      {
         ContextMenuStrip ContextMenu = sender as ContextMenuStrip;
         CancelEventArgs CancelArgs = e as CancelEventArgs;
         bool EditNode = false;
         bool AreItems = false;

         // With no current cell, the menu opens without its items being updated.
         if (DGV_Boards.CurrentCell == null)
         {
            return;
         }

         // A row being edited for the missing pair gets no menu at all.
         if (ThisSection.MissingPair == true)
         {
            if (IsEditingMissingPair(DGV_Boards, DGV_Boards.CurrentRow.Index) == true)
            {
               CancelArgs.Cancel = true;
               return;
            }
         }

         C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_ContextMenu_Opening - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Current Cell {DGV_Boards.CurrentCellAddress}");

         // Columns 2 to 4 are checked, and one non-empty cell is enough. For example, a row with
         // only a lead entered still enables Cut, Copy and Delete.
         for (int i = 2; i < 5; i++)
         {
            if (!string.IsNullOrEmpty(DGV_Boards.CurrentRow.Cells[i].Value.ToString()))
            {
               AreItems = true;
               break;
            }
         }

         ContextMenu.Items["Cut Result"].Enabled = AreItems;
         ContextMenu.Items["Copy Result"].Enabled = AreItems;
         ContextMenu.Items["Delete Result"].Enabled = AreItems;

         // Only the first three clip entries (Bid, By, Lead) decide Paste, so a clip holding only
         // Tricks leaves Paste disabled.
         for (int i = 0; i < 3; i++)
         {
            if (!string.IsNullOrEmpty(DGV_BoardsClipResult[i]))
            {
               EditNode = true;
               break;
            }
         }

         ContextMenu.Items["Paste Result"].Enabled = EditNode;
      }

      /// <summary>
      /// On entry, the cell in column 4 of the first row becomes current and is made the only
      /// selected cell.
      /// </summary>
      private void DGV_Boards_Enter(object sender, EventArgs e)
      {
         // This local, taken from sender, hides the form's DGV_Boards field inside this handler.
         DataGridView DGV_Boards = sender as DataGridView;

         // Mono also raises Enter when the grid's own editing control takes the focus
         if (DGV_Boards == null || DGV_Boards.IsCurrentCellInEditMode)
         {
            return;
         }

         C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_Enter - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}");

         DGV_Boards.CurrentCell = DGV_Boards[4, 0];
         DGV_Boards.ClearSelection();
         DGV_Boards.CurrentCell.Selected = true;
      }

      /// <summary>
      /// On leaving the grid, a running edit timer is stopped and Mut_Board released, matching the
      /// release in the context-menu click.
      /// </summary>
      private void DGV_Boards_Leave(object sender, EventArgs e)
      {
         DataGridView Sender = sender as DataGridView;

         if (Sender == null)
         {
            return;
         }

         C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_Leave - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}");

         if (EditTimer.Enabled)
         {
            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellEndEdit - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Stopped the Edit Timer",
                             true, false, Color.Magenta);
            EditTimer.Enabled = false;
            C_HistoryLog.Log($"F_SectionInProgress.DGV_Boards_CellEndEdit - Event {ThisEvent.EventIndex + 1}, Section {ThisSection.Letter}, Current Cell {DGV_Boards.CurrentCellAddress} Releasing Boards' Mutex",
                              true, false, Color.Olive);
            Mut_Board.ReleaseMutex();
         }

         // Seems a little odd, but there seems to be no other way to stop
         // the CurrentCell being highlighted when the UC loses focus
         this.BeginInvoke(new Action(() =>
         {
            Sender.CurrentCell = null;  // Deselect the current cell
            Sender.ClearSelection();    // Optionally clear all selection
         }));
      }

      /// <summary>
      /// Draws three captions over the top half of the column header row. "Pairs" or "  Players"
      /// spans columns 0 to 3, "Score" spans the two score columns, and the points name spans the
      /// two points columns. Halving each rectangle's height leaves the lower half for the ordinary
      /// column headers.
      /// </summary>
      private void DGV_Boards_Paint(object sender, PaintEventArgs e)
      {
         Rectangle cellCordinates;
         StringFormat drawFormat = new StringFormat(StringFormatFlags.NoWrap);

         drawFormat.Alignment = StringAlignment.Center;
         drawFormat.LineAlignment = StringAlignment.Center;

         // Draw the first spanning header
         cellCordinates = DGV_Boards.GetCellDisplayRectangle(0, -1, true);
         // For example, widths of 40, 40, 60 and 60 give w = 200, so the caption box is 188 pixels
         // wide.
         int w = DGV_Boards.Columns[0].Width + DGV_Boards.Columns[1].Width +
                  DGV_Boards.Columns[2].Width + DGV_Boards.Columns[3].Width;
         // The caption depends only on whether the event's class is Pairs.
         string strText = ThisEvent.Class == S_Globals.MovementClass.Pairs ? "Pairs" : "  Players";

         cellCordinates.Y++;
         cellCordinates.Height = cellCordinates.Height / 2;
         cellCordinates.Width = w - 12;

         e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLightLight), cellCordinates);
         cellCordinates.Y++;
         e.Graphics.DrawString(strText, DGV_Boards.ColumnHeadersDefaultCellStyle.Font,
                         new SolidBrush(DGV_Boards.ColumnHeadersDefaultCellStyle.ForeColor), cellCordinates, drawFormat);
         // Draw the second spanning header

         cellCordinates = DGV_Boards.GetCellDisplayRectangle(C_NS_Score.Index, -1, true);
         // For example, two 50-pixel columns give w = 101. The box then starts 2 pixels in and is
         // 97 pixels wide, leaving 2 pixels at each side.
         w = DGV_Boards.Columns["C_NS_Score"].Width + DGV_Boards.Columns["C_EW_Score"].Width + 1;

         cellCordinates.X += 2;
         cellCordinates.Y += 3;
         cellCordinates.Height = cellCordinates.Height / 2;
         cellCordinates.Width = w - 4;

         e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLightLight), cellCordinates);
         e.Graphics.DrawString("Score", DGV_Boards.ColumnHeadersDefaultCellStyle.Font,
                               new SolidBrush(DGV_Boards.ColumnHeadersDefaultCellStyle.ForeColor), cellCordinates, drawFormat);

         // Draw the third spanning header

         cellCordinates = DGV_Boards.GetCellDisplayRectangle(C_NS_Points.Index, -1, true);
         w = DGV_Boards.Columns["C_NS_Points"].Width + DGV_Boards.Columns["C_EW_Points"].Width + 1;

         cellCordinates.X += 2;
         cellCordinates.Y += 3;
         cellCordinates.Height = cellCordinates.Height / 2;
         cellCordinates.Width = w - 4;

         e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLightLight), cellCordinates);
         // The caption comes from column 1 of BoardPointsName, in the row indexed by the event's
         // scoring method.
         e.Graphics.DrawString(BoardPointsName[(int)ThisEvent.ScoringMethod, 1], DGV_Boards.ColumnHeadersDefaultCellStyle.Font,
                               new SolidBrush(DGV_Boards.ColumnHeadersDefaultCellStyle.ForeColor), cellCordinates, drawFormat);
      }

      /// <summary>
      /// Orders the grid numerically by parsing both cell values as integers, so "9" sorts before
      /// "10", where a text sort would put "10" first. Both values must be numeric strings. Setting
      /// Handled makes the grid use SortResult instead of its own comparison.
      /// </summary>
      private void DGV_Boards_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
      {
         Int32 V1 = Int32.Parse((string)e.CellValue1);
         Int32 V2 = Int32.Parse((string)e.CellValue2);

         if (V1 < V2)
         {
            e.SortResult = -1;
         }

         else if (V1 == V2)
         {
            e.SortResult = 0;
         }

         else
         {
            e.SortResult = 1;
         }

         e.Handled = true;
      }

      /// <summary>
      /// Records the cell's value before editing in OrigValue. An empty cell leaves OrigValue null,
      /// because the ?. yields null.
      /// </summary>
      private void DGV_PlayerPairs_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
      {
         DataGridView DGV_ClickedCell = sender as DataGridView;

         if (DGV_ClickedCell == null)
         {
            return;
         }

         OrigValue = string.Empty;
         OrigValue = DGV_ClickedCell[e.ColumnIndex, e.RowIndex].Value?.ToString();
      }

      /// <summary>
      /// Fills a C_PlayerDetails from the pair of cells for the clicked player. It then either
      /// looks the member up by EBU number or opens the player dialog.
      /// </summary>
      private void DGV_PlayerPairs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
      {
         DataGridView DGV_PlayerPairs = null;
         StringBuilder Player = new StringBuilder();
         int r = e.RowIndex;
         int c = e.ColumnIndex;

         // Clicks on the header row or the header column give an index of -1 and are ignored.
         if (e.RowIndex < 0 || e.ColumnIndex < 0)
         {
            return;
         }
         DGV_PlayerPairs = sender as DataGridView;
         if (DGV_PlayerPairs == null)
         {
            C_HistoryLog.Log($"DGV_PlayerPairs_CellDoubleClick - Unable to caste sender, {sender}, as a DataGridView",
                               true, false, Color.Red);
            return;
         }

         C_HistoryLog.Log($"F_SectionInProgress.DGV_PlayerPairs_CellDoubleClick - Event {ThisEvent.EventIndex + 1} Section {ThisSection.Letter} {DGV_PlayerPairs.Name}[{c},{r}] {DGV_PlayerPairs[c, r].Value}");

         // Mono has begun editing the cell double-clicked: ended later, its text would go back over the player chosen
         DGV_PlayerPairs.EndEdit();
         // These three handlers stay detached while the dialog runs and cells are rewritten, and
         // they are reattached at the end of the method.
         DGV_PlayerPairs.CellValidating -= DGV_PlayerPairs_CellValidating;
         DGV_PlayerPairs.CellValidated -= DGV_PlayerPairs_CellValidated;
         DGV_PlayerPairs.CellDoubleClick -= DGV_PlayerPairs_CellDoubleClick;

         if (r >= 0 && c >= 0)
         {
            C_PlayerDetails PlayerDets = new C_PlayerDetails();
            // Each player owns two columns, name then number. For example, a click in column 3
            // gives p = 1, with the name in column 2 and the number in column 3.
            int p = c / 2;
            string[] sN;
            int eN;
            int mN;

            if (DGV_PlayerPairs.Rows[r].Cells[(p * 2)].Value != null) // skip if it's already empty
            {
               // The last word is the surname and the rest is the first name, so "Anne Marie Lee"
               // gives Surname "Lee" and FirstName "Anne Marie". A single word becomes the surname
               // with an empty first name.
               sN = DGV_PlayerPairs.Rows[r].Cells[(p * 2)].Value.ToString().Split(' ');
               if (sN.Length >= 2)
               {
                  PlayerDets.Surname = sN[sN.Length - 1];
                  Player.Clear();
                  for (int i = 0; i < sN.Length - 1; i++)
                  {
                     Player = Player.Append(sN[i] + " ");
                  }
                  PlayerDets.FirstName = Player.ToString().Trim();
               }
               else if (sN.Length == 1)
               {
                  PlayerDets.FirstName = string.Empty;
                  PlayerDets.Surname = sN[0];
               }
            }

            if (DGV_PlayerPairs.Rows[r].Cells[(p * 2) + 1].Value != null)
            {
               // The number cell is read as an EBU number or as a member number, according to
               // C_Settings.PlayerIdMethod. Text that does not parse stores 0.
               if (C_Settings.PlayerIdMethod == "EBU Number")
               {
                  Int32.TryParse(DGV_PlayerPairs.Rows[r].Cells[(p * 2) + 1].Value.ToString(), out eN);
                  PlayerDets.EBUNbr = eN;
               }
               else
               {
                  Int32.TryParse(DGV_PlayerPairs.Rows[r].Cells[(p * 2) + 1].Value.ToString(), out mN);
                  PlayerDets.MemberNbr = mN;
               }
            }

            // The name lookup runs only for a click on the number column (an odd index) when the
            // EBU number is non-zero. Otherwise F_Players opens with the parsed details, and
            // EditPlayer writes them back only if the dialog returns OK.
            if (PlayerDets.EBUNbr != 0 && e.ColumnIndex % 2 == 1)
            {
               GetEBUMemberName(PlayerDets, DGV_PlayerPairs, p, r);
            }

            else
            {
               F_Players FF = new F_Players(PlayerDets, false);
               if (FF.ShowDialog(this) == DialogResult.OK)
               {
                  EditPlayer(PlayerDets, DGV_PlayerPairs, p, r);
               }
            }
         }

         // Focus is put back on the grid before the handlers are reattached.
         ActiveControl = DGV_PlayerPairs;
         DGV_PlayerPairs.CellValidating += DGV_PlayerPairs_CellValidating;
         DGV_PlayerPairs.CellValidated += DGV_PlayerPairs_CellValidated;
         DGV_PlayerPairs.CellDoubleClick += DGV_PlayerPairs_CellDoubleClick;
      }
   }
}
