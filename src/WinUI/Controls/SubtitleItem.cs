/*
 * A WinForms user control that shows one subtitle entry in a list. Designer-built labels and star
 * picture boxes hold the fields. OnPaint then draws three things on top: a position badge (an
 * image with the number centred on it), a bulleted list of version strings below the releases
 * label, and a one-pixel border. The constructor must call InitializeComponent before it touches
 * any child control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinUI.Properties;

namespace WinUI.Controls
{
    /// <summary>
    /// Item predstavljajoč posamezen podnapis v seznamu pri downloadu podnaslovov.
    /// </summary>
    public class SubtitleItem : UserControl, IDisposable
    {
        /// <summary>
        /// Pixel offsets of the index image from the control's top-left corner, just inside the
        /// border drawn last.
        /// </summary>
        private const int imageLeft = 3;
        private const int imageTop = 3;

        /// <summary>
        /// This control creates and owns the 18-point font and frees it in Dispose(bool); the
        /// resource bitmaps are not disposed here.
        /// </summary>
        private Font m_IndexFont;
        private Bitmap m_IndexImage;
        private Bitmap m_ItemImage;
        private int m_i;

        public SubtitleItem(int i)
        {
            InitializeComponent();
            
            m_IndexFont = new Font("Microsoft Sans Serif", 18);
            m_IndexImage = Resources.Movie1_33;
            m_ItemImage = Resources.Item;
            m_i = i;
            
            // This works only after InitializeComponent, which creates llTitle and leaves it
            // visible.
            llTitle.Visible = false;
        }

        /// <summary>
        /// Metoda omogoča risanje sličic in dodatnih obrobe okrog kontrole.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call raises the Paint event first, so everything drawn below lands over any
            // handler's output.
            base.OnPaint(e);

            // risanje slike za zaporedno mesto v seznamu
            e.Graphics.DrawImageUnscaled(m_IndexImage, imageLeft, imageTop);
            // risanje besedila za zaporedno mesto v seznamu
            string idx = string.Format("{0}.", m_i);
            // The text is centred on the image: for a 60x60 image and text measuring 20x28, fx =
            // 30 - 10 = 20 and fy = 30 - 14 = 16.
            float fx = m_IndexImage.Width / 2.0f;
            float fy = m_IndexImage.Height / 2.0f;
            SizeF size = e.Graphics.MeasureString(idx, m_IndexFont);
            fx -= (size.Width / 2.0f);
            fy -= (size.Height / 2.0f);
            e.Graphics.DrawString(idx, m_IndexFont, Brushes.Black, fx, fy);

            string[] dev = { "različica 1", "različica 2" };
            float yy = lblReleases.Bottom;
            // Bullets sit at Left + 7, so the text starts exactly where each bullet image ends.
            float xx = lblReleases.Left + m_ItemImage.Width + 7;
            
            
            foreach ( string d in dev )
            {
                SizeF szf = e.Graphics.MeasureString(d, this.Font);
                int xPoint = lblReleases.Left + 7;
                // Each bullet is centred on its text line: with yy = 47, a line height of 13 and
                // an image height of 9, yPoint = 47 + 6.5 - 4.5 = 49.
                int yPoint = Convert.ToInt32( yy + ((szf.Height / 2)) - (m_ItemImage.Height / 2) );
                e.Graphics.DrawImageUnscaled(m_ItemImage, xPoint, yPoint);
                e.Graphics.DrawString(d, this.Font, Brushes.Black, xx, yy);
                // Moving down by the measured height stacks the lines without overlap.
                yy += szf.Height;
            }

            // risanje obrobe okoli kontrole
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, this.Width - 1, this.Height - 1);
        }



        #region Dispoze metoda in spremenjlivke

        /// <summary>
        /// Disposes the control as its parent does, font and all.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose(bool) skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Frees the font made in the constructor too, and nulling it makes a repeat call do
        /// nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && m_IndexFont != null)
            {
                m_IndexFont.Dispose();
                m_IndexFont = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.llTitle = new System.Windows.Forms.LinkLabel();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblMedium = new System.Windows.Forms.Label();
            this.lblMediumVal = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblLanguageVal = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblTypeVal = new System.Windows.Forms.Label();
            this.lblSubmiter = new System.Windows.Forms.Label();
            this.lblSubmiterVal = new System.Windows.Forms.Label();
            this.lblSubmited = new System.Windows.Forms.Label();
            this.lblSubmitedVal = new System.Windows.Forms.Label();
            this.lblReleases = new System.Windows.Forms.Label();
            this.lblRating = new System.Windows.Forms.Label();
            this.pbStar1 = new System.Windows.Forms.PictureBox();
            this.pbStar2 = new System.Windows.Forms.PictureBox();
            this.pbStar3 = new System.Windows.Forms.PictureBox();
            this.pbStar4 = new System.Windows.Forms.PictureBox();
            this.pbStar5 = new System.Windows.Forms.PictureBox();
            this.lblDownloads = new System.Windows.Forms.Label();
            this.lblDownloadsVal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbStar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStar5)).BeginInit();
            this.SuspendLayout();
            // 
            // llTitle
            // 
            this.llTitle.AutoSize = true;
            this.llTitle.Location = new System.Drawing.Point(69, 10);
            this.llTitle.Name = "llTitle";
            this.llTitle.Size = new System.Drawing.Size(56, 13);
            this.llTitle.TabIndex = 1;
            this.llTitle.TabStop = true;
            this.llTitle.Text = "Wild Hogs";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNew.Location = new System.Drawing.Point(122, 10);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(43, 13);
            this.lblNew.TabIndex = 2;
            this.lblNew.Text = "(novo)";
            // 
            // lblMedium
            // 
            this.lblMedium.AutoSize = true;
            this.lblMedium.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMedium.Location = new System.Drawing.Point(171, 10);
            this.lblMedium.Name = "lblMedium";
            this.lblMedium.Size = new System.Drawing.Size(40, 13);
            this.lblMedium.TabIndex = 3;
            this.lblMedium.Text = "medij:";
            // 
            // lblMediumVal
            // 
            this.lblMediumVal.AutoSize = true;
            this.lblMediumVal.Location = new System.Drawing.Point(211, 10);
            this.lblMediumVal.Name = "lblMediumVal";
            this.lblMediumVal.Size = new System.Drawing.Size(39, 13);
            this.lblMediumVal.TabIndex = 4;
            this.lblMediumVal.Text = "1 x CD";
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLanguage.Location = new System.Drawing.Point(256, 10);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(40, 13);
            this.lblLanguage.TabIndex = 5;
            this.lblLanguage.Text = "jezik:";
            // 
            // lblLanguageVal
            // 
            this.lblLanguageVal.AutoSize = true;
            this.lblLanguageVal.Location = new System.Drawing.Point(296, 10);
            this.lblLanguageVal.Name = "lblLanguageVal";
            this.lblLanguageVal.Size = new System.Drawing.Size(65, 13);
            this.lblLanguageVal.TabIndex = 6;
            this.lblLanguageVal.Text = "Slovenščina";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblType.Location = new System.Drawing.Point(367, 10);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(25, 13);
            this.lblType.TabIndex = 7;
            this.lblType.Text = "tip:";
            // 
            // lblTypeVal
            // 
            this.lblTypeVal.AutoSize = true;
            this.lblTypeVal.Location = new System.Drawing.Point(398, 10);
            this.lblTypeVal.Name = "lblTypeVal";
            this.lblTypeVal.Size = new System.Drawing.Size(18, 13);
            this.lblTypeVal.TabIndex = 8;
            this.lblTypeVal.Text = "srt";
            // 
            // lblSubmiter
            // 
            this.lblSubmiter.AutoSize = true;
            this.lblSubmiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSubmiter.Location = new System.Drawing.Point(422, 10);
            this.lblSubmiter.Name = "lblSubmiter";
            this.lblSubmiter.Size = new System.Drawing.Size(64, 13);
            this.lblSubmiter.TabIndex = 9;
            this.lblSubmiter.Text = "pošiljatelj:";
            // 
            // lblSubmiterVal
            // 
            this.lblSubmiterVal.AutoSize = true;
            this.lblSubmiterVal.Location = new System.Drawing.Point(492, 10);
            this.lblSubmiterVal.Name = "lblSubmiterVal";
            this.lblSubmiterVal.Size = new System.Drawing.Size(29, 13);
            this.lblSubmiterVal.TabIndex = 10;
            this.lblSubmiterVal.Text = "uporabnik";
            // 
            // lblSubmited
            // 
            this.lblSubmited.AutoSize = true;
            this.lblSubmited.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSubmited.Location = new System.Drawing.Point(527, 10);
            this.lblSubmited.Name = "lblSubmited";
            this.lblSubmited.Size = new System.Drawing.Size(55, 13);
            this.lblSubmited.TabIndex = 11;
            this.lblSubmited.Text = "poslano:";
            // 
            // lblSubmitedVal
            // 
            this.lblSubmitedVal.AutoSize = true;
            this.lblSubmitedVal.Location = new System.Drawing.Point(588, 10);
            this.lblSubmitedVal.Name = "lblSubmitedVal";
            this.lblSubmitedVal.Size = new System.Drawing.Size(55, 13);
            this.lblSubmitedVal.TabIndex = 12;
            this.lblSubmitedVal.Text = "28.7.2007";
            // 
            // lblReleases
            // 
            this.lblReleases.AutoSize = true;
            this.lblReleases.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblReleases.Location = new System.Drawing.Point(69, 34);
            this.lblReleases.Name = "lblReleases";
            this.lblReleases.Size = new System.Drawing.Size(58, 13);
            this.lblReleases.TabIndex = 13;
            this.lblReleases.Text = "različice:";
            // 
            // lblRating
            // 
            this.lblRating.AutoSize = true;
            this.lblRating.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRating.Location = new System.Drawing.Point(171, 34);
            this.lblRating.Name = "lblRating";
            this.lblRating.Size = new System.Drawing.Size(46, 13);
            this.lblRating.TabIndex = 14;
            this.lblRating.Text = "ocena:";
            // 
            // pbStar1
            // 
            this.pbStar1.Image = global::WinUI.Properties.Resources.StarDisabled;
            this.pbStar1.Location = new System.Drawing.Point(227, 32);
            this.pbStar1.Name = "pbStar1";
            this.pbStar1.Size = new System.Drawing.Size(16, 15);
            this.pbStar1.TabIndex = 15;
            this.pbStar1.TabStop = false;
            // 
            // pbStar2
            // 
            this.pbStar2.Image = global::WinUI.Properties.Resources.StarDisabled;
            this.pbStar2.Location = new System.Drawing.Point(249, 32);
            this.pbStar2.Name = "pbStar2";
            this.pbStar2.Size = new System.Drawing.Size(16, 15);
            this.pbStar2.TabIndex = 16;
            this.pbStar2.TabStop = false;
            // 
            // pbStar3
            // 
            this.pbStar3.Image = global::WinUI.Properties.Resources.StarDisabled;
            this.pbStar3.Location = new System.Drawing.Point(271, 32);
            this.pbStar3.Name = "pbStar3";
            this.pbStar3.Size = new System.Drawing.Size(16, 15);
            this.pbStar3.TabIndex = 17;
            this.pbStar3.TabStop = false;
            // 
            // pbStar4
            // 
            this.pbStar4.Image = global::WinUI.Properties.Resources.StarDisabled;
            this.pbStar4.Location = new System.Drawing.Point(293, 32);
            this.pbStar4.Name = "pbStar4";
            this.pbStar4.Size = new System.Drawing.Size(16, 15);
            this.pbStar4.TabIndex = 18;
            this.pbStar4.TabStop = false;
            // 
            // pbStar5
            // 
            this.pbStar5.Image = global::WinUI.Properties.Resources.StarDisabled;
            this.pbStar5.Location = new System.Drawing.Point(315, 32);
            this.pbStar5.Name = "pbStar5";
            this.pbStar5.Size = new System.Drawing.Size(16, 15);
            this.pbStar5.TabIndex = 19;
            this.pbStar5.TabStop = false;
            // 
            // lblDownloads
            // 
            this.lblDownloads.AutoSize = true;
            this.lblDownloads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDownloads.Location = new System.Drawing.Point(346, 34);
            this.lblDownloads.Name = "lblDownloads";
            this.lblDownloads.Size = new System.Drawing.Size(81, 13);
            this.lblDownloads.TabIndex = 20;
            this.lblDownloads.Text = "št. prenosov:";
            // 
            // lblDownloadsVal
            // 
            this.lblDownloadsVal.AutoSize = true;
            this.lblDownloadsVal.Location = new System.Drawing.Point(433, 34);
            this.lblDownloadsVal.Name = "lblDownloadsVal";
            this.lblDownloadsVal.Size = new System.Drawing.Size(13, 13);
            this.lblDownloadsVal.TabIndex = 21;
            this.lblDownloadsVal.Text = "1";
            // 
            // SubtitleItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDownloadsVal);
            this.Controls.Add(this.lblDownloads);
            this.Controls.Add(this.pbStar5);
            this.Controls.Add(this.pbStar4);
            this.Controls.Add(this.pbStar3);
            this.Controls.Add(this.pbStar2);
            this.Controls.Add(this.pbStar1);
            this.Controls.Add(this.lblRating);
            this.Controls.Add(this.lblReleases);
            this.Controls.Add(this.lblSubmitedVal);
            this.Controls.Add(this.lblSubmited);
            this.Controls.Add(this.lblSubmiterVal);
            this.Controls.Add(this.lblSubmiter);
            this.Controls.Add(this.lblTypeVal);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblLanguageVal);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.lblMediumVal);
            this.Controls.Add(this.lblMedium);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.llTitle);
            this.Name = "SubtitleItem";
            this.Size = new System.Drawing.Size(650, 137);
            ((System.ComponentModel.ISupportInitialize)(this.pbStar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStar5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        /// <summary>
        /// These fields stay null until InitializeComponent runs; OnPaint reads lblReleases for its
        /// layout.
        /// </summary>
        private LinkLabel llTitle;
        private Label lblNew;
        private Label lblMedium;
        private Label lblMediumVal;
        private Label lblLanguage;
        private Label lblLanguageVal;
        private Label lblType;
        private Label lblTypeVal;
        private Label lblSubmiter;
        private Label lblSubmiterVal;
        private Label lblSubmited;
        private Label lblSubmitedVal;
        private Label lblReleases;
        private Label lblRating;
        private PictureBox pbStar1;
        private PictureBox pbStar2;
        private PictureBox pbStar3;
        private PictureBox pbStar4;
        private PictureBox pbStar5;
        private Label lblDownloads;
        private Label lblDownloadsVal;
    }
}
