using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
namespace WinUI.Controls.SimpleRibbon
{

    /// -----------------------------------------------------------------------------
    /// <summary>
    /// Provides Microsoft Office 2007 Ribbon UI effect moding tabs in 
    /// Visual Studio Toolbar Style.
    /// 
    /// Pass list of tab names and text to the constructor and receive tab click events.
    /// </summary>
    /// -----------------------------------------------------------------------------

    public class RibbonTabs : Panel
    {
        private System.ComponentModel.IContainer components = null;

        #region Miscelleneous_Fields

        // Expose this private variable as a public property
        private ToolStrip m_RegisteredToolstrip;

        // Background brush - expose as a property
        private Brush m_BackgroundBrush;

        /// <summary>
        /// Added both to the tabs' Top and to the paint offset, so the gradient area starts 3 px
        /// below RibbonTab.TABHEIGHT.
        /// </summary>
        private static int marginTop = 3;

        // Merely private array hers, public property same same name
        private RibbonTab[] m_RibbonTabs;

        #endregion

        #region EventArgs_class

        // Event argument to pass on info of new tab selected to any listener
        // of the new tab selected event.
        public class SelectedRibbonTabArgs : EventArgs
        {
            private RibbonTab m_SelectedRibbonTab;

            /// <summary>
            /// Listeners receive this through Click's plain EventArgs and must cast it to read the
            /// tab.
            /// </summary>
            public SelectedRibbonTabArgs(RibbonTab selectedRibbonTab)
            {
                m_SelectedRibbonTab = selectedRibbonTab;
            }

            public RibbonTab SelectedRibbonTab
            {
                get { return m_SelectedRibbonTab; }
            }

        }
        #endregion

        #region RibbonMenuItem

        // Overridden ToString to return text/caption of item 
        public class RibbonMenuItem
        {
            private string m_Text = "";
            private string m_Name = "";

            public RibbonMenuItem(string name, string text)
            {
                m_Name = name;
                m_Text = text;
            }

            public string Text
            {
                get { return m_Text; }
            }

            public string Name
            {
                get { return m_Name; }
            }

            /// <summary>
            /// Lets list controls show the caption instead of the type name.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }

        }

        private List<RibbonMenuItem> m_Items;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (m_BackgroundBrush != null))
            {
                m_BackgroundBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows_Form_Designer_generated_code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RibbonTabs
            // 
            this.Name = "RibbonTabs";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.Size = new System.Drawing.Size(404, 150);
            this.ResumeLayout(false);
        }

        #endregion

        public RibbonTabs()
        {

            InitializeComponent();
            // OnPaint covers the whole surface, so skipping the background erase and buffering the
            // frame keeps resizes from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.DoubleBuffer |
               ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

        }

