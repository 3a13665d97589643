/*
 * Settings page for the movement library folder names. On Load it fills eight text boxes from
 * C_Settings, and on Leave it copies all eight back. Each box's Validating event runs
 * LibraryName_Validating, which checks that the named folder exists. Because the control's
 * AutoValidate lets focus move even when validation fails, Leave can still store text that did not
 * pass the check.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Bridge_Scorer
	{
	public partial class UC_Movements : UserControl
		{
		public UC_Movements ()
			{
			InitializeComponent ();
			}

		private void UC_Movements_Leave ( object sender, EventArgs e )
			{
			C_Settings.OneW_Mitchell = Tb_OneWMitchells.Text;
			C_Settings.OneW_Favourites = Tb_OneWFavourites.Text;
			C_Settings.ThreeQuarterHowell = Tb_ThreeQuarterHowell.Text;
			C_Settings.Howell = Tb_Howell.Text;
			C_Settings.TwoW_Mitchell = Tb_TwoWMitchells.Text;
			C_Settings.TwoW_ExtdMitchell = Tb_TwoWExtMichells.Text;
			C_Settings.TwoW_IncompleteMitchell = Tb_TwoWIncompleteMitchells.Text;
			C_Settings.TwoW_Bowman = Tb_TwoWBowmans.Text;
			}

		private void UC_Movements_Load ( object sender, EventArgs e )
			{
			Tb_OneWMitchells.Text = C_Settings.OneW_Mitchell;
			Tb_OneWFavourites.Text = C_Settings.OneW_Favourites;
			Tb_ThreeQuarterHowell.Text = C_Settings.ThreeQuarterHowell;
			Tb_Howell.Text = C_Settings.Howell;
			Tb_TwoWMitchells.Text = C_Settings.TwoW_Mitchell;
			Tb_TwoWExtMichells.Text = C_Settings.TwoW_ExtdMitchell;
			Tb_TwoWBowmans.Text = C_Settings.TwoW_Bowman;
			Tb_TwoWIncompleteMitchells.Text = C_Settings.TwoW_IncompleteMitchell;

			}

		private void LibraryName_Validating ( object sender, CancelEventArgs e )
			{
			// Check that the movement library exists
			TextBox E = sender as TextBox;

			// The path is built by plain string joining of the expanded base folder, the subfolder
			// and the box text, so any path separators must already be in those settings. An empty
			// box tests the subfolder itself.
			if ( !Directory.Exists ( Environment.ExpandEnvironmentVariables ( C_Settings.ProgramBaseFolder ) + C_Settings.MovementLibSubFolder + E.Text ) )
				{
				using ( new CenterWinDialog ( ParentForm ) )
					MessageBox.Show ( ParentForm, "Library does not exist", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error );
				// Cancelling marks the box as invalid after the error message is shown.
				e.Cancel = true;
				return;
				};
			}
		}
	}
