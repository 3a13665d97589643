/*
 * Shows a list of candidate member records, each a string array, so the user can pick one for the
 * owning F_PlayerDetails form. The Load handler builds the grid from fixed array slots 3, 7, 11
 * and 15 (surname, forenames, number, town) and sorts it with the nested three-key comparer.
 * Select copies the highlighted row into a new C_PlayerDetails on the owner's SelectedMember, and
 * Cancel sets that property to null. The owner must be an F_PlayerDetails, set before the form
 * loads, because Load centres on it and both buttons cast it.
 */
namespace Bridge_Scorer;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Versioning;
using System.Windows.Forms;

[SupportedOSPlatform("windows")]
public class F_EBU_Possibilities : Form
{
    // →→→ Public
    #region Public

    public F_EBU_Possibilities(List<string[]> possibles)
    {
        this.InitializeComponent();

        // Read only by the Load handler, so each entry needs at least 16 elements and the list at
        // least one entry.
        this.Possibles = possibles;
    }

    #endregion

    // →→→ Event handlers
    #region Event handlers

    private void F_EBU_Possibilities_Load(object sender, EventArgs e)
    {
        C_HistoryLog.Log("F_EBU_Possibilities_Load");

        // Centres over the owner: for an owner at X=100 and 800 wide, this 542-wide form lands at
        // X = 100 + (800 - 542) / 2 = 229.
        this.Location = new Point(
            this.Owner.Location.X + ((this.Owner.Width - this.Width) / 2),
            this.Owner.Location.Y + ((this.Owner.Height - this.Height) / 2)
        );

        // The designer text ends with an opening quote, so appending the first entry's surname and
        // a closing quote completes the heading.
        this.L_EBUSurnames.Text += this.Possibles[0][3] + "'";
        // AutoSize widened the label when its text grew, so it is centred again using its new
        // width.
        this.L_EBUSurnames.Location = new Point((this.Width - this.L_EBUSurnames.Width) / 2, this.L_EBUSurnames.Location.Y);

        this.AcceptButton = this.B_Select;
        this.CancelButton = this.B_Cancel;
        // With DialogResult set on both buttons, closing through either one reports OK or Cancel
        // to the caller.
        this.B_Select.DialogResult = DialogResult.OK;
        this.B_Cancel.DialogResult = DialogResult.Cancel;

        this.Ss_Hint.Text = "Highlight a member and click 'Select'";
        this.Ss_Hint.ForeColor = Color.Blue;

        this.DGV_EBUPossibilities.MultiSelect = false;
        this.DGV_EBUPossibilities.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        // Cells are filled by row index i, which matches the new rows only if the grid starts
        // empty.
        this.DGV_EBUPossibilities.Rows.Clear();

        for (int i = 0; i < this.Possibles.Count; i++)
        {
            this.DGV_EBUPossibilities.Rows.Add();
            this.DGV_EBUPossibilities.Rows[i].Cells["C_Surname"].Value = this.Possibles[i][3];
            this.DGV_EBUPossibilities.Rows[i].Cells["C_Forenames"].Value = this.Possibles[i][7];
            this.DGV_EBUPossibilities.Rows[i].Cells["C_EBUNbr"].Value = this.Possibles[i][11];
            this.DGV_EBUPossibilities.Rows[i].Cells["C_Town"].Value = this.Possibles[i][15];
        }

        // Sorting runs after every row is filled, so the list's incoming order is never shown.
        this.DGV_EBUPossibilities.Sort(new C_3ColumnSorter());
    }

    /// <summary>
    /// Clearing SelectedMember tells the owner that no member was chosen.
    /// </summary>
    private void B_Cancel_Click(object sender, EventArgs e)
    {
        (this.Owner as F_PlayerDetails).SelectedMember = null;

        this.Close();
    }

