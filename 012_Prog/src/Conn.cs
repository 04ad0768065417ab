using System;
using System.Data;

namespace Prog
{
    /// <summary>
    /// Security data for the opportunity finder.
    /// </summary>
    public static class Conn
    {
        /// <summary>
        /// Adds one row per cash symbol of the scrip master to a table laid out by
        /// OppurtunityFinder.CreateTableStruct, filling the columns by their position: symbol,
        /// series, exchange, token, then last price, net change, percent change, open, high, low
        /// and close from the live symbol values, and the traded volume. Values that do not
        /// parse leave the cell empty.
        /// </summary>
        public static void GetSecurityInfo(DataTable dt)
        {
            if (dt == null || dt.Columns.Count < 22)
                return;
            var tokens = Symbols.Symbols.CashTokens();
            if (tokens == null)
                return;
            foreach (int t in tokens)
            {
                DataRow dr = dt.NewRow();
                dr[0] = Symbols.Symbols.Name(t);
                dr[1] = Symbols.Symbols.Series(t);
                dr[2] = Symbols.Symbols.MarketName(t);
                dr[3] = t.ToString();
                Put(dr, 4, Data.Symbol.Value(t, "PRICE"));
                Put(dr, 5, Data.Symbol.Value(t, "NC"));
                Put(dr, 6, Data.Symbol.Value(t, "PC"));
                Put(dr, 7, Data.Symbol.Value(t, "OPEN"));
                Put(dr, 8, Data.Symbol.Value(t, "HIGH"));
                Put(dr, 9, Data.Symbol.Value(t, "LOW"));
                Put(dr, 10, Data.Symbol.Value(t, "CLOSE"));
                Put(dr, 21, Data.Symbol.Value(t, "VOL"));
                dt.Rows.Add(dr);
            }
        }

        private static void Put(DataRow dr, int column, string value)
        {
            try
            {
                dr[column] = Convert.ChangeType(value.Replace(",", ""), dr.Table.Columns[column].DataType,
                    System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // An unparsable value (e.g. "-" before the first trade) leaves the cell empty.
            }
        }
    }
}
