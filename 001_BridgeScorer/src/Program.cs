using System;
using System.Threading;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono posts every await's continuation to one control, made on the first thread that makes a
            // control: make it on this thread, which runs the main form, not on the splash thread that ends.
            _ = new WindowsFormsSynchronizationContext();
            Thread SplashThread = new Thread(new ThreadStart(DisplaySplash));
            // Windows Forms needs an STA thread to run the splash form's own message loop.
            SplashThread.SetApartmentState(ApartmentState.STA);
            SplashThread.Start();
            // The main form is only created after the splash form has closed and its thread has
            // ended; this thread checks every 250 ms.
            while (SplashThread.IsAlive)
                Thread.Sleep(250);
            Application.Run(new F_Main());
        }
        private static void DisplaySplash()
        {
            Application.Run(new F_Splash());
        }
    }
}
