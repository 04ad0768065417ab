namespace Prog
{
    /// <summary>
    /// Store key, name and captions of the multiple-book workspace, and the keys the symbol
    /// movement window shows (its busy message, caption and customize item). Each holds its own
    /// name as its value, so that equal names meet.
    /// </summary>
    public static class StringBook
    {
        public const string Change = "Change";
        public const string CustomizeTable = "CustomizeTable";
        public const string MultipleBook = "MultipleBook";
        public const string SFormNic = "SFormNic";
        public const string SymPalBusy = "SymPalBusy";
        public const string SySy = "SySy";
    }
}
