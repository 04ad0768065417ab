namespace Prog
{
    /// <summary>
    /// Events the deals window follows. Each holds its own name as its value, so that equal names
    /// meet.
    /// </summary>
    public static class EventIds
    {
        public const string MaskSymbolChanged = "MaskSymbolChanged";
        public const string SymbolView = "SymbolView";
    }
}