    private void B_Select_Click(object sender, EventArgs e)
    {
        F_PlayerDetails Owner = this.Owner as F_PlayerDetails;

        // With no real row highlighted, SelectedMember keeps its previous value and the form just
        // closes.
        if (this.DGV_EBUPossibilities.SelectedRows.Count > 0 && !this.DGV_EBUPossibilities.SelectedRows[0].IsNewRow)
        {
            Owner.SelectedMember = new C_PlayerDetails();

            Owner.SelectedMember.Surname = this.DGV_EBUPossibilities.SelectedRows[0].Cells["C_Surname"].Value.ToString();
            Owner.SelectedMember.FirstName = this.DGV_EBUPossibilities.SelectedRows[0].Cells["C_Forenames"].Value.ToString();
            // The number is held as text in the grid and is parsed back into an int here.
            Owner.SelectedMember.EBUNbr = int.Parse(this.DGV_EBUPossibilities.SelectedRows[0].Cells["C_EBUNbr"].Value.ToString());
            Owner.SelectedMember.Address = this.DGV_EBUPossibilities.SelectedRows[0].Cells["C_Town"].Value.ToString();
        }

        this.Close();
    }

    #endregion

    // →→→ Private
    #region Private
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(F_EBU_Possibilities));
        this.L_EBUSurnames = new Label();
        this.DGV_EBUPossibilities = new DataGridView();
        this.B_Select = new Button();
        this.B_Cancel = new Button();
        this.F_EBU_StatusStrip = new StatusStrip();
        this.Ss_Hint = new ToolStripStatusLabel();
        this.Ss_Progress = new ToolStripStatusLabel();
        this.C_Surname = new DataGridViewTextBoxColumn();
        this.C_Forenames = new DataGridViewTextBoxColumn();
        this.C_EBUNbr = new DataGridViewTextBoxColumn();
        this.C_Town = new DataGridViewTextBoxColumn();
        ((ISupportInitialize)this.DGV_EBUPossibilities).BeginInit();
        this.F_EBU_StatusStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // L_EBUSurnames
        // 
        this.L_EBUSurnames.Anchor = AnchorStyles.Top;
        this.L_EBUSurnames.AutoSize = true;
        this.L_EBUSurnames.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.L_EBUSurnames.Location = new Point(148, 22);
        this.L_EBUSurnames.Name = "L_EBUSurnames";
        this.L_EBUSurnames.Size = new Size(247, 20);
        this.L_EBUSurnames.TabIndex = 0;
        this.L_EBUSurnames.Text = "EBU Members with Surname '";
        // 
        // DGV_EBUPossibilities
        // 
        this.DGV_EBUPossibilities.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
        this.DGV_EBUPossibilities.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        this.DGV_EBUPossibilities.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.DGV_EBUPossibilities.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.DGV_EBUPossibilities.Columns.AddRange(new DataGridViewColumn[] { this.C_Surname, this.C_Forenames, this.C_EBUNbr, this.C_Town });
        this.DGV_EBUPossibilities.Location = new Point(10, 53);
        this.DGV_EBUPossibilities.Name = "DGV_EBUPossibilities";
        this.DGV_EBUPossibilities.RowHeadersVisible = false;
        this.DGV_EBUPossibilities.Size = new Size(523, 188);
        this.DGV_EBUPossibilities.TabIndex = 1;
        // 
        // B_Select
        // 
        this.B_Select.Anchor = AnchorStyles.Bottom;
        this.B_Select.Location = new Point(169, 252);
        this.B_Select.Name = "B_Select";
        this.B_Select.Size = new Size(75, 23);
        this.B_Select.TabIndex = 2;
        this.B_Select.Text = "Select";
        this.B_Select.UseVisualStyleBackColor = true;
        this.B_Select.Click += this.B_Select_Click;
        // 
        // B_Cancel
        // 
        this.B_Cancel.Anchor = AnchorStyles.Bottom;
        this.B_Cancel.Location = new Point(298, 252);
        this.B_Cancel.Name = "B_Cancel";
        this.B_Cancel.Size = new Size(75, 23);
        this.B_Cancel.TabIndex = 3;
        this.B_Cancel.Text = "Cancel";
        this.B_Cancel.UseVisualStyleBackColor = true;
        this.B_Cancel.Click += this.B_Cancel_Click;
        // 
        // F_EBU_StatusStrip
        // 
        this.F_EBU_StatusStrip.Items.AddRange(new ToolStripItem[] { this.Ss_Hint, this.Ss_Progress });
        this.F_EBU_StatusStrip.Location = new Point(0, 285);
        this.F_EBU_StatusStrip.Name = "F_EBU_StatusStrip";
        this.F_EBU_StatusStrip.Size = new Size(542, 22);
        this.F_EBU_StatusStrip.TabIndex = 4;
        this.F_EBU_StatusStrip.Text = "statusStrip1";
        // 
        // Ss_Hint
        // 
        this.Ss_Hint.Name = "Ss_Hint";
        this.Ss_Hint.Size = new Size(0, 17);
        this.Ss_Hint.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // Ss_Progress
        // 
        this.Ss_Progress.Name = "Ss_Progress";
        this.Ss_Progress.Size = new Size(527, 17);
        this.Ss_Progress.Spring = true;
        this.Ss_Progress.TextAlign = ContentAlignment.MiddleRight;
        // 
        // C_Surname
        // 
        this.C_Surname.DividerWidth = 1;
        this.C_Surname.HeaderText = "Surname";
        this.C_Surname.Name = "C_Surname";
        this.C_Surname.Width = 125;
        // 
        // C_Forenames
        // 
        this.C_Forenames.DividerWidth = 1;
        this.C_Forenames.HeaderText = "First Name";
        this.C_Forenames.Name = "C_Forenames";
        this.C_Forenames.Width = 125;
        // 
        // C_EBUNbr
        // 
        this.C_EBUNbr.DividerWidth = 1;
        this.C_EBUNbr.HeaderText = "EBU Number";
        this.C_EBUNbr.Name = "C_EBUNbr";
        this.C_EBUNbr.Width = 70;
        // 
        // C_Town
        // 
        this.C_Town.DividerWidth = 1;
        this.C_Town.HeaderText = "Town";
        this.C_Town.Name = "C_Town";
        this.C_Town.Width = 200;
        // 
        // F_EBU_Possibilities
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(542, 307);
        this.Controls.Add(this.F_EBU_StatusStrip);
        this.Controls.Add(this.B_Cancel);
        this.Controls.Add(this.B_Select);
        this.Controls.Add(this.DGV_EBUPossibilities);
        this.Controls.Add(this.L_EBUSurnames);
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "F_EBU_Possibilities";
        this.Text = "EBU Members";
        this.Load += this.F_EBU_Possibilities_Load;
        ((ISupportInitialize)this.DGV_EBUPossibilities).EndInit();
        this.F_EBU_StatusStrip.ResumeLayout(false);
        this.F_EBU_StatusStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    // Required designer variable.
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer? components = null;

    // Controls
    private Label L_EBUSurnames;
    private DataGridView DGV_EBUPossibilities;
    private Button B_Select;
    private Button B_Cancel;
    private StatusStrip F_EBU_StatusStrip;
    private ToolStripStatusLabel Ss_Hint;
    private ToolStripStatusLabel Ss_Progress;
    private DataGridViewTextBoxColumn C_Surname;
    private DataGridViewTextBoxColumn C_Forenames;
    private DataGridViewTextBoxColumn C_EBUNbr;
    private DataGridViewTextBoxColumn C_Town;

    // Variables
    List<string[]> Possibles;

    // Helper classes
    private class C_3ColumnSorter : IComparer
    {
        /// <summary>
        /// Keys are compared in order (surname, then forenames, then town), and each later key only
        /// breaks ties. For example, Smith/Ann/York against Smith/Ann/Bath ties on the first two
        /// keys, and the town comparison makes York sort after Bath.
        /// </summary>
        public int Compare(object? x, object? y)
        {
            DataGridViewRow RowX = x as DataGridViewRow;
            DataGridViewRow RowY = y as DataGridViewRow;

            int Result = string.Compare(RowX.Cells["C_Surname"].Value.ToString(), RowY.Cells["C_Surname"].Value.ToString());

            if (Result == 0)
            {
                Result = string.Compare(RowX.Cells["C_Forenames"].Value.ToString(), RowY.Cells["C_Forenames"].Value.ToString());
            }

            if (Result == 0)
            {
                Result = string.Compare(RowX.Cells["C_Town"].Value.ToString(), RowY.Cells["C_Town"].Value.ToString());
            }

            return Result;
        }
    }

    #endregion
}
