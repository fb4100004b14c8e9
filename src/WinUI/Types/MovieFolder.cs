/*
 * Serializable value holding a folder path, a pattern string and a flag for searching subfolders;
 * it has no behaviour of its own.
 */
namespace WinUI.Types
{
    [System.Serializable]
    public struct MovieFolder
    {
        public string Path;
        public string Pattern;
        public bool SearchSubfolders;

        public MovieFolder(string path, string pattern, bool searchSubfolders)
        {
            Path = path;
            Pattern = pattern;
            SearchSubfolders = searchSubfolders;
        }
    }
}