        /// <summary>
        /// Rebuilds the tabs from Items, so call it again after Items change. The previous tabs are
        /// removed and disposed first. Selection is set directly here and raises no Click.
        /// </summary>
        public void Initialize(string selectedTabName)
        {
            if (RibbonTabControls != null)
            {
                foreach (var ctl in RibbonTabControls)
                {
                    this.Controls.Remove(ctl);
                    ctl.Dispose();
                }
            }

            RibbonTabControls = new RibbonTab[Items.Count];
            // Tabs are laid out left to right from the left padding (10 by default). Each tab's
            // width is taken after DoAutoResize.
            int x = this.Padding.Left;
            for (int i = 0; i < Items.Count; i++)
            {
                RibbonTab r = new RibbonTab();
                r.Left = x;
                r.Top = this.Padding.Top + marginTop;

                // Name identifies the tab for selection and SwitchTab, while Text is the caption.
                r.Name = Items[i].Name;
                r.Text = Items[i].Text;

                r.IsSelected = false;
                r.Click += ribbonTab_Click;
                r.DoAutoResize();
                this.Controls.Add(r);

                x += r.Width;

                RibbonTabControls[i] = r;
            }

            // Set the first tab innitially
            if (RibbonTabControls.Length > 0)
            {
                // Check if selectedtab is specified, otherwise use the first tab
                bool selected = false;
                if (selectedTabName != null)
                {
                    for (int i = 0; i < RibbonTabControls.Length; i++)
                    {
                        // This match is case-sensitive, unlike SwitchTab. A null or unmatched name
                        // falls back to the first tab, and with no items nothing is selected.
                        if (RibbonTabControls[i].Name == selectedTabName)
                        {
                            RibbonTabControls[i].IsSelected = true;
                            selected = true;
                            break;
                        }

                    }
                }

                if (!selected)
                {
                    RibbonTabControls[0].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Matches case-insensitively. An unknown name, or a call before Initialize, does nothing.
        /// It goes through the click handler so listeners are notified.
        /// </summary>
        public void SwitchTab(string name)
        {
            if (RibbonTabControls != null)
            {
                foreach (var ctl in RibbonTabControls)
                {
                    if (String.Compare(ctl.Name, name, true) == 0)
                    {
                        ribbonTab_Click(ctl, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the tab that is already selected stops at it without raising Click. Otherwise
        /// the old tab is cleared, the sender selected and Click raised.
        /// </summary>
        private void ribbonTab_Click(object sender, EventArgs e)
        {
            if (RibbonTabControls != null)
            {
                foreach (var ctl in RibbonTabControls)
                {
                    if (ctl.IsSelected)
                    {
                        if (ctl == sender)
                        {
                            break;
                        }

                        ctl.IsSelected = false;
                        ctl.Refresh();
                    }

                    if (sender == (object)ctl)
                    {
                        ctl.IsSelected = true;
                        ctl.Refresh();

                        // Raise Click event with the selected tab
                        OnClick(new SelectedRibbonTabArgs(ctl));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first selected tab in array order, or null before Initialize or when none is
        /// selected.
        /// </summary>
        public RibbonTab SelectedTab
        {
            get
            {
                if (RibbonTabControls != null)
                {
                    foreach (var ctl in RibbonTabControls)
                    {
                        if (ctl.IsSelected)
                        {
                            return ctl;
                        }
                    }

                    return null;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Register a toolstrip to be shown right below the tabs.
        /// 
        /// You must call this method to define the tooltstrip you want
        /// to show in the control. Call this method with null to remove
        /// any existing toolstrip.
        /// </summary>
        public void RegisterToolbar(ToolStrip toolstrip)
        {
            // Collected first because removing from Controls while enumerating it would break the
            // enumeration.
            List<Control> toolstrips = new List<Control>();

            // Get toolstrip controls, beside the tabs and in the toolbar container
            foreach (Control ctl in Controls.Cast<Control>().Concat(Controls.Find("toolbarContainer", false).SelectMany(c => c.Controls.Cast<Control>())))
            {
                if (ctl is ToolStrip)
                {
                    toolstrips.Add(ctl);
                }
            }

            foreach (var ctl1 in toolstrips)
            {
                ctl1.Parent.Controls.Remove(ctl1);
            }

            // Now add the new toolstrip...
            if (toolstrip != null)
            {
                m_RegisteredToolstrip = toolstrip;

                // Make it always dock to top.
                toolstrip.Dock = DockStyle.Top;
                toolstrip.BackColor = Color.Transparent;

                // Make the gripstyle of the toolstrip hidden always
                toolstrip.GripStyle = ToolStripGripStyle.Hidden;

                // Only a direct child named "toolbarContainer" hosts the strip, and only when
                // exactly one exists. Otherwise the strip is still kept in RegisteredToolbar but
                // not shown.
                Control[] ctls = this.Controls.Find("toolbarContainer",
                                                     false);
                if (ctls != null)
                {
                    if (ctls.Length == 1)
                    {
                        foreach (ToolStripItem item in toolstrip.Items)
                        {
                            ToolStripButton b = item as ToolStripButton;
                            if (b != null)
                            {
                                // Only buttons get this padding; other item types keep their own.
                                b.Padding = new Padding(2);
                            }
                        }

                        ctls[0].Controls.Add(toolstrip);
                    }
                }
            }
            else
            {
                m_RegisteredToolstrip = null;
            }
        }

        /// <summary>
        /// Get the regsitered toolstrip, if any, null otherwise
        /// </summary>
        public ToolStrip RegisteredToolbar
        {
            get { return m_RegisteredToolstrip; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Invalidte to force a repaint
            this.Invalidate();

        }

        /// <summary>
        /// Paint the control using a VS.NET 2005 styled toolbar brush.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int TabHeight = RibbonTab.TABHEIGHT + marginTop;

            // Must do this or else lines do not appear exactly!!!!!!!!!!!!
            e.Graphics.PageUnit = GraphicsUnit.Pixel;

            // Paint border of toolstrip
            int offsetX = 2;
            int offsetY = TabHeight;

            // The border is inset 2 px on each side, so a width of 404 gives 400.
            int toolstripWidth = this.Width - 2 * offsetX;
            int toolsstripHeight = this.Height;

            // Now fill in the inside of the toolstrip with a horizontal gradient..
            Point firstItemLefTop = new Point(offsetX, offsetY);
            Point firstItemLeftBottom = new Point(offsetX, offsetY + toolsstripHeight);

            // MS Office 2007 Gradient colors
            Color color1 = ColorTranslator.FromHtml("#E1EAF6");
            Color color2 = ColorTranslator.FromHtml("#CFDDEF");

            // Top half
            int nHeight = Convert.ToInt32(toolsstripHeight * 0.5);

            int firstItemtop = TabHeight;
            // The top band is a quarter of the whole control height plus 3, not of the area below
            // the tabs. With Height 150: 150 * 0.5 = 75, 75 / 2.0 = 37.5, Convert.ToInt32 rounds
            // half to even giving 38, so 41 px.
            int height = Convert.ToInt32(nHeight / 2.0) + 3;

            Rectangle rectTop = new Rectangle(offsetX, firstItemtop, toolstripWidth, height);

            LinearGradientBrush brushTop = new LinearGradientBrush(rectTop, color1, color2, 90);
            // Flipped tiling keeps the edge rows from picking up the opposite colour where the
            // fill meets the brush rectangle.
            brushTop.WrapMode = WrapMode.TileFlipXY;

            e.Graphics.FillRectangle(brushTop, rectTop);
            // Brushes are created on every paint, so each one is disposed right after its fill.
            brushTop.Dispose();

            // Bottom half
            color1 = ColorTranslator.FromHtml("#CFDDEF");
            color2 = ColorTranslator.FromHtml("#C0D8EF");

            firstItemtop = TabHeight + height;
            // The bottom band takes whatever height remains down to the control's bottom edge.
            height = this.Height - firstItemtop;

            Rectangle rectBottom = new Rectangle(offsetX, firstItemtop, toolstripWidth, height);

            LinearGradientBrush brushBottom = new LinearGradientBrush(rectBottom, color1, color2, -90);
            brushBottom.WrapMode = WrapMode.TileFlipXY;

            e.Graphics.FillRectangle(brushBottom, rectBottom);
            brushBottom.Dispose();

            // Now draw lines
            e.Graphics.DrawLine(RibbonTab.TabLine, offsetX, TabHeight, toolstripWidth,
                                TabHeight);
            e.Graphics.DrawLine(RibbonTab.TabLine, offsetX, toolsstripHeight - 1,
                                toolstripWidth, toolsstripHeight - 1);
            e.Graphics.DrawLine(RibbonTab.TabLine, offsetX, TabHeight,
                                offsetX, toolsstripHeight - 1);
            e.Graphics.DrawLine(RibbonTab.TabLine, toolstripWidth + 1, TabHeight,
                                toolstripWidth + 1, toolsstripHeight - 1);

            // Fill in the first pixel of all four corners of toolstrip to give 
            // a feel of rounded corners.
            // Top-Left
            e.Graphics.FillRectangle(BackgroundBrush, offsetX, TabHeight, 1, 1);
            // Bottom-Left
            e.Graphics.FillRectangle(BackgroundBrush, offsetX, toolsstripHeight - 1, 1, 1);
            // Tob-Right
            e.Graphics.FillRectangle(BackgroundBrush, toolstripWidth + 1, TabHeight, 1, 1);
            // Bottom-Right
            e.Graphics.FillRectangle(BackgroundBrush, toolstripWidth + 1, toolsstripHeight - 1, 1, 1);

        }

        /// <summary>
        /// Built once from BackColor on first use and not rebuilt if BackColor changes later. It
        /// paints over the border corners.
        /// </summary>
        protected Brush BackgroundBrush
        {
            get
            {
                if (m_BackgroundBrush == null)
                {
                    // Store background brush
                    m_BackgroundBrush = new SolidBrush(this.BackColor);
                }

                return m_BackgroundBrush;
            }
        }

        protected RibbonTab[] RibbonTabControls
        {
            get
            {
                return m_RibbonTabs;
            }
            set
            {
                m_RibbonTabs = value;
            }
        }

        /// <summary>
        /// Never null, because it is created on first access. Fill it before calling Initialize.
        /// </summary>
        public List<RibbonMenuItem> Items
        {
            get
            {
                if (m_Items == null)
                {
                    m_Items = new List<RibbonMenuItem>();
                }

                return m_Items;
            }
        }

    }

}
