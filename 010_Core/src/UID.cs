namespace Core
{
    /// <summary>
    /// Names the order windows and the trade plugin are reached by (the plugin assembly and the
    /// window types in it), plus a few shared ids: the theme event, the frame font and the
    /// image-save dialog settings.
    /// </summary>
    public static class UID
    {
        /// <summary>
        /// The trade plugin assembly (the file LoginManager loads), which holds the order windows.
        /// </summary>
        public const string WorkSpaceName = "OMS_DLL";
        public const string OrderWindowName = "FrmOrder";
        public const string NetPostionWindowName = "FrmNetPosition";
        public const string OrderBookWindowName = "FrmOrderBook";
        public const string TradeBookWindowName = "FrmTradeBook";
        public const string ViewHoldingsWindoName = "FrmViewHoldings";
        public const string ViewLimitsWindowName = "FrmViewLimits";
        public const string SystemMessagesWindowName = "FrmSystemMessages";
        public const string FundWindowName = "FrmFund";
        public const string AlertLogWindowName = "FrmAlertLog";
        public const string ClientMappingWinName = "FrmClientMapping";
        public const string OMSFormTypeName = "OMS.OMSForm";
        public const string SystemMessagesFormTypeName = "OMS.SystemMessages";
        public const string PreferenceFormTypeName = "OMS.Preference";
        public const string LogoutMethodName = "Logout";
        public const string ReconnectMethodName = "Reconnect";

        /// <summary>
        /// The same event id as Table.Themes.ThemeChanged.
        /// </summary>
        public const string ThemeChanged = Table.Themes.ThemeChanged;
        public const string FontName = "Microsoft Sans Serif";
        public const string SavedImageExt = "png";
        public const string SavedImageFilter = "PNG Image (*.png)|*.png";
    }
}
