namespace Prog
{
    /// <summary>
    /// The workspace's window-type prefixes (One to Four), its captions (One, Two), the plan
    /// message (Seven), the folder piece before an add-on library's name (Five) and the record
    /// separator of a saved layout (Six). Each holds its own name as its value, so that equal names
    /// meet.
    /// </summary>
    public static class Message
    {
        public const string One = "One";
        public const string Two = "Two";
        public const string Three = "Three";
        public const string Four = "Four";
        public const string Five = "Five";
        public const string Six = "Six";
        public const string Seven = "Seven";
    }
}
