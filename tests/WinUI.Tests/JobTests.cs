using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ListControl = BinaryComponents.SuperList.ListControl;
using Microsoft.Win32;
using WinUI.Controls;
using WinUI.MyUtility;
using WinUI.Properties;
using Xunit;

namespace WinUI.Tests
{
    /// <summary>
    /// One test a job of the program, each run as its user runs it, against the service's stand-in.
    /// </summary>
    [Collection("Service")]
    public class JobTests
    {
        private readonly ServiceFixture m_Service;

        public JobTests(ServiceFixture service)
        {
            m_Service = service;
            Settings.Default.LogIn_RememberMe = false;
            new BaseForm().LogInAnonymous(out _);
        }

        [Fact]
        public void SplashSignsInTheRememberedUser()
        {
            Settings.Default.LogIn_RememberMe = true;
            Settings.Default.LogIn_Username = "demo";
            Settings.Default.LogIn_Password = "demo123";
            // The wait handle lets the test learn that UserLogIn fired; anonymous starts true so
            // the assertion fails unless a named sign-in is reported.
            ManualResetEvent signedIn = new ManualResetEvent(false);
            bool anonymous = true;
            AppEvents.UserLogInDelegate handler = (sender, isAnonymous) => { anonymous = isAnonymous; signedIn.Set(); };
            Globals.Events.UserLogIn += handler;
            try
            {
                Ui.Run(() => Application.Run(new FrmConnect()));
                // Application.Run blocks until the splash closes; the event then gets up to one
                // more second to arrive.
                Assert.True(signedIn.WaitOne(1000));
                Assert.False(anonymous);
            }
            finally
            {
                // Globals.Events outlives the test, so a handler left attached would keep writing
                // to this test's locals during later tests.
                Globals.Events.UserLogIn -= handler;
            }
        }

        [Fact]
        public void TabShowsItsPageAndToolStrip()
        {
            // Every value starts opposite to what is asserted, so a Shown handler that never runs
            // fails each check.
            bool settingsShown = false, resultsShown = true;
            string container = null, button = null;
            string[] shownAfterReturn = null;
            Ui.RunMain(null, form =>
            {
                // Switching to Settings should show its page, hide the search results page and
                // register a toolbar hosted in toolbarContainer.
                Globals.RibbonCtrl.SwitchTab("Settings");
                settingsShown = Ui.Find<BasePage>(form, "Settings").Visible;
                resultsShown = Ui.Find<BasePage>(form, "SearchResults").Visible;
                ToolStrip toolbar = Globals.RibbonCtrl.RegisteredToolbar;
                container = toolbar.Parent.Name;
                button = toolbar.Items["btnApply"].Text;
                // Switching back must replace the Settings toolbar, not add to it: the container
                // is expected to hold exactly one strip, whose first item is the contact-us
                // button.
                Globals.RibbonCtrl.SwitchTab("SearchResults");
                shownAfterReturn = Ui.Find<Panel>(form, "toolbarContainer").Controls.Cast<ToolStrip>().Select(strip => strip.Items[0].Text).ToArray();
            });
            Assert.True(settingsShown);
            Assert.False(resultsShown);
            Assert.Equal("toolbarContainer", container);
            Assert.Equal(Translation.Settings_Toolbar_SaveAndApplyChanges, button);
            Assert.Equal(new[] { Translation.Main_Toolbar_ContactUs }, shownAfterReturn);
        }

