namespace Prog
{
    /// <summary>
    /// Column ids, captions and symbol-value keys of the option variance window. The keys that
    /// are read through Data.Symbol.Value / Data.Index.Value / the scrip master hold the keys
    /// those tables use (CLOSE, QTY, Indexname, Close, Expiry, TickerName), the option kinds hold
    /// the master's option types (CE, PE), the signs hold their
    /// characters and HdrFmt the two-decimal format the variance is shown in; every other holds
    /// its own name as its value, so that equal names meet.
    /// </summary>
    public static class GETSTR
    {
        public const string CallOption_1 = "CE";
        public const string Close = "CLOSE";
        public const string Commodity = "Commodity";
        public const string ExpDate = "Expiry";
        public const string ExpiryDate = "ExpiryDate";
        public const string HdrFmt = "0.00";
        public const string HyphenSign = "-";
        public const string Interestrateinfo = "Interestrateinfo";
        public const string LTQ = "QTY";
        public const string NA = "NA";
        public const string Noteinday = "Noteinday";
        public const string OPType = "OPType";
        public const string Option = "Option";
        public const string PlusSign = "+";
        public const string PrevClose = "Close";
        public const string PutOption = "PE";
        public const string SlashSign = "/";
        public const string StrikePrice = "StrikePrice";
        public const string Symb = "TickerName";
        public const string Symbol = "Indexname";
        public const string Value = "Value";
        public const string Variance = "Variance";
        public const string VarianceSort = "VarianceSort";
    }
}
