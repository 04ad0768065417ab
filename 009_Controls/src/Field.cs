namespace Controls
{
    /// <summary>
    /// Names of quote fields read through Data.Symbol.Value. The product is the scrip master's
    /// series, which marks every derivative "XX" (LBL.PROD_DERIVATIVE).
    /// </summary>
    internal static class Field
    {
        internal const string PRODUCT = "Series";
    }
}
