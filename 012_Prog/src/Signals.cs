namespace Prog
{
    /// <summary>
    /// Store keys, feature-count names and event names of the chart workspaces. Each holds its own
    /// name as its value, so that equal names meet.
    /// </summary>
    public static class Signals
    {
        public const string MkacScreenSelected = "MkacScreenSelected";
        public const string RegChart = "RegChart";
        public const string RegChart3 = "RegChart3";
        public const string RegInfoChart = "RegInfoChart";
        public const string RegInfoScanChart = "RegInfoScanChart";
        public const string RegSymbolUse = "RegSymbolUse";
        public const string SymbolViewSelected = "SymbolViewSelected";
    }
}
