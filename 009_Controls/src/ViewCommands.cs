namespace Controls
{
    /// <summary>
    /// Names of the windows and view commands the symbol menus open through the workspace manager and the event manager.
    /// </summary>
    internal static class ViewCommands
    {
        internal const string AddDerivaties = "AddDerivaties";
        // The window that adds the symbol it is given to the favourites (Prog.SelectFavScrips).
        internal const string AddToFavourites = "SelectFavScrips";
        internal const string Announcement = "Announcement";
        internal const string DetailQuote = "DetailQuote";
        internal const string FetchDowJonesNews = "FetchDowJonesNews";
        internal const string IndexQuote = "IndexQuote";
        internal const string NewsFromDowJones = "NewsFromDowJones";
        internal const string OptionCalculator = "OptionCalculator";
        internal const string Peerview = "Peerview";
        internal const string Sview = "Sview";
        internal const string Symalert = "Symalert";
        internal const string Symbol_OrderBookCalculator = "Symbol_OrderBookCalculator";
        internal const string Symbol_ResultSummary = "Symbol_ResultSummary";
        internal const string Symbol_SnapQuote = "Symbol_SnapQuote";
        internal const string Symbol_TV_Loaded = "Symbol_TV_Loaded";
        internal const string Symbol_TV_Movement = "Symbol_TV_Movement";
        internal const string Symbol_TV_Summary = "Symbol_TV_Summary";
        internal const string Symbol_TV = "Symbol_TV";
        internal const string UnderlyingFut = "UnderlyingFut";
        internal const string UnderlyingOpt = "UnderlyingOpt";
        internal const string ViewProfile = "ViewProfile";
        internal const string WsCompanyInfo = "WsCompanyInfo";
        internal const string WsProductAlert = "WsProductAlert";
    }
}