        [Fact]
        public void SettingsPageSavesWhatItShows()
        {
            // Any existing file serves as the custom player; the test assembly is used because a
            // missing path is refused, as RuleTests shows.
            string player = typeof(JobTests).Assembly.Location;
            Ui.RunMain(null, form =>
            {
                Globals.RibbonCtrl.SwitchTab("Settings");
                Ui.Find<RadioButton>(form, "rbDownloadsVideo").Checked = true;
                ComboBox videoApp = Ui.Find<ComboBox>(form, "cbVideoApp");
                // Single throws unless exactly one entry has the value Custom, so a missing or
                // doubled entry fails here instead of picking another player.
                videoApp.SelectedItem = videoApp.Items.Cast<Types.ListItem>().Single(item => (item.Value as string) == "Custom");
                Ui.Find<TextBox>(form, "txtAppPath").Text = player;
                Ui.Find<TextBox>(form, "txtAppParameters").Text = "\"{0}\" \"{1}\"";
                Ui.Find<TextBox>(form, "txtSemiAutomaticSearchIgnoreWords").Text = "HDTV XVID";
                Ui.Find<CheckBox>(form, "cbAutoDeleteSubtitles").Checked = true;
                Ui.Find<RadioButton>(form, "rbAutoDeleteNewSearchDelete").Checked = true;
                Ui.Find<RadioButton>(form, "rbEncodingCodePage").Checked = true;
                Ui.Find<TextBox>(form, "txtEncodingCodePage").Text = "852";
                // Reload below re-reads the stored settings, so each assertion proves the value
                // was saved by Apply, not just set in memory.
                Globals.RibbonCtrl.RegisteredToolbar.Items["btnApply"].PerformClick();
            });
            Settings.Default.Reload();
            Assert.Equal(Types.DownloadLocation.VideoFolder, Settings.Default.DownloadType);
            Assert.Equal("Custom", Settings.Default.VideoApp);
            Assert.Equal(player, Settings.Default.VideoApp_Path);
            Assert.Equal("\"{0}\" \"{1}\"", Settings.Default.VideoApp_Params);
            Assert.Equal("HDTV XVID", Settings.Default.SemiAutomaticSearchIgnoreWords);
            Assert.True(Settings.Default.AutoDelete);
            // The radio button named for deleting on a new search maps to the Automatic value.
            Assert.Equal(Types.AutoDeleteOnNewSearch.Automatic, Settings.Default.AutoDeleteOnNewSearch);
            Assert.Equal(Types.Encoding.CustomCodePage, Settings.Default.SubtitleEncoding);
            Assert.Equal(852, Settings.Default.SubtitleEncoding_Custom);
        }

        [Fact]
        public void ContextMenuEntryIsRegisteredAndRemoved()
        {
            string command = null;
            bool removed = false;
            Ui.RunMain(null, form =>
            {
                Globals.RibbonCtrl.SwitchTab("Settings");
                Ui.Find<CheckBox>(form, "cbContextMenu").Checked = true;
                Globals.RibbonCtrl.RegisteredToolbar.Items["btnApply"].PerformClick();
                // Applying with the box checked writes a per-user shell verb for .avi files; the
                // default value of its command key holds the command line.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Classes\SystemFileAssociations\.avi\shell\SubtitlesClient\command"))
                {
                    command = (string)key.GetValue(string.Empty);
                }
                // Unchecking and applying again must remove the entry, which also leaves the
                // registry as the test found it.
                Ui.Find<CheckBox>(form, "cbContextMenu").Checked = false;
                Globals.RibbonCtrl.RegisteredToolbar.Items["btnApply"].PerformClick();
                removed = !MyUtility.Explorer.ContextMenu.IsRegistered(".avi", "SubtitlesClient");
            });
            // Expected command: the running executable's path in quotes, then file="%L", where %L
            // is the shell's placeholder for the clicked file's long name.
            Assert.Equal(string.Format("\"{0}\" file=\"%L\"", System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName), command);
            Assert.True(removed);
        }

        [Fact]
        public void VideoGetsItsSubtitlesListed()
        {
            MySuperListMovies list = null;
            // Passing a file makes the main window search for that video; list is read once the
            // window has shown.
            Ui.RunMain(ServiceFixture.Data + "sample.avi", form => list = Ui.Find<MySuperListMovies>(form, "listMovies"));
            Assert.Equal(new[] { "Vzorčni film", "Vzorčna serija" }, list.Items.Cast<SuperListItem.Data>().Select(data => data.Subtitle.Title));
            Assert.True(list.ColumnLinkedVisible);
            Assert.Equal(Translation.Common_SearchResults_Column_Linked, list.Columns.Single(column => column.Name == "Linked").Caption);
            // ItemValueAccessor turns a row into its cell text; the first result is expected to be
            // linked to this video, shown as the translated yes.
            Assert.Equal(Translation.Common_Yes, list.Columns.Single(column => column.Name == "Linked").ItemValueAccessor(list.Items[0]));
        }

