namespace Controls
{
    /// <summary>
    /// Keys of the portfolio dialog texts in the string table, and the format the dialog shows amounts in.
    /// </summary>
    internal static class QuoteMenu
    {
        internal const string AddPortfolio = "AddPortfolio";
        internal const string AreaFormat = "0.00";
        internal const string Cancel = "Cancel";
        internal const string CommissionRateError = "CommissionRateError";
        internal const string Default = "Default";
        internal const string EditPortfolio = "EditPortfolio";
        internal const string Name = "Name";
        internal const string NewPortfolioDialog_CommRate = "NewPortfolioDialog_CommRate";
        internal const string OpeningBalance = "OpeningBalance";
        internal const string OpeningBalanceNotEmptyError = "OpeningBalanceNotEmptyError";
        internal const string PortfolioNameExists = "PortfolioNameExists";
        internal const string PortfolioNotEmptyError = "PortfolioNotEmptyError";
        internal const string Save = "Save";
    }
}
