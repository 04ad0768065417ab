namespace Prog
{
    /// <summary>
    /// Column captions, exchange names and texts of the sector and time-and-sales windows. The
    /// blank, minus and slash texts hold those characters; every other holds its own name as
    /// its value, so that equal names meet.
    /// </summary>
    public static class lang
    {
        public const string BSE = "BSE";
        public const string Blank = "";
        public const string Changessym = "Changessym";
        public const string Chart = "Chart";
        public const string Chg = "Chg";
        public const string Copy = "Copy";
        public const string Customize = "Customize";
        public const string Fslash = "/";
        public const string High = "High";
        public const string Historysheet = "Historysheet";
        public const string Idxh = "Idxh";
        public const string Idxhistory = "Idxhistory";
        public const string Idxpage = "Idxpage";
        public const string Index = "Index";
        public const string Last = "Last";
        public const string Link = "Link";
        public const string Low = "Low";
        public const string Ltp = "Ltp";
        public const string Minus = "-";
        public const string NSE = "NSE";
        public const string Open = "Open";
        public const string Pchng = "Pchng";
        public const string Pclose = "Pclose";
        public const string Sectors = "Sectors";
        public const string Sr = "Sr";
        public const string SrLevel = "SrLevel";
        public const string Srslevels = "Srslevels";
        public const string Symbol = "Symbol";
        public const string SymchngSymbprgidx = "SymchngSymbprgidx";
        public const string Symchngwatchong = "Symchngwatchong";
        public const string TapeWatch = "TapeWatch";
        public const string Tick = "Tick";
        public const string Time = "Time";
        public const string Timeandsales = "Timeandsales";
        public const string Token = "Token";
        public const string Trades = "Trades";
        public const string UpTick = "UpTick";
        public const string Volume = "Volume";
    }
}
