/*
 * Three IComparer implementations for sorting ListView rows. Two of them read the trimmed text of
 * one sub-item column and compare it either as a number or as a string, flipping the sign of the
 * result when the sort is descending. The third converts the two compared objects themselves to
 * DateTime and compares those.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace AlreRen.Core
{
    [System.Runtime.InteropServices.ComVisible(false)]
    class ListViewDoubleComparer : IComparer
    {

        /// <summary>
        /// Index of the sub-item whose text is compared; the parameterless constructor leaves it at
        /// column 0, ascending.
        /// </summary>
        private int col;
        private bool ascending = true;

        public ListViewDoubleComparer()
        {
            col = 0;
        }
        public ListViewDoubleComparer(int column, bool SortAscending)
        {
            col = column;
            ascending = SortAscending;
        }
        public int Compare(object x, object y)
        {
            string str1 = ((ListViewItem)x).SubItems[col].Text.Trim();
            string str2 = ((ListViewItem)y).SubItems[col].Text.Trim();

            // If either cell is blank after trimming, the two rows compare as equal. Text that is
            // not a number makes double.Parse throw, and this method does not catch it.
            if (str1 == null || str2 == null || str1.Length <= 0 || str2.Length <= 0)
            {
                return 0;
            }
            double dVal1 = double.Parse(str1);
            double dVal2 = double.Parse(str2);
            // Starts at -1, so if no comparison below holds (as happens with NaN), the result
            // stays -1.
            int nCmp = -1;
            if (dVal1 < dVal2)
                nCmp = -1;
            else if (dVal1 == dVal2)
                nCmp = 0;
            else if (dVal1 > dVal2)
                nCmp = +1;

            // Descending order swaps -1 and +1 and leaves 0 alone. For example, "2" against "10"
            // gives -1 ascending and +1 descending.
            if (ascending == false)
            {
                if (nCmp == -1)
                    nCmp = +1;
                else if (nCmp == +1)
                    nCmp = -1;
            }
            return nCmp;
        }
    }

    class ListViewStringComparer : IComparer
    {

        private int col;
        private bool ascending = true;

        public ListViewStringComparer()
        {
            col = 0;
        }
        public ListViewStringComparer(int column, bool SortAscending)
        {
            col = column;
            ascending = SortAscending;
        }
        public int Compare(object x, object y)
        {
            string str1 = ((ListViewItem)x).SubItems[col].Text.Trim();
            string str2 = ((ListViewItem)y).SubItems[col].Text.Trim();

            if (str1 == null || str2 == null || str1.Length <= 0 || str2.Length <= 0)
            {
                return 0;
            }
            
            int nCmp = 0;
            // string.CompareTo is culture-sensitive, and its result is folded down to exactly -1,
            // 0 or +1 before any reversal.
            if (str1.CompareTo(str2) < 0)
                nCmp = -1;
            else if (str1.CompareTo(str2) == 0)
                nCmp = 0;
            else if (str1.CompareTo(str2) > 0)
                nCmp = +1;

            if (ascending == false)
            {
                if (nCmp == -1)
                    nCmp = +1;
                else if (nCmp == +1)
                    nCmp = -1;
            }
            return nCmp;
        }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    class ListViewDateComparer : IComparer
    {
        /// <summary>
        /// Uses no column: x and y are passed to Convert.ToDateTime directly. A null argument, or
        /// any conversion that throws, gives -1.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x == null || y == null)
                return -1;

            try
            {
                DateTime dX = Convert.ToDateTime(x);
                DateTime dY = Convert.ToDateTime(y);

                return dX.CompareTo(dY);
            }
            catch
            {
                return -1;
            }
        }
    }


}
