/*
 * A modal Windows Forms dialog that saves a movement under a new file number and description. On
 * load it centers itself on its owner and shows the current file name and description. It also
 * proposes a new description, built from the movement's lowest table and team settings, and a file
 * number 1000 higher. When focus leaves the new-name box, the name is checked for format and
 * against the library's index file, and a name already listed must be confirmed. Accept then
 * writes the number, the description, the tab-separated first file line and the source back into
 * the movement object that was passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Versioning;
using System.IO;
using System.Net.Mime;
using System.Runtime.ConstrainedExecution;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    [SupportedOSPlatform("windows")]
    public class F_NewMovement : Form
    {
        /// <summary>
        /// Movement supplied by the caller; Accept edits this object's fields directly.
        /// </summary>
        private C_Movement ThisMovement;
        /// <summary>
        /// Suggested description built in Load and placed in Tb_NewDescription.
        /// </summary>
        private string NewMovementName;

        public F_NewMovement(C_Movement thisMovement)
        {
            InitializeComponent();

            // save passed in parameter
            ThisMovement = thisMovement;
        }
        private void F_NewMovement_Load(object sender, EventArgs e)
        {
            C_HistoryLog.Log("F_NewMovement.F_NewMovement_Load");

            // Needs an owner window; if the dialog is shown without one, Owner is null and this
            // line throws.
            this.Location = new Point(Owner.Location.X + (Owner.Size.Width - this.Width) / 2,
                                      Owner.Location.Y + (Owner.Size.Height - this.Height) / 2);

            // create movement name
            NewMovementName = ThisMovement.MvmtName;
            // Each non-default setting adds a bracketed suffix, e.g. name "Howell 8" with lowest
            // table 3 becomes "Howell 8 (Lowest Table 3)".
            if (ThisMovement.MvmtLowestTable != 1)
            {
                NewMovementName += $" (Lowest Table {ThisMovement.MvmtLowestTable})";
            }
            // if single winner event, and current movement has a non-standard lowest team, use it
            if ((ThisMovement.Section.Event.NbrWinners == 1) && (ThisMovement.MvmtLowestTeam != 1))
            {
                NewMovementName += $" (Lowest Team {ThisMovement.MvmtLowestTeam})";
            }
            // if 2 winner event, and one of the movement has a non-standard lowest team, use them
            if (ThisMovement.Section.Event.NbrWinners == 2 )
            {
                if ((ThisMovement.MvmtLowestTeam != 1) || (ThisMovement.MvmtLowestEWTeam != 1))
                {
                    NewMovementName += $" (Lowest NS Team {ThisMovement.MvmtLowestTeam}, Lowest EW Team {ThisMovement.MvmtLowestEWTeam})";
                }
            }
            // Merges adjacent suffixes into one bracket, e.g. "X (Lowest Table 3) (Lowest Team 5)"
            // becomes "X (Lowest Table 3, Lowest Team 5)".
            NewMovementName = NewMovementName.Replace(") (", ", ");

            // display original name, description
            Tb_OriginalName.Text = "M" + ThisMovement.FileNbr.ToString("D5") + ".mvt";
            // File names are 'M' plus the number zero-padded to five digits, so FileNbr 42 shows
            // as M00042.mvt.
            Tb_OriginalDescription.Text = ThisMovement.MvmtName;

            // create suggested new name and display it
            Tb_NewName.Text = "M" + (ThisMovement.FileNbr + 1000).ToString("D5") + ".mvt";
            // The suggested number is the old one plus 1000, so M00042.mvt proposes M01042.mvt.
            Tb_NewDescription.Text = NewMovementName;
        }

        private void F_NewMovement_Shown(object sender, EventArgs e)
        {
            // Starting in the new-name box means leaving it runs the Validating check below.
            Tb_NewName.Focus();
        }

        /// <summary>
        /// Works from the text boxes as they stand after validation; nothing here re-checks the
        /// name.
        /// </summary>
        private void B_Accept_Click(object sender, EventArgs e)
        {
            // update movement name, work description

            // split line 1
            string[] fields = (string.IsNullOrEmpty(ThisMovement.MvmtFileLine1) ? null : ThisMovement.MvmtFileLine1.Split('\t'));

            // pull out file number from new file name and update it
            Match regex_match = Regex.Match(Tb_NewName.Text, @"M\d{5,5}");
            // "M01042.mvt" matches as "M01042", and Substring(1, 5) gives 1042; with no match
            // FileNbr keeps its old value.
            if (regex_match.Success)
            {
                ThisMovement.FileNbr = Int32.Parse(regex_match.Value.Substring(1, 5));
            }

            // When the first line was null or empty there are no fields, and the line is stored as
            // an empty string.
            if (null != fields)
            {
                // update description
                fields[1] = Tb_NewDescription.Text;

                // update author
                fields[11] = "Bridge Gem";
            }

            // update file and in-memory movement with updated line 1
            ThisMovement.MvmtFileLine1 = (null == fields) ? string.Empty : string.Join("\t", fields);
            
            // update in memory movement
            ThisMovement.Source = "Bridge Gem";
            ThisMovement.MvmtName = Tb_NewDescription.Text;

            // OK is what separates an accepted save from the Cancel path, which returns Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void B_Cancel_Click(object sender, EventArgs e)
        {
            // B_Cancel has CausesValidation false, so this closes without running the new-name
            // check.
            C_HistoryLog.Log("F_NewMovement. B_Cancel_Click - cancelling out of Save");
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Tb_NewDescription_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs when focus leaves Tb_NewName, including when Accept is clicked; setting e.Cancel
        /// keeps focus in the box, so the Accept click does not go through.
        /// </summary>
        private void Tb_NewName_Validating(object sender, CancelEventArgs e)
        {

            // build index file file name
            var baseFolder = Environment.ExpandEnvironmentVariables(C_Settings.ProgramBaseFolder);
            // The parts are joined with no separators added, so the configured folders must end in
            // their own backslashes.
            var indexFile = baseFolder + C_Settings.MovementLibSubFolder + ThisMovement.LibraryName + "\\index.idx";

            // if the text box is empty, reject the name and exit
            if (string.IsNullOrWhiteSpace(Tb_NewName.Text))
            {
                using (CenterWinDialog centerDialog = new CenterWinDialog(this))
                {
                    MessageBox.Show(this, "Invalid file name - must be formatted as 'M#####.mvt'", "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                e.Cancel = true;
                return;
            }

            // check format
            Match regex_match = Regex.Match(Tb_NewName.Text, @"M\d{5,5}.mvt");
            if (!regex_match.Success)
            {
                // display error
                using (CenterWinDialog centerDialog = new CenterWinDialog(this))
                {
                    MessageBox.Show(this, "Invalid file name - must be formatted as 'M#####.mvt'", "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            }
            else // check that file name isn't already used
            {
                try
                {
                    // Strips the 'M' and the extension, e.g. M01042.mvt gives "01042"; any index
                    // line that starts with those digits counts as in use.
                    string FileNbr = regex_match.Value.Substring(1).Replace(".mvt", "");
                    if (File.ReadLines(indexFile).ToList().FindIndex(x => x.StartsWith(FileNbr)) >= 0)
                    {
                        using (CenterWinDialog centerDialog = new CenterWinDialog(this))
                        {
                            if (MessageBox.Show(this, "Movement File " + Tb_NewName.Text + " is in use - do you want to overwrite it?", "Bridge Gem (" + S_Globals.VersionNumber + ")",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Answering No keeps the user in the box; Yes lets validation pass
                                // with the listed number.
                                e.Cancel = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A missing or unreadable index is logged and shown, but e.Cancel is left
                    // false, so the name is accepted.
                    C_HistoryLog.Log("F_NewMovement.B_NewName_Validating - Error reading Library Index file - " + indexFile, true, true, Color.Red);
                    C_HistoryLog.Log(ex.Message, true, true, Color.Red);

                    // display error for the user
                    using (CenterWinDialog centerDialog = new CenterWinDialog(this))
                    {
                        MessageBox.Show(this, "Error reading Library Index file" + Environment.NewLine + Environment.NewLine +
                            "Library Name: " + indexFile + Environment.NewLine + Environment.NewLine + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private IContainer components;
        private Label L_OriginalDescription;
        private TextBox Tb_OriginalDescription;
        private TextBox Tb_NewName;
        private Label L_NewName;
        private Button B_Accept;
        private Button B_Cancel;
        private GroupBox Gb_OriginalMvmt;
        private TextBox Tb_OriginalName;
        private Label L_OriginalNbr;
        private GroupBox Gb_NewMvmt;
        private TextBox Tb_NewDescription;
        private Label label1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel Ss_Hint;
        private ToolStripStatusLabel toolStripStatusLabel1;

        /// <summary>
        /// Disposes designer-created components before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: AcceptButton maps Enter to Accept, and CancelButton maps Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(F_NewMovement));
            this.L_OriginalDescription = new Label();
            this.Tb_OriginalDescription = new TextBox();
            this.Tb_NewName = new TextBox();
            this.L_NewName = new Label();
            this.B_Accept = new Button();
            this.B_Cancel = new Button();
            this.Gb_OriginalMvmt = new GroupBox();
            this.Tb_OriginalName = new TextBox();
            this.L_OriginalNbr = new Label();
            this.Gb_NewMvmt = new GroupBox();
            this.Tb_NewDescription = new TextBox();
            this.label1 = new Label();
            this.statusStrip1 = new StatusStrip();
            this.Ss_Hint = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.Gb_OriginalMvmt.SuspendLayout();
            this.Gb_NewMvmt.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // L_OriginalDescription
            // 
            this.L_OriginalDescription.AutoSize = true;
            this.L_OriginalDescription.Location = new Point(18, 63);
            this.L_OriginalDescription.Name = "L_OriginalDescription";
            this.L_OriginalDescription.Size = new Size(63, 13);
            this.L_OriginalDescription.TabIndex = 0;
            this.L_OriginalDescription.Text = "Description:";
            // 
            // Tb_OriginalDescription
            // 
            this.Tb_OriginalDescription.Enabled = false;
            this.Tb_OriginalDescription.Location = new Point(87, 60);
            this.Tb_OriginalDescription.Name = "Tb_OriginalDescription";
            this.Tb_OriginalDescription.ReadOnly = true;
            this.Tb_OriginalDescription.Size = new Size(335, 20);
            this.Tb_OriginalDescription.TabIndex = 5;
            // 
            // Tb_NewName
            // 
            this.Tb_NewName.Location = new Point(87, 25);
            this.Tb_NewName.Name = "Tb_NewName";
            this.Tb_NewName.Size = new Size(143, 20);
            this.Tb_NewName.TabIndex = 1;
            this.Tb_NewName.Validating += new CancelEventHandler(this.Tb_NewName_Validating);
            // 
            // L_NewName
            // 
            this.L_NewName.AutoSize = true;
            this.L_NewName.Location = new Point(18, 29);
            this.L_NewName.Name = "L_NewName";
            this.L_NewName.Size = new Size(57, 13);
            this.L_NewName.TabIndex = 2;
            this.L_NewName.Text = "File Name:";
            // 
            // B_Accept
            // 
            this.B_Accept.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.B_Accept.Location = new Point(156, 250);
            this.B_Accept.Name = "B_Accept";
            this.B_Accept.Size = new Size(75, 23);
            this.B_Accept.TabIndex = 10;
            this.B_Accept.Text = "Accept";
            this.B_Accept.UseVisualStyleBackColor = true;
            this.B_Accept.Click += new EventHandler(this.B_Accept_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.B_Cancel.CausesValidation = false;
            this.B_Cancel.DialogResult = DialogResult.Cancel;
            this.B_Cancel.Location = new Point(276, 250);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new Size(75, 23);
            this.B_Cancel.TabIndex = 15;
            this.B_Cancel.Text = "Cancel";
            this.B_Cancel.UseVisualStyleBackColor = true;
            this.B_Cancel.Click += new EventHandler(this.B_Cancel_Click);
            // 
            // Gb_OriginalMvmt
            // 
            this.Gb_OriginalMvmt.Controls.Add(this.Tb_OriginalName);
            this.Gb_OriginalMvmt.Controls.Add(this.L_OriginalNbr);
            this.Gb_OriginalMvmt.Controls.Add(this.Tb_OriginalDescription);
            this.Gb_OriginalMvmt.Controls.Add(this.L_OriginalDescription);
            this.Gb_OriginalMvmt.Location = new Point(29, 19);
            this.Gb_OriginalMvmt.Name = "Gb_OriginalMvmt";
            this.Gb_OriginalMvmt.Size = new Size(448, 104);
            this.Gb_OriginalMvmt.TabIndex = 1;
            this.Gb_OriginalMvmt.TabStop = false;
            this.Gb_OriginalMvmt.Text = "Original Movement";
            // 
            // Tb_OriginalName
            // 
            this.Tb_OriginalName.Enabled = false;
            this.Tb_OriginalName.Location = new Point(87, 26);
            this.Tb_OriginalName.Name = "Tb_OriginalName";
            this.Tb_OriginalName.ReadOnly = true;
            this.Tb_OriginalName.Size = new Size(143, 20);
            this.Tb_OriginalName.TabIndex = 1;
            // 
            // L_OriginalNbr
            // 
            this.L_OriginalNbr.AutoSize = true;
            this.L_OriginalNbr.Location = new Point(18, 29);
            this.L_OriginalNbr.Name = "L_OriginalNbr";
            this.L_OriginalNbr.Size = new Size(57, 13);
            this.L_OriginalNbr.TabIndex = 2;
            this.L_OriginalNbr.Text = "File Name:";
            // 
            // Gb_NewMvmt
            // 
            this.Gb_NewMvmt.Controls.Add(this.Tb_NewDescription);
            this.Gb_NewMvmt.Controls.Add(this.label1);
            this.Gb_NewMvmt.Controls.Add(this.Tb_NewName);
            this.Gb_NewMvmt.Controls.Add(this.L_NewName);
            this.Gb_NewMvmt.Location = new Point(29, 139);
            this.Gb_NewMvmt.Name = "Gb_NewMvmt";
            this.Gb_NewMvmt.Size = new Size(448, 100);
            this.Gb_NewMvmt.TabIndex = 5;
            this.Gb_NewMvmt.TabStop = false;
            this.Gb_NewMvmt.Text = "New Movement";
            // 
            // Tb_NewDescription
            // 
            this.Tb_NewDescription.Location = new Point(87, 59);
            this.Tb_NewDescription.Name = "Tb_NewDescription";
            this.Tb_NewDescription.Size = new Size(335, 20);
            this.Tb_NewDescription.TabIndex = 5;
            this.Tb_NewDescription.Validating += new CancelEventHandler(this.Tb_NewDescription_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(18, 63);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Description:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.Ss_Hint,
                this.toolStripStatusLabel1});
            this.statusStrip1.Location = new Point(0, 286);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(506, 22);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Ss_Hint
            // 
            this.Ss_Hint.Font = new Font("Segoe UI", 9F);
            this.Ss_Hint.ForeColor = Color.Blue;
            this.Ss_Hint.Name = "Ss_Hint";
            this.Ss_Hint.Size = new Size(0, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = Color.Blue;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(0, 17);
            // 
            // F_NewMovement
            // 
            this.AcceptButton = this.B_Accept;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.B_Cancel;
            this.ClientSize = new Size(506, 308);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Gb_NewMvmt);
            this.Controls.Add(this.Gb_OriginalMvmt);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_Accept);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_NewMovement";
            this.Text = "New Movement";
            this.Load += new EventHandler(this.F_NewMovement_Load);
            this.Shown += new EventHandler(this.F_NewMovement_Shown);
            this.Gb_OriginalMvmt.ResumeLayout(false);
            this.Gb_OriginalMvmt.PerformLayout();
            this.Gb_NewMvmt.ResumeLayout(false);
            this.Gb_NewMvmt.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
