/*
 * A borderless form logs the user in on a background thread as soon as it loads: a
 * saved-credentials login when remember-me, username and password are all set, otherwise an
 * anonymous login. FrmConnect_Load starts the worker thread and a one-shot 30-second timer, and
 * both are kept in fields that the other methods use. The worker pads each attempt to at least 500
 * ms, disposes the timer, then uses BeginInvoke to close the form or report failure on the UI
 * thread. If the timer fires first, its callback aborts the worker and reports a timeout, and a
 * failure handler may restart the whole sequence.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using WinUI.Controls;
using Button = WinUI.Controls.Button.Button;

namespace WinUI
{
    public class FrmConnect : BaseForm
    {
        #region Variables
        /// <summary>
        /// Created lazily by BorderPen and disposed in Dispose.
        /// </summary>
        private Pen m_BorderPen;
        /// <summary>
        /// One-shot timeout timer; the worker disposes it once its login call returns.
        /// </summary>
        private System.Threading.Timer timer;
        /// <summary>
        /// Worker thread, kept so the timeout callbacks can abort it.
        /// </summary>
        private Thread thread;
        private IContainer components;
        private Button btnClose;
        private About about1;
        private Loading loading1;
        #endregion

        #region Thread Methods

        public void LogInAnonymousThread()
        {
            DateTime now = DateTime.Now;
            Thread.Sleep(300);

            string error = null;
            bool success = LogInAnonymous(out error);

            // Elapsed time includes the 300 ms sleep, so the total is padded to 500 ms: a 50 ms
            // login gives 350, so the thread sleeps 150 more; a 900 ms login gives 1200, so there
            // is no extra wait.
            int WaitTimeSpan = (int)(DateTime.Now - now).TotalMilliseconds;
            const int AverageTime = 500;
            if (WaitTimeSpan < AverageTime)
            {
                Thread.Sleep(AverageTime - WaitTimeSpan);
            }

            timer.Dispose();

            if (!success)
            {
                // This runs on the worker thread, so the failure handler, which touches controls,
                // is queued to the UI thread.
                BeginInvoke(new MyMethodInvoker(AnonymousLogInFailed), error);
            }
            else
            {
                BeginInvoke(new MethodInvoker(Close));
                // Raised from the worker thread right after queuing Close, not on the UI thread.
                Globals.Events.OnUserLogIn(IsAnonymous);
            }
        }

        public void LogInThread()
        {
            DateTime now = DateTime.Now;
            Thread.Sleep(300);

            string error = null;
            // The stored password is passed through ToHash before LogIn gets it.
            bool success = LogIn(Properties.Settings.Default.LogIn_Username,
                                 ToHash(Properties.Settings.Default.LogIn_Password),
                                 out error);

            int WaitTimeSpan = (int)(DateTime.Now - now).TotalMilliseconds;
            const int AverageTime = 500;
            if (WaitTimeSpan < AverageTime)
            {
                Thread.Sleep(AverageTime - WaitTimeSpan);
            }

            timer.Dispose();

            if (!success)
            {
                BeginInvoke(new MyMethodInvoker(LogInFailed), error);
            }
            else
            {
                BeginInvoke(new MethodInvoker(Close));
                Globals.Events.OnUserLogIn(IsAnonymous);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The timer calls this on a thread-pool thread, so InvokeRequired holds there and the
        /// failure report goes through BeginInvoke.
        /// </summary>
        private void LogInAnonymousThreadTimeOut(object state)
        {
            thread.Abort();
            if (InvokeRequired)
            {
                BeginInvoke(new MyMethodInvoker(AnonymousLogInFailed), Translation.Connect_Error_TimeOut);
            }
        }

        private void LogInThreadTimeOut(object state)
        {
            thread.Abort();
            if (InvokeRequired)
            {
                BeginInvoke(new MyMethodInvoker(LogInFailed), Translation.Connect_Error_TimeOut);
            }
        }

        #endregion

        #region Failed methods
        
        /// <summary>
        /// Lets BeginInvoke carry the error string to the failure handlers.
        /// </summary>
        private delegate void MyMethodInvoker(string error);
        /// <summary>
        /// Unlike LogInFailed, this offers no retry; it only shows the close button and the error.
        /// </summary>
        private void AnonymousLogInFailed(string error)
        {
            loading1.Text = Translation.Connect_Error_AnonymousLoginFailed;
            loading1.Stop();
            btnClose.Enabled = true;
            btnClose.Visible = true;
            ShowErrorDescription(error);
        }


        /// <summary>
        /// A null or empty error shows nothing; the new-version code shows an information message
        /// instead of an error.
        /// </summary>
        private void ShowErrorDescription(string error)
        {
            if (string.IsNullOrEmpty(error))
            {
                return;
            }

            if (error == Types.WS_Errors.NewVersionRequired)
            {
                ShowInfo(Translation.Connect_Info_NewVersionIsRequired);
                return;
            }

            ShowError(Translation.Connect_ErrorOccured, error);
        }

        private void LogInFailed(string error)
        {
            loading1.Text = Translation.Connect_Error_AutoLoginFailed;
            loading1.Stop();
            btnClose.Enabled = true;
            btnClose.Visible = true;

            // A null error counts as bad credentials; any other text is shown as an error
            // description.
            if (error == null)
            {   // username or password are incorrect
                if (this.ShowQuestion(Translation.Connect_Question_TryAnonymousLogin) == DialogResult.Yes)
                {
                    // clear old credentials and try again
                    Properties.Settings.Default.LogIn_Password = string.Empty;
                    Properties.Settings.Default.Save();

                    // The password is now empty, so the rerun load takes the anonymous branch with
                    // a fresh thread and timer.
                    FrmConnect_Load(this, null);
                }
            }
            else
            {
                ShowErrorDescription(error);
            }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            base.OnPaint(e);
            // With a one-pixel pen, DrawRectangle covers width plus one pixel, so the right and
            // bottom edges need Width - 1 and Height - 1 to stay on the form, which has no system
            // border.
            e.Graphics.DrawRectangle(BorderPen, 0, 0, Width - 1, Height - 1);
        }

        #region Properties
        protected Pen BorderPen
        {
            get
            {
                // Created on first paint and kept for the life of the form; Dispose frees it.
                if (m_BorderPen == null)
                {
                    m_BorderPen = new Pen(ColorTranslator.FromHtml("#6593CF"));
                }
                return m_BorderPen;
            }
        }
        #endregion
        
        public FrmConnect()
        {
            InitializeComponent();
            
            // Stays hidden until a failure handler shows and enables it.
            btnClose.Visible = false;
            btnClose.Text = Translation.Common_Button_Close;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_BorderPen != null)
                {
                    m_BorderPen.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnClose = new Button();
            about1 = new About();
            loading1 = new Loading();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            btnClose.Enabled = false;
            btnClose.Location = new System.Drawing.Point(285, 98);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 0;
            btnClose.Text = "Zapri";
            btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // about1
            // 
            about1.BackColor = System.Drawing.Color.White;
            about1.Location = new System.Drawing.Point(12, 9);
            about1.Name = "about1";
            about1.Size = new System.Drawing.Size(279, 83);
            about1.TabIndex = 9;
            // 
            // loading1
            // 
            loading1.Location = new System.Drawing.Point(155, 64);
            loading1.Name = "loading1";
            loading1.Size = new System.Drawing.Size(188, 16);
            loading1.TabIndex = 10;
            // 
            // FrmConnect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(372, 133);
            ControlBox = false;
            Controls.Add(loading1);
            Controls.Add(about1);
            Controls.Add(btnClose);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FrmConnect";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += new System.EventHandler(FrmConnect_Load);
            ResumeLayout(false);
        }
        #endregion

        private void FrmConnect_Load(object sender, EventArgs e)
        {
            ThreadStart ts;
            TimerCallback timerDelegate;

            if (Properties.Settings.Default.LogIn_RememberMe &&
                !string.IsNullOrEmpty(Properties.Settings.Default.LogIn_Username) &&
                !string.IsNullOrEmpty(Properties.Settings.Default.LogIn_Password))
            {
                loading1.Text = string.Format(Translation.Connect_AutoLogin, Properties.Settings.Default.LogIn_Username);
                ts = new ThreadStart(LogInThread);
                timerDelegate = new TimerCallback(LogInThreadTimeOut);
            }
            else
            {
                loading1.Text = Translation.Connect_AnonymousLogin;
                ts = new ThreadStart(LogInAnonymousThread);
                timerDelegate = new TimerCallback(LogInAnonymousThreadTimeOut);
            }

            loading1.Start();
            thread = new Thread(ts);
            // Due after 30000 ms with an infinite period, so it fires once at most; the timer is
            // created before the thread starts, so the worker can dispose it.
            timer = new System.Threading.Timer(timerDelegate, null, 30000, Timeout.Infinite);
            thread.Start();
        }
    }
}
