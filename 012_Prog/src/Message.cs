namespace Prog
{
    /// <summary>
    /// The workspace's window-type prefixes (One to Four: the time-and-sales windows that a plan
    /// limits to its configured symbols; One and Two are also the captions the bearish trend list
    /// reads), the plan message (Seven), the folder piece before an add-on library's name (Five)
    /// and the record separator of a saved layout (Six, its own name).
    /// </summary>
    public static class Message
    {
        public const string One = "FrmSymTS";
        public const string Two = "FrmCTXTSFilter";
        public const string Three = "FrmCTXTSSummary";
        public const string Four = "FrmSymlMovement";
        public const string Five = "\\";
        public const string Six = "Six";
        public const string Seven = "This symbol is not configured in your plan.";
    }
}
