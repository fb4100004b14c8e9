/*
 * Shows movie and subtitle search results as a single-select list. The columns are built in the
 * Load handler, not in the constructor, so Columns stays empty until the control loads. Each
 * column reads one field of an item's Subtitle through a value accessor. Translate later replaces
 * the captions by matching column names. The Linked column is kept in a field so that
 * ColumnLinkedVisible can show or hide it.
 */
using System;
using System.Text;
using BinaryComponents.SuperList;

namespace WinUI.Controls
{
    public class MySuperListMovies : ListControl
    {
        /// <summary>
        /// Set only in MySuperList_Load, so it stays null until the control has loaded.
        /// </summary>
        private Column colLinked;

        public MySuperListMovies()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only hooks the Load event; all column setup waits until that event fires.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "MySuperListMovies";
            this.Load += new EventHandler(this.MySuperList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MySuperList_Load(object sender, EventArgs e)
        {
            // One row at a time can be selected, nothing can be dropped on the list, and the
            // customize section is hidden.
            this.MultiSelect = false;
            this.AllowDrop = false;
            this.ShowCustomizeSection = false;
            new SuperListItem(this);

            // The first argument is the name that SetText matches. The second is the initial
            // caption, which Translate overwrites. Every accessor returns an empty string for an
            // item that is not a SuperListItem.Data.
            Column titleColumn = new Column("Title", "Naslov", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                return data.Subtitle.Title;
            }));
            Columns.Add(titleColumn);

            Column yearColumn = new Column("Year", "Leto", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                return data.Subtitle.Year;
            }));
            Columns.Add(yearColumn);

            Column mediaTypeColumn = new Column("MediaType", "Medij", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                // Joins the disc count and the media type with a multiplication sign, so two discs
                // read as "2 × " followed by the media type.
                return string.Format("{0} × {1}", data.Subtitle.NumberOfDiscs, data.Subtitle.MediaType);
            }));
            Columns.Add(mediaTypeColumn);

            Column languageColumn = new Column("Language", "Jezik", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                // The text from Globals.GetString is lower-cased before it is shown.
                return Globals.GetString(data.Subtitle.Language).ToLower();
            }));
            Columns.Add(languageColumn);

            Column subtitleTypeColumn = new Column("SubtitleType", "Tip", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                return data.Subtitle.SubtitleType.ToString().ToLower();
            }));
            Columns.Add(subtitleTypeColumn);

            Column sizeColumn = new Column("Size", "Velikost", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                // Convert.ToInt32 rounds a half to the even integer. A Size of 2560 gives 2.5 and
                // shows "2 KB", and 1536 gives 1.5, which also shows "2 KB".
                return string.Format("{0} KB", Convert.ToInt32(data.Subtitle.Size / 1024d));
            }));
            Columns.Add(sizeColumn);

            Column downloadsColumn = new Column("Downloads", "Prenosi", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                return data.Subtitle.Downloads.ToString();
            }));
            Columns.Add(downloadsColumn);

            Column votesColumn = new Column("Votes", "Glasovi", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                return data.Subtitle.Votes.ToString();
            }));
            Columns.Add(votesColumn);

            Column avgRateColumn = new Column("AvgRate", "Ocena", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                // Subtitles with no votes show a blank cell rather than a rate. N2 formats with
                // two decimals in the current culture.
                if (data.Subtitle.Votes <= 0)
                    return string.Empty;
                return data.Subtitle.Rate.ToString("N2");
            }));
            Columns.Add(avgRateColumn);

            Column publisherColumn = new Column("Publisher", "Pošiljatelj", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                return data.Subtitle.Publisher;
            }));
            Columns.Add(publisherColumn);

            Column createdColumn = new Column("Created", "Poslano", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                // The short date pattern comes from the current culture.
                return data.Subtitle.Created.ToShortDateString();
            }));
            Columns.Add(createdColumn);

            Column episodeColumn = new Column("Episode", "Epizoda", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                // Each part is zero-padded to two digits and left out when it has no value. Season
                // 3 with episode 7 gives "S03E07", episode 7 alone gives "E07", and neither gives
                // an empty cell.
                StringBuilder episode = new StringBuilder();
                if (data.Subtitle.Season.HasValue)
                    episode.AppendFormat("S{0:00}", data.Subtitle.Season);
                if (data.Subtitle.Episode.HasValue)
                    episode.AppendFormat("E{0:00}", data.Subtitle.Episode);
                return episode.ToString();
            }));
            Columns.Add(episodeColumn);

            colLinked = new Column("Linked", "Povezan", 0, new ColumnItemValueAccessor(item =>
            {
                SuperListItem.Data data = item as SuperListItem.Data;
                if (data == null)
                    return string.Empty;
                if (!data.Subtitle.IsLinked)
                    return Translation.Common_No;
                return Translation.Common_Yes;
            }));
            // The Linked column starts hidden and is shown only through ColumnLinkedVisible.
            colLinked.IsVisible = false;
            Columns.Add(colLinked);

            // Runs after every column has been added, so all of them are included in the fit.
            this.SizeColumnsToFit();
        }

        /// <summary>
        /// Each call finds its column by name. If this runs before Load, no columns exist yet and
        /// the captions are left unchanged.
        /// </summary>
        public void Translate()
        {
            SetText("Title", Translation.Common_SearchResults_Column_Title);
            SetText("Year", Translation.Common_SearchResults_Column_Year);
            SetText("MediaType", Translation.Common_SearchResults_Column_MediaType);
            SetText("Language", Translation.Common_SearchResults_Column_Language);
            SetText("SubtitleType", Translation.Common_SearchResults_Column_SubtitleType);
            SetText("Size", Translation.Common_SearchResults_Column_Size);
            SetText("Downloads", Translation.Common_SearchResults_Column_Downloads);
            SetText("Votes", Translation.Common_SearchResults_Column_Votes);
            SetText("AvgRate", Translation.Common_SearchResults_Column_AvgRate);
            SetText("Publisher", Translation.Common_SearchResults_Column_Publisher);
            SetText("Created", Translation.Common_SearchResults_Column_Created);
            SetText("Episode", Translation.Common_SearchResults_Column_Episode);
            SetText("Linked", Translation.Common_SearchResults_Column_Linked);
        }

        /// <summary>
        /// Changes the caption of the first column whose Name matches and returns true. It returns
        /// false when no column has that name.
        /// </summary>
        private bool SetText(string name, string text)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                if (Columns[i].Name == name)
                {
                    Columns[i].Caption = text;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Before Load, colLinked is null. The getter then reports false, and a value passed to the
        /// setter is discarded rather than stored.
        /// </summary>
        public bool ColumnLinkedVisible
        {
            get
            {
                if (colLinked == null)
                    return false;
                return colLinked.IsVisible;
            }
            set
            {
                if (colLinked != null)
                    colLinked.IsVisible = value;
            }
        }
    }
}
