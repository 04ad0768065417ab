namespace Controls
{
    /// <summary>
    /// Names of the quote fields read through Data.Symbol.Value and of the trade conditions written by auto trading.
    /// </summary>
    internal static class FieldConstants
    {
        internal const string cond1 = "cond1";
        internal const string cond2 = "cond2";
        internal const string l_ltp = "l_ltp";
        internal const string l_ltq_s = "l_ltq_s";
        internal const string l_per_chg = "l_per_chg";
    }
}
