/*
 * Shows the splash image with the OS platform name centred on it, places the form, then closes it
 * about two seconds after it first appears. The timer's Elapsed event runs off the UI thread, so
 * OnTimedEvent hands itself back to the form's thread before closing.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    public partial class F_Splash : Form
    {
        public F_Splash()
        {
            InitializeComponent();
        }

        private void F_Splash_Load(object sender, EventArgs e)
        {
            var OSPlatform = Environment.OSVersion;
            Tb_OSPlatform.Text = OSPlatform.Platform.ToString();
            
            var textSize = TextRenderer.MeasureText(Tb_OSPlatform.Text, Tb_OSPlatform.Font);
            Tb_OSPlatform.Width = textSize.Width + 10;  // 10 extra pixels ensure all text is visible
            // Centres the label horizontally: a 350-pixel form and a 71-pixel label give x = (350
            // - 71) / 2 = 139.
            Tb_OSPlatform.Location = new Point((this.Width - Tb_OSPlatform.Width)/2, Tb_OSPlatform.Location.Y);
            
            // For a 350 x 350 form this gives (150, 85).
            this.Location = new Point(10 + (630 - this.Size.Width) / 2, 10 + (500 - this.Height) / 2); //This formular is used to try to center the splash screen on the parent form.
        }
        
        private void F_Splash_Shown(object sender, EventArgs e)
		{
			ActiveControl = null;	//remove focus from any control
			SplashTimer = new System.Timers.Timer(2000);
			SplashTimer.Elapsed += OnTimedEvent;
			// One-shot: Elapsed fires once, after 2000 ms.
			SplashTimer.AutoReset = false;
			SplashTimer.Enabled = true;
		}	

		private void OnTimedEvent(Object source, ElapsedEventArgs e)
		{
            if (this.InvokeRequired)
			{
                // Reruns this method on the UI thread; the return keeps the timer thread from
                // touching the form.
                this.Invoke(new OnTimedEventThreadSafeDelegate(OnTimedEvent), source, e);
                return;
            }
            SplashTimer.Enabled = false;
			this.Close();
		}
   }
}
