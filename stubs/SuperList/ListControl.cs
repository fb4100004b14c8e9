// Stand-in for the BinaryComponents.SuperList list library (no package serves it): a sortable grid on the
// Windows Forms ListView, with the members that the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using BinaryComponents.SuperList.Sections;
using BinaryComponents.Utility.Collections;
using BinaryComponents.WinFormsUtility.Drawing;

namespace BinaryComponents.SuperList
{
    public class ListControl : UserControl
    {
        /// <summary>
        /// Shown for a column whose width is still zero.
        /// </summary>
        private const int DefaultColumnWidth = 80;

        private readonly ListView m_ListView;
        private readonly ToolTip m_ToolTip = new ToolTip();
        private ListViewItem m_ToolTipRow;
        private Column m_SortColumn;
        private bool m_SortDescending;

        public ListControl()
        {
            m_ListView = new ListView();
            m_ListView.Dock = DockStyle.Fill;
            m_ListView.View = View.Details;
            m_ListView.FullRowSelect = true;
            m_ListView.HideSelection = false;
            m_ListView.ColumnClick += ListView_ColumnClick;
            m_ListView.MouseMove += ListView_MouseMove;
            Controls.Add(m_ListView);

            Items = new ItemList(this);
            Columns = new ColumnList(this);
        }

        public ItemList Items { get; private set; }

        public ColumnList Columns { get; private set; }

        /// <summary>
        /// Gives the tool tip of an item's row; null shows none.
        /// </summary>
        public ColumnItemValueAccessor RowToolTipAccessor { get; set; }

        public bool AllowSorting { get; set; }

        public bool MultiSelect
        {
            get { return m_ListView.MultiSelect; }
            set { m_ListView.MultiSelect = value; }
        }

        public Color AlternatingRowColor { get; set; }
        public object FocusedItem { get; set; }
        public Font GroupSectionFont { get; set; }
        public Color GroupSectionForeColor { get; set; }
        public string GroupSectionTextPlural { get; set; }
        public string GroupSectionTextSingular { get; set; }
        public GdiPlusEx.VAlignment GroupSectionVerticalAlignment { get; set; }
        public Color IndentColor { get; set; }
        public SectionFactory SectionFactory { get; set; }
        public Color SeparatorColor { get; set; }
        public bool ShowCustomizeSection { get; set; }
        public bool ShowHeaderSection { get; set; }

        private Column[] VisibleColumns
        {
            get { return Columns.FindAll(c => c.IsVisible).ToArray(); }
        }

        /// <summary>
        /// Shares the list's width equally among the visible columns.
        /// </summary>
        public void SizeColumnsToFit()
        {
            Column[] visible = VisibleColumns;
            if (visible.Length == 0)
            {
                return;
            }
            int width = (m_ListView.ClientSize.Width - SystemInformation.VerticalScrollBarWidth) / visible.Length;
            foreach (Column column in visible)
            {
                column.Width = width;
            }
            SynchroniseWithUI();
        }

        /// <summary>
        /// Rebuilds the header and the rows from the columns and the items, sorted when a column is
        /// chosen for sorting.
        /// </summary>
        internal void SynchroniseWithUI()
        {
            Column[] visible = VisibleColumns;
            if (m_SortColumn != null)
            {
                Items.Sort(CompareItems);
            }

            m_ListView.BeginUpdate();
            m_ListView.Items.Clear();
            m_ListView.Columns.Clear();
            foreach (Column column in visible)
            {
                m_ListView.Columns.Add(column.Name, column.Caption, column.Width > 0 ? column.Width : DefaultColumnWidth);
            }
            foreach (object item in Items)
            {
                ListViewItem row = new ListViewItem();
                row.Tag = item;
                for (int i = 0; i < visible.Length; i++)
                {
                    string text = Convert.ToString(visible[i].ItemValueAccessor(item));
                    if (i == 0)
                    {
                        row.Text = text;
                    }
                    else
                    {
                        row.SubItems.Add(text);
                    }
                }
                if (RowToolTipAccessor != null)
                {
                    row.ToolTipText = Convert.ToString(RowToolTipAccessor(item));
                }
                m_ListView.Items.Add(row);
            }
            m_ListView.EndUpdate();
        }

        /// <summary>
        /// Values of one type are compared as such, so years sort as numbers; others by their text.
        /// </summary>
        private int CompareItems(object x, object y)
        {
            object a = m_SortColumn.ItemValueAccessor(x);
            object b = m_SortColumn.ItemValueAccessor(y);
            int result;
            if (a is IComparable && b != null && a.GetType() == b.GetType())
            {
                result = ((IComparable)a).CompareTo(b);
            }
            else
            {
                result = string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
            }
            return m_SortDescending ? -result : result;
        }

        /// <summary>
        /// Shows the tool tip of the row under the mouse.
        /// </summary>
        private void ListView_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem row = m_ListView.GetItemAt(e.X, e.Y);
            if (row == m_ToolTipRow)
            {
                return;
            }
            m_ToolTipRow = row;
            if (row == null || string.IsNullOrEmpty(row.ToolTipText))
            {
                m_ToolTip.Hide(m_ListView);
            }
            else
            {
                m_ToolTip.Show(row.ToolTipText, m_ListView, e.X, e.Y + 20, 5000);
            }
        }

        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (!AllowSorting)
            {
                return;
            }
            Column column = VisibleColumns[e.Column];
            m_SortDescending = column == m_SortColumn && !m_SortDescending;
            m_SortColumn = column;
            SynchroniseWithUI();
        }
    }
}