        [Fact]
        public void ContactUsSendsTheMessage()
        {
            // Ui.Run answers each message box with OK and returns its text, so a single success
            // box is expected.
            var boxes = Ui.Run(() =>
            {
                using (FrmContactUs form = new FrmContactUs())
                {
                    Ui.Find<TextBox>(form, "txtSubject").Text = "Pozdrav";
                    Ui.Find<TextBox>(form, "txtEmail").Text = "uporabnik@example.com";
                    Ui.Find<TextBox>(form, "txtMessage").Text = "Lep program.";
                    Ui.Click(Ui.Find<Controls.Button.Button>(form, "btnSend"));
                }
            });
            Assert.Equal(new[] { Translation.ContactUs_Info_MessageSuccessfullySent }, boxes);
            Assert.Contains("Pozdrav\tuporabnik@example.com\tLep program.", File.ReadAllText(m_Service.CommentsFile));
        }

        /// <summary>
        /// Lets the test run AutoUpdate's check and download steps one by one without installing
        /// anything.
        /// </summary>
        private class Update : AutoUpdate
        {
            public Update(string version) : base(version)
            {
            }

            public bool Download()
            {
                // Short-circuits: it downloads only when the site offers a newer version, and
                // succeeds only if the downloaded files then count locally as that newer version.
                return IsNewVersionAvailable() && StartDownloading() && IsLocalNewVersionAvailable();
            }

            public bool NewerOnSite()
            {
                return IsNewVersionAvailable();
            }
        }

        [Fact]
        public void NewerVersionIsDownloaded()
        {
            try
            {
                Assert.True(new Update(BaseForm.Version).Download());
                Assert.True(File.Exists(Path.Combine(AutoUpdate.DownloadLocation, "SubDownloader.Updater.exe")));
                Assert.False(new Update("1.3.0").NewerOnSite());

                // A Files.xml cut short by an interrupted download is no downloaded version.
                File.WriteAllText(Path.Combine(AutoUpdate.DownloadLocation, "Files.xml"), "<SubDownloader version=\"1.3");
                // InstallNewVersion runs inside Ui.Run because its refusal is shown in a message
                // box.
                Assert.Equal(new[] { Translation.Update_Warning_IncompleteDownload }, Ui.Run(() => new AutoUpdate(BaseForm.Version).InstallNewVersion()));
            }
            finally
            {
                // Deleted even when an assertion fails, so no later test or run starts with a
                // downloaded version present.
                Directory.Delete(AutoUpdate.DownloadLocation, true);
            }
        }

        [Fact]
        public void StatusShowsTheUsersOnline()
        {
            int before = new SubtitlesClient.SubtitlesClient().GetNumberOfOnlineUsers(BaseForm.Session, BaseForm.Version);
            new BaseForm().LogInAnonymous(out _);
            Assert.Equal(before + 1, new SubtitlesClient.SubtitlesClient().GetNumberOfOnlineUsers(BaseForm.Session, BaseForm.Version));
        }

        [Fact]
        public void TestWindowShowsNineSamples()
        {
            ListControl list = null;
            Ui.Run(() =>
            {
                Test form = new Test();
                // Shown fires once the form's controls exist; the list is captured there and
                // closing the form ends Application.Run.
                form.Shown += delegate { list = (ListControl)form.Controls[0]; form.Close(); };
                Application.Run(form);
            });
            Assert.Equal(9, list.Items.Count);
            Assert.Equal(12, list.Columns.Count);
            // The third sample's row tooltip is its three lines joined with \n.
            Assert.Equal("različica 1\nrazličica 2\nrazličica 3", list.RowToolTipAccessor(list.Items[2]));
        }
    }
}
