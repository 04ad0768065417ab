namespace Controls
{
    /// <summary>
    /// Feature codes of the symbol menu commands; each is also the key of its caption.
    /// </summary>
    internal static class CommandStrings
    {
        internal const string Symbol_AddToWatchlistx3 = "Symbol_AddToWatchlistx3";
        internal const string Symbol_ContractInfo = "Symbol_ContractInfo";
        internal const string Symbol_DetailQuotex2 = "Symbol_DetailQuotex2";
        internal const string Symbol_ResultSummary = "Symbol_ResultSummary";
    }
}
