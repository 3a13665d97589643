using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class F_EditResult
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_EditResult));
            this.DGV_Result = new System.Windows.Forms.DataGridView();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.DGV_WeightedScore = new System.Windows.Forms.DataGridView();
            this.NSScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Percent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ApplyTo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Ss_EditResult = new System.Windows.Forms.StatusStrip();
            this.Field_Hint = new System.Windows.Forms.ToolStripStatusLabel();
            this.Gb_WeightedScore = new System.Windows.Forms.GroupBox();
            this.B_Remove = new System.Windows.Forms.Button();
            this.B_Add = new System.Windows.Forms.Button();
            this.B_Discard = new System.Windows.Forms.Button();
            this.B_WS_Apply = new System.Windows.Forms.Button();
            this.Tb_Remarks = new System.Windows.Forms.TextBox();
            this.L_Remarks = new System.Windows.Forms.Label();
            this.C_N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_E = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_W = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Bid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_By = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Lead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Tricks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_NS_Score = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_EW_Score = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_NS_Points = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_EW_Points = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_WeightedScore)).BeginInit();
            this.Ss_EditResult.SuspendLayout();
            this.Gb_WeightedScore.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGV_Result
            // 
            this.DGV_Result.AllowUserToAddRows = false;
            this.DGV_Result.AllowUserToDeleteRows = false;
            this.DGV_Result.AllowUserToResizeColumns = false;
            this.DGV_Result.AllowUserToResizeRows = false;
            this.DGV_Result.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_Result.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_Result.ColumnHeadersHeight = 40;
            this.DGV_Result.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Result.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_N,
            this.C_S,
            this.C_E,
            this.C_W,
            this.C_Bid,
            this.C_By,
            this.C_Lead,
            this.C_Tricks,
            this.C_NS_Score,
            this.C_EW_Score,
            this.C_NS_Points,
            this.C_EW_Points,
            this.C_Status});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_Result.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_Result.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.DGV_Result.Location = new System.Drawing.Point(0, 0);
            this.DGV_Result.MultiSelect = false;
            this.DGV_Result.Name = "DGV_Result";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_Result.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGV_Result.RowHeadersVisible = false;
            this.DGV_Result.RowHeadersWidth = 65;
            this.DGV_Result.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV_Result.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            this.DGV_Result.RowTemplate.Height = 21;     // Mono draws no text of the 9.75pt row font in 20 pixels
            this.DGV_Result.RowTemplate.ReadOnly = true;
            this.DGV_Result.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_Result.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.DGV_Result.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGV_Result.Size = new System.Drawing.Size(630, 63);
            this.DGV_Result.TabIndex = 1;
            this.DGV_Result.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Result_CellEnter);
            this.DGV_Result.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DGV_Result_CellValidating);
            this.DGV_Result.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Result_CellValueChanged);
            this.DGV_Result.Paint += new System.Windows.Forms.PaintEventHandler(this.DGV_Result_Paint);
            this.DGV_Result.Leave += new System.EventHandler(this.DGV_Result_Leave);
            // 
            // B_OK
            // 
            this.B_OK.Location = new System.Drawing.Point(224, 318);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 8;
            this.B_OK.Text = "&OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(331, 318);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 9;
            this.B_Cancel.Text = "&Cancel";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // DGV_WeightedScore
            // 
            this.DGV_WeightedScore.AllowUserToAddRows = false;
            this.DGV_WeightedScore.AllowUserToDeleteRows = false;
            this.DGV_WeightedScore.AllowUserToResizeColumns = false;
            this.DGV_WeightedScore.AllowUserToResizeRows = false;
            this.DGV_WeightedScore.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_WeightedScore.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DGV_WeightedScore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_WeightedScore.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NSScore,
            this.Percent,
            this.ApplyTo});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_WeightedScore.DefaultCellStyle = dataGridViewCellStyle5;
            this.DGV_WeightedScore.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DGV_WeightedScore.Location = new System.Drawing.Point(83, 19);
            this.DGV_WeightedScore.Name = "DGV_WeightedScore";
            this.DGV_WeightedScore.RowHeadersVisible = false;
            this.DGV_WeightedScore.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV_WeightedScore.RowTemplate.Height = 20;
            this.DGV_WeightedScore.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.DGV_WeightedScore.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGV_WeightedScore.Size = new System.Drawing.Size(190, 125);
            this.DGV_WeightedScore.TabIndex = 3;
            this.DGV_WeightedScore.TabStop = false;
            this.DGV_WeightedScore.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_WeightedScore_CellEnter);
            this.DGV_WeightedScore.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DGV_WeightedScore_CellValidating);
            this.DGV_WeightedScore.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_WeightedScore_CellValueChanged);
            // 
            // NSScore
            // 
            this.NSScore.HeaderText = "NS Score";
            this.NSScore.Name = "NSScore";
            this.NSScore.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NSScore.Width = 70;
            // 
            // Percent
            // 
            this.Percent.HeaderText = "%";
            this.Percent.Name = "Percent";
            this.Percent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Percent.Width = 45;
            // 
            // ApplyTo
            // 
            this.ApplyTo.HeaderText = "Apply To";
            this.ApplyTo.Items.AddRange(new object[] {
            "NS",
            "EW",
            "Both"});
            this.ApplyTo.Name = "ApplyTo";
            this.ApplyTo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ApplyTo.Width = 70;
            // 
            // Ss_EditResult
            // 
            this.Ss_EditResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Field_Hint});
            this.Ss_EditResult.Location = new System.Drawing.Point(0, 355);
            this.Ss_EditResult.Name = "Ss_EditResult";
            this.Ss_EditResult.Size = new System.Drawing.Size(631, 22);
            this.Ss_EditResult.TabIndex = 5;
            // 
            // Field_Hint
            // 
            this.Field_Hint.ForeColor = System.Drawing.Color.Blue;
            this.Field_Hint.Name = "Field_Hint";
            this.Field_Hint.Size = new System.Drawing.Size(0, 17);
            // 
            // Gb_WeightedScore
            // 
            this.Gb_WeightedScore.Controls.Add(this.B_Remove);
            this.Gb_WeightedScore.Controls.Add(this.B_Add);
            this.Gb_WeightedScore.Controls.Add(this.B_Discard);
            this.Gb_WeightedScore.Controls.Add(this.B_WS_Apply);
            this.Gb_WeightedScore.Controls.Add(this.DGV_WeightedScore);
            this.Gb_WeightedScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            this.Gb_WeightedScore.Location = new System.Drawing.Point(137, 117);
            this.Gb_WeightedScore.Name = "Gb_WeightedScore";
            this.Gb_WeightedScore.Size = new System.Drawing.Size(357, 189);
            this.Gb_WeightedScore.TabIndex = 6;
            this.Gb_WeightedScore.TabStop = false;
            this.Gb_WeightedScore.Text = "Weighted Score";
            this.Gb_WeightedScore.Enter += new System.EventHandler(this.Gb_WeightedScore_Enter);
            this.Gb_WeightedScore.Leave += new System.EventHandler(this.Gb_WeightedScore_Leave);
            // 
            // B_Remove
            // 
            this.B_Remove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            this.B_Remove.Location = new System.Drawing.Point(98, 155);
            this.B_Remove.Name = "B_Remove";
            this.B_Remove.Size = new System.Drawing.Size(75, 23);
            this.B_Remove.TabIndex = 5;
            this.B_Remove.Text = "&Remove";
            this.B_Remove.UseVisualStyleBackColor = true;
            this.B_Remove.Click += new System.EventHandler(this.B_Remove_Click);
            // 
            // B_Add
            // 
            this.B_Add.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            this.B_Add.Location = new System.Drawing.Point(13, 155);
            this.B_Add.Name = "B_Add";
            this.B_Add.Size = new System.Drawing.Size(75, 23);
            this.B_Add.TabIndex = 4;
            this.B_Add.Text = "A&dd";
            this.B_Add.UseVisualStyleBackColor = true;
            this.B_Add.Click += new System.EventHandler(this.B_Add_Click);
            // 
            // B_Discard
            // 
            this.B_Discard.Enabled = false;
            this.B_Discard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            this.B_Discard.Location = new System.Drawing.Point(268, 155);
            this.B_Discard.Name = "B_Discard";
            this.B_Discard.Size = new System.Drawing.Size(75, 23);
            this.B_Discard.TabIndex = 7;
            this.B_Discard.Text = "&Discard";
            this.B_Discard.UseVisualStyleBackColor = true;
            this.B_Discard.Click += new System.EventHandler(this.B_Discard_Click);
            // 
            // B_WS_Apply
            // 
            this.B_WS_Apply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,        ((byte)(0)));
            this.B_WS_Apply.Location = new System.Drawing.Point(183, 155);
            this.B_WS_Apply.Name = "B_WS_Apply";
            this.B_WS_Apply.Size = new System.Drawing.Size(75, 23);
            this.B_WS_Apply.TabIndex = 6;
            this.B_WS_Apply.Text = "&Apply";
            this.B_WS_Apply.UseVisualStyleBackColor = true;
            this.B_WS_Apply.Click += new System.EventHandler(this.B_WS_Apply_Click);
            // 
            // Tb_Remarks
            // 
            this.Tb_Remarks.Location = new System.Drawing.Point(92, 84);
            this.Tb_Remarks.Name = "Tb_Remarks";
            this.Tb_Remarks.Size = new System.Drawing.Size(504, 20);
            this.Tb_Remarks.TabIndex = 2;
            this.Tb_Remarks.TextChanged += new System.EventHandler(this.Tb_Remarks_TextChanged);
            // 
            // L_Remarks
            // 
            this.L_Remarks.AutoSize = true;
            this.L_Remarks.Location = new System.Drawing.Point(34, 88);
            this.L_Remarks.Name = "L_Remarks";
            this.L_Remarks.Size = new System.Drawing.Size(52, 13);
            this.L_Remarks.TabIndex = 8;
            this.L_Remarks.Text = "Remarks:";
            // 
            // C_N
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_N.DefaultCellStyle = dataGridViewCellStyle6;
            this.C_N.HeaderText = "N";
            this.C_N.Name = "C_N";
            this.C_N.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_N.Width = 28;
            // 
            // C_S
            // 
            this.C_S.DividerWidth = 1;
            this.C_S.HeaderText = "S";
            this.C_S.Name = "C_S";
            this.C_S.Width = 28;
            // 
            // C_E
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_E.DefaultCellStyle = dataGridViewCellStyle7;
            this.C_E.HeaderText = "E";
            this.C_E.Name = "C_E";
            this.C_E.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_E.Width = 28;
            // 
            // C_W
            // 
            this.C_W.DividerWidth = 1;
            this.C_W.HeaderText = "W";
            this.C_W.Name = "C_W";
            this.C_W.Width = 28;
            // 
            // C_Bid
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Bid.DefaultCellStyle = dataGridViewCellStyle8;
            this.C_Bid.DividerWidth = 1;
            this.C_Bid.HeaderText = "Bid";
            this.C_Bid.Name = "C_Bid";
            this.C_Bid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_By
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_By.DefaultCellStyle = dataGridViewCellStyle9;
            this.C_By.DividerWidth = 1;
            this.C_By.HeaderText = "By";
            this.C_By.Name = "C_By";
            this.C_By.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_By.Width = 30;
            // 
            // C_Lead
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Lead.DefaultCellStyle = dataGridViewCellStyle10;
            this.C_Lead.DividerWidth = 1;
            this.C_Lead.HeaderText = "Lead";
            this.C_Lead.Name = "C_Lead";
            this.C_Lead.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_Lead.Width = 40;
            // 
            // C_Tricks
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Tricks.DefaultCellStyle = dataGridViewCellStyle11;
            this.C_Tricks.DividerWidth = 1;
            this.C_Tricks.HeaderText = "Tricks";
            this.C_Tricks.Name = "C_Tricks";
            this.C_Tricks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_Tricks.Width = 50;
            // 
            // C_NS_Score
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_NS_Score.DefaultCellStyle = dataGridViewCellStyle12;
            this.C_NS_Score.HeaderText = "NS";
            this.C_NS_Score.Name = "C_NS_Score";
            this.C_NS_Score.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_NS_Score.Width = 50;
            // 
            // C_EW_Score
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_EW_Score.DefaultCellStyle = dataGridViewCellStyle13;
            this.C_EW_Score.DividerWidth = 1;
            this.C_EW_Score.HeaderText = "EW";
            this.C_EW_Score.Name = "C_EW_Score";
            this.C_EW_Score.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_EW_Score.Width = 50;
            // 
            // C_NS_Points
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_NS_Points.DefaultCellStyle = dataGridViewCellStyle14;
            this.C_NS_Points.HeaderText = "NS";
            this.C_NS_Points.Name = "C_NS_Points";
            this.C_NS_Points.ReadOnly = true;
            this.C_NS_Points.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_NS_Points.Width = 55;
            // 
            // C_EW_Points
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_EW_Points.DefaultCellStyle = dataGridViewCellStyle15;
            this.C_EW_Points.DividerWidth = 1;
            this.C_EW_Points.HeaderText = "EW";
            this.C_EW_Points.Name = "C_EW_Points";
            this.C_EW_Points.ReadOnly = true;
            this.C_EW_Points.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_EW_Points.Width = 55;
            // 
            // C_Status
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.C_Status.DefaultCellStyle = dataGridViewCellStyle16;
            this.C_Status.HeaderText = "Status";
            this.C_Status.Name = "C_Status";
            this.C_Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_Status.Width = 107;
            // 
            // F_EditResult
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.B_Cancel;
            this.ClientSize = new System.Drawing.Size(631, 377);
            this.Controls.Add(this.L_Remarks);
            this.Controls.Add(this.Tb_Remarks);
            this.Controls.Add(this.Gb_WeightedScore);
            this.Controls.Add(this.Ss_EditResult);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.DGV_Result);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_EditResult";
            this.Text = "Edit Result";
            this.Activated += new System.EventHandler(this.F_EditResult_Activated);
            this.Load += new System.EventHandler(this.F_EditResult_Load);
            this.Shown += new System.EventHandler(this.F_EditResult_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_WeightedScore)).EndInit();
            this.Ss_EditResult.ResumeLayout(false);
            this.Ss_EditResult.PerformLayout();
            this.Gb_WeightedScore.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataGridView DGV_Result;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Button B_Cancel;
        private System.Windows.Forms.GroupBox Gb_WeightedScore;
        private System.Windows.Forms.Button B_WS_Apply;
        private System.Windows.Forms.Button B_Discard;
        private System.Windows.Forms.Button B_Remove;
        private System.Windows.Forms.Button B_Add;
        private System.Windows.Forms.TextBox Tb_Remarks;
        private System.Windows.Forms.Label L_Remarks;
        private System.Windows.Forms.StatusStrip Ss_EditResult;
        private System.Windows.Forms.ToolStripStatusLabel Field_Hint;
        private DataGridViewTextBoxColumn NSScore;
        private DataGridViewTextBoxColumn Percent;
        private DataGridViewComboBoxColumn ApplyTo;
        public DataGridView DGV_WeightedScore;

        private List<string> VulnerabilityStr = new List<string>(4) { "None", "NS", "EW", "All" };
        private DataGridViewTextBoxColumn C_N;
        private DataGridViewTextBoxColumn C_S;
        private DataGridViewTextBoxColumn C_E;
        private DataGridViewTextBoxColumn C_W;
        private DataGridViewTextBoxColumn C_Bid;
        private DataGridViewTextBoxColumn C_By;
        private DataGridViewTextBoxColumn C_Lead;
        private DataGridViewTextBoxColumn C_Tricks;
        private DataGridViewTextBoxColumn C_NS_Score;
        private DataGridViewTextBoxColumn C_EW_Score;
        private DataGridViewTextBoxColumn C_NS_Points;
        private DataGridViewTextBoxColumn C_EW_Points;
        private DataGridViewTextBoxColumn C_Status;
    }
}
