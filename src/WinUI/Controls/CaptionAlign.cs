namespace WinUI.Controls
{
    /// <summary>
    /// Values start at 0 in declaration order, so Left, Center and Right cast to 0, 1 and 2.
    /// </summary>
    public enum CaptionOrizontalAlign : int
    {
        /// <summary>
        /// Caption goes left.
        /// </summary>
        Left = 0,
        /// <summary>
        /// Caption goes middle.
        /// </summary>
        Center,
        /// <summary>
        /// Caption goes right.
        /// </summary>
        Right
    }

    /// <summary>
    /// Top, Middle and Bottom cast to 0, 1 and 2.
    /// </summary>
    public enum LineVerticalAlign : int
    {
        /// <summary>
        /// Draw color line at top.
        /// </summary>
        Top = 0,
        /// <summary>
        /// Draw color line in middle.
        /// </summary>
        Middle,
        /// <summary>
        /// Draw color at bottom.
        /// </summary>
        Bottom
    }
}
