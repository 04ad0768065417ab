namespace Prog
{
    /// <summary>
    /// Table update events of the high/low window. Each holds its own name as its value, so that
    /// equal names meet.
    /// </summary>
    public static class COMMON
    {
        public const string DM_TABLE_UPDATE = "DM_TABLE_UPDATE";
        public const string DM_TABLE_NEW_SYMBOL_ADDED = "DM_TABLE_NEW_SYMBOL_ADDED";
        public const string DM_TABLE_SYMBOL_REMOVED = "DM_TABLE_SYMBOL_REMOVED";
    }
}
