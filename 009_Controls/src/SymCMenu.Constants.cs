namespace Controls
{
    public partial class SymCMenu
    {
        #region Feature codes
        // Feature codes of the menu's items. Each is checked with FeatureMaster, is the item's
        // Name, and is the key of its caption and image.
        internal const string Symbol_Alert = "Symbol_Alert";
        internal const string Symbol_Announcement = "Symbol_Announcement";
        internal const string Symbol_Charts = "Symbol_Charts";
        internal const string Symbol_CompanyInfo = "Symbol_CompanyInfo";
        internal const string Symbol_DetailQuote = "Symbol_DetailQuote";
        internal const string Symbol_FetchDowJonesNews = "Symbol_FetchDowJonesNews";
        internal const string Symbol_FetchReutersNews = "Symbol_FetchReutersNews";
        internal const string Symbol_MBP = "Symbol_MBP";
        internal const string Symbol_OrderBookCalculator = "Symbol_OrderBookCalculator";
        internal const string Symbol_PeerView = "Symbol_PeerView";
        internal const string Symbol_ResultSummary = "Symbol_ResultSummary";
        internal const string Symbol_SendTo = "Symbol_SendTo";
        internal const string Symbol_SnapQuote = "Symbol_SnapQuote";
        internal const string Symbol_Sview = "Symbol_Sview";
        internal const string Symbol_TV = "Symbol_TV";
        internal const string Symbol_TV_Loaded = "Symbol_TV_Loaded";
        internal const string Symbol_TV_Movement = "Symbol_TV_Movement";
        internal const string Symbol_TV_Summary = "Symbol_TV_Summary";
        internal const string UNDERLYING_FUT = "UNDERLYING_FUT";
        internal const string UNDERLYING_OPT = "UNDERLYING_OPT";
        internal const string OPTION_CALCULATOR = "OPTION_CALCULATOR";
        #endregion

        #region Windows and their arguments
        internal const string FRM_COMPANYINFO = "FRM_COMPANYINFO";
        internal const string FRM_DWJNEWS = "FrmSymNews";
        internal const string FRM_YAHOOSERVICE = "FRM_YAHOOSERVICE";
        internal const string PARAM_FUT = "PARAM_FUT";
        internal const string PARAM_OPT = "PARAM_OPT";
        internal const string PARAM_QUOTE = "PARAM_QUOTE";
        #endregion
    }
}
