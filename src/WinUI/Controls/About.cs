/*
 * Paints the logo unscaled at the top-left corner, the product name in bold 14-point blue just
 * right of it, and the version below the name in the control's own font and colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinUI.Controls
{
    /// <summary>
    /// The program's logo with its name and version.
    /// </summary>
    public class About : UserControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image logo = Properties.Resources.Logo;
            e.Graphics.DrawImageUnscaled(logo, 0, 0);
            using (Font title = new Font(Font.FontFamily, 14, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, Application.ProductName, title, new Point(logo.Width + 4, 4), Color.FromArgb(21, 66, 139));
            }
            TextRenderer.DrawText(e.Graphics, BaseForm.Version, Font, new Point(logo.Width + 6, 32), ForeColor);
        }
    }
}
