using System;
using System.Threading;
using System.Windows.Forms;

namespace WinUI
{
    static class Program
    {
        /// <summary>
        /// Signs in through the splash, then runs the main window. "test" runs the test window
        /// instead; file=&lt;path&gt; (the Explorer context-menu command) finds subtitles for that video.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (Array.IndexOf(args, "test") >= 0)
            {
                Application.Run(new Test());
                return;
            }

            string file = null;
            foreach (string arg in args)
            {
                if (arg.StartsWith("file=", StringComparison.OrdinalIgnoreCase))
                {
                    file = arg.Substring(5).Trim('"');
                }
            }

            ManualResetEvent signedIn = new ManualResetEvent(false);
            Globals.Events.UserLogIn += delegate { signedIn.Set(); };
            Application.Run(new FrmConnect());

            // The splash closes itself just before its worker thread raises the sign-in event, so
            // the event may come a moment after the splash is gone.
            if (!signedIn.WaitOne(1000))
            {
                return;
            }
            Application.Run(new FrmMain(file));
        }
    }
}
