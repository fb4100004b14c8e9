using Microsoft.Win32;

namespace WinUI.MyUtility
{
    /// <summary>
    /// Finds the external video player chosen in the settings.
    /// </summary>
    public static class VideoApp
    {
        /// <summary>
        /// The custom path for "Custom", else the executable of the known player as Windows
        /// registers it under App Paths; null when it is not installed.
        /// </summary>
        public static string GetVideoAppPath()
        {
            string app = Properties.Settings.Default.VideoApp;
            if (string.Compare(app, "Custom", true) == 0)
            {
                return Properties.Settings.Default.VideoApp_Path;
            }

            string executable;
            switch (app)
            {
                case "BSPlayer": executable = "bsplayer.exe"; break;
                case "GOMPlayer": executable = "GOM.exe"; break;
                case "KMPlayer": executable = "KMPlayer.exe"; break;
                case "MPC": executable = "mpc-hc.exe"; break;
                case "VLC": executable = "vlc.exe"; break;
                default: return null;
            }

            string keyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + executable;
            foreach (RegistryKey root in new RegistryKey[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                using (RegistryKey key = root.OpenSubKey(keyName))
                {
                    if (key != null && key.GetValue(string.Empty) != null)
                    {
                        return key.GetValue(string.Empty).ToString();
                    }
                }
            }
            return null;
        }
    }
}
