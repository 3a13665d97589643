/*
 * Dialog for editing the lowest table, NS pair and EW pair numbers of a movement's section. Load
 * copies the section's current values into the New* fields and the text boxes, and shows the EW
 * box only when the event's NbrWinners is not 1. Each box's Validating handler parses its text
 * into the matching New* field, rejects anything outside 1 to 500, and logs any change from the
 * section's value. OK appends a DeepCopy of the section's last movement and passes that copy and
 * the three New* values to ThisMovement.UpdateMovementLowestValues.
 */
using System;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;


namespace Bridge_Scorer
{
    [SupportedOSPlatform("windows")]
    public partial class F_EditMovement : Form
    {
        public C_Movement ThisMovement;
        /// <summary>
        /// Both are read from ThisMovement in the constructor, so thisMovement.Section and its
        /// Event must be non-null or construction throws.
        /// </summary>
        private C_Section ThisSection;
        private C_Event ThisEvent;

        /// <summary>
        /// The handlers parse straight into these fields through TryParse's out parameter, so a
        /// rejected entry still overwrites them (with 0 when the text is not a number).
        /// </summary>
        private int NewLowestTable = 0;
        private int NewLowestNSPair = 0;
        private int NewLowestEWPair = 0;

        public F_EditMovement(C_Movement thisMovement)
        {
            InitializeComponent();

            ThisMovement = thisMovement;
            ThisSection = thisMovement.Section;
            ThisEvent = ThisSection.Event;
        }

        private void F_EditMovement_Activated(object sender, EventArgs e)
        {
            // Runs each time the dialog gains activation, not only on first show.
            C_BridgeScorer.CurrentActiveForm = this;
        }

        //---------------------------------------------------------------------
        private void F_EditMovement_Load(object sender, EventArgs e)
        {
            C_HistoryLog.Log("F_EditMovement_Load" +
                                        " - Lowest Numbered Table: " + ThisMovement.Section.LowestTable.ToString() +
                                        "; Lowest (NS) Pair: " + ThisMovement.Section.LowestTeam.ToString() +
                                        "; Lowest EW Pair: " + ThisMovement.Section.LowestEWTeam.ToString());

            // Centres the dialog on its owner, so it must be shown with an owner. Example: owner
            // X=100, width 800, dialog width 501 gives X = 100 + 299/2 = 249 by integer division.
            Location = new System.Drawing.Point(Owner.Location.X + (Owner.Width - Width) / 2,
                                                Owner.Location.Y + (Owner.Height - Height) / 2);


            // With one winner the pairs are numbered in a single series, so only the one pair box
            // is used and the EW box keeps empty text.
            if (ThisSection.Event.NbrWinners == 1)
            {
                Tssl_Hint.Visible = true;
                Tb_LowestEWPair.Visible = false;
                // Mono validates hidden boxes too when the form closes
                Tb_LowestEWPair.CausesValidation = false;
                L_LowestEWPair.Visible = false;
                L_LowestPair.Text = "Lowest Pair Number";
            }
            else
            {
                Tssl_Hint.Visible = false;
                Tb_LowestEWPair.Visible = true;
                Tb_LowestEWPair.Text = ThisMovement.Section.LowestEWTeam.ToString();
                L_LowestEWPair.Visible = true;
                L_LowestPair.Text = "Lowest NS Pair Number";
            }

            // Seeding these means OK writes back the existing values for any box the user never
            // entered, since Validating fires only when a box loses focus.
            NewLowestTable = ThisMovement.Section.LowestTable;
            NewLowestNSPair = ThisMovement.Section.LowestTeam;
            NewLowestEWPair = ThisMovement.Section.LowestEWTeam;

            Tb_LowestTable.Text = NewLowestTable.ToString();
            Tb_LowestPair.Text = NewLowestNSPair.ToString();
        }


        //---------------------------------------------------------------------
        private void B_Cancel_Click(object sender, EventArgs e)
        {
            C_HistoryLog.Log("F_EditMovement.B_Cancel_Click" +
                            " - Edit of Movment cancelled");
            // No DialogResult is set here; the designer gives B_Cancel DialogResult.Cancel, so the
            // caller sees Cancel.
            Close();
        }

        //---------------------------------------------------------------------
        private void B_OK_Click(object sender, EventArgs e)
        {
            // This takes the last movement in the list, not necessarily ThisMovement, so the list
            // must hold at least one movement. Last() on the next line then picks up the copy that
            // was just added.
            ThisSection.Movements.Add(ThisSection.Movements[ThisSection.Movements.Count - 1].DeepCopy());
            ThisMovement.UpdateMovementLowestValues(ThisSection.Movements.Last(), NewLowestTable, NewLowestNSPair, NewLowestEWPair);

            // Setting OK is how the caller tells an accepted edit from a closed or cancelled one.
            DialogResult = DialogResult.OK;
            Close();
        }


