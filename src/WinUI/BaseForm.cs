using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using WinUI.WS;

namespace WinUI
{
    /// <summary>
    /// Base of the program's windows: its message boxes and its calls to the service, which share
    /// the session of the last sign-in.
    /// </summary>
    public class BaseForm : Form
    {
        private static Guid m_Session;
        private static bool m_IsAnonymous = true;

        /// <summary>
        /// The program's version, as the service and the update site compare it.
        /// </summary>
        public static string Version
        {
            get { return typeof(BaseForm).Assembly.GetName().Version.ToString(); }
        }

        public static Guid Session
        {
            get { return m_Session; }
        }

        public bool IsAnonymous
        {
            get { return m_IsAnonymous; }
        }

        #region Message boxes
        public DialogResult ShowInfo(string text)
        {
            return MessageBox.Show(this, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult ShowWarning(string text)
        {
            return ShowWarning(this, text);
        }

        public DialogResult ShowWarning(string text, string details)
        {
            return ShowWarning(this, text + Environment.NewLine + Environment.NewLine + details);
        }

        public DialogResult ShowError(string text, string details)
        {
            return MessageBox.Show(this, text + Environment.NewLine + Environment.NewLine + details, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public DialogResult ShowQuestion(string text)
        {
            return ShowQuestion(this, "{0}", text);
        }

        public static DialogResult ShowQuestion(IWin32Window owner, string format, params object[] args)
        {
            return MessageBox.Show(owner, string.Format(format, args), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowWarning(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region Service
        private delegate bool SignInCall(Service service, out Guid session, out string error);

        /// <summary>
        /// Keeps the session of a successful sign-in. A service that can't be reached or errs
        /// gives its message as the error.
        /// </summary>
        private static bool SignIn(bool anonymous, SignInCall call, out string error)
        {
            try
            {
                using (Service service = new Service())
                {
                    Guid session;
                    bool success = call(service, out session, out error);
                    if (success)
                    {
                        m_Session = session;
                        m_IsAnonymous = anonymous;
                    }
                    return success;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Signs the user in; false with a null error means a wrong user name or password.
        /// </summary>
        public bool LogIn(string username, string passwordHash, out string error)
        {
            return SignIn(false, delegate(Service service, out Guid session, out string serviceError)
            {
                return service.LogIn(username, passwordHash, Version, out session, out serviceError);
            }, out error);
        }

        public bool LogInAnonymous(out string error)
        {
            return SignIn(true, delegate(Service service, out Guid session, out string serviceError)
            {
                return service.LogInAnonymous(Version, out session, out serviceError);
            }, out error);
        }

        /// <summary>
        /// Sends a comment in the session of the sign-in; the owner shows the wait cursor meanwhile.
        /// </summary>
        public bool SendComment(Control owner, string subject, string email, string message, out string error)
        {
            owner.Cursor = Cursors.WaitCursor;
            try
            {
                using (Service service = new Service())
                {
                    return service.SendComment(m_Session, subject, email, message, out error);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
            finally
            {
                owner.Cursor = Cursors.Default;
            }
        }

        public bool SearchSubtitles(string videoHash, out Subtitle[] subtitles, out string error)
        {
            try
            {
                using (Service service = new Service())
                {
                    return service.SearchSubtitles(m_Session, videoHash, out subtitles, out error);
                }
            }
            catch (Exception ex)
            {
                subtitles = null;
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The text's MD5 in lower-case hex, as the service keeps passwords.
        /// </summary>
        public static string ToHash(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hash = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    hash.Append(b.ToString("x2"));
                }
                return hash.ToString();
            }
        }
        #endregion
    }
}
