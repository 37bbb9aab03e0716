/*
 * Reverses natural order by comparing y to x, so 1, 3, 2 sorts to 3, 2, 1.
 */
using System;
using System.Collections.Generic;

namespace ValvoZo.Shared.Utils
{
    public class DescendingComparer<T> : System.Collections.Generic.IComparer<T>
       where T : IComparable<T>
    {
        public int Compare(T x, T y)
        {
            return y.CompareTo(x);
        }
    }
}
