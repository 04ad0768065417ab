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
        internal const string Announcement = "FrmAnnouncements";
        internal const string DetailQuote = "FrmCTXDetailedView";
        internal const string FetchDowJonesNews = "WelroZo";
        internal const string IndexQuote = "IndexQuote";
        internal const string NewsFromDowJones = "UpdateDJSymNews";
        internal const string OptionCalculator = "FrmOptionsCalculator";
        internal const string Peerview = "Frmpeervw";
        internal const string Sview = "Frmsymview";
        internal const string Symalert = "Symalert";
        internal const string Symbol_OrderBookCalculator = "Symbol_OrderBookCalculator";
        internal const string Symbol_ResultSummary = "FrmSymRS";
        internal const string Symbol_SnapQuote = "FrmCTXSnapQuote";
        internal const string Symbol_TV_Loaded = "FrmCTXTSFilter";
        internal const string Symbol_TV_Movement = "FrmSymlMovement";
        internal const string Symbol_TV_Summary = "FrmCTXTSSummary";
        internal const string Symbol_TV = "FrmSymTS";
        internal const string UnderlyingFut = "FrmOption";
        internal const string UnderlyingOpt = "FrmOption";
        internal const string ViewProfile = "ViewProfile";
        internal const string WsCompanyInfo = "WsCompanyInfo";
        internal const string WsProductAlert = "WsProductAlert";
    }
}
