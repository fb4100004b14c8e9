/*
 * Orders ListViewItems by one column for ListView sorting, comparing that sub-item's Tag when
 * either item has one and its text otherwise, both case-insensitively. Callers set SortColumn and
 * Order before sorting, and the default Order of None makes every pair compare equal.
 */
using System.Collections;
using System.Windows.Forms;

namespace WinUI.MyUtility
{
    public class ListViewColumnSorter : IComparer
    {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;

        public ListViewColumnSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // When only one of the two Tags is set, the null one sorts before the other in
            // ascending order.
            if (listviewX.SubItems[ColumnToSort].Tag != null || listviewY.SubItems[ColumnToSort].Tag != null)
            {
                compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Tag, listviewY.SubItems[ColumnToSort].Tag);
            }
            else
            {
                compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
            }
 
            if (OrderOfSort == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Negating flips the ascending result: "b" against "A" gives a positive value,
                // which becomes negative here.
                return (-compareResult);
            }
            else
            {
                // With None, every pair reports equal, so the sort imposes no order.
                return 0;
            }
        }

        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }

    }
}
