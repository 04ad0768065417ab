namespace Prog
{
    /// <summary>
    /// Table update events of the high/low window: the update is the feed's symbol change (with
    /// its token); the others hold their own name as their value, so that equal names meet.
    /// </summary>
    public static class COMMON
    {
        public const string DM_TABLE_UPDATE = Core.Command.UPDATE_SYMBOL;
        public const string DM_TABLE_NEW_SYMBOL_ADDED = "DM_TABLE_NEW_SYMBOL_ADDED";
        public const string DM_TABLE_SYMBOL_REMOVED = "DM_TABLE_SYMBOL_REMOVED";
    }
}
