using System;
using System.Collections;
using System.Windows.Forms;

namespace WinUI.MyUtility
{
    /// <summary>
    /// Implements the manual sorting of items by columns.
    /// </summary>
    class ListViewItemComparer : IComparer {
        private int col;
        public ListViewItemComparer() {
            col = 0;
        }
        /// <summary>
        /// column must be a valid subitem index for every row compared.
        /// </summary>
        public ListViewItemComparer(int column) {
            col = column;
        }

        /// <summary>
        /// Compares two ListViewItems by the proper SubItem to implement a sort on a coumn.
        /// </summary>
        /// <param name="x">Item 1.</param>
        /// <param name="y">Item 2.</param>
        /// <returns>An Integer, 0 if the items are equal, less than 0 if item 1 is 
        /// Less than item2, greater than 0 if item 1 is greater than item 2.</returns>
        public int Compare(object x, object y) {
            // Culture-sensitive, case-sensitive text order, always ascending. Tags are ignored,
            // unlike in ListViewColumnSorter.
            return (String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text));
        }
    }
}
