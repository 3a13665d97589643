namespace Bridge_Scorer
  {
  partial class UC_ProgramDefaults
    {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose (bool disposing)
      {
      if (disposing && (components != null))
        {
        components.Dispose ();
        }
      base.Dispose (disposing);
      }

    private void InitializeComponent ()
      {
      this.L_ClubInfo = new System.Windows.Forms.Label ();
      this.L_ResultAccuracy = new System.Windows.Forms.Label ();
      this.Tb_Accuracy = new System.Windows.Forms.TextBox ();
      this.L_Decimals = new System.Windows.Forms.Label ();
      this.L_ms = new System.Windows.Forms.Label ();
      this.Tb_AccessReadInterval = new System.Windows.Forms.TextBox ();
      this.L_AccessDbRead = new System.Windows.Forms.Label ();
      this.Tb_HttpTimeOut = new System.Windows.Forms.TextBox ();
      this.L_HttpTimeOut = new System.Windows.Forms.Label ();
      this.L_Http_msecs = new System.Windows.Forms.Label ();
      this.L_Warning = new System.Windows.Forms.Label ();
      this.L_Warning2 = new System.Windows.Forms.Label ();
      this.L_DeveloperMode = new System.Windows.Forms.Label ();
      this.Chk_Developer = new System.Windows.Forms.CheckBox ();
      this.label1 = new System.Windows.Forms.Label ();
      this.label2 = new System.Windows.Forms.Label ();
      this.SuspendLayout ();
      //
      // L_ClubInfo
      //
      this.L_ClubInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.L_ClubInfo.AutoSize = true;
      this.L_ClubInfo.Font = new System.Drawing.Font ("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.L_ClubInfo.Location = new System.Drawing.Point (237, 10);
      this.L_ClubInfo.Name = "L_ClubInfo";
      this.L_ClubInfo.Size = new System.Drawing.Size (127, 16);
      this.L_ClubInfo.TabIndex = 21;
      this.L_ClubInfo.Text = "Program Defaults";
      //
      // L_ResultAccuracy
      //
      this.L_ResultAccuracy.AutoSize = true;
      this.L_ResultAccuracy.Location = new System.Drawing.Point (17, 86);
      this.L_ResultAccuracy.Name = "L_ResultAccuracy";
      this.L_ResultAccuracy.Size = new System.Drawing.Size (94, 15);
      this.L_ResultAccuracy.TabIndex = 23;
      this.L_ResultAccuracy.Text = "Result Accuracy:";
      //
      // Tb_Accuracy
      //
      this.Tb_Accuracy.Location = new System.Drawing.Point (162, 83);
      this.Tb_Accuracy.Name = "Tb_Accuracy";
      this.Tb_Accuracy.Size = new System.Drawing.Size (30, 23);
      this.Tb_Accuracy.TabIndex = 1;
      this.Tb_Accuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.Tb_Accuracy.Enter += new System.EventHandler (this.Tb_Accuracy_Enter);
      this.Tb_Accuracy.Validating += new System.ComponentModel.CancelEventHandler (this.Tb_Accuracy_Validating);
      //
      // L_Decimals
      //
      this.L_Decimals.AutoSize = true;
      this.L_Decimals.Location = new System.Drawing.Point (198, 87);
      this.L_Decimals.Name = "L_Decimals";
      this.L_Decimals.Size = new System.Drawing.Size (86, 15);
      this.L_Decimals.TabIndex = 24;
      this.L_Decimals.Text = "Decimal places";
      //
      // L_ms
      //
      this.L_ms.AutoSize = true;
      this.L_ms.ForeColor = System.Drawing.SystemColors.ControlText;
      this.L_ms.Location = new System.Drawing.Point (211, 165);
      this.L_ms.Name = "L_ms";
      this.L_ms.Size = new System.Drawing.Size (48, 15);
      this.L_ms.TabIndex = 28;
      this.L_ms.Text = "(msecs)";
      //
      // Tb_AccessReadInterval
      //
      this.Tb_AccessReadInterval.Location = new System.Drawing.Point (162, 161);
      this.Tb_AccessReadInterval.Name = "Tb_AccessReadInterval";
      this.Tb_AccessReadInterval.Size = new System.Drawing.Size (40, 23);
      this.Tb_AccessReadInterval.TabIndex = 3;
      this.Tb_AccessReadInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.Tb_AccessReadInterval.Enter += new System.EventHandler (this.Tb_AccessReadInterval_Entered);
      this.Tb_AccessReadInterval.Validating += new System.ComponentModel.CancelEventHandler (this.Tb_AccessReadInterval_Validating);
      //
      // L_AccessDbRead
      //
      this.L_AccessDbRead.AutoSize = true;
      this.L_AccessDbRead.Location = new System.Drawing.Point (17, 165);
      this.L_AccessDbRead.Name = "L_AccessDbRead";
      this.L_AccessDbRead.Size = new System.Drawing.Size (123, 15);
      this.L_AccessDbRead.TabIndex = 27;
      this.L_AccessDbRead.Text = "Database Poll Interval:";
      //
      // Tb_HttpTimeOut
      //
      this.Tb_HttpTimeOut.Location = new System.Drawing.Point (162, 121);
      this.Tb_HttpTimeOut.Name = "Tb_HttpTimeOut";
      this.Tb_HttpTimeOut.Size = new System.Drawing.Size (40, 23);
      this.Tb_HttpTimeOut.TabIndex = 2;
      this.Tb_HttpTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.Tb_HttpTimeOut.Enter += new System.EventHandler (this.Tb_HttpTimeOut_Enter);
      this.Tb_HttpTimeOut.Validating += new System.ComponentModel.CancelEventHandler (this.Tb_HttpTimeOut_Validating);
      //
      // L_HttpTimeOut
      //
      this.L_HttpTimeOut.AutoSize = true;
      this.L_HttpTimeOut.Location = new System.Drawing.Point (17, 125);
      this.L_HttpTimeOut.Name = "L_HttpTimeOut";
      this.L_HttpTimeOut.Size = new System.Drawing.Size (132, 15);
      this.L_HttpTimeOut.TabIndex = 25;
      this.L_HttpTimeOut.Text = "Http Request Time-out:";
      //
      // L_Http_msecs
      //
      this.L_Http_msecs.AutoSize = true;
      this.L_Http_msecs.Location = new System.Drawing.Point (211, 125);
      this.L_Http_msecs.Name = "L_Http_msecs";
      this.L_Http_msecs.Size = new System.Drawing.Size (48, 15);
      this.L_Http_msecs.TabIndex = 26;
      this.L_Http_msecs.Text = "(msecs)";
      //
      // L_Warning
      //
      this.L_Warning.AutoSize = true;
      this.L_Warning.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.L_Warning.Location = new System.Drawing.Point (158, 45);
      this.L_Warning.Name = "L_Warning";
      this.L_Warning.Size = new System.Drawing.Size (285, 13);
      this.L_Warning.TabIndex = 22;
      this.L_Warning.Text = "These Settings should be changed with caution !";
      //
      // L_Warning2
      //
      this.L_Warning2.AutoSize = true;
      this.L_Warning2.ForeColor = System.Drawing.Color.Red;
      this.L_Warning2.Location = new System.Drawing.Point (260, 165);
      this.L_Warning2.Name = "L_Warning2";
      this.L_Warning2.Size = new System.Drawing.Size (352, 15);
      this.L_Warning2.TabIndex = 29;
      this.L_Warning2.Text = "  Do not change this value unless you know what you are doing  !!";
      //
      // L_DeveloperMode
      //
      this.L_DeveloperMode.AutoSize = true;
      this.L_DeveloperMode.Location = new System.Drawing.Point (17, 205);
      this.L_DeveloperMode.Name = "L_DeveloperMode";
      this.L_DeveloperMode.Size = new System.Drawing.Size (97, 15);
      this.L_DeveloperMode.TabIndex = 30;
      this.L_DeveloperMode.Text = "Developer Mode:";
      //
      // Chk_Developer
      //
      this.Chk_Developer.AutoSize = true;
      this.Chk_Developer.Location = new System.Drawing.Point (162, 204);
      this.Chk_Developer.Name = "Chk_Developer";
      this.Chk_Developer.Size = new System.Drawing.Size (77, 19);
      this.Chk_Developer.TabIndex = 31;
      this.Chk_Developer.Text = "Disables:-";
      this.Chk_Developer.UseVisualStyleBackColor = true;
      //
      // label1
      //
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point (235, 205);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size (220, 15);
      this.label1.TabIndex = 32;
      this.label1.Text = "Deleting of an Aborted Event's *.evnt file";
      //
      // label2
      //
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point (235, 224);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size (182, 15);
      this.label2.TabIndex = 33;
      this.label2.Text = "Querying of EBU SIM Pairs Events";
      //
      // UC_ProgramDefaults
      //
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this.Controls.Add (this.label2);
      this.Controls.Add (this.label1);
      this.Controls.Add (this.Chk_Developer);
      this.Controls.Add (this.L_DeveloperMode);
      this.Controls.Add (this.L_Warning2);
      this.Controls.Add (this.L_Warning);
      this.Controls.Add (this.L_Http_msecs);
      this.Controls.Add (this.Tb_HttpTimeOut);
      this.Controls.Add (this.L_HttpTimeOut);
      this.Controls.Add (this.L_ms);
      this.Controls.Add (this.Tb_AccessReadInterval);
      this.Controls.Add (this.L_AccessDbRead);
      this.Controls.Add (this.L_Decimals);
      this.Controls.Add (this.Tb_Accuracy);
      this.Controls.Add (this.L_ResultAccuracy);
      this.Controls.Add (this.L_ClubInfo);
      this.Name = "UC_ProgramDefaults";
      this.Size = new System.Drawing.Size (600, 450);
      this.Load += new System.EventHandler (this.UC_ProgramDefaults_Load);
      this.Validated += new System.EventHandler (this.UC_ProgramDefaults_Validated);
      this.ResumeLayout (false);
      this.PerformLayout ();
      }

    private System.Windows.Forms.Label L_ClubInfo;
    private System.Windows.Forms.Label L_ResultAccuracy;
    private System.Windows.Forms.TextBox Tb_Accuracy;
    private System.Windows.Forms.Label L_Decimals;
    private System.Windows.Forms.Label L_ms;
    private System.Windows.Forms.TextBox Tb_AccessReadInterval;
    private System.Windows.Forms.Label L_AccessDbRead;
    private System.Windows.Forms.TextBox Tb_HttpTimeOut;
    private System.Windows.Forms.Label L_HttpTimeOut;
    private System.Windows.Forms.Label L_Http_msecs;
    private System.Windows.Forms.Label L_Warning;
    private System.Windows.Forms.Label L_Warning2;
    private System.Windows.Forms.Label L_DeveloperMode;
    private System.Windows.Forms.CheckBox Chk_Developer;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    }
  }
