/*
 * Sorts a list in place with an insertion sort.
 */
using System;
using System.Collections.Generic;

namespace Core
{
    public class Sorter
    {
        public Sorter() { }

        public void InsertionSort<T>(IList<T> list, Comparison<T> comparison)
        {
            // A null list, a null comparison or an empty list returns with the list untouched.
            if (list == null || list.Count == 0 || comparison == null)
                return;

            int count = list.Count;
            for (int i = 1; i < count; i++)
            {
                T current = list[i];
                int pos = i - 1;
                // Only elements that compare strictly greater are shifted right, so equal items
                // keep their relative order. For example, [3,1,2] becomes [1,3,2] after i=1 and
                // [1,2,3] after i=2.
                while (pos >= 0 && comparison(list[pos], current) > 0)
                {
                    list[pos + 1] = list[pos];
                    pos--;
                }
                list[pos + 1] = current;
            }
        }
    }
}
