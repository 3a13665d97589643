using System;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    /// <summary>
    /// The settings dialog: each tree node shows its settings page, and the pages write their
    /// values to C_Settings as focus leaves them. OK saves C_Settings to the stored settings;
    /// Cancel reloads C_Settings from them, dropping the changes.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class F_Settings : Form
    {
        private System.ComponentModel.IContainer components = null;
        public TreeView Tv_Settings;
        public StatusStrip Ss_StatusBar;
        public ToolStripStatusLabel SS_Hint;
        private Panel Pnl_Page;
        private Button B_OK;
        private Button B_Cancel;

        public F_Settings()
        {
            InitializeComponent();
        }

        private void F_Settings_Load(object sender, EventArgs e)
        {
            Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);
            // Node names are the keys the pages are chosen by; UC_WirelessReportingSystem renames
            // the "Reporting System" node's text to the system chosen.
            foreach (string Page in new[] { "Bridge Gem", "Program Defaults", "Event Defaults", "Folders", "Movements", "EBU Data", "Logging" })
                Tv_Settings.Nodes.Add(Page, Page);
            Tv_Settings.Nodes.Add("Reporting System", S_Globals.ReportingSystemName[(int)C_Settings.ReportingSystem]).Nodes.Add("Reporting System Settings", "Settings");
            Tv_Settings.ExpandAll();
            Tv_Settings.SelectedNode = Tv_Settings.Nodes["Bridge Gem"];
        }

        /// <summary>
        /// Replaces the page shown by a new one for the node, so each page loads what C_Settings
        /// holds now. The reporting system's own settings exist for the Bridgemate only.
        /// </summary>
        private void Tv_Settings_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UserControl Page = e.Node.Name switch
            {
                "Program Defaults" => new UC_ProgramDefaults(),
                "Event Defaults" => new UC_EventDefaults(),
                "Folders" => new UC_Folders(),
                "Movements" => new UC_Movements(),
                "EBU Data" => new UC_EbuData(),
                "Logging" => new UC_Logging(),
                "Reporting System" => new UC_WirelessReportingSystem(),
                "Reporting System Settings" => C_Settings.ReportingSystem is S_Globals.ReportingSystem.Bridgemate or S_Globals.ReportingSystem.BridgemateSimulator
                                                ? new UC_BridgeMate() : new UC_NoSettings(),
                _ => new UC_BridgeGem()
            };
            while (Pnl_Page.Controls.Count > 0) Pnl_Page.Controls[0].Dispose();
            SS_Hint.Text = string.Empty;
            Pnl_Page.Controls.Add(Page);
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            // Pressing Enter leaves the focus on the page; moving it to OK runs the page's checks
            // and its Leave handler, which writes the page to C_Settings.
            if (!B_OK.Focus()) return;
            C_Settings.SavePersistentData();
            C_HistoryLog.Log("F_Settings.B_OK_Click - Settings saved");
            DialogResult = DialogResult.OK;
        }

        private void F_Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A page holding an invalid entry must not stop Cancel
            if (DialogResult != DialogResult.OK) e.Cancel = false;
        }

        private void F_Settings_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK) C_Settings.LoadPersistentData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Tv_Settings = new TreeView();
            Pnl_Page = new Panel();
            B_OK = new Button();
            B_Cancel = new Button();
            Ss_StatusBar = new StatusStrip();
            SS_Hint = new ToolStripStatusLabel();
            Ss_StatusBar.SuspendLayout();
            SuspendLayout();
            // 
            // Tv_Settings
            // 
            Tv_Settings.HideSelection = false;
            Tv_Settings.Location = new Point(12, 12);
            Tv_Settings.Name = "Tv_Settings";
            Tv_Settings.Size = new Size(180, 450);
            Tv_Settings.TabIndex = 0;
            Tv_Settings.AfterSelect += Tv_Settings_AfterSelect;
            // 
            // Pnl_Page
            // 
            Pnl_Page.Location = new Point(198, 12);
            Pnl_Page.Name = "Pnl_Page";
            Pnl_Page.Size = new Size(600, 450);
            Pnl_Page.TabIndex = 1;
            // 
            // B_OK
            // 
            B_OK.Location = new Point(322, 472);
            B_OK.Name = "B_OK";
            B_OK.Size = new Size(75, 23);
            B_OK.TabIndex = 2;
            B_OK.Text = "OK";
            B_OK.UseVisualStyleBackColor = true;
            B_OK.Click += B_OK_Click;
            // 
            // B_Cancel
            // 
            B_Cancel.CausesValidation = false;
            B_Cancel.DialogResult = DialogResult.Cancel;
            B_Cancel.Location = new Point(413, 472);
            B_Cancel.Name = "B_Cancel";
            B_Cancel.Size = new Size(75, 23);
            B_Cancel.TabIndex = 3;
            B_Cancel.Text = "Cancel";
            B_Cancel.UseVisualStyleBackColor = true;
            // 
            // Ss_StatusBar
            // 
            Ss_StatusBar.Items.AddRange(new ToolStripItem[] { SS_Hint });
            Ss_StatusBar.Name = "Ss_StatusBar";
            Ss_StatusBar.TabIndex = 4;
            // 
            // SS_Hint
            // 
            SS_Hint.Name = "SS_Hint";
            SS_Hint.Spring = true;
            SS_Hint.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // F_Settings
            // 
            AcceptButton = B_OK;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = B_Cancel;
            ClientSize = new Size(810, 527);
            Controls.Add(Tv_Settings);
            Controls.Add(Pnl_Page);
            Controls.Add(B_OK);
            Controls.Add(B_Cancel);
            Controls.Add(Ss_StatusBar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_Settings";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Settings";
            Load += F_Settings_Load;
            FormClosing += F_Settings_FormClosing;
            FormClosed += F_Settings_FormClosed;
            Ss_StatusBar.ResumeLayout(false);
            Ss_StatusBar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
