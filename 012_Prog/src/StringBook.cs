namespace Prog
{
    /// <summary>
    /// Store key, name and captions of the multiple-book workspace. Each holds its own name as its
    /// value, so that equal names meet.
    /// </summary>
    public static class StringBook
    {
        public const string Change = "Change";
        public const string MultipleBook = "MultipleBook";
        public const string SFormNic = "SFormNic";
    }
}
