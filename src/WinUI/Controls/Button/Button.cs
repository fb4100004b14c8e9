/*
 * Paints a Label-based control as a gradient button with three looks: normal, hover and pressed.
 * It also implements IButtonControl, so a form can use it as its accept or cancel button. The
 * mouse enter, leave, down and up handlers each open a Graphics with CreateGraphics and call one
 * of the three Draw methods at once, while OnPaint always draws the normal look. m_MouseEnter
 * carries the hover state from the enter and leave handlers to the mouse-up handler. Each Draw
 * method calls OnDrawTextAndImage, which places the image by ImageAlign and draws the text
 * centered.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;


namespace WinUI.Controls.Button
{
    public class Button : Label, IButtonControl
    {
        /// <summary>
        /// Offset added to the image position after layout in OnDrawTextAndImage; at its default of
        /// (0, 0) the image sits exactly where the ImageAlign branch puts it.
        /// </summary>
        System.Drawing.Point locPoint;
        Rectangle recBounds;
        /// <summary>
        /// True between OnMouseEnter and OnMouseLeave; OnMouseUp reads it to choose between
        /// redrawing the hover look and the normal look.
        /// </summary>
        bool m_MouseEnter;
        
        public Button()
        {
            // UserPaint with AllPaintingInWmPaint means the background is not erased separately,
            // so the Draw methods must cover the whole face. Double buffering applies to OnPaint,
            // while the mouse handlers draw through CreateGraphics straight onto the window.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer| ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the style bits just set to the control.
            this.UpdateStyles();
        }

        // *********************************************************************
        //  TextAlign
        //
        /// <summary>
        /// Text is always centered
        /// </summary>
        // ***********************************************************************/
        public override ContentAlignment TextAlign
        {
            get
            {
                // Fixed at MiddleCenter, so OnDrawTextAndImage always builds a centered
                // StringFormat.
                return ContentAlignment.MiddleCenter;
            }
            // Any assigned value is discarded, so the getter never changes.
            set
            {
            }
        }
        // *********************************************************************
        //  OnMouseDown
        //
        /// <summary>
        /// Override base event for image move
        /// </summary>
        /// <param name="e"></param>
        // ***********************************************************************/
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The base event is raised first, so MouseDown handlers run before the pressed look is
            // drawn; any mouse button triggers it, not only the left one.
            base.OnMouseDown(e);

            // The Graphics is disposed right after drawing, and the pressed look stays until
            // another handler or OnPaint redraws.
            using (Graphics g = this.CreateGraphics())
                DrawControlClicked(g);
        }
        // *********************************************************************
        //  OnMouseUp
        //
        /// <summary>
        /// Remove image move
        /// </summary>
        /// <param name="e"></param>
        // ***********************************************************************/
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // If the pointer is still over the control the hover look returns; otherwise the
            // normal look is drawn.
            if (m_MouseEnter == true)
            {
                using (Graphics g = this.CreateGraphics())
                    DrawControlMouseOver(g);
            }
            else
            {
                using (Graphics g = this.CreateGraphics())
                    DrawControl(g);
            }
        }
        // *********************************************************************
        //  OnMouseEnter
        //
        /// <summary>
        /// Draw mouse over button
        /// </summary>
        /// <param name="e"></param>
        // ***********************************************************************/
        protected override void OnMouseEnter(EventArgs e)
        {
            // Set before the base call, so MouseEnter handlers and any later OnMouseUp already see
            // the hover state.
            m_MouseEnter = true;

            base.OnMouseEnter(e);

            using (Graphics g = this.CreateGraphics())
                DrawControlMouseOver(g);
        }
        // *********************************************************************
        //  OnMouseLeave
        //
        /// <summary>
        /// Draw normal button
        /// </summary>
        /// <param name="e"></param>
        // ***********************************************************************/
        protected override void OnMouseLeave(EventArgs e)
        {
            // Cleared before the base call, so a later OnMouseUp draws the normal look instead of
            // the hover look.
            m_MouseEnter = false;
            
            base.OnMouseLeave(e);
                        

            using (Graphics g = this.CreateGraphics())
                DrawControl(g);
        }
        // *********************************************************************
        //  DrawControl
        //
        /// <summary>
        /// Normal gradient of image and rounded corners
        /// </summary>
        /// <param name="e"></param>
        // ***********************************************************************/
        internal void DrawControl(Graphics e)
        {
            this.recBounds = this.ClientRectangle;
            // Both gradient brushes are defined on the top half only; for a 24-pixel-high control
            // this rectangle spans rows 0 to 11.
            Rectangle gra = new Rectangle(0, 0, this.Width, this.Height / 2);

            // Draws the whole face 41 times with alpha rising from 0 to 40, so the translucent
            // layers pile up. The product of (1 - i/255) for i from 0 to 40 is about 0.03, so the
            // combined fill covers roughly 97 percent.
            for (int i = 0; i <= 40; i++)
            {
                // Upper band blends between two blues, and angle 90 runs the blend top to bottom.
                LinearGradientBrush bru1 = new LinearGradientBrush(gra, Color.FromArgb(i, 224, 233, 246), Color.FromArgb(i, 204, 221, 240), 90);
                // Lower band uses -90 degrees, so its blend runs bottom to top across the same
                // rectangle.
                LinearGradientBrush bru2 = new LinearGradientBrush(gra, Color.FromArgb(i, 204, 221, 240), Color.FromArgb(i, 141, 178, 227), -90);
                // TileFlipXY mirrors the brush outside its rectangle, so the lower fill, which
                // starts at Height / 2 below that rectangle, gets a flipped copy of the gradient
                // instead of an abrupt restart.
                bru2.WrapMode = WrapMode.TileFlipXY;
                bru1.WrapMode = WrapMode.TileFlipXY;
                // The lower fill goes first and the upper fill second, so the upper one wins the
                // shared row at Height / 2. With Height 24 the lower fill covers rows 12 to 22 and
                // the upper fill rows 1 to 12.
                e.FillRectangle(bru2, 1, Height / 2, Width - 2, Height / 2 - 1);
                // Starting at x 1 with width Width - 2 leaves the outermost columns for the frame
                // lines.
                e.FillRectangle(bru1, 1, 1, Width - 2, Height / 2);

                // Pens and brushes are created on each of the 41 passes and released at the end of
                // that same pass.
                SolidBrush blackBrush = new SolidBrush(Color.FromArgb(121, 157, 182));
                Pen  blackPen = new Pen(blackBrush);

                // The lighter pen draws two-pixel ticks beside each corner, and the darker pen
                // then draws the four outer edges. Each edge stops one pixel short of the corners,
                // so the four corner pixels are never drawn, which gives the rounded look. Where a
                // tick shares a pixel with an edge, the edge wins because it is drawn later.
                SolidBrush whiteBrush = new SolidBrush(Color.FromArgb(179, 201, 214));
                Pen  whitePen = new Pen(whiteBrush);

                // Inner outline inset by one pixel. DrawRectangle covers width + 1 pixels, hence
                // Width - 3: for Width 75 it spans x 1 to 73, just inside the outer edge at x 74.
                e.DrawRectangle(Pens.White, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.Width - 3, ClientRectangle.Height - 3);
                //top left
                e.DrawLine(whitePen, this.ClientRectangle.X, this.ClientRectangle.Y + 1, this.ClientRectangle.X + 1, this.ClientRectangle.Y + 1);
                //bottom left
                e.DrawLine(whitePen, this.ClientRectangle.X, this.ClientRectangle.Bottom - 2, this.ClientRectangle.X + 1, this.ClientRectangle.Bottom - 2);
                //bottom right
                e.DrawLine(whitePen, this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom - 2, this.ClientRectangle.Right - 2, this.ClientRectangle.Bottom - 2);
                //top right
                e.DrawLine(whitePen, this.ClientRectangle.Right - 1, this.ClientRectangle.Y + 1, this.ClientRectangle.Right - 2, this.ClientRectangle.Y + 1);

                //top
                e.DrawLine(blackPen, this.ClientRectangle.X + 1, this.ClientRectangle.Y, this.ClientRectangle.Right - 2, this.ClientRectangle.Y);
                //left
                e.DrawLine(blackPen, this.ClientRectangle.X, this.ClientRectangle.Y + 1, this.ClientRectangle.X, this.ClientRectangle.Bottom - 2);
                //bottom
                e.DrawLine(blackPen, this.ClientRectangle.X + 1, this.ClientRectangle.Bottom - 1, this.ClientRectangle.Right - 2, this.ClientRectangle.Bottom - 1);
                //right
                e.DrawLine(blackPen, this.ClientRectangle.Right - 1, this.ClientRectangle.Y + 1, this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom - 2);
                // Text and image are drawn after each pass's fill and frame, so they always end on
                // top.
                OnDrawTextAndImage(e);

                bru1.Dispose();
                bru2.Dispose();
                blackBrush.Dispose();
                whiteBrush.Dispose();
                blackPen.Dispose();
                whitePen.Dispose();
            }
        }


        /// <summary>
        /// Backing field for DialogResult; it starts as DialogResult.None, the enum's zero value.
        /// </summary>
        DialogResult myDialogResult;

        // *********************************************************************
        //  DialogResult
        //
        /// <summary>
        /// IbuttonControl default
        /// </summary>
        // ***********************************************************************/
        public DialogResult DialogResult
        {
            get
            {
                return myDialogResult;
            }
            set
            {
                // Undefined values are dropped silently and the previous value is kept; for
                // example, (DialogResult)99 leaves the field unchanged.
                if (Enum.IsDefined(typeof(DialogResult), value))
                {
                    myDialogResult = value;
                }
            }
        }
        /// <summary>
        /// Stores the flag passed through NotifyDefault.
        /// </summary>
        bool m_NotifyDefault;
        // *********************************************************************
        //  NotifyDefault
        //
        /// <summary>
        /// IbuttonControl default
        /// </summary>
        // ***********************************************************************/
        public void NotifyDefault(bool value)
        {
            // Writes only when the value differs; either way the field ends equal to value.
            if (this.m_NotifyDefault != value)
            {
                this.m_NotifyDefault = value;
            }
        }
        // *********************************************************************
        //  PerformClick
        //
        /// <summary>
        /// Call a click event
        /// </summary>
        // ***********************************************************************/
        public void PerformClick()
        {
            // Click is raised only when CanSelect is true, which needs the control to be
            // selectable, visible and enabled; otherwise the call returns without doing anything.
            if (this.CanSelect)
            {
                this.OnClick(EventArgs.Empty);
            }
        }
        // *********************************************************************
        //  DrawControlMouseOver
        //
        /// <summary>
        /// Draw a mouse over image with round corners and gradient
        /// </summary>
        /// <param name="e"></param>
        // ***********************************************************************/
        internal void DrawControlMouseOver(Graphics e)
        {
            this.recBounds = this.ClientRectangle;
            Rectangle gra = new Rectangle(0, 0, this.Width, this.Height / 2);

            // Hover look: the same 41 translucent passes and geometry as DrawControl, with warm
            // yellow fills and a brown-gold frame.
            for (int i = 0; i <= 40; i++)
			{
				 LinearGradientBrush bru1 = new LinearGradientBrush(gra, Color.FromArgb(i, 255, 253, 235), Color.FromArgb(i, 255, 235, 182), 90);
                LinearGradientBrush bru2 = new LinearGradientBrush(gra, Color.FromArgb(i, 255, 214, 56), Color.FromArgb(i, 255, 232, 167), -90);
                bru2.WrapMode = WrapMode.TileFlipXY;
                bru1.WrapMode = WrapMode.TileFlipXY; 
                // Lower fill first, so the upper fill takes the shared middle row, as in
                // DrawControl.
                e.FillRectangle(bru2, 1, this.Height / 2, this.Width - 2, this.Height / 2 - 1);
                e.FillRectangle(bru1, 1, 1, this.Width - 2, this.Height / 2);

                SolidBrush blackBrush = new SolidBrush(Color.FromArgb(191, 167, 121));
                Pen blackPen = new Pen(blackBrush);

                SolidBrush whiteBrush = new SolidBrush(Color.FromArgb(233, 223, 159));
                Pen whitePen = new Pen(whiteBrush);

                  // White inset outline as in the normal look; only the fill and frame colours
                  // differ.
                  e.DrawRectangle(Pens.White, this.ClientRectangle.X + 1, this.ClientRectangle.Y + 1, this.ClientRectangle.Width - 3, this.ClientRectangle.Height - 3);
            //top left
            e.DrawLine(whitePen, this.ClientRectangle.X, this.ClientRectangle.Y + 1, this.ClientRectangle.X + 1, this.ClientRectangle.Y + 1);
            //bottom left
            e.DrawLine(whitePen, this.ClientRectangle.X, this.ClientRectangle.Bottom - 2, this.ClientRectangle.X + 1, this.ClientRectangle.Bottom - 2);
            //bottom right
            e.DrawLine(whitePen, this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom - 2, this.ClientRectangle.Right - 2, this.ClientRectangle.Bottom - 2);
            //top right
            e.DrawLine(whitePen, this.ClientRectangle.Right - 1, this.ClientRectangle.Y + 1, this.ClientRectangle.Right - 2, this.ClientRectangle.Y + 1);

            //top
            e.DrawLine(blackPen, this.ClientRectangle.X + 1, this.ClientRectangle.Y, this.ClientRectangle.Right - 2, this.ClientRectangle.Y);
            //left
            e.DrawLine(blackPen, this.ClientRectangle.X, this.ClientRectangle.Y + 1, this.ClientRectangle.X, this.ClientRectangle.Bottom - 2);
            //bottom
            e.DrawLine(blackPen, this.ClientRectangle.X + 1, this.ClientRectangle.Bottom - 1, this.ClientRectangle.Right - 2, this.ClientRectangle.Bottom - 1);
            //right
            e.DrawLine(blackPen, this.ClientRectangle.Right - 1, this.ClientRectangle.Y + 1, this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom - 2);
            // Text and image are redrawn above each pass's fill.
            OnDrawTextAndImage(e);

                bru1.Dispose();
                bru2.Dispose();
                blackBrush.Dispose();
                whiteBrush.Dispose();
                blackPen.Dispose();
                whitePen.Dispose();
            }
        }
        // *********************************************************************
        //  DrawControlClicked
        //
        /// <summary>
        /// Draw a mouse clicked image with round corners and gradient
        /// <param name="e"></param>
        /// </summary>
        // ***********************************************************************/
        internal void DrawControlClicked(Graphics e)
        {
            this.recBounds = this.ClientRectangle;
            Rectangle gra = new Rectangle(0, 0, this.Width, this.Height / 2);

            // Pressed look: the same 41 passes, with orange fills and darker brown frame colours.
            for (int i = 0; i <= 40; i++)
            {
                LinearGradientBrush bru1 = new LinearGradientBrush(gra, Color.FromArgb(i, 244, 185, 127), Color.FromArgb(i, 255, 175, 71), 90);
                LinearGradientBrush bru2 = new LinearGradientBrush(gra, Color.FromArgb(i, 255, 151, 8), Color.FromArgb(i, 255, 196, 68), -90);
                bru2.WrapMode = WrapMode.TileFlipXY;
                bru1.WrapMode = WrapMode.TileFlipXY; 
                e.FillRectangle(bru2, 1, this.Height / 2, this.Width - 2, this.Height / 2 - 1);
                e.FillRectangle(bru1, 1, 1, this.Width - 2, this.Height / 2);

                SolidBrush blackBrush = new SolidBrush(Color.FromArgb(147, 125, 90));
                Pen blackPen = new Pen(blackBrush);

                SolidBrush whiteBrush = new SolidBrush(Color.FromArgb(153, 126, 92));
                Pen whitePen = new Pen(whiteBrush);

                // Extra pen so the inset outline is orange here instead of white; it is disposed
                // with the other objects at the end of each pass.
                Pen orange = new Pen(Color.FromArgb(241, 167, 74));

                // Inset outline one pixel inside the outer frame, spanning x 1 to Width - 2.
                e.DrawRectangle(orange, this.ClientRectangle.X + 1, this.ClientRectangle.Y + 1, this.ClientRectangle.Width - 3, this.ClientRectangle.Height - 3);
                //top left
                e.DrawLine(whitePen, this.ClientRectangle.X, this.ClientRectangle.Y + 1, this.ClientRectangle.X + 1, this.ClientRectangle.Y + 1);
                //bottom left
                e.DrawLine(whitePen, this.ClientRectangle.X, this.ClientRectangle.Bottom - 2, this.ClientRectangle.X + 1, this.ClientRectangle.Bottom - 2);
                //bottom right
                e.DrawLine(whitePen, this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom - 2, this.ClientRectangle.Right - 2, this.ClientRectangle.Bottom - 2);
                //top right
                e.DrawLine(whitePen, this.ClientRectangle.Right - 1, this.ClientRectangle.Y + 1, this.ClientRectangle.Right - 2, this.ClientRectangle.Y + 1);

                //top
                e.DrawLine(blackPen, this.ClientRectangle.X + 1, this.ClientRectangle.Y, this.ClientRectangle.Right - 2, this.ClientRectangle.Y);
                //left
                e.DrawLine(blackPen, this.ClientRectangle.X, this.ClientRectangle.Y + 1, this.ClientRectangle.X, this.ClientRectangle.Bottom - 2);
                //bottom
                e.DrawLine(blackPen, this.ClientRectangle.X + 1, this.ClientRectangle.Bottom - 1, this.ClientRectangle.Right - 2, this.ClientRectangle.Bottom - 1);
                //right
                e.DrawLine(blackPen, this.ClientRectangle.Right - 1, this.ClientRectangle.Y + 1, this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom - 2);
                OnDrawTextAndImage(e);

                bru1.Dispose();
                bru2.Dispose();
                blackBrush.Dispose();
                whiteBrush.Dispose();
                blackPen.Dispose();
                whitePen.Dispose();
                orange.Dispose();
            }
        }
        // *********************************************************************
        //  OnDrawTextAndImage
        //
        /// <summary>
        /// Draw text and image
        /// </summary>
        /// <param name="g"></param>
        // ***********************************************************************/
        private void OnDrawTextAndImage(Graphics g)
        {
            // ForeColor when enabled, the system disabled colour otherwise; the brush is disposed
            // at the end of the method.
            SolidBrush m_brush;

            if (this.Enabled)
                m_brush = new SolidBrush(this.ForeColor);
            else
                m_brush = new SolidBrush(ControlPaint.DisabledForeColor);

            // TextAlign is fixed at MiddleCenter, so the text is centered both ways within
            // whatever rectangle DrawString receives.
            StringFormat format = ControlPaint.GetStringFormat(this.TextAlign);
            // Show underlines the character after an ampersand, so Text "&OK" shows OK with the O
            // underlined.
            format.HotkeyPrefix = HotkeyPrefix.Show;

            // The hint stays set on the passed Graphics after this method returns.
            g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

            // Without an image the text is centered in the whole client area; with an image, the
            // switch below splits the area by ImageAlign.
            if (this.Image != null)
            {
                Rectangle textBounds = new Rectangle();
                // The initial (6, 4) is replaced in every branch of the switch.
                Point imgLocation = new Point(6, 4);

                //pintar imagen
                switch (this.ImageAlign)
                {
                    // Image centered horizontally near the top, text in the band below it. With an
                    // 80 by 60 client and a 32-pixel square image, the image goes at (24, 2) and
                    // the text rectangle is (0, 32, 80, 24).
                    case ContentAlignment.TopCenter:
                        imgLocation.Y = 2;
                        imgLocation.X = (this.ClientRectangle.Width - this.Image.Width) / 2;
                        textBounds.Width=this.ClientRectangle.Width;
                        textBounds.Height = this.ClientRectangle.Height - this.Image.Height - 4;
                        textBounds.X = this.ClientRectangle.X;
                        textBounds.Y = this.Image.Height;
                        break;
                    // Image centered both ways; the text rectangle is empty, and the text is
                    // skipped entirely by the check further down.
                    case ContentAlignment.MiddleCenter:
                        imgLocation.X = (this.ClientRectangle.Width - this.Image.Width) / 2;
                        imgLocation.Y = (this.ClientRectangle.Height - this.Image.Height) / 2;
                        textBounds.Width = 0;
                        textBounds.Height = 0;
                        textBounds.X = this.ClientRectangle.Width;
                        textBounds.Y = this.ClientRectangle.Height;
                        break;
                    // Text fills the left part and the image follows it. With a width of 100 and a
                    // 16-pixel image, the text gets width 76 and the image starts at x 76, leaving
                    // 8 pixels to its right.
                    case ContentAlignment.MiddleRight:
                        textBounds.Width = this.ClientRectangle.Width - this.Image.Width - 8;
                        textBounds.Height = this.ClientRectangle.Height;
                        textBounds.X = 0;
                        textBounds.Y = 0;
                        imgLocation.X = textBounds.Width;
                        imgLocation.Y = this.ClientRectangle.Height/2 - this.Image.Height / 2;
                        break;
                    // Every other ImageAlign value puts the image at x 6, vertically centered, and
                    // gives the text the rest. With a 100-pixel client and a 16-pixel image, the
                    // text rectangle starts at x 16 with width 84.
                    default:
                        imgLocation.X = 6;
                        // Each half is divided separately in integers: height 25 and image 15 give
                        // 12 - 7 = 5.
                        imgLocation.Y = this.ClientRectangle.Height / 2 - this.Image.Height / 2;
                        textBounds.Width = this.ClientRectangle.Width - this.Image.Width;
                        textBounds.Height = this.ClientRectangle.Height;
                        textBounds.X = this.Image.Width;
                        textBounds.Y = 0;
                        break;
                }

                // Shifts only the image; the text rectangle is left where the switch placed it.
                imgLocation.X = imgLocation.X + locPoint.X;     //for image move
                imgLocation.Y = imgLocation.Y + locPoint.Y;  //for image move

                //imprimir la imagen
                if (this.Enabled)
                    g.DrawImage(this.Image, imgLocation.X, imgLocation.Y);
                else
                    ControlPaint.DrawImageDisabled(g, this.Image, imgLocation.X, imgLocation.Y, this.BackColor);

                //pintar letras
                if (ContentAlignment.MiddleCenter != this.ImageAlign)
                    g.DrawString(this.Text, this.Font, m_brush, textBounds, format);
            }
            else
            {
                //Pintar letras solo
                g.DrawString(this.Text, this.Font, m_brush, this.ClientRectangle, format);
            }

            // Both objects are created on every call, and the Draw methods call this 41 times per
            // redraw, so they are released here.
            m_brush.Dispose();
            format.Dispose();
        }
        // *********************************************************************
        //  OnPaint
        //
        /// <summary>
        /// Override base
        /// </summary>
        /// <param name="pevent"></param>
        // ***********************************************************************/
        protected override void OnPaint(PaintEventArgs pevent)
        {
            //empezar a pintar la imagen
            DrawControl(pevent.Graphics);
        }
    }
}
