/*
 * Loads the application settings into the settings page's controls and writes them back when the
 * user applies them. OnDisplayed calls ReadAllSettings each time the page is shown, so the
 * controls always start from the stored values. The Apply handlers call the four Apply methods,
 * one per group box; each writes its values into Properties.Settings.Default. Then the settings
 * are saved once and Globals.Events.OnSettingsLoaded is raised. The video-application combo box is
 * filled once in the constructor, and its Value strings act as keys that ReadVideoApp,
 * ApplyVideoApp and cbVideoApp_SelectedIndexChanged all match against.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace WinUI.Controls
{
    public partial class PageSettings : BasePage
    {
        /// <summary>
        /// Shell key name under which the ".avi" context-menu entry is registered, checked and
        /// unregistered; all three calls must use the same name, or the checkbox and the
        /// registration would stop agreeing.
        /// </summary>
        internal static string ShellKeyName = "SubtitlesClient";

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PageSettings(BaseForm parent)
            : base(parent)
        {
            // Must run first: the designer creates the controls that the rest of the constructor
            // fills.
            InitializeComponent();

            #region Fill External Video Applications

            // The designer adds no items, so clearing here only guarantees the list starts empty
            // before the fixed entries are added.
            cbVideoApp.Items.Clear();

            // The first entry is the "not selected" placeholder, which ApplyVideoApp stores as an
            // empty VideoApp value and ReadVideoApp selects when no app is stored.
            cbVideoApp.Items.Add(WinUI.Types.ListItem.CreateNotSelected());
            // Each item pairs display text with a Value key; the keys ("Custom", "BSPlayer",
            // "GOMPlayer", "KMPlayer", "MPC", "VLC") are compared case-insensitively elsewhere, so
            // renaming one here breaks reading, applying and the parameter presets for it.
            cbVideoApp.Items.Add(new WinUI.Types.ListItem(Translation.Common_Selection_Custom, "Custom"));
            cbVideoApp.Items.Add(new WinUI.Types.ListItem("BS.Player", "BSPlayer"));
            cbVideoApp.Items.Add(new WinUI.Types.ListItem("GOM Player", "GOMPlayer"));
            cbVideoApp.Items.Add(new WinUI.Types.ListItem("KMPlayer", "KMPlayer"));
            cbVideoApp.Items.Add(new WinUI.Types.ListItem("Media Player Classic", "MPC"));
            cbVideoApp.Items.Add(new WinUI.Types.ListItem("VLC media player", "VLC"));

            // Starts on the placeholder; the real stored choice is selected later by ReadVideoApp
            // when the page is displayed.
            Globals.SelectNotSelected(cbVideoApp);

            #endregion

            #region Bind Events

            // Re-labels the page whenever the language changes, so texts set in the designer are
            // only the initial values.
            Globals.Events.LanguageChanged += new AppEvents.LanguageChangedDelegate(Events_LanguageChanged);

            #endregion
        }

        #endregion

        #region Events_LanguageChanged

        /// <summary>
        /// Replaces every translatable caption; preset player names are left as they are, since
        /// they are product names and not translations.
        /// </summary>
        private void Events_LanguageChanged(object sender, string language)
        {
            this.btnApply.Text = Translation.Settings_Toolbar_SaveAndApplyChanges;

            // Explorer
            this.gbExplorer.Text = Translation.Settings_Panel_ExplorerIntegration;
            this.cbContextMenu.Text = Translation.Settings_Panel_ExplorerIntegration_ContextMenu;

            // Downloads
            this.gbDownloads.Text = Translation.Settings_Panel_DownloadFolder;
            this.rbDownloadsManual.Text = Translation.Settings_Panel_DownloadFolder_Manual;
            this.rbDownloadsVideo.Text = Translation.Settings_Panel_DownloadFolder_SameAsVideo;
            this.rbDownloadsPredefined.Text = Translation.Settings_Panel_DownloadFolder_Predefined;
            this.btnSelectDownloadsFolder.Text = Translation.Common_Button_ChooseFile; 

            this.btnSelectApp.Text = Translation.Common_Button_ChooseFile;

            this.lblSubtitleEncoding.Text = Translation.Settings_Panel_OtherSettings_SubtitleEncoding;

            #region ListItems

            for (int i = 0; i < this.cbVideoApp.Items.Count; i++)
            {
                WinUI.Types.ListItem cbLocal = this.cbVideoApp.Items[i] as WinUI.Types.ListItem;
                if (cbLocal != null)
                {
                    // Only the "Custom" and "not selected" items carry translated text, so only
                    // those two are rebuilt with fresh captions; their Value keys stay the same.
                    if (string.Compare(cbLocal.Value as string, "Custom") == 0)
                    {
                        this.cbVideoApp.Items[i] = new WinUI.Types.ListItem(Translation.Common_Selection_Custom, "Custom");
                    }
                    else if (WinUI.Types.ListItem.IsNotSelected(cbLocal))
                    {
                        this.cbVideoApp.Items[i] = WinUI.Types.ListItem.CreateNotSelected();
                    }
                }
            }

            #endregion

            // External Video Application
            this.gbVideoApp.Text = Translation.Settings_ExternalVideoApplication;
            this.label1.Text = Translation.Settings_ExternalVideoApplication_Type;
            this.label2.Text = Translation.Settings_ExternalVideoApplication_Location;
            this.label3.Text = Translation.Settings_ExternalVideoApplication_Parameters;
            this.label9.Text = Translation.Settings_ExternalVideoApplication_ParametersHelp;

            // Misc
            this.gbMisc.Text = Translation.Settings_Panel_OtherSettings;
            this.label4.Text = Translation.Settings_Panel_OtherSettings_AutoFillTitle_IgnoreWords;
            this.cbAutoDeleteSubtitles.Text = Translation.Settings_Panel_OtherSettings_AutoDeleteDownloadedSubtitles;
            this.rbAutoDeleteNewSearchDoNotDelete.Text = Translation.Settings_Panel_OtherSettings_DoNotAutoDelete;
            this.rbAutoDeleteNewSearchDelete.Text = Translation.Settings_Panel_OtherSettings_AutoDelete;
            this.rbAutoDeleteNewSearchAskForDeletion.Text = Translation.Settings_Panel_OtherSettings_AskForAction;
        }

        #endregion

        #region ReadExplorerIntegration
        /// <summary>
        /// Reads explorer integration.
        /// </summary>
        private void ReadExplorerIntegration()
        {
            // Any failure while querying the shell registration is treated as "not registered", so
            // the checkbox is left unchecked instead of the page failing to load.
            try
            {
                this.cbContextMenu.Checked = MyUtility.Explorer.ContextMenu.IsRegistered(".avi", ShellKeyName);
            }
            catch
            {
                this.cbContextMenu.Checked = false;
            }
        }
        #endregion

        #region ReadDownloads
        /// <summary>
        /// Reads options for downloading.
        /// </summary>
        private void ReadDownloads()
        {
            // All three radios are cleared first so that exactly one ends up checked by the switch
            // below.
            this.rbDownloadsManual.Checked = false;
            this.rbDownloadsVideo.Checked = false;
            this.rbDownloadsPredefined.Checked = false;

            switch (Properties.Settings.Default.DownloadType)
            {
                #region AlwaysChosenByUser

                case WinUI.Types.DownloadLocation.AlwaysChosenByUser:
                    {
                        this.rbDownloadsManual.Checked = true;
                        break;
                    }
                #endregion
                #region VideoFolder

                case WinUI.Types.DownloadLocation.VideoFolder:
                    {
                        this.rbDownloadsVideo.Checked = true;
                        break;
                    }
                #endregion
                #region CustomFolder

                case WinUI.Types.DownloadLocation.CustomFolder:
                    {
                        this.rbDownloadsPredefined.Checked = true;
                        break;
                    }
                #endregion
                #region default

                // Any stored value outside the three known locations is shown as "same folder as
                // video", matching the fallback used by ApplyDownloads.
                default:
                    {
                        this.rbDownloadsVideo.Checked = true;
                        break;
                    }
                #endregion
            }

            // The custom folder text is always loaded, even when another option is chosen, so a
            // folder entered earlier is still there if the user switches back.
            this.txtDownloadsFolder.Text = Properties.Settings.Default.CustomDownloadLocation;
        }
        #endregion
        #region ReadVideoApp
        /// <summary>
        /// Reads video application.
        /// </summary>
        private void ReadVideoApp()
        {
            // Both branches first select the placeholder, so an unknown stored value also ends up
            // showing "not selected".
            if (string.IsNullOrEmpty(Properties.Settings.Default.VideoApp))
            {
                Globals.SelectNotSelected(this.cbVideoApp);
            }
            else
            {
                Globals.SelectNotSelected(this.cbVideoApp);

                string value;

                foreach (WinUI.Types.ListItem item in this.cbVideoApp.Items)
                {
                    value = item.Value as string;
                    // Case-insensitive match on the Value key; for example a stored "vlc" still
                    // selects the "VLC media player" item.
                    if (string.Compare(value, Properties.Settings.Default.VideoApp, true) == 0)
                    {
                        // Changing the selection raises cbVideoApp_SelectedIndexChanged, which
                        // clears the path and overwrites the parameters with a preset.
                        this.cbVideoApp.SelectedItem = item;
                        break;
                    }
                }
            }

            // These two lines must stay after the selection above; otherwise the
            // SelectedIndexChanged handler would replace the stored path and parameters with
            // blanks or preset text.
            this.txtAppPath.Text = Properties.Settings.Default.VideoApp_Path;
            this.txtAppParameters.Text = Properties.Settings.Default.VideoApp_Params;
        }
        #endregion
        #region ReadOtherSettings
        /// <summary>
        /// Reads other settings.
        /// </summary>
        private void ReadOtherSettings()
        {
            this.txtSemiAutomaticSearchIgnoreWords.Text = Properties.Settings.Default.SemiAutomaticSearchIgnoreWords;

            this.cbAutoDeleteSubtitles.Checked = Properties.Settings.Default.AutoDelete;
            // If the stored value matches none of the three options, the radios keep whatever
            // state they already had.
            if (Properties.Settings.Default.AutoDeleteOnNewSearch == WinUI.Types.AutoDeleteOnNewSearch.AskForAction)
            {
                this.rbAutoDeleteNewSearchAskForDeletion.Checked = true;
            }
            else if (Properties.Settings.Default.AutoDeleteOnNewSearch == WinUI.Types.AutoDeleteOnNewSearch.Automatic)
            {
                this.rbAutoDeleteNewSearchDelete.Checked = true;
            }
            else if (Properties.Settings.Default.AutoDeleteOnNewSearch == WinUI.Types.AutoDeleteOnNewSearch.DoNotDelete)
            {
                this.rbAutoDeleteNewSearchDoNotDelete.Checked = true;
            }
            // Called directly because assigning Checked its current value raises no CheckedChanged
            // event, which could leave the radios' Enabled state out of step with the checkbox.
            this.cbAutoDeleteSubtitles_CheckedChanged(this, null);

            // No default case: an unrecognised encoding leaves the encoding radios as they were.
            switch (Properties.Settings.Default.SubtitleEncoding)
            {
                case WinUI.Types.Encoding.ANSI:
                    this.rbEncodingANSI.Checked = true;
                    break;

                case WinUI.Types.Encoding.CustomCodePage:
                    this.rbEncodingCodePage.Checked = true;
                    break;

                case WinUI.Types.Encoding.UTF8:
                    this.rbEncodingUTF8.Checked = true;
                    break;

                case WinUI.Types.Encoding.Unicode:
                    this.rbEncodingUnicode.Checked = true;
                    break;
            }
            // The custom code page is always shown, even when another encoding is chosen.
            this.txtEncodingCodePage.Text = Properties.Settings.Default.SubtitleEncoding_Custom.ToString();
        }
        #endregion

        #region ApplyVideoApp
        /// <summary>
        /// Applies video application settings.
        /// </summary>
        /// <returns>true, if was applied.</returns>
        private bool ApplyVideoApp()
        {
            // A null selection skips all checks and only the path and parameters are saved.
            WinUI.Types.ListItem selectedApp = this.cbVideoApp.SelectedItem as WinUI.Types.ListItem;

            if (selectedApp != null)
            {
                #region Not Selected

                if (WinUI.Types.ListItem.IsNotSelected(selectedApp))
                {
                    Properties.Settings.Default.VideoApp = string.Empty;
                }

                #endregion

                #region Valid Application Selected

                else
                {
                    #region Custom application is selected and file doesn't exist

                    // A custom app must point at an existing file; the method returns before
                    // changing any setting, so nothing from this group is stored.
                    if (string.Compare(selectedApp.Value as string, "Custom", true) == 0 &&
                        !System.IO.File.Exists(this.txtAppPath.Text))
                    {
                        ParentBaseForm.ShowWarning(Translation.Settings_Warning_SelectValidVideoAppPath);
                        return false;
                    }
                    #endregion

                    // The new app key is written first and restored to the previous value if the
                    // returned path does not exist, so a failed lookup leaves VideoApp unchanged.
                    string oldValue = Properties.Settings.Default.VideoApp;
                    Properties.Settings.Default.VideoApp = selectedApp.Value as string;

                    #region Try to find auto-video app executable - if not found, restore old value.

                    // Only preset players are looked up; a custom app was already validated by its
                    // file path above.
                    if (string.Compare(selectedApp.Value as string, "Custom", true) != 0)
                    {
                        string currentPath = MyUtility.VideoApp.GetVideoAppPath();

                        if (!System.IO.File.Exists(currentPath))
                        {
                            Properties.Settings.Default.VideoApp = oldValue;
                            ParentBaseForm.ShowWarning(Translation.Settings_Warning_AutoVideoAppPathNotFound);
                            return false;
                        }
                    }
                    #endregion
                }
                #endregion
            }

            // Reached for "not selected", a valid custom app, a found preset, or no selection at
            // all.
            Properties.Settings.Default.VideoApp_Path = this.txtAppPath.Text;
            Properties.Settings.Default.VideoApp_Params = this.txtAppParameters.Text;
            return true;
        }
        #endregion
        #region ApplyDownloads
        /// <summary>
        /// Applies options for downloading.
        /// </summary>
        /// <returns>true, if was applied.</returns>
        private bool ApplyDownloads()
        {
            // Radios are checked in a fixed order; only the predefined-folder option can fail
            // validation.
            if (this.rbDownloadsManual.Checked)
            {
                Properties.Settings.Default.DownloadType = WinUI.Types.DownloadLocation.AlwaysChosenByUser;
            }
            else if (this.rbDownloadsVideo.Checked)
            {
                Properties.Settings.Default.DownloadType = WinUI.Types.DownloadLocation.VideoFolder;
            }
            else if (this.rbDownloadsPredefined.Checked)
            {
                // The predefined folder must be non-empty and exist; otherwise DownloadType is
                // left untouched and false is returned.
                if (string.IsNullOrEmpty(this.txtDownloadsFolder.Text) ||
                    !System.IO.Directory.Exists(this.txtDownloadsFolder.Text))
                {
                    ParentBaseForm.ShowWarning(Translation.Settings_Warning_DownloadFolderNotValid);
                    return false;
                }

                Properties.Settings.Default.DownloadType = WinUI.Types.DownloadLocation.CustomFolder;
            }
            else
            {
                Properties.Settings.Default.DownloadType = WinUI.Types.DownloadLocation.VideoFolder;
            }

            // Stored whichever option is chosen, so the typed folder survives switching to another
            // option.
            Properties.Settings.Default.CustomDownloadLocation = this.txtDownloadsFolder.Text;

            return true;
        }
        #endregion
        #region ApplyExplorerIntegration
        /// <summary>
        /// Applies explorer integration.
        /// </summary>
        /// <returns>true, if was applied.</returns>
        private bool ApplyExplorerIntegration()
        {
            try
            {
                if (this.cbContextMenu.Checked)
                {
                    // Full path of the running executable, so the shell entry launches this same
                    // program.
                    string appPath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;

                    // The command line becomes "<exe path>" file="%L"; Explorer replaces %L with
                    // the long path of the clicked .avi file.
                    MyUtility.Explorer.ContextMenu.Register(".avi",
                        ShellKeyName,
                        Translation.WindowsExplorer_ContextMenu_FindSubtitles,
                        string.Format("\"{0}\" file=\"%L\"", appPath));
                }
                else
                {
                    MyUtility.Explorer.ContextMenu.Unregister(".avi", ShellKeyName);
                }

                // Returns true for both registering and unregistering; any exception from either
                // path lands in the catch below.
                return true;
            }
            catch
            {
                // After a failure the checkbox is re-read from the actual registration so it shows
                // the real state.
                this.ReadExplorerIntegration();
                return false;
            }
        }
        #endregion
        #region ApplyOtherSettings
        /// <summary>
        /// Applies other settings.
        /// </summary>
        /// <returns>true, if was applied.</returns>
        private bool ApplyOtherSettings()
        {
            Properties.Settings.Default.SemiAutomaticSearchIgnoreWords = this.txtSemiAutomaticSearchIgnoreWords.Text;

            Properties.Settings.Default.AutoDelete = this.cbAutoDeleteSubtitles.Checked;
            // Stored from the radios whatever the checkbox state; disabled radios still hold a
            // value.
            if (this.rbAutoDeleteNewSearchAskForDeletion.Checked)
            {
                Properties.Settings.Default.AutoDeleteOnNewSearch = WinUI.Types.AutoDeleteOnNewSearch.AskForAction;
            }
            else if (this.rbAutoDeleteNewSearchDelete.Checked)
            {
                Properties.Settings.Default.AutoDeleteOnNewSearch = WinUI.Types.AutoDeleteOnNewSearch.Automatic;
            }
            else if (this.rbAutoDeleteNewSearchDoNotDelete.Checked)
            {
                Properties.Settings.Default.AutoDeleteOnNewSearch = WinUI.Types.AutoDeleteOnNewSearch.DoNotDelete;
            }

            // Parsing and GetEncoding both throw on bad input, which sends the value to the
            // fallback; for example "abc" or an unknown number stores 1250, while "1252" stores
            // 1252.
            try
            {
                int codepage = int.Parse(this.txtEncodingCodePage.Text);
                System.Text.Encoding.GetEncoding(codepage);
                // Saved even when the code-page radio is not selected, as long as the text is a
                // valid code page.
                Properties.Settings.Default.SubtitleEncoding_Custom = codepage;
            }
            catch
            {
                Properties.Settings.Default.SubtitleEncoding_Custom = 1250;
            }

            // If no encoding radio is checked, SubtitleEncoding keeps its previous value.
            if (this.rbEncodingANSI.Checked)
            {
                Properties.Settings.Default.SubtitleEncoding = WinUI.Types.Encoding.ANSI;
            }
            else if (this.rbEncodingCodePage.Checked)
            {
                Properties.Settings.Default.SubtitleEncoding = WinUI.Types.Encoding.CustomCodePage;
            }
            else if (this.rbEncodingUTF8.Checked)
            {
                Properties.Settings.Default.SubtitleEncoding = WinUI.Types.Encoding.UTF8;
            }
            else if (this.rbEncodingUnicode.Checked)
            {
                Properties.Settings.Default.SubtitleEncoding = WinUI.Types.Encoding.Unicode;
            }


            return true;
        }
        #endregion

        #region btnApply_Click
        /// <summary>
        /// Applies all four groups in a fixed order without looking at their results, so a group
        /// that fails keeps its old values while the others are still saved below.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            this.ApplyExplorerIntegration();
            this.ApplyDownloads();
            this.ApplyVideoApp();
            this.ApplyOtherSettings();

            // Persists everything the Apply methods wrote, then notifies listeners that settings
            // changed.
            Properties.Settings.Default.Save();

            Globals.Events.OnSettingsLoaded();
        }
        #endregion
        #region btnSelectDownloadsFolder_Click
        /// <summary>
        /// Choosing a folder also selects the predefined-folder option, since picking a folder
        /// implies that choice.
        /// </summary>
        private void btnSelectDownloadsFolder_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog1.Description = Translation.Dialog_SaveSubtitleToFolder_Description;

            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtDownloadsFolder.Text = this.folderBrowserDialog1.SelectedPath;
                this.rbDownloadsPredefined.Checked = true;
            }
        }
        #endregion

        #region OnDisplayed
        /// <summary>
        /// Runs on every display, so edits that were not applied are discarded when the page is
        /// shown again.
        /// </summary>
        public override void OnDisplayed()
        {
            base.OnDisplayed();

            // Registers the page's toolbar before loading the values.
            Globals.RibbonCtrl.RegisterToolbar(this.toolStrip1);
            this.ReadAllSettings();
        }
        #endregion
        #region ReadAllSettings
        /// <summary>
        /// Reads all settings.
        /// </summary>
        private void ReadAllSettings()
        {
            // ReadVideoApp must run after its combo box is filled in the constructor; the other
            // reads are independent of each other.
            this.ReadExplorerIntegration();
            this.ReadDownloads();
			this.ReadVideoApp();
            this.ReadOtherSettings();
        }
        #endregion

        #region cbVideoApp_SelectedIndexChanged
        private void cbVideoApp_SelectedIndexChanged(object sender, EventArgs e)
        {
            WinUI.Types.ListItem li = this.cbVideoApp.SelectedItem as WinUI.Types.ListItem;

            // No item is selected, for example while the list is cleared, so the controls are left
            // as they are.
            if (li == null)
            {
                return;
            }

            // With no app chosen, every input is disabled and the parameters are blanked; the path
            // text is kept.
            if (WinUI.Types.ListItem.IsNotSelected(li))
            {
                this.txtAppPath.Enabled = false;
                this.txtAppParameters.Enabled = false;
                this.btnSelectApp.Enabled = false;

                this.txtAppParameters.Text = string.Empty;
                return;
            }

            string value = li.Value as string;

            // Only a custom app lets the user type or browse for a path; presets are found through
            // MyUtility.VideoApp.GetVideoAppPath in ApplyVideoApp.
            this.txtAppPath.Enabled = string.Compare(value, "Custom", true) == 0;
            this.btnSelectApp.Enabled = this.txtAppPath.Enabled;
            this.txtAppParameters.Enabled = true;

            // Preset parameter templates: {0} is replaced by the video path and {1} by the
            // subtitle path, as the help label describes.
            if (string.Compare(value, "VLC", true) == 0)
            {
                this.txtAppParameters.Text = "file://\"{0}\" --sub-file \"{1}\"";
            }
            else if (string.Compare(value, "BSPlayer", true) == 0)
            {
                this.txtAppParameters.Text = "\"{0}\" \"{1}\"";
            }
            else if (string.Compare(value, "MPC", true) == 0)
            {
                this.txtAppParameters.Text = "\"{0}\" \"{1}\"";
            }
            else if (string.Compare(value, "KMPlayer", true) == 0)
            {
                this.txtAppParameters.Text = "\"{0}\" /sub \"{1}\"";
            }
            else if (string.Compare(value, "GOMPlayer", true) == 0)
            {
                this.txtAppParameters.Text = "\"{0}\" \"{1}\"";
            }
            else
            {
                // Custom and any other key start with empty parameters for the user to fill in.
                this.txtAppParameters.Text = string.Empty;
            }

            // Clears the path on every change to a real app, which is why ReadVideoApp restores
            // the path after selecting.
            this.txtAppPath.Text = string.Empty;
        }
        #endregion

        #region btnSelectApp_Click
        private void btnSelectApp_Click(object sender, EventArgs e)
        {
            // Resets the file name so the dialog does not start on the previous pick.
            this.openFileDialog1.FileName = string.Empty;
            this.openFileDialog1.Title = Translation.Dialog_OpenApplication_Title;
            this.openFileDialog1.Filter = Translation.Dialog_OpenApplication_Filter;

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtAppPath.Text = this.openFileDialog1.FileName;
            }
        }
        #endregion

        #region btnApply2_Click
        /// <summary>
        /// Unlike btnApply_Click, collects the group-box caption of each failed section into one
        /// warning, e.g. "-" plus the lower-cased Downloads caption and a newline, and shows an
        /// info message when none failed.
        /// </summary>
        private void btnApply2_Click(object sender, EventArgs e)
        {
            StringBuilder message = new StringBuilder();

            if (!this.ApplyExplorerIntegration())
            {
                message.AppendFormat("-{0}\n", this.gbExplorer.Text.ToLower());
            }

            if (!this.ApplyDownloads())
            {
                message.AppendFormat("-{0}\n", this.gbDownloads.Text.ToLower());
            }

            if (!this.ApplyVideoApp())
            {
                message.AppendFormat("-{0}\n", this.gbVideoApp.Text.ToLower());
            }

            if (!this.ApplyOtherSettings())
            {
                message.AppendFormat("-{0}\n", this.gbMisc.Text.ToLower());
            }

            // Saved even when some sections failed, so the sections that succeeded are kept.
            Properties.Settings.Default.Save();
            Globals.Events.OnSettingsLoaded();
            if (message.Length > 0)
            {
                ParentBaseForm.ShowWarning(Translation.Settings_Warning_ProblemSavingSettings, message.ToString());
            }
            else
            {
                ParentBaseForm.ShowInfo(Translation.Settings_Info_AllSettingsWereSuccessfullySaved);
            }
            // Re-reads everything so the controls show what was actually stored, including values
            // rolled back after a failure.
            this.ReadAllSettings();
        }
        #endregion

        #region btnVideoAppHelp_Click
        private void btnVideoAppHelp_Click(object sender, EventArgs e)
        {
            ParentBaseForm.ShowInfo(Translation.Settings_ExternalVideoApplication_Help);
        }
        #endregion

        #region cbAutoDeleteSubtitles_CheckedChanged
        /// <summary>
        /// The three new-search options only apply when automatic deletion is on, so they are
        /// enabled only while the checkbox is checked.
        /// </summary>
        private void cbAutoDeleteSubtitles_CheckedChanged(object sender, EventArgs e)
        {
            this.rbAutoDeleteNewSearchAskForDeletion.Enabled = this.cbAutoDeleteSubtitles.Checked;
            this.rbAutoDeleteNewSearchDelete.Enabled = this.cbAutoDeleteSubtitles.Checked;
            this.rbAutoDeleteNewSearchDoNotDelete.Enabled = this.cbAutoDeleteSubtitles.Checked;
        }
        #endregion

        #region gbMisc_Enter
        private void gbMisc_Enter(object sender, EventArgs e)
        {

        }
        #endregion

        #region rbEncodingCodePage_CheckedChanged
        private void rbEncodingCodePage_CheckedChanged(object sender, EventArgs e)
        {
            // The code-page box is editable only while its radio is selected; ApplyOtherSettings
            // still reads it in every case.
            this.txtEncodingCodePage.Enabled = this.rbEncodingCodePage.Checked;
        }
        #endregion
    }
}
