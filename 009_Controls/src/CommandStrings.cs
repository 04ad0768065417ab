namespace Controls
{
    /// <summary>
    /// Feature codes of the symbol menu commands; each is also the key of its caption. The contract
    /// info item names the window it opens.
    /// </summary>
    internal static class CommandStrings
    {
        internal const string Symbol_AddToWatchlist = "Symbol_AddToWatchlist";
        internal const string Symbol_ContractInfo = "FrmCTXContractInfo";
        internal const string Symbol_DetailQuote = "Symbol_DetailQuote";
        internal const string Symbol_ResultSummary = "Symbol_ResultSummary";
    }
}
