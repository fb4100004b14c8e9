/*
 * Draws a ribbon tab by hand from image resources chosen by its selected and hover state. A middle
 * image is stretched between a left and a right cap image. An unselected tab that is not hovered
 * gets no images, only its text and a bottom line. MouseEnter and MouseLeave update the hover flag
 * and repaint at once. IsSelected and Text do not repaint, so callers must refresh the tab
 * themselves; DoAutoResize sets the width to fit the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinUI.Controls.SimpleRibbon
{
    public class RibbonTab : UserControl
    {
        /// <summary>
        /// Height of a tab, as InitializeComponent sizes it.
        /// </summary>
        public const int TABHEIGHT = 24;

        /// <summary>
        /// Static, so every tab shares this one pen; it is created on first use.
        /// </summary>
        private static Pen m_TabLine;
        /// <summary>
        /// Made from ForeColor on first use. A later ForeColor change does not reach the brush.
        /// </summary>
        private Brush m_TextBrush;
        private bool m_IsSelected;
        private bool m_IsMouseOver;
        private string m_Text;
        private IContainer components;

        /// <summary>
        /// A new tab starts selected, with the text "Text".
        /// </summary>
        public RibbonTab()
        {
            InitializeComponent();
            Text = "Text";
            IsSelected = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(this.BackColor);

            Image leftImage = null;
            Image middleImage = null;
            Image rightImage = null;

            if (IsSelected && !IsMouseOver)
            {
                leftImage = WinUI.Properties.Resources.TabLeftSelected;
                rightImage = WinUI.Properties.Resources.TabRightSelected;
                middleImage = WinUI.Properties.Resources.TabSelected;
            }
            else if (IsSelected && IsMouseOver)
            {
                leftImage = WinUI.Properties.Resources.TabLeftSelectedOver;
                rightImage = WinUI.Properties.Resources.TabRightSelectedOver;
                middleImage = WinUI.Properties.Resources.TabSelectedOver;
            }
            else if (!IsSelected && IsMouseOver)
            {
                leftImage = WinUI.Properties.Resources.TabUnselectedLeftOver;
                rightImage = WinUI.Properties.Resources.TabUnselectedRightOver;
                middleImage = WinUI.Properties.Resources.TabUnselectedOver;
            }

            // This left offset equals the padding used by DoAutoResize, so the text sits inside
            // that margin.
            int textLeft = 12;
            int textTop = 6;

            // All three images are set together in each branch, so checking leftImage covers all
            // of them.
            if (leftImage != null)
            {
                Rectangle sourceRect = new Rectangle(0, 0, middleImage.Width, middleImage.Height);
                // The middle image starts after the left cap and fills the width left between the
                // two caps. For example, a 75-pixel tab with 3-pixel caps stretches it over 69
                // pixels starting at x = 3.
                Rectangle destRect = new Rectangle(leftImage.Width, 0, this.Width - leftImage.Width - rightImage.Width, middleImage.Height);
                e.Graphics.DrawImage(middleImage, destRect, sourceRect, GraphicsUnit.Pixel);
                // The caps are drawn after the middle image, on top of its ends.
                e.Graphics.DrawImageUnscaled(leftImage, 0, 0);
                e.Graphics.DrawImageUnscaled(rightImage, this.Width - rightImage.Width, 0);
            }

            e.Graphics.DrawString(m_Text, this.Font, TextBrush, (float)textLeft, (float)textTop);

            // Unselected tabs get a line along their bottom pixel row.
            if (!IsSelected)
                e.Graphics.DrawLine(TabLine, 0, this.Height - 1, this.Width, this.Height - 1);
        }

        public static Pen TabLine
        {
            get
            {
                if (m_TabLine == null)
                    m_TabLine = new Pen(ColorTranslator.FromHtml("#8DB2E3"));
                return m_TabLine;
            }
        }

        public void DoAutoResize()
        {
            // The width is the rounded-up text width plus 12 on each side. Text measuring 50.3
            // pixels gives 51 + 24 = 75.
            Graphics graphics = this.CreateGraphics();
            int padding = 12;
            SizeF textSize = graphics.MeasureString(m_Text, this.Font);
            int width = Convert.ToInt32(Math.Ceiling((double)textSize.Width)) + padding * 2;
            if (this.Width != width)
                this.Width = width;
            graphics.Dispose();
        }

        protected Brush TextBrush
        {
            get
            {
                if (m_TextBrush == null)
                    m_TextBrush = new SolidBrush(this.ForeColor);
                return m_TextBrush;
            }
        }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            set { m_IsSelected = value; }
        }

        protected bool IsMouseOver
        {
            get { return m_IsMouseOver; }
            set { m_IsMouseOver = value; }
        }

        public override string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        private void RibbonTab_MouseLeave(object sender, EventArgs e)
        {
            // The flag check skips the repaint when the state has not changed. Refresh repaints
            // immediately.
            if (IsMouseOver)
            {
                IsMouseOver = false;
                this.Refresh();
            }
        }

        private void RibbonTab_MouseEnter(object sender, EventArgs e)
        {
            if (!IsMouseOver)
            {
                IsMouseOver = true;
                this.Refresh();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // Releases the lazily created text brush along with the components.
            if (disposing && m_TextBrush != null)
                m_TextBrush.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ForeColor = Color.FromArgb(21, 66, 139);
            this.Name = "RibbonTab";
            this.Size = new Size(259, 24);
            this.MouseEnter += new EventHandler(this.RibbonTab_MouseEnter);
            this.MouseLeave += new EventHandler(this.RibbonTab_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
