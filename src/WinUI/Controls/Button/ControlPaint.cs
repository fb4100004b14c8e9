using System.Drawing;

namespace WinUI.Controls.Button
{
    /// <summary>
    /// Drawing helpers of the button: those of Windows Forms' ControlPaint, and the colour and
    /// text format that it keeps to itself.
    /// </summary>
    internal static class ControlPaint
    {
        public static Color DisabledForeColor
        {
            get { return SystemColors.GrayText; }
        }

        /// <summary>
        /// A format that places the text in the control as the alignment says.
        /// </summary>
        public static StringFormat GetStringFormat(ContentAlignment alignment)
        {
            StringFormat format = new StringFormat();
            int value = (int)alignment;
            // ContentAlignment has one bit a cell: 0x007 the top row, 0x070 the middle row, 0x700
            // the bottom row; 0x111 the left column, 0x222 the centre, 0x444 the right.
            format.LineAlignment = (value & 0x007) != 0 ? StringAlignment.Near : (value & 0x070) != 0 ? StringAlignment.Center : StringAlignment.Far;
            format.Alignment = (value & 0x111) != 0 ? StringAlignment.Near : (value & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            return format;
        }

        public static void DrawImageDisabled(Graphics graphics, Image image, int x, int y, Color background)
        {
            System.Windows.Forms.ControlPaint.DrawImageDisabled(graphics, image, x, y, background);
        }
    }
}
