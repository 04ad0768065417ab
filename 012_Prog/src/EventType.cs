namespace Prog
{
    /// <summary>
    /// Event names the scan-trades workspace listens on. Each holds its own name as its value, so
    /// that equal names meet.
    /// </summary>
    public static class EventType
    {
        public const string SetSymbolIndex = "SetSymbolIndex";
        public const string SymbolChange = "SymbolChange";
        public const string SearchSymbolSelected = "SearchSymbolSelected";
        public const string IndexWindowChange = "IndexWindowChange";
    }
}
