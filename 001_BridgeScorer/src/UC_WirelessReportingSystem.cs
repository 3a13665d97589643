/*
 * A settings page for the results reporting system: Load fills the controls from C_Settings, and
 * Leave writes them back and renames the matching node in the settings tree. Entering a program
 * path box sets ProgramName and relabels the Browse button; B_Browse_Click then uses ProgramName
 * to choose the start folder and the button text to choose which box gets the file. Entering a
 * combo box clears that state, so Browse only works right after a path box had focus. Each path
 * box is validated so a non-empty path must name an existing file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace Bridge_Scorer
{

	public partial class UC_WirelessReportingSystem : UserControl
	{

		public UC_WirelessReportingSystem()
		{
			InitializeComponent();
		}

		/// <summary>
		///  Saves the selected reporting system and program files to the settings.
		/// </summary>
		private void UC_WirelessReporting_Leave(object sender, EventArgs e)
		{
			// Assumes the host form is F_Settings with a tree node keyed "Reporting System".
			TreeView settingsTree = (FindForm() as F_Settings).Tv_Settings;
			// Combo indexes map straight to enum values because Load adds one item per enum value
			// in enum order.
			C_Settings.ReportingSystem = (S_Globals.ReportingSystem)Cb_WirelessReportingSystem.SelectedIndex;
			C_Settings.BridgemateProgram = Tb_BridgemateRRS.Text;
			C_Settings.BridgemateSimulatorProgram = Tb_BridgemateSimulator.Text;
			C_Settings.TabScoreProgram = Tb_TabScore.Text;
			C_Settings.BridgePalProgram = Tb_BridgePal.Text;
			C_Settings.OtherRRSProgram = Tb_Other.Text;
			// Index 0 gives the first type; any other index, including -1 with nothing selected,
			// gives the second.
			C_Settings.OtherRRSDbVersion = Cb_DatabaseType.SelectedIndex == 0 ? "Access 2000" : "Access 97";
			settingsTree.Nodes["Reporting System"].Text = Cb_WirelessReportingSystem.Text;
		}

		/// <summary>
		///  Fills the controls from the settings.
		/// </summary>
		private void UC_WirelessReporting_Load(object sender, EventArgs e)
		{
			Cb_WirelessReportingSystem.Items.Clear();
			// Each enum value is used as an index into ReportingSystemName, so that array must
			// follow the enum's numbering.
			foreach (int system in Enum.GetValues(typeof(S_Globals.ReportingSystem)))
			{
				Cb_WirelessReportingSystem.Items.Add(S_Globals.ReportingSystemName[system]);
			}
			// Unhooked while the saved choice is restored, so loading does not log it as a user
			// change.
			Cb_WirelessReportingSystem.SelectedIndexChanged -= Cb_WirelessReportingSystem_SelectedIndexChanged;
			Cb_WirelessReportingSystem.SelectedIndex = (int)C_Settings.ReportingSystem;
			Tb_BridgemateRRS.Text = C_Settings.BridgemateProgram;
			Tb_BridgemateSimulator.Text = C_Settings.BridgemateSimulatorProgram;
			Tb_TabScore.Text = C_Settings.TabScoreProgram;
			Tb_BridgePal.Text = C_Settings.BridgePalProgram;
			Tb_Other.Text = C_Settings.OtherRRSProgram;
			// Only an exact match on the second type selects index 1; any other stored text falls
			// back to index 0.
			Cb_DatabaseType.SelectedIndex = C_Settings.OtherRRSDbVersion == "Access 97" ? 1 : 0;
			Cb_WirelessReportingSystem.SelectedIndexChanged += Cb_WirelessReportingSystem_SelectedIndexChanged;
		}

		/// <summary>
		///  Lets the user browse for the program file of the selected reporting system.
		/// </summary>
		private void B_Browse_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			Button button = sender as Button;
			openFileDialog.FileName = string.Empty;
			openFileDialog.Filter = "Program Files (*.exe)|*.exe|All Files|*.*";
			openFileDialog.FilterIndex = 1;
			openFileDialog.SupportMultiDottedExtensions = false;
			openFileDialog.Title = "Browse for the " + ProgramName + " .exe file";
			// A box with a path opens the dialog in that path's folder; an empty box, or a name
			// with no case here, starts in the fixed folder below.
			switch (ProgramName)
			{
				case "Bridgemate Controller":
					openFileDialog.InitialDirectory = Tb_BridgemateRRS.Text == string.Empty ? string.Empty : Path.GetDirectoryName(Tb_BridgemateRRS.Text);
					break;
				case "TabScore":
					openFileDialog.InitialDirectory = Tb_TabScore.Text == string.Empty ? string.Empty : Path.GetDirectoryName(Tb_TabScore.Text);
					break;
				case "BridgePal":
					openFileDialog.InitialDirectory = Tb_BridgePal.Text == string.Empty ? string.Empty : Path.GetDirectoryName(Tb_BridgePal.Text);
					break;
				case "Bridgemate Simulator":
					openFileDialog.InitialDirectory = Tb_BridgemateSimulator.Text == string.Empty ? string.Empty : Path.GetDirectoryName(Tb_BridgemateSimulator.Text);
					break;
				default:
					openFileDialog.InitialDirectory = "C:\\Program Files";
					break;
			}
			if (openFileDialog.InitialDirectory == string.Empty)
			{
				openFileDialog.InitialDirectory = "C:\\Program Files";
			}
			if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.Length > 0)
			{
				// Button text is "Browse for " plus ProgramName, so for Tb_Other it reads "Browse
				// for 3rd Party Reporting System" and goes to the default case.
				switch (button.Text)
				{
					case "Browse for Bridgemate Controller":
						Tb_BridgemateRRS.Text = openFileDialog.FileName;
						C_HistoryLog.Log("UC_WirelessReportingSystem.B_Browse - New Bridgemate Controller program file");
						break;
					case "Browse for TabScore":
						Tb_TabScore.Text = openFileDialog.FileName;
						C_HistoryLog.Log("UC_WirelessReportingSystem.B_Browse - New TabScore program file");
						break;
					case "Browse for Bridge Pal":
						Tb_BridgePal.Text = openFileDialog.FileName;
						break;
					case "Browse for Bridgemate Simulator":
						Tb_BridgemateSimulator.Text = openFileDialog.FileName;
						C_HistoryLog.Log("UC_WirelessReportingSystem.B_Browse - New Bridgemate Simulator program file");
						break;
					default:
						Tb_Other.Text = openFileDialog.FileName;
						break;
				}
				// Logged for every pick, including those the cases above do not log.
				C_HistoryLog.Log("UC_WirelessReportingSystem.B_Browse - " + openFileDialog.FileName + " selected as " + button.Text, false, true);
			}
		}

		/// <summary>
		///  Resets the Browse button when a combo box receives focus.
		/// </summary>
		private void Cb_WirelessReportingSystem_Enter(object sender, EventArgs e)
		{
			// Clicking Browse moves focus to the button, not a combo box, so this reset only runs
			// when a combo box is entered.
			B_Browse.Enabled = false;
			B_Browse.Text = "Browse for File";
			ProgramName = string.Empty;
		}

		private void Cb_WirelessReportingSystem_SelectedIndexChanged(object sender, EventArgs e)
		{
			C_HistoryLog.Log("Cb_WirelessReportingSystem_SelectedIndexChanged - New Wireless Results Reporting System - " + S_Globals.ReportingSystemName[Cb_WirelessReportingSystem.SelectedIndex]);
		}

		/// <summary>
		///  Rejects a program file that does not exist.
		/// </summary>
		private void ProgramName_Validating(object sender, CancelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			// Environment variables are expanded before the check, so a path such as
			// %ProgramFiles%\x.exe is tested at its real location; an empty box always passes.
			if (!string.IsNullOrEmpty(textBox.Text) && !File.Exists(Environment.ExpandEnvironmentVariables(textBox.Text)))
			{
				using (new CenterWinDialog(ParentForm))
				{
					MessageBox.Show(ParentForm, "Program file does not exist", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Marks the value invalid; with AutoValidate set to EnableAllowFocusChange in the
				// designer, focus can still move on.
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		///  Updates the Browse button for the program text box that receives focus.
		/// </summary>
		private void Tb_RRSTextBox_Enter(object sender, EventArgs e)
		{
			switch ((sender as TextBox).Name)
			{
				case "Tb_BridgemateRRS":
					ProgramName = C_ReportingSystem.RRSs[0].UserName;
					break;
				case "Tb_TabScore":
					ProgramName = C_ReportingSystem.RRSs[1].UserName;
					break;
				case "Tb_BridgePal":
					ProgramName = "Bridge Pal";
					break;
				case "Tb_Other":
					ProgramName = "3rd Party Reporting System";
					break;
				case "Tb_BridgemateSimulator":
					// Looked up by enum value, while the two cases above use fixed list positions
					// 0 and 1.
					ProgramName = C_ReportingSystem.RRSs[(int)S_Globals.ReportingSystem.BridgemateSimulator].UserName;
					break;
				default:
					ProgramName = "File";
					break;
			}
			B_Browse.Text = "Browse for " + ProgramName;
			// Only the default case gives "File", which leaves the button disabled.
			B_Browse.Enabled = ProgramName != "File";
			// Centres the button across the container's width: a width of 600 and a button 94 wide
			// give x = 253.
			B_Browse.Location = new Point((Parent.Width - B_Browse.Width) / 2, B_Browse.Location.Y);
		}
	}
}
