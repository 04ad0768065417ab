namespace Prog
{
    /// <summary>
    /// Field ids the market meter reads through Data.Symbol.Value: each names the live column it
    /// means (last price, net and percent change, today's high and low, volume, traded value).
    /// TRDUNITS has no live column, so it is looked up by its own name in the scrip master.
    /// </summary>
    public static class F
    {
        public const string LTP = "PRICE";
        public const string CHANGE = "NC";
        public const string PERCHANGE = "PC";
        public const string HIGHPRICERANGE = "HIGH";
        public const string LOWPRICERANGE = "LOW";
        public const string VOLUMEFRACTIONAL = "VOL";
        public const string VALUELAKH = "TVAL";
        public const string TRDUNITS = "TRDUNITS";
    }
}
