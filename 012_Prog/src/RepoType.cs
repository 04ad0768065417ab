using Core.Table;

namespace Prog
{
    /// <summary>
    /// Column ids, symbol fields, texts and colours of the symbol movement window. Worked out from
    /// the callers: the fields read through Data.Symbol.Value hold its keys (OPEN, HIGH, LOW,
    /// CLOSE, PRICE, NC, VOL, AVG), the separators hold their characters, the file filter and the
    /// total value format hold working values; every other holds its own name as its value, so
    /// that equal names meet.
    /// </summary>
    public static class RepoType
    {
        public const string TOKEN = "TOKEN";
        public const string Open = "OPEN";
        public const string Low = "LOW";
        public const string High = "HIGH";
        public const string Close = "Close";
        public const string OpCl = "OpCl";
        public const string TVol = "TVol";
        public const string TVal = "TVal";
        public const string AvgPrice = "AvgPrice";
        public const string Time = "Time";
        public const string OpenIntrest = "OpenIntrest";

        public const string CLOSE = "CLOSE";
        public const string LTQ = "PRICE";
        public const string Change = "NC";
        public const string TVOL = "VOL";
        public const string AVGPRICE = "AVG";

        public const string SYMBOLMOVE = "SYMBOLMOVE";
        public const string MOVEMENT = "MOVEMENT";
        public const string Select = "Select";
        public const string PERIOD = "PERIOD";
        public const string NOCHANGE = "NOCHANGE";
        public const string LTP = "LTP";
        public const string CHG = "CHG";

        public const string DOT = ".";
        public const string Dot = ".";
        public const string HYPEN = "-";
        public const string BLANK = "";
        public const string COLON = ":";
        public const string KCOMMA = ",";
        public const string CSV_FILTER = "CSV files (*.csv)|*.csv";
        public const string TVAL = "#,##0.00";

        /// <summary>
        /// Text colours of the last price and volume labels, from the table theme.
        /// </summary>
        public static class Color
        {
            public static System.Drawing.Color Chg()
            {
                return TableDefaults.ItemsColor;
            }

            public static System.Drawing.Color ChgUp()
            {
                return TableDefaults.ChangeUpColor;
            }

            public static System.Drawing.Color ChgDown()
            {
                return TableDefaults.ChangeDownColor;
            }

            public static System.Drawing.Color Volume()
            {
                return TableDefaults.VolumeDark;
            }
        }
    }
}
