/*
 * Orders integer symbol ids by a numeric field, read as text through Symbol.Value and parsed as a
 * float; set FieldId and IsAsc before sorting.
 */
using System;
using System.Collections.Generic;
using Data;

namespace Prog
{
    sealed class CompareTopStocks : IComparer<int>
    {
        public string FieldId;
        public bool IsAsc;

        public CompareTopStocks()
        {
        }

        public int Compare(int x, int y)
        {
            float value1 = 0;
            // A value that fails to parse stays 0, so it sorts as if it were zero.
            bool retVal = float.TryParse(Symbol.Value(x, FieldId), out value1);

            float value2 = 0;
            retVal = float.TryParse(Symbol.Value(y, FieldId), out value2);

            if (IsAsc)
                return value1.CompareTo(value2);
            else
                return value2.CompareTo(value1);
        }
    }
}
