namespace Prog.Enums
{
    /// <summary>
    /// Window and layout names that the menu commands hand to WorkSpace.Manager.Create,
    /// WindowsBound.Get and WorkSpaceManager.LoadSystemWS. A window's holds its class name; the
    /// others, whose window or layout the code does not have, hold their own names.
    /// </summary>
    public static class EventConstants
    {
        public const string LayoutAlertsManager = "FrmAlertManager";
        public const string LayoutDownloadExcel = "FrmDwdupdatexl";
        public const string LayoutManageNewDelete = "LayoutManageNewDelete";
        public const string LayoutMarketTerminalTitle = "LayoutMarketTerminalTitle";
        public const string LayoutRolloverReport = "FrmRollOver";
        public const string LayoutTradeCallPut = "LayoutTradeCallPut";
    }
}
