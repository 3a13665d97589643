/*
 * A settings page that edits one base folder, seven sub-folder paths relative to it, and a player
 * database file name, all of them mirrored in the static C_Settings. Load copies C_Settings into
 * the text boxes. Enter handlers put a blue hint in the parent F_Settings status bar. Validating
 * handlers add a trailing backslash, check the path under the expanded base folder or offer to
 * create it, log through C_HistoryLog, and copy all nine values back. Leaving the page copies them
 * again without any checks. Every hint update assumes that ParentForm is an F_Settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Bridge_Scorer
{
	/// <summary>
	/// The text boxes are the working copy, and C_Settings is refreshed from them. AutoValidate is
	/// EnableAllowFocusChange, so setting e.Cancel in a Validating handler marks the box as failed
	/// but still lets focus move on. In SubFolder_Validating and Tb_DbFileName_Validating, its
	/// practical effect is to skip the copy into C_Settings.
	/// </summary>
	public class UC_Folders : UserControl
	{
		/// <summary>
		/// This is the designer's container for non-visual components, released in Dispose.
		/// InitializeComponent never assigns it, so here it stays null and Dispose skips it.
		/// </summary>
		private IContainer components = null;
		private Label L_BaseFolder;
		/// <summary>
		/// This box may contain environment references such as %USERPROFILE%. They are expanded
		/// only when a path is checked or created, and C_Settings receives the text exactly as
		/// typed.
		/// </summary>
		private TextBox Tb_BaseFolder;
		/// <summary>
		/// This and the other sub-folder boxes hold paths relative to the base folder. After
		/// SubFolder_Validating has run, they end in a backslash, and each is appended directly to
		/// the expanded base path.
		/// </summary>
		private TextBox Tb_RRSIfSubFolder;
		private Label L_BridgemateInterface;
		private TextBox Tb_PlayerDbSubFolder;
		private Label L_Database;
		private TextBox Tb_HistoryLogSubFolder;
		private Label L_HistoryLog;
		private TextBox Tb_EventsSubFolder;
		private Label L_Events;
		private TextBox Tb_DealFileSubFolder;
		private Label L_Deal;
		private TextBox Tb_DealInfoFileSubFolder;
		private Label L_Info;
		private Label L_Folders;
		/// <summary>
		/// This box holds a bare file name with no folder part. Tb_DbFileName_Validating accepts
		/// only names ending in .json, .txt or .csv.
		/// </summary>
		private TextBox Tb_DbFileName;
		private Label L_DbFileName;
		private TextBox Tb_ResultsSubFolder;
		private Label L_Results;
		/// <summary>
		/// This group holds the player database sub-folder and file name boxes, so their TabIndex
		/// values count from the group rather than from the page.
		/// </summary>
		private GroupBox Gb_PlayerDatabase;

		/// <summary>
		/// Construction only builds and wires the controls; the stored values reach the boxes
		/// later, in UC_Folders_Load.
		/// </summary>
		public UC_Folders()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Leaving the page writes every box to C_Settings without any validation and then clears
		/// the status-bar hint.
		/// </summary>
		private void UC_Folders_Leave(object sender, EventArgs e)
		{
			// ParentForm is expected to be an F_Settings; the hint and status bar belong to that
			// form.
			F_Settings parentForm = this.ParentForm as F_Settings;
			C_Settings.UserBaseFolder = this.Tb_BaseFolder.Text;
			C_Settings.RRSIfSubfolder = this.Tb_RRSIfSubFolder.Text;
			C_Settings.EventsSubFolder = this.Tb_EventsSubFolder.Text;
			C_Settings.ResultsSubFolder = this.Tb_ResultsSubFolder.Text;
			C_Settings.HistoryLogSubFolder = this.Tb_HistoryLogSubFolder.Text;
			C_Settings.DealFileSubFolder = this.Tb_DealFileSubFolder.Text;
			C_Settings.InfoFileSubFolder = this.Tb_DealInfoFileSubFolder.Text;
			C_Settings.PlayerDbSubFolder = this.Tb_PlayerDbSubFolder.Text;
			C_Settings.LocalPlayerDbFilename = this.Tb_DbFileName.Text;
			// The Enter handlers set this hint, and clearing it here stops a hint from this page
			// staying in the shared status bar after the user moves to another page.
			parentForm.SS_Hint.Text = string.Empty;
			parentForm.Ss_StatusBar.Update();
		}

		/// <summary>
		/// Load runs before the control is first shown. It is the only place where C_Settings
		/// values are read into the boxes.
		/// </summary>
		private void UC_Folders_Load(object sender, EventArgs e)
		{
			// Validating is detached while the text boxes are filled from C_Settings so that
			// loading stored values cannot run the folder checks or their create-folder prompts;
			// the handlers are attached again once every box holds its saved value.
			this.Tb_BaseFolder.Validating -= new CancelEventHandler(this.Tb_BaseFolder_Validating);
			this.Tb_RRSIfSubFolder.Validating -= new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_EventsSubFolder.Validating -= new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_ResultsSubFolder.Validating -= new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_HistoryLogSubFolder.Validating -= new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_DealFileSubFolder.Validating -= new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_DealInfoFileSubFolder.Validating -= new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_PlayerDbSubFolder.Validating -= new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_BaseFolder.Text = C_Settings.UserBaseFolder;
			this.Tb_RRSIfSubFolder.Text = C_Settings.RRSIfSubfolder;
			this.Tb_EventsSubFolder.Text = C_Settings.EventsSubFolder;
			this.Tb_ResultsSubFolder.Text = C_Settings.ResultsSubFolder;
			this.Tb_HistoryLogSubFolder.Text = C_Settings.HistoryLogSubFolder;
			this.Tb_DealFileSubFolder.Text = C_Settings.DealFileSubFolder;
			this.Tb_DealInfoFileSubFolder.Text = C_Settings.InfoFileSubFolder;
			this.Tb_PlayerDbSubFolder.Text = C_Settings.PlayerDbSubFolder;
			this.Tb_DbFileName.Text = C_Settings.LocalPlayerDbFilename;
			// InitializeComponent attached each handler once and the lines above removed it, so
			// re-adding here leaves exactly one subscription per box. Adding without the matching
			// removal would run every check twice.
			this.Tb_BaseFolder.Validating += new CancelEventHandler(this.Tb_BaseFolder_Validating);
			this.Tb_RRSIfSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_EventsSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_ResultsSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_HistoryLogSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_DealFileSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_DealInfoFileSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.Tb_PlayerDbSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
		}

		/// <summary>
		/// This method is shared by the sub-folder and file-name boxes. It warns if the base folder
		/// is missing, moves focus back to the base folder, and then shows the hint for the box
		/// being entered.
		/// </summary>
		private void Control_Enter(object sender, EventArgs e)
		{
			F_Settings parentForm = this.ParentForm as F_Settings;
			// The base folder is expanded before the existence test. For example,
			// "%USERPROFILE%\Gem\" is tested as the user's profile path followed by "Gem\".
			DirectoryInfo directoryInfo = new DirectoryInfo(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text));
			// InitializeComponent attaches this handler only to text boxes: six sub-folder boxes,
			// the player database sub-folder box and the file name box.
			TextBox textBox = sender as TextBox;
			if (!directoryInfo.Exists)
			{
				using (new CenterWinDialog(this.ParentForm))
					MessageBox.Show(this.ParentForm, "Bridge Gem Base Folder does not exist - you must create it or specify a different root folder", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Focus moves to the base folder box, but execution continues, so the hint below
				// is still the one for the box that raised Enter.
				this.Tb_BaseFolder.Focus();
			}
			// Hints are chosen by control Name, so renaming a text box silently falls through to
			// the empty default.
			switch (textBox.Name)
			{
				case "Tb_RRSIfSubFolder":
					parentForm.SS_Hint.Text = "This sub-folder contains the file that is the interface between Bridge Gem and the  Scoring system";
					break;
				case "Tb_MovementsSubFolder":
					parentForm.SS_Hint.Text = "This sub-folder contains the Movement files used by Bridge Gem";
					break;
				case "Tb_EventsSubFolder":
					parentForm.SS_Hint.Text = "This sub-folder contains the past Events that have been saved by Bridge Gem";
					break;
				case "Tb_ResultsSubFolder":
					parentForm.SS_Hint.Text = "This sub-folder contains the Result files that have been uploaded by Bridge Gem";
					break;
				case "Tb_HistoryLogSubFolder":
					parentForm.SS_Hint.Text = "This sub-folder contains the History Log file that is created by the History Log subsystem";
					break;
				case "Tb_DealFileSubFolder":
					parentForm.SS_Hint.Text = "This sub-folder contains the Deal files that are uploaded to Bridgewebs";
					break;
				case "Tb_DealInfoFileSubFolder":
					parentForm.SS_Hint.Text = "This sub-folder contains the Deal Information files that are uploaded to Bridgewebs";
					break;
				case "Tb_PlayerDbSubFolder":
					parentForm.SS_Hint.Text = "This sub-folder contains the Player Database";
					break;
				case "Tb_DbFileName":
					parentForm.SS_Hint.Text = "The name of the file holding the Player Database";
					break;
				default:
					parentForm.SS_Hint.Text = string.Empty;
					break;
			}
			parentForm.SS_Hint.ForeColor = Color.Blue;
			// Update repaints the status bar at once, so the new hint appears before any further
			// messages are processed.
			parentForm.Ss_StatusBar.Update();
		}

		/// <summary>
		/// Shared by all seven sub-folder boxes, this handler normalises the entered path, checks
		/// that it exists under the expanded base folder, and offers to create it if it does not.
		/// Only if the check passes or the folder is created does it log the new location and copy
		/// the whole page into C_Settings.
		/// </summary>
		private void SubFolder_Validating(object sender, CancelEventArgs e)
		{
			DialogResult dialogResult = DialogResult.None;
			TextBox textBox = sender as TextBox;
			// The handler detaches itself while it runs, because appending the trailing backslash
			// changes Text and showing a message box moves focus, either of which could otherwise
			// start a second validation of the same box. It is attached again at the end of the
			// method.
			textBox.Validating -= new CancelEventHandler(this.SubFolder_Validating);
			// A sub-folder is joined to the base folder by plain string concatenation, so it must
			// end in a backslash for the next level to nest correctly. An empty entry is left
			// empty, which makes the checked path the base folder itself.
			if (!string.IsNullOrEmpty(textBox.Text) && textBox.Text[textBox.Text.Length - 1] != '\\')
				textBox.Text += "\\";
			// The try covers both the existence test and the creation. An invalid path in either
			// the base folder or the sub-folder lands in the catch below instead of escaping the
			// handler.
			try
			{
				// Only the base folder text goes through ExpandEnvironmentVariables; the
				// sub-folder text is appended literally. For example, "%USERPROFILE%\Gem\" plus
				// "Events\" checks the expanded profile path followed by "Gem\Events\".
				if (!new DirectoryInfo(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text) + textBox.Text).Exists)
				{
					using (new CenterWinDialog(this.ParentForm))
						dialogResult = MessageBox.Show(this.ParentForm, "Sub-Folder does not exist - do you want to create it ?", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					// Directory.CreateDirectory creates every missing level, so "Deals\Old\" under
					// an existing base makes both "Deals" and "Deals\Old". Answering No cancels,
					// and nothing is written to C_Settings.
					if (dialogResult == DialogResult.Yes)
						Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text) + textBox.Text);
					else
						e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				// The error text and the log lines show the base folder as typed, with any %VAR%
				// references still unexpanded.
				using (new CenterWinDialog(this.ParentForm))
					dialogResult = MessageBox.Show(this.ParentForm, "Failed to create sub-folder '" + this.Tb_BaseFolder.Text + textBox.Text + "'" + Environment.NewLine + "Error Description: " + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				C_HistoryLog.Log("SubFolder_Validating - Failed to create sub-folder  '" + this.Tb_BaseFolder.Text + textBox.Text + "'", true, false, Color.Red);
				C_HistoryLog.Log("Error Description: " + ex.Message, false, false, Color.Red);
				// Any failure, whether in the existence check or in creating the folder, cancels
				// validation so that the bad path is not copied into C_Settings below.
				e.Cancel = true;
			}
			// If the box's name matches none of the cases below, the label stays empty.
			string folderDescription = string.Empty;
			// This label is used only in the history log line. A box whose name is not listed here
			// is logged with an empty label.
			switch (textBox.Name)
			{
				case "Tb_RRSIfSubFolder":
					folderDescription = "Interface to  Reporting System";
					break;
				case "Tb_MovementsSubFolder":
					folderDescription = "Movements Files";
					break;
				case "Tb_EventsSubFolder":
					folderDescription = "Old Event Files";
					break;
				case "Tb_ResultsSubFolder":
					folderDescription = "Results Files";
					break;
				case "Tb_HistoryLogSubFolder":
					folderDescription = "History Log Files";
					break;
				case "Tb_DealFileSubFolder":
					folderDescription = "Deal Files";
					break;
				case "Tb_DealInfoFileSubFolder":
					folderDescription = "Deal Information Files";
					break;
				case "Tb_PlayerDbSubFolder":
					folderDescription = "Player Database";
					break;
			}
			// After any successful sub-folder check, all nine values are copied, not just the one
			// being validated, so C_Settings always mirrors the whole page.
			if (!e.Cancel)
			{
				// For example, with base "C:\Gem\" and Deal File box "Deals\", this logs: New
				// sub-folder for Deal Files 'C:\Gem\Deals\'.
				C_HistoryLog.Log($"SubFolder_Validating - New sub-folder for {folderDescription} '{this.Tb_BaseFolder.Text + textBox.Text}'");
				C_Settings.UserBaseFolder = this.Tb_BaseFolder.Text;
				C_Settings.RRSIfSubfolder = this.Tb_RRSIfSubFolder.Text;
				C_Settings.EventsSubFolder = this.Tb_EventsSubFolder.Text;
				C_Settings.ResultsSubFolder = this.Tb_ResultsSubFolder.Text;
				C_Settings.HistoryLogSubFolder = this.Tb_HistoryLogSubFolder.Text;
				C_Settings.DealFileSubFolder = this.Tb_DealFileSubFolder.Text;
				C_Settings.InfoFileSubFolder = this.Tb_DealInfoFileSubFolder.Text;
				C_Settings.PlayerDbSubFolder = this.Tb_PlayerDbSubFolder.Text;
				C_Settings.LocalPlayerDbFilename = this.Tb_DbFileName.Text;
			}
			// Failures in the folder test and in creation are caught above, so those paths still
			// reach this line and the handler ends up attached again.
			textBox.Validating += new CancelEventHandler(this.SubFolder_Validating);
		}

		/// <summary>
		/// Unlike Control_Enter, this handler does no existence check. Focus is therefore never
		/// pushed away from the one box that can correct a missing base folder.
		/// </summary>
		private void Tb_BaseFolder_Enter(object sender, EventArgs e)
		{
			F_Settings parentForm = this.ParentForm as F_Settings;
			parentForm.SS_Hint.Text = "This sub-folder contains all the other sub-folders and files used by Bridge Gem";
			parentForm.SS_Hint.ForeColor = Color.Blue;
			parentForm.Ss_StatusBar.Update();
		}

		/// <summary>
		/// This handler checks the base folder. If the folder is missing and the user agrees, it
		/// creates the folder together with every sub-folder named in the boxes. Whatever the
		/// outcome, it then logs and copies the whole page into C_Settings.
		/// </summary>
		private void Tb_BaseFolder_Validating(object sender, CancelEventArgs e)
		{
			DialogResult dialogResult = DialogResult.None;
			// The handler is detached for the same reason as in SubFolder_Validating: appending
			// the backslash and showing dialogs must not start this handler again.
			this.Tb_BaseFolder.Validating -= new CancelEventHandler(this.Tb_BaseFolder_Validating);
			// An empty base folder is rejected outright. It never gets a trailing backslash, and
			// no folders are created for it.
			if (string.IsNullOrEmpty(this.Tb_BaseFolder.Text))
			{
				using (new CenterWinDialog(this.ParentForm))
					dialogResult = MessageBox.Show(this.ParentForm, "Invalid Folder Name", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
			else
			{
				// For example, "C:\Gem" becomes "C:\Gem\", so sub-folder text such as "Events\"
				// can be appended to give "C:\Gem\Events\".
				if (this.Tb_BaseFolder.Text[this.Tb_BaseFolder.Text.Length - 1] != '\\')
					this.Tb_BaseFolder.Text += "\\";
				try
				{
					// Only the expanded form is tested. The backslash added above belongs to the
					// unexpanded text, so "%APPDATA%\Gem" is tested as the expanded path ending in
					// "Gem\".
					DirectoryInfo directoryInfo = new DirectoryInfo(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text));
					if (!directoryInfo.Exists)
					{
						using (new CenterWinDialog(this.ParentForm))
							dialogResult = MessageBox.Show(this.ParentForm, "Bridge Gem Base Folder does not exist - do you want to create it and its sub-folders ?", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (dialogResult == DialogResult.Yes)
						{
							C_HistoryLog.Log("Tb_BaseFolder_Validating - Creating Bridge Gem Data Folders");
							// The base folder is created first and then each sub-folder beneath
							// it, using the text currently in the boxes; a sub-folder box that is
							// still empty only repeats creation of the base.
							Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text));
							// Sub-folder text is used exactly as it stands in the box. If a box
							// has not yet been validated and lacks its trailing backslash, it
							// still names a valid folder here because it is the last segment.
							Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text) + this.Tb_RRSIfSubFolder.Text);
							Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text) + this.Tb_EventsSubFolder.Text);
							Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text) + this.Tb_ResultsSubFolder.Text);
							Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text) + this.Tb_HistoryLogSubFolder.Text);
							Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text) + this.Tb_DealFileSubFolder.Text);
							Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text) + this.Tb_DealInfoFileSubFolder.Text);
							Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(this.Tb_BaseFolder.Text) + this.Tb_PlayerDbSubFolder.Text);
						}
						else
							e.Cancel = true;
					}
				}
				catch (Exception ex)
				{
					using (new CenterWinDialog(this.ParentForm))
						dialogResult = MessageBox.Show(this.ParentForm, "Failed to create folder '" + this.Tb_BaseFolder.Text + "' or one of its sub-folders" + Environment.NewLine + "Error Description: " + ex.Message, "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// A failure part way through leaves any folders already created in place.
					e.Cancel = true;
					C_HistoryLog.Log("Tb_BaseFolder_Validating - Failed to create base folder  '" + this.Tb_BaseFolder.Text + "' or one of its sub-folders", true, false, Color.Red);
					C_HistoryLog.Log("Error Description: " + ex.Message, false, false, Color.Red);
				}
			}
			// This logging and the copy to C_Settings run whether or not validation was cancelled,
			// so even an empty or rejected base folder is stored.
			C_HistoryLog.Log("Tb_BaseFolder_Validating - New location of Bridge Gem's  folders: " + this.Tb_BaseFolder.Text);
			C_Settings.UserBaseFolder = this.Tb_BaseFolder.Text;
			C_Settings.RRSIfSubfolder = this.Tb_RRSIfSubFolder.Text;
			C_Settings.EventsSubFolder = this.Tb_EventsSubFolder.Text;
			C_Settings.ResultsSubFolder = this.Tb_ResultsSubFolder.Text;
			C_Settings.HistoryLogSubFolder = this.Tb_HistoryLogSubFolder.Text;
			C_Settings.DealFileSubFolder = this.Tb_DealFileSubFolder.Text;
			C_Settings.InfoFileSubFolder = this.Tb_DealInfoFileSubFolder.Text;
			C_Settings.PlayerDbSubFolder = this.Tb_PlayerDbSubFolder.Text;
			C_Settings.LocalPlayerDbFilename = this.Tb_DbFileName.Text;
			// The handler is re-attached after the settings copy, so the Text change made above
			// never started a second run of it.
			this.Tb_BaseFolder.Validating += new CancelEventHandler(this.Tb_BaseFolder_Validating);
		}

		/// <summary>
		/// This handler neither edits the text nor touches the disk. It only checks the name, and
		/// when every check passes it copies all nine values into C_Settings.
		/// </summary>
		private void Tb_DbFileName_Validating(object sender, CancelEventArgs e)
		{
			// The extension is taken from the last dot, so "players.db.csv" passes as ".csv". The
			// comparison is case-sensitive, so ".CSV" is rejected.
			int extensionStart = this.Tb_DbFileName.Text.LastIndexOf(".");
			// Logging happens before any check, so rejected names appear in the history log as
			// well.
			C_HistoryLog.Log("Tb_DbFileName_Validating - Player Database Filename: " + this.Tb_DbFileName.Text);
			// The checks run in this order: empty name, then extension, then invalid filename
			// characters. Settings are written only if all three pass.
			if (this.Tb_DbFileName.Text == string.Empty)
			{
				using (new CenterWinDialog(this.ParentForm))
					MessageBox.Show(this.ParentForm, "There must be a Player Database file - please enter it's name", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
			else if (extensionStart == -1 || this.Tb_DbFileName.Text.Substring(extensionStart) != ".json" && this.Tb_DbFileName.Text.Substring(extensionStart) != ".txt" && this.Tb_DbFileName.Text.Substring(extensionStart) != ".csv")
			{
				// For "players", LastIndexOf returns -1 and the name is rejected. For
				// "players.xlsx", Substring gives ".xlsx", which matches none of the three
				// accepted extensions.
				using (new CenterWinDialog(this.ParentForm))
					MessageBox.Show(this.ParentForm, "Invalid file type; must be \"*.json\", \"*.txt\" or \"*.csv\"", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
			else
			{
				// Path.GetInvalidFileNameChars includes the path separators, so a name containing
				// a backslash is refused here rather than being treated as a sub-path.
				int invalidCharIndex = this.Tb_DbFileName.Text.IndexOfAny(Path.GetInvalidFileNameChars());
				// IndexOfAny returns the position of the first disallowed character. For "a/b.csv"
				// that is 1, so the message shows '/'.
				if (invalidCharIndex >= 0)
				{
					using (new CenterWinDialog(this.ParentForm))
						MessageBox.Show(this.ParentForm, "Invalid filename, contains invalid character '" + this.Tb_DbFileName.Text.Substring(invalidCharIndex, 1) + "'", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}
				else
				{
					// This is the only branch of the file name check that writes settings. A name
					// that fails any check leaves C_Settings unchanged until the next successful
					// validation or the page's Leave.
					C_Settings.UserBaseFolder = this.Tb_BaseFolder.Text;
					C_Settings.RRSIfSubfolder = this.Tb_RRSIfSubFolder.Text;
					C_Settings.EventsSubFolder = this.Tb_EventsSubFolder.Text;
					C_Settings.ResultsSubFolder = this.Tb_ResultsSubFolder.Text;
					C_Settings.HistoryLogSubFolder = this.Tb_HistoryLogSubFolder.Text;
					C_Settings.DealFileSubFolder = this.Tb_DealFileSubFolder.Text;
					C_Settings.InfoFileSubFolder = this.Tb_DealInfoFileSubFolder.Text;
					C_Settings.PlayerDbSubFolder = this.Tb_PlayerDbSubFolder.Text;
					C_Settings.LocalPlayerDbFilename = this.Tb_DbFileName.Text;
				}
			}
		}

		/// <summary>
		/// This is the standard designer disposal of the components container before the base
		/// control is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method creates and positions every control and adds them to the page and the group
		/// box. It attaches Tb_BaseFolder_Enter and Tb_BaseFolder_Validating to the base folder
		/// box, and Control_Enter to the other eight boxes. It attaches SubFolder_Validating to the
		/// seven sub-folder boxes and Tb_DbFileName_Validating to the file name box. It also hooks
		/// Load and Leave, and sets AutoValidate to EnableAllowFocusChange.
		/// </summary>
		private void InitializeComponent()
		{
			this.L_BaseFolder = new Label();
			this.Tb_BaseFolder = new TextBox();
			this.Tb_RRSIfSubFolder = new TextBox();
			this.L_BridgemateInterface = new Label();
			this.Tb_PlayerDbSubFolder = new TextBox();
			this.L_Database = new Label();
			this.Tb_HistoryLogSubFolder = new TextBox();
			this.L_HistoryLog = new Label();
			this.Tb_EventsSubFolder = new TextBox();
			this.L_Events = new Label();
			this.Tb_DealFileSubFolder = new TextBox();
			this.L_Deal = new Label();
			this.Tb_DealInfoFileSubFolder = new TextBox();
			this.L_Info = new Label();
			this.L_Folders = new Label();
			this.Tb_DbFileName = new TextBox();
			this.L_DbFileName = new Label();
			this.Tb_ResultsSubFolder = new TextBox();
			this.L_Results = new Label();
			this.Gb_PlayerDatabase = new GroupBox();
			this.Gb_PlayerDatabase.SuspendLayout();
			this.SuspendLayout();
			this.L_BaseFolder.AutoSize = true;
			this.L_BaseFolder.Location = new System.Drawing.Point(24, 47);
			this.L_BaseFolder.Name = "L_BaseFolder";
			this.L_BaseFolder.Size = new System.Drawing.Size(97, 13);
			this.L_BaseFolder.TabIndex = 1;
			this.L_BaseFolder.Text = "Bridge Gem Folder:";
			this.Tb_BaseFolder.Location = new System.Drawing.Point(216, 43);
			this.Tb_BaseFolder.Name = "Tb_BaseFolder";
			this.Tb_BaseFolder.Size = new System.Drawing.Size(370, 20);
			this.Tb_BaseFolder.TabIndex = 2;
			this.Tb_BaseFolder.Enter += new EventHandler(this.Tb_BaseFolder_Enter);
			this.Tb_BaseFolder.Validating += new CancelEventHandler(this.Tb_BaseFolder_Validating);
			this.Tb_RRSIfSubFolder.Location = new System.Drawing.Point(216, 83);
			this.Tb_RRSIfSubFolder.Name = "Tb_RRSIfSubFolder";
			this.Tb_RRSIfSubFolder.Size = new System.Drawing.Size(370, 20);
			this.Tb_RRSIfSubFolder.TabIndex = 4;
			this.Tb_RRSIfSubFolder.Enter += new EventHandler(this.Control_Enter);
			this.Tb_RRSIfSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.L_BridgemateInterface.AutoSize = true;
			this.L_BridgemateInterface.Location = new System.Drawing.Point(24, 86);
			this.L_BridgemateInterface.Name = "L_BridgemateInterface";
			this.L_BridgemateInterface.Size = new System.Drawing.Size(103, 13);
			this.L_BridgemateInterface.TabIndex = 3;
			this.L_BridgemateInterface.Text = "Interface Sub-folder:";
			this.Tb_PlayerDbSubFolder.Location = new System.Drawing.Point(145, 21);
			this.Tb_PlayerDbSubFolder.Name = "Tb_PlayerDbSubFolder";
			this.Tb_PlayerDbSubFolder.Size = new System.Drawing.Size(370, 20);
			this.Tb_PlayerDbSubFolder.TabIndex = 2;
			this.Tb_PlayerDbSubFolder.Enter += new EventHandler(this.Control_Enter);
			this.Tb_PlayerDbSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.L_Database.AutoSize = true;
			this.L_Database.Location = new System.Drawing.Point(34, 23);
			this.L_Database.Name = "L_Database";
			this.L_Database.Size = new System.Drawing.Size(58, 13);
			this.L_Database.TabIndex = 1;
			this.L_Database.Text = "Sub-folder:";
			this.Tb_HistoryLogSubFolder.Location = new System.Drawing.Point(216, 198);
			this.Tb_HistoryLogSubFolder.Name = "Tb_HistoryLogSubFolder";
			this.Tb_HistoryLogSubFolder.Size = new System.Drawing.Size(370, 20);
			this.Tb_HistoryLogSubFolder.TabIndex = 12;
			this.Tb_HistoryLogSubFolder.Enter += new EventHandler(this.Control_Enter);
			this.Tb_HistoryLogSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.L_HistoryLog.AutoSize = true;
			this.L_HistoryLog.Location = new System.Drawing.Point(24, 202);
			this.L_HistoryLog.Name = "L_HistoryLog";
			this.L_HistoryLog.Size = new System.Drawing.Size(114, 13);
			this.L_HistoryLog.TabIndex = 11;
			this.L_HistoryLog.Text = "History Log Sub-folder:";
			this.Tb_EventsSubFolder.Location = new System.Drawing.Point(216, 120);
			this.Tb_EventsSubFolder.Name = "Tb_EventsSubFolder";
			this.Tb_EventsSubFolder.Size = new System.Drawing.Size(370, 20);
			this.Tb_EventsSubFolder.TabIndex = 8;
			this.Tb_EventsSubFolder.Enter += new EventHandler(this.Control_Enter);
			this.Tb_EventsSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.L_Events.AutoSize = true;
			this.L_Events.Location = new System.Drawing.Point(24, 125);
			this.L_Events.Name = "L_Events";
			this.L_Events.Size = new System.Drawing.Size(94, 13);
			this.L_Events.TabIndex = 7;
			this.L_Events.Text = "Events Sub-folder:";
			this.Tb_DealFileSubFolder.Location = new System.Drawing.Point(216, 237);
			this.Tb_DealFileSubFolder.Name = "Tb_DealFileSubFolder";
			this.Tb_DealFileSubFolder.Size = new System.Drawing.Size(370, 20);
			this.Tb_DealFileSubFolder.TabIndex = 14;
			this.Tb_DealFileSubFolder.Enter += new EventHandler(this.Control_Enter);
			this.Tb_DealFileSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.L_Deal.AutoSize = true;
			this.L_Deal.Location = new System.Drawing.Point(24, 241);
			this.L_Deal.Name = "L_Deal";
			this.L_Deal.Size = new System.Drawing.Size(102, 13);
			this.L_Deal.TabIndex = 13;
			this.L_Deal.Text = "Deal File Sub-folder:";
			this.Tb_DealInfoFileSubFolder.Location = new System.Drawing.Point(216, 272);
			this.Tb_DealInfoFileSubFolder.Name = "Tb_DealInfoFileSubFolder";
			this.Tb_DealInfoFileSubFolder.Size = new System.Drawing.Size(370, 20);
			this.Tb_DealInfoFileSubFolder.TabIndex = 16;
			this.Tb_DealInfoFileSubFolder.Enter += new EventHandler(this.Control_Enter);
			this.Tb_DealInfoFileSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.L_Info.AutoSize = true;
			this.L_Info.Location = new System.Drawing.Point(24, 276);
			this.L_Info.Name = "L_Info";
			this.L_Info.Size = new System.Drawing.Size(138, 13);
			this.L_Info.TabIndex = 15;
			this.L_Info.Text = "Deal Information Sub-folder:";
			this.L_Folders.Anchor = AnchorStyles.Top;
			this.L_Folders.AutoSize = true;
			this.L_Folders.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.L_Folders.Location = new System.Drawing.Point(236, 10);
			this.L_Folders.Name = "L_Folders";
			this.L_Folders.Size = new System.Drawing.Size(128, 16);
			this.L_Folders.TabIndex = 20;
			this.L_Folders.Text = "Folders and Files";
			this.Tb_DbFileName.Location = new System.Drawing.Point(145, 52);
			this.Tb_DbFileName.Name = "Tb_DbFileName";
			this.Tb_DbFileName.Size = new System.Drawing.Size(370, 20);
			this.Tb_DbFileName.TabIndex = 4;
			this.Tb_DbFileName.Enter += new EventHandler(this.Control_Enter);
			this.Tb_DbFileName.Validating += new CancelEventHandler(this.Tb_DbFileName_Validating);
			this.L_DbFileName.AutoSize = true;
			this.L_DbFileName.Location = new System.Drawing.Point(34, 56);
			this.L_DbFileName.Name = "L_DbFileName";
			this.L_DbFileName.Size = new System.Drawing.Size(57, 13);
			this.L_DbFileName.TabIndex = 3;
			this.L_DbFileName.Text = "File Name:";
			this.Tb_ResultsSubFolder.Location = new System.Drawing.Point(216, 159);
			this.Tb_ResultsSubFolder.Name = "Tb_ResultsSubFolder";
			this.Tb_ResultsSubFolder.Size = new System.Drawing.Size(370, 20);
			this.Tb_ResultsSubFolder.TabIndex = 10;
			this.Tb_ResultsSubFolder.Enter += new EventHandler(this.Control_Enter);
			this.Tb_ResultsSubFolder.Validating += new CancelEventHandler(this.SubFolder_Validating);
			this.L_Results.AutoSize = true;
			this.L_Results.Location = new System.Drawing.Point(24, 163);
			this.L_Results.Name = "L_Results";
			this.L_Results.Size = new System.Drawing.Size(96, 13);
			this.L_Results.TabIndex = 9;
			this.L_Results.Text = "Results Sub-folder:";
			this.Gb_PlayerDatabase.Controls.Add(this.Tb_PlayerDbSubFolder);
			this.Gb_PlayerDatabase.Controls.Add(this.L_Database);
			this.Gb_PlayerDatabase.Controls.Add(this.L_DbFileName);
			this.Gb_PlayerDatabase.Controls.Add(this.Tb_DbFileName);
			this.Gb_PlayerDatabase.Location = new System.Drawing.Point(27, 311);
			this.Gb_PlayerDatabase.Name = "Gb_PlayerDatabase";
			this.Gb_PlayerDatabase.Size = new System.Drawing.Size(560, 85);
			this.Gb_PlayerDatabase.TabIndex = 18;
			this.Gb_PlayerDatabase.TabStop = false;
			this.Gb_PlayerDatabase.Text = "Player Database";
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoValidate = AutoValidate.EnableAllowFocusChange;
			this.Controls.Add(this.Gb_PlayerDatabase);
			this.Controls.Add(this.Tb_ResultsSubFolder);
			this.Controls.Add(this.L_Results);
			this.Controls.Add(this.L_Folders);
			this.Controls.Add(this.Tb_DealInfoFileSubFolder);
			this.Controls.Add(this.L_Info);
			this.Controls.Add(this.Tb_DealFileSubFolder);
			this.Controls.Add(this.L_Deal);
			this.Controls.Add(this.Tb_EventsSubFolder);
			this.Controls.Add(this.L_Events);
			this.Controls.Add(this.Tb_HistoryLogSubFolder);
			this.Controls.Add(this.L_HistoryLog);
			this.Controls.Add(this.Tb_RRSIfSubFolder);
			this.Controls.Add(this.L_BridgemateInterface);
			this.Controls.Add(this.Tb_BaseFolder);
			this.Controls.Add(this.L_BaseFolder);
			this.Name = "UC_Folders";
			this.Size = new System.Drawing.Size(600, 450);
			this.Load += new EventHandler(this.UC_Folders_Load);
			this.Leave += new EventHandler(this.UC_Folders_Leave);
			this.Gb_PlayerDatabase.ResumeLayout(false);
			this.Gb_PlayerDatabase.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
