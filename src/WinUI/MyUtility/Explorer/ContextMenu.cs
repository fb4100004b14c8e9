using Microsoft.Win32;

namespace WinUI.MyUtility.Explorer
{
    /// <summary>
    /// The user's own entries of the Explorer context menu for files of one extension, kept in
    /// the registry (under Mono, in the user's registry folder).
    /// </summary>
    public static class ContextMenu
    {
        private static string ShellKey(string extension, string name)
        {
            return string.Format(@"Software\Classes\SystemFileAssociations\{0}\shell\{1}", extension, name);
        }

        public static bool IsRegistered(string extension, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ShellKey(extension, name) + @"\command"))
            {
                return key != null;
            }
        }

        /// <summary>
        /// Adds the entry with its caption and the command that runs for the clicked file.
        /// </summary>
        public static void Register(string extension, string name, string caption, string command)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ShellKey(extension, name)))
            {
                key.SetValue(string.Empty, caption);
                using (RegistryKey commandKey = key.CreateSubKey("command"))
                {
                    commandKey.SetValue(string.Empty, command);
                }
            }
        }

        public static void Unregister(string extension, string name)
        {
            Registry.CurrentUser.DeleteSubKeyTree(ShellKey(extension, name), false);
        }
    }
}
