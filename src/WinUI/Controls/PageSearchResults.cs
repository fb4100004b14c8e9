/*
 * A page with a one-button tool strip above a subtitle list. It translates its texts on each
 * LanguageChanged event and hands its tool strip to the ribbon each time it is displayed. It
 * refills the list from whatever search results are passed to ShowSubtitles.
 */
using System;
using System.Windows.Forms;
using WinUI.WS;

namespace WinUI.Controls
{
    /// <summary>
    /// The page of the subtitles found for a video.
    /// </summary>
    public class PageSearchResults : BasePage
    {
        private ToolStrip toolStrip1;
        private ToolStripButton btnContactUs;
        private MySuperListMovies listMovies;

        public PageSearchResults(BaseForm parent)
            : base(parent)
        {
            InitializeComponent();
            // The button text and the list columns get their texts only in this handler, so they
            // stay untranslated until the first LanguageChanged.
            Globals.Events.LanguageChanged += new AppEvents.LanguageChangedDelegate(Events_LanguageChanged);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.btnContactUs = new ToolStripButton();
            this.listMovies = new MySuperListMovies();
            this.SuspendLayout();
            this.btnContactUs.Image = WinUI.Properties.Resources.ToolbarContactUs;
            this.btnContactUs.Name = "btnContactUs";
            this.btnContactUs.Click += new EventHandler(this.btnContactUs_Click);
            this.toolStrip1.Items.Add(this.btnContactUs);
            this.toolStrip1.Name = "toolStrip1";
            this.listMovies.Dock = DockStyle.Fill;
            this.listMovies.Name = "listMovies";
            this.Controls.Add(this.listMovies);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PageSearchResults";
            this.ResumeLayout(false);
        }

        private void Events_LanguageChanged(object sender, string language)
        {
            this.btnContactUs.Text = Translation.Main_Toolbar_ContactUs;
            this.listMovies.Translate();
        }

        public override void OnDisplayed()
        {
            base.OnDisplayed();
            Globals.RibbonCtrl.RegisterToolbar(this.toolStrip1);
        }

        /// <summary>
        /// Fills the list with the subtitles, one row each, and shows whether each is linked.
        /// </summary>
        public void ShowSubtitles(Subtitle[] subtitles)
        {
            this.listMovies.Items.Clear();
            // A null array clears the list and leaves it empty.
            foreach (Subtitle subtitle in subtitles ?? new Subtitle[0])
            {
                this.listMovies.Items.Add(new SuperListItem.Data(subtitle, null));
            }
            this.listMovies.Items.SynchroniseWithUINow();
            this.listMovies.ColumnLinkedVisible = true;
        }

        private void btnContactUs_Click(object sender, EventArgs e)
        {
            using (FrmContactUs form = new FrmContactUs())
            {
                // The dialog is modal, owned by the page's window, and disposed once it closes.
                form.ShowDialog(ParentBaseForm);
            }
        }
    }
}
