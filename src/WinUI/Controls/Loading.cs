/*
 * Draws an eight-spoke wheel with the text to its right, and the wheel's brightest spoke moves on
 * with each 100 ms tick. Start and Stop only run or halt that timer. The paint reads the timer's
 * state to decide whether to draw the wheel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinUI.Controls
{
    /// <summary>
    /// A text beside a spinning wheel that turns between Start and Stop.
    /// </summary>
    public class Loading : UserControl
    {
        private const int Spokes = 8;
        private readonly Timer m_Timer = new Timer();
        private int m_Step;
        private string m_Text = string.Empty;

        public Loading()
        {
            // Double buffering keeps the ten repaints a second from flickering.
            DoubleBuffered = true;
            m_Timer.Interval = 100;
            m_Timer.Tick += delegate { m_Step = (m_Step + 1) % Spokes; Invalidate(); };
        }

        public override string Text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;
                Invalidate();
            }
        }

        public void Start()
        {
            m_Timer.Start();
        }

        public void Stop()
        {
            m_Timer.Stop();
            // Repainting with the timer off erases the wheel and leaves only the text.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Min(Height, 16);
            if (m_Timer.Enabled)
            {
                float center = size / 2f;
                for (int i = 0; i < Spokes; i++)
                {
                    double angle = 2 * Math.PI * i / Spokes;
                    // Alpha rises from 31 at spoke m_Step to 255 at spoke m_Step − 1; with m_Step
                    // 2, spoke 2 gets 255·1/8 = 31 and spoke 1 gets 255·8/8 = 255.
                    int alpha = 255 * ((i - m_Step + Spokes) % Spokes + 1) / Spokes;
                    using (Pen pen = new Pen(Color.FromArgb(alpha, 21, 66, 139), 2))
                    {
                        e.Graphics.DrawLine(pen, center + (float)Math.Cos(angle) * 3, center + (float)Math.Sin(angle) * 3,
                            center + (float)Math.Cos(angle) * (center - 1), center + (float)Math.Sin(angle) * (center - 1));
                    }
                }
            }
            // The text starts 4 px past the wheel's width, so x = 20 for a 16 px wheel, and it is
            // centred vertically whether or not the wheel turns.
            TextRenderer.DrawText(e.Graphics, m_Text, Font, new Point(size + 4, (Height - Font.Height) / 2), ForeColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
