using System.Collections.Generic;

namespace Prog
{
    /// <summary>
    /// The symbol-table fields a printed value is worked out from: the last trade's time,
    /// quantity and price, as Data.Symbol names them.
    /// </summary>
    public static class sv
    {
        public static readonly KeyValuePair<string, string>[] mySNV =
        {
            new KeyValuePair<string, string>("Time", "TIME"),
            new KeyValuePair<string, string>("Qty", "QTY"),
            new KeyValuePair<string, string>("Price", "PRICE")
        };
    }
}
