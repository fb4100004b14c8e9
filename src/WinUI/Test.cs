/*
 * A test form that fills a SuperList ListControl with nine generated subtitle records. The
 * designer code docks one list control over the whole form and sets a wait cursor. On Load, the
 * handler changes some list options, adds twelve columns, builds the sample rows, loads them into
 * the list and restores the default cursor. Each column gets its display text from one of the
 * static accessor delegates, which read the Subtitle wrapped in a SuperListItem.Data row.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;
using WinUI.Controls;
using WinUI.WS;

using BinaryComponents.SuperList;
using BinaryComponents.SuperList.Sections;
using BinaryComponents.Utility.Collections;
#endregion

namespace WinUI
{
	public class Test : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		private BinaryComponents.SuperList.ListControl listControl1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components field is never assigned in this class, so without the null check
			// Dispose would throw here.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Designer code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			SectionFactory sectionFactory1 = new SectionFactory();
			this.listControl1 = new BinaryComponents.SuperList.ListControl();
			this.SuspendLayout();
			// 
			// listControl1
			// 
			this.listControl1.AllowDrop = true;
			this.listControl1.AllowSorting = true;
			this.listControl1.AlternatingRowColor = System.Drawing.Color.Empty;
			this.listControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listControl1.FocusedItem = null;
			this.listControl1.GroupSectionFont = null;
			this.listControl1.GroupSectionForeColor = System.Drawing.SystemColors.WindowText;
			this.listControl1.GroupSectionTextPlural = "Items";
			this.listControl1.GroupSectionTextSingular = "Item";
			this.listControl1.GroupSectionVerticalAlignment = BinaryComponents.WinFormsUtility.Drawing.GdiPlusEx.VAlignment.Top;
			this.listControl1.IndentColor = System.Drawing.Color.LightGoldenrodYellow;
			this.listControl1.Location = new System.Drawing.Point(0, 0);
			this.listControl1.MultiSelect = true;
			this.listControl1.Name = "listControl1";
			this.listControl1.SectionFactory = sectionFactory1;
			this.listControl1.SeparatorColor = System.Drawing.Color.FromArgb(((System.Byte)(123)), ((System.Byte)(164)), ((System.Byte)(224)));
			this.listControl1.ShowCustomizeSection = false;
			this.listControl1.ShowHeaderSection = true;
			this.listControl1.Size = new System.Drawing.Size(816, 425);
			this.listControl1.TabIndex = 1;
			// 
			// Test
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(816, 425);
			this.Controls.Add(this.listControl1);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Name = "Test";
			this.Text = "Test";
			this.Load += new System.EventHandler(this.Test_Load);
			this.ResumeLayout(false);
		}

		#endregion

		#endregion
		public Test()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		#region Globals
		/// <summary>
		/// Every accessor below follows the same rule: an item that is null or not a
		/// SuperListItem.Data yields an empty string instead of throwing. Being static, they are
		/// shared by all Test instances.
		/// </summary>
		static ColumnItemValueAccessor titleAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			return sid.Subtitle.Title;
		});

		static ColumnItemValueAccessor yearAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			return sid.Subtitle.Year;
		});

		static ColumnItemValueAccessor mediaTypeAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			// For the third sample row (three discs, CD), this gives "3 × CD".
			return string.Format("{0} × {1}", sid.Subtitle.NumberOfDiscs, sid.Subtitle.MediaType);
		});

		static ColumnItemValueAccessor languageAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			return Globals.GetString(sid.Subtitle.Language).ToLower();
		});

		static ColumnItemValueAccessor subtitleTypeAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			return sid.Subtitle.SubtitleType.ToString().ToLower();
		});

		static ColumnItemValueAccessor sizeAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			// The size in bytes is divided by 1024 and rounded to the nearest whole number. For
			// the sample size of 30262 bytes, that is 29.55…, shown as "30 KB".
			return string.Format("{0} KB", Convert.ToInt32(sid.Subtitle.Size / 1024.0));
		});
		static ColumnItemValueAccessor downloadsAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			return sid.Subtitle.Downloads.ToString();
		});
		static ColumnItemValueAccessor votesAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			return sid.Subtitle.Votes.ToString();
		});
		static ColumnItemValueAccessor rateAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			// N2 always shows two decimals, so the sample rate 2 appears as "2.00", with the
			// decimal separator of the current culture.
			return sid.Subtitle.Rate.ToString("N2");
		});
		static ColumnItemValueAccessor publisherAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			return sid.Subtitle.Publisher;
		});
		static ColumnItemValueAccessor createdAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			return sid.Subtitle.Created.ToShortDateString();
		});
		
		static ColumnItemValueAccessor episodeAccessor = new ColumnItemValueAccessor( delegate(object item) {
			SuperListItem.Data sid = item as SuperListItem.Data;
			if (sid == null) {
				return string.Empty;
			}
			
			// Each part is added only when its nullable value is set, padded to two digits. Season
			// 1 and episode 1 give "S01E01", and a subtitle with neither gives an empty string.
			System.Text.StringBuilder r = new System.Text.StringBuilder();
			if (sid.Subtitle.Season.HasValue)
				r.AppendFormat("S{0:00}", sid.Subtitle.Season);
			
			if (sid.Subtitle.Episode.HasValue)
				r.AppendFormat("E{0:00}", sid.Subtitle.Episode);
			
			return r.ToString();
		});
		#endregion
		
		private void Test_Load(object sender, EventArgs e)
		{
			// These override the designer values: MultiSelect and AllowDrop were set to true in
			// InitializeComponent. ShowCustomizeSection was already false there.
			this.listControl1.MultiSelect = false;
			this.listControl1.AllowDrop = false;
			this.listControl1.ShowCustomizeSection = false;

			// The instance is not stored, so any effect comes only from what its constructor does
			// with the list control.
			new SuperListItem(this.listControl1);

			// The second argument is the header text shown to the user. The last argument ties the
			// column to the accessor that fills its cells.
			Column c1 = new Column("Title", "Naslov", 0, titleAccessor);
			this.listControl1.Columns.Add(c1);
	
			Column c2 = new Column("Year", "Leto", 0, yearAccessor);
			this.listControl1.Columns.Add(c2);

			Column c3 = new Column("MediaType", "Medij", 0, mediaTypeAccessor);
			this.listControl1.Columns.Add(c3);

			Column c4 = new Column("Language", "Jezik", 0, languageAccessor);
			this.listControl1.Columns.Add(c4);

			Column c5 = new Column("SubtitleType", "Tip", 0, subtitleTypeAccessor);
			this.listControl1.Columns.Add(c5);

			Column c6 = new Column("Size", "Velikost", 0, sizeAccessor);
			this.listControl1.Columns.Add(c6);
			
			Column c7 = new Column("Downloads", "Prenosi", 0, downloadsAccessor);
			this.listControl1.Columns.Add(c7);
			
			Column c8 = new Column("Votes", "Glasovi", 0, votesAccessor);
			this.listControl1.Columns.Add(c8);
			
			Column c9 = new Column("Rate", "Ocena", 0, rateAccessor);
			this.listControl1.Columns.Add(c9);
			
			Column c10 = new Column("Publisher", "Pošiljatelj", 0, publisherAccessor);
			this.listControl1.Columns.Add(c10);
			
			Column c11 = new Column("Created", "Poslano", 0, createdAccessor);
			this.listControl1.Columns.Add(c11);
			
			Column c12 = new Column("Episode", "Epizoda", 0, episodeAccessor);
			this.listControl1.Columns.Add(c12);

			List<SuperListItem.Data> subtitles = new List<SuperListItem.Data>();
			// The loop builds nine rows, with i running from 1 to 9. Year runs from 1991 to 1999,
			// and the number of discs equals i.
			for (int i = 1; i < 10; i++) {
				Subtitle subtitle = new Subtitle();
				subtitle.Title = "Tu pride naslov" + i;
				subtitle.Year = 1990 + i;
				subtitle.NumberOfDiscs = Convert.ToByte(i);
				subtitle.MediaType = MediaType.CD;
				subtitle.Language = SubtitleLanguage.Slovenian;
				subtitle.SubtitleType = SubtitleType.Srt;
				subtitle.Size = 30262;
				subtitle.Downloads = 3;
				subtitle.Votes = 6;
				subtitle.Rate = 2f;
				subtitle.Publisher = "sampleuser";
				subtitle.Created = DateTime.Now;
				subtitle.Season = 1;
				subtitle.Episode = 1;
				
				string[] versions;
				// The version arrays vary on purpose. Row 3 has three entries, row 4 passes null
				// and every other row has one, so the list is exercised with several, none and a
				// single version.
				if (i == 3) {
					versions = new string[] { "različica 1", "različica 2", "različica 3" };
				} else if (i == 4) {
					versions = null;
				} else {
					versions = new string[] { "različica 1" };
				}
				
				SuperListItem.Data sid = new SuperListItem.Data(
					subtitle,
					versions
                    );
				
				subtitles.Add(sid);
			}

			// Clearing first means the list holds only these nine rows.
			this.listControl1.Items.Clear();
			this.listControl1.Items.AddRange(subtitles);
			// The rows are added to the list first, and only then are the columns sized to fit.
			this.listControl1.Items.SynchroniseWithUINow();
			this.listControl1.SizeColumnsToFit();
			// The wait cursor of the designer lasts only while the grid is filled.
			this.Cursor = Cursors.Default;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		}
	}
}
