namespace Commands
{
    /// <summary>
    /// Command ids and captions of the menu and toolbar commands. Nothing in the code fixes their
    /// texts, so each holds its own name: equal names meet. A window key holds the window's class
    /// name.
    /// </summary>
    public static class ResourcesTxt
    {
        public const string FNOOptPremiumTxt = "FNOOptPremiumTxt";
        public const string FNORollOverTxt = "FNORollOverTxt";
        public const string LayoutOportunity = "LayoutOportunity";
        public const string LayoutScanAndChart = "LayoutScanAndChart";
        public const string LimitViewAlertTxt = "LimitViewAlertTxt";
        public const string MarketTSTxt = "MarketTSTxt";
        public const string MenuArrangeIcons = "MenuArrangeIcons";
        public const string MenuTileVertical = "MenuTileVertical";
        public const string MultiCharts4Layout = "MultiCharts4Layout";
        public const string MultiCharts4Txt = "MultiCharts4Txt";
        public const string OpportunitywksTxt = "OpportunitywksTxt";
        public const string ScanAndChartTxt = "ScanAndChartTxt";
        public const string SmartLayout = "SmartLayout";
        public const string SmartTxt = "SmartTxt";
        public const string StandardLayout = "StandardLayout";
        public const string StandardTxt = "StandardTxt";
        public const string StrategyScreening = "FrmRSLevels";
        public const string ToolFrmDownloadxlTxt = "ToolFrmDownloadxlTxt";
        public const string ToolsAnnouncSearchMsg = "ToolsAnnouncSearchMsg";
        public const string ToolsAnnouncSearchTxt = "ToolsAnnouncSearchTxt";
        public const string ToolsScreenerTxt = "ToolsScreenerTxt";
        public const string TradeOfflineOrderTxt = "TradeOfflineOrderTxt";
        public const string ViewAlertsMgrTxt = "ViewAlertsMgrTxt";
        public const string ViewNewUpdatedScripsTxt = "ViewNewUpdatedScripsTxt";
    }
}
