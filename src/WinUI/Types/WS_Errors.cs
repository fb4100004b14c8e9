namespace WinUI.Types
{
    /// <summary>
    /// Error codes that the service returns in place of a message.
    /// </summary>
    public static class WS_Errors
    {
        public const string NewVersionRequired = "NewVersionRequired";
    }
}
