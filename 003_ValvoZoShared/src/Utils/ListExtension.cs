/*
 * Builds a new list holding each item's Clone result, cast back to T, in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValvoZo.Shared.Utils
{
    public static class ListExtension
    {
        public static List<T> Clone<T>(this List<T> listToClone) where T : ICloneable
        {
            return listToClone.Select(item => (T)item.Clone()).ToList();
        }
    }
}
