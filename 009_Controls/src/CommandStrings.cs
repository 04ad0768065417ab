namespace Controls
{
    /// <summary>
    /// Feature codes of the symbol menu commands; each is also the key of its caption.
    /// </summary>
    internal static class CommandStrings
    {
        internal const string Symbol_AddToWatchlist = "Symbol_AddToWatchlist";
        internal const string Symbol_ContractInfo = "Symbol_ContractInfo";
        internal const string Symbol_DetailQuote = "Symbol_DetailQuote";
        internal const string Symbol_ResultSummary = "Symbol_ResultSummary";
    }
}
