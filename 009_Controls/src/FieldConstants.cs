namespace Controls
{
    /// <summary>
    /// Names of the quote fields read through Data.Symbol.Value and of the trade conditions written by auto trading.
    /// Auto trading takes both l_ltp and l_ltq_s as the last price (it divides an amount by it and logs it as the price).
    /// </summary>
    internal static class FieldConstants
    {
        internal const string cond1 = "cond1";
        internal const string cond2 = "cond2";
        internal const string l_ltp = "PRICE";
        internal const string l_ltq_s = "PRICE";
        internal const string l_per_chg = "PC";
    }
}
