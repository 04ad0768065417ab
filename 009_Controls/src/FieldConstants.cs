namespace Controls
{
    /// <summary>
    /// Names of the quote fields read through Data.Symbol.Value and of the trade conditions written by auto trading.
    /// </summary>
    internal static class FieldConstants
    {
        internal const string cond1x2 = "cond1x2";
        internal const string cond2x2 = "cond2x2";
        internal const string l_ltpx2 = "l_ltpx2";
        internal const string l_ltq_sx4 = "l_ltq_sx4";
        internal const string l_per_chgx2 = "l_per_chgx2";
    }
}
