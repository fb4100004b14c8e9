using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Utility.Video;
using WinUI.Properties;
using Xunit;

namespace WinUI.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    [Collection("Service")]
    public class RuleTests
    {
        private readonly ServiceFixture m_Service;

        public RuleTests(ServiceFixture service)
        {
            m_Service = service;
            new BaseForm().LogInAnonymous(out _);
        }

        /// <summary>
        /// Writes the bytes to a new temp file and returns its path, for Checksum.Compute, which
        /// takes a path.
        /// </summary>
        private static string TempFile(byte[] content)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>
        /// Builds a RIFF file: the tag RIFF, a 32-bit size in machine byte order (little-endian on
        /// x86, as RIFF uses), then the form type and chunks; the size excludes the 8-byte header,
        /// e.g. a form type with one 12-byte chunk gives 4 + 12 = 16.
        /// </summary>
        private static byte[] Riff(string type, params byte[][] chunks)
        {
            byte[] body = Encoding.ASCII.GetBytes(type).Concat(chunks.SelectMany(c => c)).ToArray();
            return Encoding.ASCII.GetBytes("RIFF").Concat(BitConverter.GetBytes(body.Length)).Concat(body).ToArray();
        }

        /// <summary>
        /// Builds a chunk: four-character id, 32-bit data length, data, then one zero byte when the
        /// length is odd, because chunks are word aligned; the stored length excludes the pad, so 3
        /// data bytes take 8 + 3 + 1 = 12 bytes.
        /// </summary>
        private static byte[] Chunk(string id, byte[] data)
        {
            byte[] padding = new byte[data.Length % 2];
            return Encoding.ASCII.GetBytes(id).Concat(BitConverter.GetBytes(data.Length)).Concat(data).Concat(padding).ToArray();
        }

        /// <summary>
        /// The hash as its layout says: a zero byte, the running time and the low six bytes of the
        /// size (both big-endian), the MD5 of the file, and the sum of those bytes.
        /// </summary>
        private static string ExpectedHash(byte[] file, short seconds)
        {
            // Layout: 0, seconds high byte, seconds low byte, then the length's little-endian
            // bytes cut to the low six and reversed to big-endian, then the 16-byte MD5, 25 bytes
            // in all.
            byte[] bytes = new byte[] { 0, (byte)(seconds >> 8), (byte)seconds }
                .Concat(BitConverter.GetBytes((long)file.Length).Take(6).Reverse())
                .Concat(MD5.Create().ComputeHash(file)).ToArray();
            // The control byte is the sum of those 25 bytes modulo 256, e.g. a sum of 300 gives
            // 44, making 26 bytes or 52 hex digits.
            bytes = bytes.Concat(new[] { (byte)(bytes.Sum(b => b) % 256) }).ToArray();
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        [Fact]
        public void HashCarriesTheRunningTimeOfAnAviOnly()
        {
            // 2250 frames of 40 ms are 90 s; an odd-sized chunk before the header is padded.
            byte[] header = new byte[56];
            // In the 56-byte main AVI header, offset 0 holds microseconds per frame and offset 16
            // the total frame count.
            BitConverter.GetBytes(40000).CopyTo(header, 0);
            BitConverter.GetBytes(2250).CopyTo(header, 16);
            // The 3-byte JUNK chunk carries a pad byte, so a reader must step 12 bytes, not 11, to
            // reach the LIST hdrl that holds avih.
            byte[] avi = Riff("AVI ", Chunk("JUNK", new byte[3]), Chunk("LIST", Encoding.ASCII.GetBytes("hdrl").Concat(Chunk("avih", header)).ToArray()));
            // A RIFF file of another form type and a file that isn't RIFF at all both hash with a
            // running time of 0.
            byte[] wave = Riff("WAVE", Chunk("fmt ", new byte[16]));
            byte[] text = Encoding.ASCII.GetBytes("not a video");

            Assert.Equal(ExpectedHash(avi, 90), Checksum.Compute(TempFile(avi)));
            Assert.Equal(ExpectedHash(wave, 0), Checksum.Compute(TempFile(wave)));
            Assert.Equal(ExpectedHash(text, 0), Checksum.Compute(TempFile(text)));
            // A missing file yields null instead of an exception.
            Assert.Null(Checksum.Compute(Path.Combine(Path.GetTempPath(), "no-such-video.avi")));
        }

        [Fact]
        public void ControlByteGuardsTheHash()
        {
            string hash = Checksum.Compute(ServiceFixture.Data + "sample.avi");
            Assert.True(Checksum.IsControlByteValid(hash));
            // Upper-case hex is accepted as well.
            Assert.True(Checksum.IsControlByteValid(hash.ToUpper()));
            // Swapping the last byte breaks the check; 01 is used when the hash already ends in
            // 00, so the byte always changes.
            Assert.False(Checksum.IsControlByteValid(hash.Substring(0, 50) + (hash.EndsWith("00") ? "01" : "00")));
            // Digits that aren't hex give false rather than an exception.
            Assert.False(Checksum.IsControlByteValid(hash.Substring(0, 50) + "zz"));
            Assert.False(Checksum.IsControlByteValid(hash.Substring(2)));
        }

        [Fact]
        public void WrongPasswordMakesTheSplashOfferAnonymousSignIn()
        {
            Settings.Default.LogIn_RememberMe = true;
            Settings.Default.LogIn_Username = "demo";
            Settings.Default.LogIn_Password = "wrong";
            string error;
            // A rejected password gives false with a null error, unlike the service failures
            // tested below, which return error text.
            Assert.False(new BaseForm().LogIn("demo", BaseForm.ToHash("wrong"), out error));
            Assert.Null(error);

            bool anonymous = false;
            AppEvents.UserLogInDelegate handler = (sender, isAnonymous) => anonymous = isAnonymous;
            Globals.Events.UserLogIn += handler;
            try
            {
                // Answering Yes accepts the offered anonymous sign-in.
                var boxes = Ui.Run(() => Application.Run(new FrmConnect()), DialogResult.Yes);
                Assert.Equal(new[] { Translation.Connect_Question_TryAnonymousLogin }, boxes);
                // Half a second is allowed for UserLogIn to arrive after the answer.
                Thread.Sleep(500);
                Assert.True(anonymous);
                // The remembered wrong password is expected to be cleared.
                Assert.Equal(string.Empty, Settings.Default.LogIn_Password);
            }
            finally
            {
                Globals.Events.UserLogIn -= handler;
            }
        }

        /// <summary>
        /// Runs the sign-in against the service at that address.
        /// </summary>
        private static string LogInError(string url)
        {
            string saved = Settings.Default.WS_Service;
            Settings.Default["WS_Service"] = url;
            try
            {
                string error;
                Assert.False(new BaseForm().LogInAnonymous(out error));
                return error;
            }
            finally
            {
                Settings.Default["WS_Service"] = saved;
            }
        }

        [Fact]
        public void SignInReportsAnOldClientAndAnUnreachableService()
        {
            string data = Path.GetTempFileName();
            // The copied sample data demands a lowest client version of 99.0, far above this
            // client's version.
            File.WriteAllText(data, File.ReadAllText(ServiceFixture.Data + "data.xml").Replace("lowestClientVersion=\"1.0.0\"", "lowestClientVersion=\"99.0\""));
            Service.StandIn strict = new Service.StandIn(8741, data, ServiceFixture.Data + "update", m_Service.CommentsFile);
            strict.Start();
            try
            {
                Assert.Equal(Types.WS_Errors.NewVersionRequired, LogInError("http://127.0.0.1:8741/Service.asmx"));
            }
            finally
            {
                strict.Stop();
            }
            // These tests start nothing on port 8742, so sign-in must fail with some error text;
            // its wording isn't checked.
            Assert.False(string.IsNullOrEmpty(LogInError("http://127.0.0.1:8742/Service.asmx")));
        }

        [Fact]
        public void SplashShowsTheTimeoutOfAServiceThatDoesNotAnswer()
        {
            // A listener that is started but never answers makes the request run to its timeout
            // instead of failing at once like a closed port.
            TcpListener silent = new TcpListener(System.Net.IPAddress.Loopback, 8743);
            silent.Start();
            string saved = Settings.Default.WS_Service;
            Settings.Default["WS_Service"] = "http://127.0.0.1:8743/Service.asmx";
            Settings.Default.LogIn_RememberMe = false;
            try
            {
                var boxes = Ui.Run(() =>
                {
                    FrmConnect form = new FrmConnect();
                    // The 40-second limit keeps a timeout that is never reported from hanging the
                    // run.
                    DateTime end = DateTime.Now.AddSeconds(40);
                    System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 500 };
                    closer.Tick += delegate
                    {
                        // Closed once the failure has been told, or when it is not told in time.
                        if ((Ui.Find<Controls.Button.Button>(form, "btnClose").Visible && Application.OpenForms.Count == 1) || DateTime.Now > end)
                        {
                            closer.Stop();
                            form.Close();
                        }
                    };
                    closer.Start();
                    Application.Run(form);
                });
                // One message box is expected, joining the general error and the timeout text with
                // a blank line.
                Assert.Equal(new[] { Translation.Connect_ErrorOccured + Environment.NewLine + Environment.NewLine + Translation.Connect_Error_TimeOut }, boxes);
            }
            finally
            {
                Settings.Default["WS_Service"] = saved;
                silent.Stop();
            }
        }

        [Fact]
        public void SettingsPageRefusesWhatItCannotUse()
        {
            // Known values are saved first, so after Reload the assertions show that the refused
            // Apply saved nothing.
            Settings.Default.DownloadType = Types.DownloadLocation.VideoFolder;
            Settings.Default.VideoApp = string.Empty;
            Settings.Default.Save();
            var boxes = Ui.RunMain(null, form =>
            {
                Globals.RibbonCtrl.SwitchTab("Settings");
                Ui.Find<RadioButton>(form, "rbDownloadsPredefined").Checked = true;
                Ui.Find<TextBox>(form, "txtDownloadsFolder").Text = Path.Combine(Path.GetTempPath(), "no-such-folder");
                ComboBox videoApp = Ui.Find<ComboBox>(form, "cbVideoApp");
                videoApp.SelectedItem = videoApp.Items.Cast<Types.ListItem>().Single(item => (item.Value as string) == "Custom");
                Ui.Find<TextBox>(form, "txtAppPath").Text = Path.Combine(Path.GetTempPath(), "no-such-player.exe");
                // Three bad inputs: a missing download folder, a missing custom player and code
                // page 99999.
                Ui.Find<TextBox>(form, "txtEncodingCodePage").Text = "99999";
                Globals.RibbonCtrl.RegisteredToolbar.Items["btnApply"].PerformClick();
            });
            // Only two boxes are expected, folder then player; the code page raises none, yet is
            // not saved either.
            Assert.Equal(new[] { Translation.Settings_Warning_DownloadFolderNotValid, Translation.Settings_Warning_SelectValidVideoAppPath }, boxes);
            Settings.Default.Reload();
            Assert.Equal(Types.DownloadLocation.VideoFolder, Settings.Default.DownloadType);
            Assert.Equal(string.Empty, Settings.Default.VideoApp);
            // The custom code page is expected to read 1250 after the refused Apply, not 99999.
            Assert.Equal(1250, Settings.Default.SubtitleEncoding_Custom);
        }

        [Fact]
        public void KnownPlayerIsTakenOnlyWhereWindowsRegistersIt()
        {
            // The per-user App Paths key through which Windows finds an executable by name; its
            // default value holds the path.
            const string appPath = @"Software\Microsoft\Windows\CurrentVersion\App Paths\vlc.exe";
            // Picks the known player, applies, and returns the message box texts joined by |
            // followed by the saved VideoApp, so one string shows both outcomes.
            Func<string> chooseVlc = () =>
            {
                string saved = null;
                var boxes = Ui.RunMain(null, form =>
                {
                    Globals.RibbonCtrl.SwitchTab("Settings");
                    ComboBox videoApp = Ui.Find<ComboBox>(form, "cbVideoApp");
                    videoApp.SelectedItem = videoApp.Items.Cast<Types.ListItem>().Single(item => (item.Value as string) == "VLC");
                    Globals.RibbonCtrl.RegisteredToolbar.Items["btnApply"].PerformClick();
                    saved = Settings.Default.VideoApp;
                });
                return string.Join("|", boxes) + saved;
            };
            Settings.Default.VideoApp = string.Empty;
            // Without the registration the choice is refused with a warning and VideoApp stays
            // empty, so only the warning text comes back.
            Registry.CurrentUser.DeleteSubKeyTree(appPath, false);
            Assert.Equal(Translation.Settings_Warning_AutoVideoAppPathNotFound, chooseVlc());

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(appPath))
            {
                // Any existing file registered as the player's path makes the choice accepted.
                key.SetValue(string.Empty, typeof(RuleTests).Assembly.Location);
            }
            try
            {
                Assert.Equal("VLC", chooseVlc());
                Assert.Equal(typeof(RuleTests).Assembly.Location, MyUtility.VideoApp.GetVideoAppPath());
            }
            finally
            {
                // Removed even on failure so the user's registry keeps no fake player entry.
                Registry.CurrentUser.DeleteSubKeyTree(appPath, false);
            }
        }

        [Fact]
        public void SubtitleItemFreesItselfAndItsFontEitherWay()
        {
            // One item is disposed directly, the other only through its parent, since disposing a
            // Panel disposes the controls it holds.
            Controls.SubtitleItem used = new Controls.SubtitleItem(1);
            using (used)
            {
            }
            Controls.SubtitleItem child = new Controls.SubtitleItem(2);
            using (Panel parent = new Panel())
            {
                parent.Controls.Add(child);
            }
            Assert.True(used.IsDisposed);
            // Reflection reads the private font field; null shows that the item disposed through
            // its parent also released its font.
            Assert.Null(typeof(Controls.SubtitleItem).GetField("m_IndexFont", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(child));
        }

        [Fact]
        public void ContactUsRefusesAnEmptySubject()
        {
            // The file length before sending lets the test show that nothing was appended.
            long sent = new FileInfo(m_Service.CommentsFile).Length;
            var boxes = Ui.Run(() =>
            {
                using (FrmContactUs form = new FrmContactUs())
                {
                    // A subject of only spaces is expected to count as empty.
                    Ui.Find<TextBox>(form, "txtSubject").Text = "   ";
                    Ui.Find<TextBox>(form, "txtMessage").Text = "Sporočilo brez zadeve.";
                    Ui.Click(Ui.Find<Controls.Button.Button>(form, "btnSend"));
                }
            });
            Assert.Equal(new[] { Translation.ContactUs_Warning_SubjectEmpty }, boxes);
            Assert.Equal(sent, new FileInfo(m_Service.CommentsFile).Length);
        }
    }
}
