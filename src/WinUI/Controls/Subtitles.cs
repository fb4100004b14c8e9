namespace WinUI.Controls
{
    using System.Windows.Forms;

    public class Subtitles : System.Windows.Forms.ListView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Subtitles()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Keys are English and header texts Slovenian. Sub-items map to columns by position,
            // so items must supply values in exactly this order, title first.
            Columns.Add("Title", "Naslov");
            Columns.Add("Year", "Leto");
            Columns.Add("MediaType", "Medij");
            Columns.Add("Language", "Jezik");
            Columns.Add("SubtitleType", "Tip");
            Columns.Add("Size", "Velikost");
            Columns.Add("Downloads", "Prenosi");
            Columns.Add("Votes", "Glasovi");
            Columns.Add("Rate", "Ocena");
            Columns.Add("Publisher", "Pošiljatelj");
            Columns.Add("Created", "Poslano");
            Columns.Add("Episode", "Epizoda");

            // Column headers and sub-items are only shown in Details view.
            View = View.Details;
            FullRowSelect = true;
            ShowItemToolTips = true;
            // Keeps the chosen row highlighted after focus leaves the list. With MultiSelect off,
            // at most one subtitle is selected at a time.
            HideSelection = false;
            MultiSelect = false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
