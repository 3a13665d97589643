/*
 * Gives the grid named DGV_Boards its own keyboard navigation, and leaves any other grid, or a
 * grid with no current cell, to the default handling. Enter, Tab and Shift+Tab wrap between rows,
 * and the C_Bid column counts as the first column of each row. Shift+Tab from the very first cell
 * moves focus to a sibling control, and Escape is always consumed.
 */
using System;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class C_MyDataGridView : DataGridView
    {
        // Handle Enter, Tab, Shift+Tab and Escape keys
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int dataGridView_RowCountMinus1 = RowCount - 1;

            // Other grids built from this class keep the standard key behaviour.
            if (Name != "DGV_Boards")
                return base.ProcessCmdKey(ref msg, keyData);
            if (CurrentCell == null)
                return base.ProcessCmdKey(ref msg, keyData);

            C_HistoryLog.Log("C_MyDataGridView.ProcessCmdKey - DGV Name " + Name + ", Cmd Key " + keyData);

            // Columns to the left of the bid column are skipped when Tab and Shift+Tab wrap to
            // another row.
            int bid_ColumnIX = Columns["C_Bid"]!.Index;

            if (keyData == Keys.Enter)
            {
                if (CurrentCell.RowIndex == RowCount - 1) // last row
                {
                    // With 5 rows, Enter in row 4 jumps to row 0 in the same column; in other rows
                    // Enter falls through to the default handling.
                    CurrentCell = Rows[0].Cells[CurrentCell.ColumnIndex];
                    return true;    // suppress <CR>
                }
            }
            else if (keyData == Keys.Tab)
            {

                if (CurrentCell.ColumnIndex == Columns.Count - 1) // last column
                {
                    if (CurrentCell.RowIndex == dataGridView_RowCountMinus1) // and last row
                    {
                        C_HistoryLog.Log("C_MyDataGridView.ProcessCmdKey - Tab key pressed in last cell of DGV, moving focus to next Control");
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    else
                    {
                        // Tab in the last column of row 2 lands on the bid cell of row 3.
                        CurrentCell = Rows[CurrentCell.RowIndex + 1].Cells[bid_ColumnIX];
                        return true;
                    }
                }
            }
            else if (keyData == (Keys.Shift | Keys.Tab))
            {
                if (CurrentCell.ColumnIndex == bid_ColumnIX) // first editable column
                {
                    if (CurrentCell.RowIndex == 0) // and first row
                    {
                        C_HistoryLog.Log("C_MyDataGridView.ProcessCmdKey - Shift+Tab keys pressed in first cell of DGV, moving focus to NUD_Progress_Board");
                        // Hide CurrentCell selection highlight (otherwise it stays highlighted, not attractive)
                        CurrentCell = null;
                        ClearSelection();
                        // The parent must contain a control with this name, or this line throws.
                        Parent!.Controls["NUD_Progress_Board"]!.Focus();
                        return true;
                    }
                    else
                    {
                        // This mirrors the Tab wrap: from the bid cell of row 3, focus goes to the
                        // last column of row 2.
                        CurrentCell = Rows[CurrentCell.RowIndex - 1].Cells[Columns.Count - 1];
                        return true;
                    }
                }
            }
            else if (keyData == Keys.Escape)
            {
                if (EditingControl != null)
                {
                    CancelEdit(); // escape - restore to original value
                }
                // Returning true swallows Escape even when no edit is active.
                return true;
            }

            // All other cmd keys, pass up chain
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
