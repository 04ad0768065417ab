/*
 * Sorts symbol tokens by the numeric value of field FieldId read from Data.Symbol, ascending when
 * IsAsc is true and descending otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;


namespace Controls
{
    public sealed class CompareTopStocks : IComparer<int>
    {
        public string FieldId;
        public bool IsAsc;

        public int Compare(int x, int y)
        {
            float num;
            bool parse;
            // A value that does not parse leaves num at 0, so "abc" sorts the same as "0".
            parse = float.TryParse(Data.Symbol.Value(x, FieldId), out num);
            float num1;
            bool parse1;
            parse1 = float.TryParse(Data.Symbol.Value(y, FieldId), out num1);
            if (IsAsc)
                return num.CompareTo(num1);
            return num1.CompareTo(num);
        }
    }
}
