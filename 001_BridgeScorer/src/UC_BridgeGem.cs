/*
 * A 600 by 450 placeholder panel with one bold label asking the user to pick another setting; it
 * has no logic beyond building and disposing that label.
 */
using System.Windows.Forms;

namespace Bridge_Scorer
{
    public class UC_BridgeGem : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label L_NoSettings;

        public UC_BridgeGem()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            L_NoSettings = new Label();
            SuspendLayout();
            // 
            // L_NoSettings
            // 
            L_NoSettings.AutoSize = true;
            L_NoSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            L_NoSettings.Location = new System.Drawing.Point(158, 213);
            L_NoSettings.Name = "L_NoSettings";
            L_NoSettings.Size = new System.Drawing.Size(284, 24);
            L_NoSettings.TabIndex = 44;
            L_NoSettings.Text = "Please select another setting.";
            // 
            // UC_BridgeGem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(L_NoSettings);
            Name = "UC_BridgeGem";
            Size = new System.Drawing.Size(600, 450);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
