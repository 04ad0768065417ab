namespace Prog.Enums
{
    /// <summary>
    /// Window and layout names that the menu commands hand to WorkSpace.Manager.Create,
    /// WindowsBound.Get and WorkSpaceManager.LoadSystemWS. Each holds its own name as its value,
    /// so that equal names meet.
    /// </summary>
    public static class EventConstants
    {
        public const string LayoutAlertsManager = "LayoutAlertsManager";
        public const string LayoutDownloadExcel = "LayoutDownloadExcel";
        public const string LayoutManageNewDelete = "LayoutManageNewDelete";
        public const string LayoutMarketTerminalTitle = "LayoutMarketTerminalTitle";
        public const string LayoutRolloverReport = "LayoutRolloverReport";
        public const string LayoutTradeCallPut = "LayoutTradeCallPut";
    }
}
