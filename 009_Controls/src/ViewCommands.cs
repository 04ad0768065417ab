namespace Controls
{
    /// <summary>
    /// Names of the windows and view commands the symbol menus open through the workspace manager and the event manager.
    /// </summary>
    internal static class ViewCommands
    {
        internal const string AddDerivaties = "AddDerivaties";
        internal const string AddToFavouritesx3 = "AddToFavouritesx3";
        internal const string Announcementx3 = "Announcementx3";
        internal const string DetailQuotex5 = "DetailQuotex5";
        internal const string FetchDowJonesNews = "FetchDowJonesNews";
        internal const string IndexQuotex2 = "IndexQuotex2";
        internal const string NewsFromDowJones = "NewsFromDowJones";
        internal const string OptionCalculatorx2 = "OptionCalculatorx2";
        internal const string Peerviewx4 = "Peerviewx4";
        internal const string Sviewx3 = "Sviewx3";
        internal const string Symalert = "Symalert";
        internal const string Symbol_OrderBookCalculatorx2 = "Symbol_OrderBookCalculatorx2";
        internal const string Symbol_ResultSummaryx2 = "Symbol_ResultSummaryx2";
        internal const string Symbol_SnapQuotex4 = "Symbol_SnapQuotex4";
        internal const string Symbol_TV_Loadedx2 = "Symbol_TV_Loadedx2";
        internal const string Symbol_TV_Movementx2 = "Symbol_TV_Movementx2";
        internal const string Symbol_TV_Summaryx2 = "Symbol_TV_Summaryx2";
        internal const string Symbol_TVx2 = "Symbol_TVx2";
        internal const string UnderlyingFutx2 = "UnderlyingFutx2";
        internal const string UnderlyingOptx2 = "UnderlyingOptx2";
        internal const string ViewProfile = "ViewProfile";
        internal const string WsCompanyInfo = "WsCompanyInfo";
        internal const string WsProductAlert = "WsProductAlert";
    }
}
