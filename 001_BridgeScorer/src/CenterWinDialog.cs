using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

#nullable disable
#pragma warning disable CA1416

namespace Bridge_Scorer
{
    // Centers a standard dialog box (such as OpenFileDialog) over its parent. Hijacks
    // the next dialog window opened by the current thread and moves it to the center
    // of its owner window. Call Dispose() if the dialog failed to open.

    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    internal class CenterWinDialog : System.IDisposable
    {
        private int mTries;
        private Form mOwner;

        /// <summary>
        /// Construct this before calling ShowDialog. BeginInvoke queues the search, so it runs only
        /// once the dialog's modal message loop is pumping on this thread.
        /// </summary>
        public CenterWinDialog(Form owner)
        {
            mOwner = owner;
            // Form.ActiveForm is null where no window is active (e.g. under Xvfb): nothing to centre on
            owner?.BeginInvoke(new MethodInvoker(findDialog));
        }

        private void findDialog()
        {
            // A negative count means Dispose was called. Any findDialog calls still queued then
            // return without searching.
            if (mTries < 0) return;

            EnumThreadWndProc callback = new EnumThreadWndProc(checkWindow);
            // EnumThreadWindows returns true when the callback never returned false, which means
            // no dialog window was found on this pass.
            if (EnumThreadWindows(GetCurrentThreadId(), callback, System.IntPtr.Zero))
            {
                // Dialog not found yet: stop looking after 10 tries.
                if (++mTries < 10) mOwner.BeginInvoke(new MethodInvoker(findDialog));
            }
        }

        private bool checkWindow(System.IntPtr hWnd, System.IntPtr lp)
        {
            StringBuilder sb = new StringBuilder(260);
            GetClassName(hWnd, sb, sb.Capacity);
            // "#32770" is the window class of standard system dialogs. Returning true lets the
            // enumeration go on to the next window.
            if (sb.ToString() != "#32770") return true;

            // Got it: center it
            Rectangle ownerRc = new Rectangle(mOwner.Location, mOwner.Size);
            RECT dlgRc;
            GetWindowRect(hWnd, out dlgRc);
            // The dialog is centred on the owner's outer bounds. For example, owner Left 100 and
            // Width 800 with a dialog 400 wide gives x = 100 + (800 - 400) / 2 = 300.
            MoveWindow(hWnd, ownerRc.Left + (ownerRc.Width - dlgRc.Right + dlgRc.Left) / 2,
                             ownerRc.Top + (ownerRc.Height - dlgRc.Bottom + dlgRc.Top) / 2,
                             dlgRc.Right - dlgRc.Left, dlgRc.Bottom - dlgRc.Top, true);
            // Returning false stops the enumeration, so findDialog sees false and schedules no
            // retry.
            return false;
        }

        // P/Invoke declarations
        private struct RECT { public int Left, Top, Right, Bottom; }
        private delegate bool EnumThreadWndProc(System.IntPtr hWnd, System.IntPtr lp);

        [DllImport("user32.dll")]
        private static extern bool EnumThreadWindows(int tid, EnumThreadWndProc callback, System.IntPtr lp);
        [DllImport("kernel32.dll")]
        private static extern int GetCurrentThreadId();
        [DllImport("user32.dll")]
        private static extern int GetClassName(System.IntPtr hWnd, StringBuilder buffer, int buflen);
        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(System.IntPtr hWnd, out RECT rc);
        [DllImport("user32.dll")]
        private static extern bool MoveWindow(System.IntPtr hWnd, int x, int y, int w, int h, bool repaint);

        public void Dispose()
        {
            // Setting -1 rather than 0 makes any findDialog call already queued stop at once.
            mTries = -1;
        }
    }
}
