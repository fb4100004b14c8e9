/*
 * Paints an etched rule across the full width, a dark line with a light line one pixel below it,
 * at the row LineAlign picks, and repaints whenever LineAlign changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinUI.Controls
{
    /// <summary>
    /// A dividing line drawn at the top, middle or bottom of the control.
    /// </summary>
    public class NiceLine : UserControl
    {
        private LineVerticalAlign m_LineAlign = LineVerticalAlign.Middle;

        [DefaultValue(LineVerticalAlign.Middle)]
        public LineVerticalAlign LineAlign
        {
            get { return m_LineAlign; }
            set
            {
                m_LineAlign = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // For a 20 px high control, Top gives y = 0, Middle y = 10 and Bottom y = 18, so the
            // light line at 19 still falls inside.
            int y = m_LineAlign == LineVerticalAlign.Top ? 0 : m_LineAlign == LineVerticalAlign.Middle ? Height / 2 : Height - 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, Width, y + 1);
        }
    }
}
