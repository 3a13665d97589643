/*
 * Shows a modal message box whose message is in bold red, standing in for MessageBox.Show with the
 * same button and icon choices. The constructor stores the text, caption and button set and picks
 * an icon bitmap. The Load handler then fits up to three buttons to that set, each with its own
 * DialogResult, sizes the form to the measured text and centres it on its owner. Each click
 * handler returns the result chosen for its button and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    [SupportedOSPlatform("windows")]
    public class F_MsgBoxRed : Form
	{
		private string Message;

		private string Title;

		private MessageBoxButtons Buttons;

		private DialogResult B1_Result = DialogResult.Yes;

		private DialogResult B2_Result = DialogResult.No;

		private DialogResult B3_Result = DialogResult.Cancel;

		private Bitmap IconBitmap;

		private IContainer components;

        private Panel P_Text_Icon;

        private Label L_MainMsg;

        private Button Button2;

        private Button Button3;

        private PictureBox pictureBox1;

        private Button Button1;

        /// <summary>
        /// Fields are set before InitializeComponent, but they are only read in the Load handler.
        /// Any icon value not listed, such as None, falls back to Information.
        /// </summary>
        public F_MsgBoxRed(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Message = message;
			Title = caption;
			Buttons = buttons;
			InitializeComponent();
			switch (icon)
			{
			case MessageBoxIcon.Hand:
				IconBitmap = SystemIcons.Error.ToBitmap();
				break;
			case MessageBoxIcon.Question:
				IconBitmap = SystemIcons.Question.ToBitmap();
				break;
			case MessageBoxIcon.Exclamation:
				IconBitmap = SystemIcons.Warning.ToBitmap();
				break;
			case MessageBoxIcon.Asterisk:
				IconBitmap = SystemIcons.Information.ToBitmap();
				break;
			default:
				IconBitmap = SystemIcons.Information.ToBitmap();
				break;
			}
		}

		/// <summary>
		/// Load runs once, when the form is first shown, so Owner must be set by then, for example
		/// by passing it to ShowDialog.
		/// </summary>
		private void F_MsgBoxRedText_Load(object sender, EventArgs e)
		{
			Size size = TextRenderer.MeasureText(Message, L_MainMsg.Font);
			base.Text = Title;
			// Button3 is the rightmost button and is visible in every case. Two-button sets also
			// use Button2, and only the three-button sets show Button1. An unknown value gets a
			// single OK button.
			switch (Buttons)
			{
			case MessageBoxButtons.OK:
				Button1.Visible = false;
				Button2.Visible = false;
				Button3.Visible = true;
				Button3.Text = "OK";
				B3_Result = DialogResult.OK;
				break;
			case MessageBoxButtons.OKCancel:
				Button1.Visible = false;
				Button2.Visible = true;
				Button3.Visible = true;
				Button2.Text = "OK";
				Button3.Text = "Cancel";
				B2_Result = DialogResult.OK;
				B3_Result = DialogResult.Cancel;
				break;
			case MessageBoxButtons.YesNo:
				Button1.Visible = false;
				Button2.Visible = true;
				Button3.Visible = true;
				Button2.Text = "Yes";
				Button3.Text = "No";
				B2_Result = DialogResult.Yes;
				B3_Result = DialogResult.No;
				break;
			case MessageBoxButtons.RetryCancel:
				Button1.Visible = false;
				Button2.Visible = true;
				Button3.Visible = true;
				Button2.Text = "Retry";
				Button3.Text = "Cancel";
				B2_Result = DialogResult.Retry;
				B3_Result = DialogResult.Cancel;
				break;
			case MessageBoxButtons.YesNoCancel:
				Button1.Visible = true;
				Button2.Visible = true;
				Button3.Visible = true;
				Button1.Text = "Yes";
				Button2.Text = "No";
				Button3.Text = "Cancel";
				B1_Result = DialogResult.Yes;
				B2_Result = DialogResult.No;
				B3_Result = DialogResult.Cancel;
				break;
			case MessageBoxButtons.AbortRetryIgnore:
				Button1.Visible = true;
				Button2.Visible = true;
				Button3.Visible = true;
				Button1.Text = "Abort";
				Button2.Text = "Retry";
				Button3.Text = "Ignore";
				B1_Result = DialogResult.Abort;
				B2_Result = DialogResult.Retry;
				B3_Result = DialogResult.Ignore;
				break;
			default:
				Button1.Visible = false;
				Button2.Visible = false;
				Button3.Visible = true;
				Button3.Text = "OK";
				B3_Result = DialogResult.OK;
				break;
			}
			// The margins are added only when the text is larger than the label's designed size.
			// For example, text measuring 300x20 gives 377x20, which the minimum below raises to
			// 377x160.
			int width = ((size.Width > 243) ? (size.Width + 77) : size.Width);
			int height = ((size.Height > 44) ? (size.Height + 147) : size.Height);
			// Mono does not hold the form to its MinimumSize, so the minimum is applied here
			base.Size = new Size(Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height));
			// Centres the form over its owner, so a null Owner would throw here.
			base.Location = new Point(base.Owner.Location.X + (base.Owner.Width - base.Width) / 2, base.Owner.Location.Y + (base.Owner.Height - base.Height) / 2);
			L_MainMsg.Text = Message;
			// The label's position uses the picture box's designed X and width, before the box is
			// resized below.
			L_MainMsg.Location = new Point(pictureBox1.Location.X + pictureBox1.Size.Width + 10, P_Text_Icon.Location.Y + (P_Text_Icon.Height - L_MainMsg.Height) / 2);
			pictureBox1.Width = IconBitmap.Width;
			pictureBox1.Height = IconBitmap.Height;
			pictureBox1.Image = IconBitmap;
			pictureBox1.Location = new Point(pictureBox1.Location.X, P_Text_Icon.Location.Y + (P_Text_Icon.Height - pictureBox1.Height) / 2);
		}

		/// <summary>
		/// The result was chosen in Load for the current button set and replaces the Cancel that
		/// the designer gives each button.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			base.DialogResult = B1_Result;
			Close();
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			base.DialogResult = B2_Result;
			Close();
		}

		private void Button3_Click(object sender, EventArgs e)
		{
			base.DialogResult = B3_Result;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Enter presses Button2 and Escape presses Button3, through AcceptButton and CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			P_Text_Icon = new Panel();
			pictureBox1 = new PictureBox();
			L_MainMsg = new Label();
			Button2 = new Button();
			Button3 = new Button();
			Button1 = new Button();
			P_Text_Icon.SuspendLayout();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			// 
			// P_Text_Icon
			// 
			P_Text_Icon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			P_Text_Icon.BackColor = SystemColors.ControlLightLight;
			P_Text_Icon.Controls.Add(pictureBox1);
			P_Text_Icon.Controls.Add(L_MainMsg);
			P_Text_Icon.Location = new Point(0, 0);
			P_Text_Icon.Name = "P_Text_Icon";
			P_Text_Icon.Size = new Size(307, 84);
			P_Text_Icon.TabIndex = 1;
			// 
			// pictureBox1
			// 
			pictureBox1.Location = new Point(13, 26);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(32, 32);
			pictureBox1.TabIndex = 5;
			pictureBox1.TabStop = false;
			// 
			// L_MainMsg
			// 
			L_MainMsg.AutoSize = true;
			L_MainMsg.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			L_MainMsg.ForeColor = Color.Red;
			L_MainMsg.Location = new Point(57, 36);
			L_MainMsg.MinimumSize = new Size(240, 13);
			L_MainMsg.Name = "L_MainMsg";
			L_MainMsg.Size = new Size(243, 13);
			L_MainMsg.TabIndex = 0;
			L_MainMsg.Text = "Do you really want to Abort this Section ?";
			// 
			// Button2
			// 
			Button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Button2.DialogResult = DialogResult.Cancel;
			Button2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Button2.ForeColor = Color.Red;
			Button2.Location = new Point(126, 92);
			Button2.Name = "Button2";
			Button2.Size = new Size(75, 23);
			Button2.TabIndex = 4;
			Button2.Text = "B2";
			Button2.UseVisualStyleBackColor = true;
			Button2.Click += new EventHandler(Button2_Click);
			// 
			// Button3
			// 
			Button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Button3.DialogResult = DialogResult.Cancel;
			Button3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Button3.ForeColor = Color.Red;
			Button3.Location = new Point(216, 92);
			Button3.Name = "Button3";
			Button3.Size = new Size(75, 23);
			Button3.TabIndex = 3;
			Button3.Text = "B3";
			Button3.UseVisualStyleBackColor = true;
			Button3.Click += new EventHandler(Button3_Click);
			// 
			// Button1
			// 
			Button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Button1.DialogResult = DialogResult.Cancel;
			Button1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Button1.ForeColor = Color.Red;
			Button1.Location = new Point(36, 92);
			Button1.Name = "Button1";
			Button1.Size = new Size(75, 23);
			Button1.TabIndex = 5;
			Button1.Text = "B1";
			Button1.UseVisualStyleBackColor = true;
			Button1.Click += new EventHandler(Button1_Click);
			// 
			// F_MsgBoxRed
			// 
			AcceptButton = Button2;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = Button3;
			ClientSize = new Size(304, 121);
			Controls.Add(Button1);
			Controls.Add(Button2);
			Controls.Add(Button3);
			Controls.Add(P_Text_Icon);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(320, 160);
			Name = "F_MsgBoxRed";
			ShowIcon = false;
			Text = "Confirm End";
			Load += new EventHandler(F_MsgBoxRedText_Load);
			P_Text_Icon.ResumeLayout(false);
			P_Text_Icon.PerformLayout();
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
		}
	}
}