        //---------------------------------------------------------------------
        private void Tb_LowestEWPair_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While the handler is detached, another Validating raised for this box (for instance
            // when the message box takes focus) does not run it again.
            this.Tb_LowestEWPair.Validating -= new System.ComponentModel.CancelEventHandler(this.Tb_LowestEWPair_Validating);

            // Focus moving to Cancel means the user is abandoning the edit, so the dialog closes
            // instead of complaining about the text.
            if (B_Cancel.ContainsFocus)
            {
                Close();
                return;
            }

            if (!Int32.TryParse(Tb_LowestEWPair.Text, out NewLowestEWPair))
            {
                using CenterWinDialog _ = new(this);

                MessageBox.Show(this, "Invalid EW Pair Number",
                        "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Cancelling validation keeps focus in the box until a valid number is entered.
                e.Cancel = true;
            } // END if (Int32.TryParse(Tb_LowestEWPair.Text, out LowestEWPair) == false)
            else if (NewLowestEWPair >= 501 || NewLowestEWPair < 1)
            {
                using CenterWinDialog _ = new(this);
                MessageBox.Show(this, "EW Pair Number out of range",
                                "Bridge Gem (" + S_Globals.VersionNumber + ")",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            } // END else if (LowestEWPair >= 501 || LowestEWPair < 1)
            else // Parse & Range check OK
            {
                // A change is logged only when it differs from the section's stored value.
                // Re-entering the same number logs nothing.
                if (NewLowestEWPair != ThisMovement.Section.LowestEWTeam)
                {
                    C_HistoryLog.Log("F_EditMovement.Tb_LowestEWPair_Validating" +
                                     " - Lowest EW Pair Number Table changed from  " + ThisMovement.Section.LowestEWTeam.ToString() + "  to  " + NewLowestEWPair.ToString());
                }
            } // END else -- Parse & Range check OK

            this.Tb_LowestEWPair.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_LowestEWPair_Validating);
        } // END function Tb_LowestEWPair_Validating

        //---------------------------------------------------------------------
        private void Tb_LowestPair_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unlike the EW handler, this check runs before the handler detaches itself, so
            // closing here leaves the subscription in place.
            if (B_Cancel.ContainsFocus)
            {
                Close();
                return;
            }

            this.Tb_LowestPair.Validating -= new System.ComponentModel.CancelEventHandler(this.Tb_LowestPair_Validating);

            // Like the EW handler, this parses directly into NewLowestNSPair, and the range check
            // below reads that field.
            if (!Int32.TryParse(this.Tb_LowestPair.Text, out NewLowestNSPair))
            {
                using CenterWinDialog _ = new(this);
                MessageBox.Show(this, "Invalid Pair Number",
                                "Bridge Gem (" + S_Globals.VersionNumber + ")",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            } // END if (Int32.TryParse(Tb_LowestPair.Text, out NumberLowestPair) == false)
            else if (NewLowestNSPair >= 501 || NewLowestNSPair < 1)
            {
                using CenterWinDialog _ = new(this);
                MessageBox.Show(this, "Pair Number out of range",
                                "Bridge Gem (" + S_Globals.VersionNumber + ")",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Cancelling here prevents focus leaving the box, which also stops a click on OK
                // from going through.
                e.Cancel = true;
            } // END else if (NumberLowestPair >= 501 || NumberLowestPair < 1)
            else // Parse & Range check OK
            {
                if (NewLowestNSPair != ThisMovement.Section.LowestTeam)
                {
                    C_HistoryLog.Log("F_EditMovement.Tb_LowestPair_Validating" +
                                     " - Lowest (NS) Pair Number Table changed from  " + ThisMovement.Section.LowestTeam.ToString() + "  to  " + NewLowestNSPair.ToString());
                }
            } // END else -- Parse & Range check OK

            // Reattaching at the end restores validation for the next time the box loses focus.
            this.Tb_LowestPair.Validating += new System.ComponentModel.CancelEventHandler(this.Tb_LowestPair_Validating);
        } // END FUNCTION Tb_LowestPair_Validating

        //---------------------------------------------------------------------
        private void Tb_LowestTable_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The same Cancel-button escape applies to the table box, before any parsing.
            if (B_Cancel.ContainsFocus)
            {
                Close();
                return;
            }

            // The handler is detached while the message boxes below are shown, to avoid running it
            // again during them.
            Tb_LowestTable.Validating -= new System.ComponentModel.CancelEventHandler(Tb_LowestTable_Validating);

            if (!Int32.TryParse(Tb_LowestTable.Text, out NewLowestTable))
            {
                using CenterWinDialog _ = new(this);
                MessageBox.Show(this, "Invalid Table Number",
                                "Bridge Gem (" + S_Globals.VersionNumber + ")",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            } // END if  (Int32.TryParse(Tb_LowestTable.Text, out NumberLowestTable) == false)
            else if (NewLowestTable >= 501 || NewLowestTable < 1)
            {
                using CenterWinDialog _ = new(this);
                MessageBox.Show(this, "Table Number out of range",
                                "Bridge Gem (" + S_Globals.VersionNumber + ")",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            else // Parse & Range check OK
            {

                // The value is compared against the section's current lowest table, not the
                // previous entry in the box.
                if (NewLowestTable != ThisMovement.Section.LowestTable)
                {
                    C_HistoryLog.Log("F_EditMovement.F_EditMovement.Tb_LowestTable_Validating" +
                                     " - Lowest Number Table changed from  " + ThisMovement.Section.LowestTable.ToString() + "  to  " + NewLowestTable.ToString());
                }
            } // END else -- Parse & Range check OK

            // Reattached on every path past the Cancel check, including rejected input, so later
            // edits are validated too.
            Tb_LowestTable.Validating += new System.ComponentModel.CancelEventHandler(Tb_LowestTable_Validating);
        } //END private void Tb_LowestTable_Validating
    } // END class F_EditMovement
} //END namespace Bridge_Scorer
