using System;
using System.Collections;
using System.Windows.Forms;

namespace LordeTro.SimplyPSO.Classes
{
    /// <summary>
    /// Compares two list view rows by the text of one column, as numbers when IsInteger is set.
    /// It starts on the first column (the precedence), ascending, as numbers.
    /// </summary>
    internal sealed class ListViewColumnSorter : IComparer
    {
        internal ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.Ascending;
            IsInteger = true;
        }

        internal int SortColumn { get; set; }

        internal SortOrder Order { get; set; }

        internal bool IsInteger { get; set; }

        public int Compare(object x, object y)
        {
            var textX = ((ListViewItem)x).SubItems[SortColumn].Text;
            var textY = ((ListViewItem)y).SubItems[SortColumn].Text;
            long numberX, numberY;

            // A value that is not a number is compared as text, so a row without a precedence
            // still sorts.
            var result = IsInteger && long.TryParse(textX, out numberX) && long.TryParse(textY, out numberY)
                             ? numberX.CompareTo(numberY)
                             : string.Compare(textX, textY, StringComparison.CurrentCultureIgnoreCase);

            if (Order == SortOrder.Ascending)
            {
                return result;
            }

            return Order == SortOrder.Descending ? -result : 0;
        }
    }
}
