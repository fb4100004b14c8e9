namespace WinUI.Types
{
    /// <summary>
    /// Where downloaded subtitles are saved.
    /// </summary>
    public enum DownloadLocation
    {
        AlwaysChosenByUser,
        VideoFolder,
        CustomFolder
    }

    /// <summary>
    /// What happens to downloaded subtitles when a new search starts.
    /// </summary>
    public enum AutoDeleteOnNewSearch
    {
        AskForAction,
        Automatic,
        DoNotDelete
    }

    /// <summary>
    /// The encoding that subtitle files are saved in.
    /// </summary>
    public enum Encoding
    {
        ANSI,
        CustomCodePage,
        UTF8,
        Unicode
    }
}
