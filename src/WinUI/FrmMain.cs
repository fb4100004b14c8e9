/*
 * Builds the main window from a ribbon of tabs, a page container and a status strip, and links
 * each tab to the page whose Name it carries. When the window is first shown, it raises
 * LanguageChanged so the pages translate and shows the selected tab's page. It then asks for the
 * online user count, starts the updater, and searches subtitles for a file given on construction.
 * FindSubtitles runs the hash and the service call on a worker thread behind a modal loading form.
 * Updater notices come in off the UI thread and are passed to it with BeginInvoke; clicking a
 * notice downloads or installs.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Utility.Video;
using WinUI.Controls;
using WinUI.Controls.SimpleRibbon;
using WinUI.MyUtility;
using WinUI.WS;

namespace WinUI
{
    /// <summary>
    /// The main window: a tab a page, the shown page's tool strip under the tabs, and a status
    /// strip with the users online and the notices of the self-update.
    /// </summary>
    public class FrmMain : BaseForm
    {
        private RibbonTabs ribbonTabs;
        private Panel toolbarContainer;
        private Panel pageContainer;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblOnlineUsers;
        private ToolStripStatusLabel lblNewVersion;
        private PageSearchResults pageSearchResults;
        private PageSettings pageSettings;

        private readonly string m_File;
        private readonly SubtitlesClient.SubtitlesClient m_Client = new SubtitlesClient.SubtitlesClient();
        private readonly AutoUpdate m_AutoUpdate = new AutoUpdate(Version);
        private AutoUpdate.NewVersionType m_NewVersionType = AutoUpdate.NewVersionType.NotAvailable;

        /// <param name="file">A video to find subtitles for once the window shows, or null.</param>
        public FrmMain(string file)
        {
            m_File = file;
            InitializeComponent();

            // This is set before any page is shown, since PageSearchResults.OnDisplayed registers
            // its tool strip through Globals.RibbonCtrl.
            Globals.RibbonCtrl = ribbonTabs;
            // Tab names are the page Names set in InitializeComponent, which ShowPage matches
            // against.
            ribbonTabs.Items.Add(new RibbonTabs.RibbonMenuItem(pageSearchResults.Name, Translation.Main_Tab_SearchResults));
            ribbonTabs.Items.Add(new RibbonTabs.RibbonMenuItem(pageSettings.Name, Translation.Main_Tab_Settings));
            ribbonTabs.Initialize(null);

            m_Client.GetNumberOfOnlineUsersCompleted += new SubtitlesClient.GetNumberOfOnlineUsersCompletedEventHandler(m_Client_GetNumberOfOnlineUsersCompleted);
            m_AutoUpdate.NewVersionAvailable += new AutoUpdate.NewVersionAvailableDelegate(m_AutoUpdate_NewVersionAvailable);
        }

        private void InitializeComponent()
        {
            ribbonTabs = new RibbonTabs();
            toolbarContainer = new Panel();
            pageContainer = new Panel();
            statusStrip = new StatusStrip();
            lblOnlineUsers = new ToolStripStatusLabel();
            lblNewVersion = new ToolStripStatusLabel();
            pageSearchResults = new PageSearchResults(this);
            pageSettings = new PageSettings(this);
            SuspendLayout();
            // 
            // ribbonTabs
            // 
            ribbonTabs.Controls.Add(toolbarContainer);
            ribbonTabs.Dock = DockStyle.Top;
            ribbonTabs.Height = RibbonTab.TABHEIGHT + 34;
            ribbonTabs.Click += new EventHandler(ribbonTabs_Click);
            // 
            // toolbarContainer
            // 
            toolbarContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            toolbarContainer.BackColor = System.Drawing.Color.Transparent;
            toolbarContainer.Location = new System.Drawing.Point(3, RibbonTab.TABHEIGHT + 4);
            toolbarContainer.Name = "toolbarContainer";
            toolbarContainer.Size = new System.Drawing.Size(ribbonTabs.Width - 6, 28);
            // 
            // pages
            // 
            pageSearchResults.Dock = DockStyle.Fill;
            pageSearchResults.Name = "SearchResults";
            pageSettings.Dock = DockStyle.Fill;
            pageSettings.Name = "Settings";
            pageSettings.Visible = false;
            pageContainer.Controls.Add(pageSearchResults);
            pageContainer.Controls.Add(pageSettings);
            pageContainer.Dock = DockStyle.Fill;
            // 
            // statusStrip
            // 
            lblOnlineUsers.Image = Properties.Resources.StatusBarOnlineUsers;
            lblNewVersion.Image = Properties.Resources.StatusBarInfo;
            lblNewVersion.IsLink = true;
            lblNewVersion.Visible = false;
            lblNewVersion.Click += new EventHandler(lblNewVersion_Click);
            statusStrip.Items.AddRange(new ToolStripItem[] { lblOnlineUsers, lblNewVersion });
            // 
            // FrmMain
            // 
            ClientSize = new System.Drawing.Size(800, 700);
            Controls.Add(pageContainer);
            Controls.Add(ribbonTabs);
            Controls.Add(statusStrip);
            Name = "FrmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Application.ProductName;
            Shown += new EventHandler(FrmMain_Shown);
            FormClosed += new FormClosedEventHandler(FrmMain_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The pages and the list take their texts now that the list has built its columns.
            Globals.Events.OnLanguageChanged("sl");
            // Shows the page of whichever tab the ribbon has selected after Initialize, so that
            // page registers its tool strip.
            ShowPage(ribbonTabs.SelectedTab.Name);

            m_Client.GetNumberOfOnlineUsersAsync(Session, Version);
            m_AutoUpdate.Start();

            if (m_File != null)
            {
                FindSubtitles(m_File);
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The updater is started on Shown and stopped here when the window closes.
            m_AutoUpdate.Stop();
        }

        private void ribbonTabs_Click(object sender, EventArgs e)
        {
            RibbonTabs.SelectedRibbonTabArgs args = e as RibbonTabs.SelectedRibbonTabArgs;
            // Other clicks, which carry no SelectedRibbonTabArgs, leave the page as it is.
            if (args != null)
            {
                ShowPage(args.SelectedRibbonTab.Name);
            }
        }

        /// <summary>
        /// Shows the page of that tab alone, and lets it register its tool strip.
        /// </summary>
        private void ShowPage(string name)
        {
            // The foreach casts each child to BasePage, so pageContainer must hold only pages;
            // each page whose Name matches is shown and gets OnDisplayed.
            foreach (BasePage page in pageContainer.Controls)
            {
                page.Visible = page.Name == name;
                if (page.Visible)
                {
                    page.OnDisplayed();
                }
            }
        }

        /// <summary>
        /// Computes the video's hash and asks the service for its subtitles while FrmLoading shows,
        /// then lists them.
        /// </summary>
        public void FindSubtitles(string file)
        {
            // The worker thread writes these locals, and they are read only after ShowDialog
            // returns.
            Subtitle[] subtitles = null;
            string error = null;
            bool success = false;
            using (FrmLoading loading = new FrmLoading())
            {
                loading.Shown += delegate
                {
                    // The worker starts on Shown, so the Close it posts comes after the dialog is
                    // open.
                    new Thread(delegate()
                    {
                        success = SearchSubtitles(Checksum.Compute(file), out subtitles, out error);
                        // Close goes through BeginInvoke because the form must be closed on its
                        // own UI thread, and closing it ends ShowDialog.
                        loading.BeginInvoke(new MethodInvoker(loading.Close));
                    }).Start();
                };
                loading.ShowDialog(this);
            }

            if (!success)
            {
                // The error carries the service's message or the message of the caught exception.
                ShowError(Translation.Main_Error_SearchFailed, error);
                return;
            }
            ribbonTabs.SwitchTab(pageSearchResults.Name);
            pageSearchResults.ShowSubtitles(subtitles);
        }

        private void m_Client_GetNumberOfOnlineUsersCompleted(object sender, SubtitlesClient.GetNumberOfOnlineUsersCompletedEventArgs e)
        {
            // A failed or cancelled request leaves the label as it was.
            if (e.Error == null && !e.Cancelled)
            {
                lblOnlineUsers.Text = string.Format(Translation.Main_StatusBar_OnlineUsers, e.Result);
            }
        }

        /// <summary>
        /// Comes on the updater's thread; the notice is shown on the window's.
        /// </summary>
        private void m_AutoUpdate_NewVersionAvailable(object sender, AutoUpdate.NewVersionType type, string args)
        {
            // BeginInvoke needs the window's handle, so a notice that comes before the handle
            // exists or after disposal is dropped.
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            BeginInvoke(new MethodInvoker(delegate
            {
                m_NewVersionType = type;
                lblNewVersion.Visible = type != AutoUpdate.NewVersionType.NotAvailable;
                // Any type other than ReadyForDownload gets the install text, though NotAvailable
                // hides the label anyway.
                lblNewVersion.Text = type == AutoUpdate.NewVersionType.ReadyForDownload
                    ? string.Format(Translation.Main_StatusBar_ReadyForDownload, args)
                    : string.Format(Translation.Main_StatusBar_ReadyForInstall, args);
            }));
        }

        private void lblNewVersion_Click(object sender, EventArgs e)
        {
            if (m_NewVersionType == AutoUpdate.NewVersionType.ReadyForDownload)
            {
                // The label stays hidden while downloading, until a later notice from the updater
                // sets it visible again.
                lblNewVersion.Visible = false;
                m_AutoUpdate.DownloadNewVersion();
            }
            else if (m_NewVersionType == AutoUpdate.NewVersionType.ReadyForInstall)
            {
                // With NotAvailable, a click does nothing.
                m_AutoUpdate.InstallNewVersion();
            }
        }
    }
}
