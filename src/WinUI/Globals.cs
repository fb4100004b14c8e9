using System.Windows.Forms;
using WinUI.Controls.SimpleRibbon;
using WinUI.WS;

namespace WinUI
{
    /// <summary>
    /// What the windows and pages of the program share.
    /// </summary>
    public static class Globals
    {
        public static readonly AppEvents Events = new AppEvents();

        /// <summary>
        /// The tabs of the main window, where the shown page registers its tool strip.
        /// </summary>
        public static RibbonTabs RibbonCtrl;

        /// <summary>
        /// The language's name in the texts of Translation, or the enum name where it has none.
        /// </summary>
        public static string GetString(SubtitleLanguage language)
        {
            return Translation.ResourceManager.GetString("Language_" + language, Translation.Culture) ?? language.ToString();
        }

        /// <summary>
        /// Selects the combo box's "not selected" entry.
        /// </summary>
        public static void SelectNotSelected(ComboBox comboBox)
        {
            foreach (Types.ListItem item in comboBox.Items)
            {
                if (Types.ListItem.IsNotSelected(item))
                {
                    comboBox.SelectedItem = item;
                    return;
                }
            }
        }
    }

    public class AppEvents
    {
        public delegate void LanguageChangedDelegate(object sender, string language);
        public delegate void UserLogInDelegate(object sender, bool isAnonymous);

        public event LanguageChangedDelegate LanguageChanged;
        public event UserLogInDelegate UserLogIn;
        public event System.EventHandler SettingsLoaded;

        public void OnLanguageChanged(string language)
        {
            if (LanguageChanged != null)
            {
                LanguageChanged(this, language);
            }
        }

        public void OnUserLogIn(bool isAnonymous)
        {
            if (UserLogIn != null)
            {
                UserLogIn(this, isAnonymous);
            }
        }

        public void OnSettingsLoaded()
        {
            if (SettingsLoaded != null)
            {
                SettingsLoaded(this, System.EventArgs.Empty);
            }
        }
    }
}
