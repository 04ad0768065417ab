namespace Prog
{
    /// <summary>
    /// Titles and labels of the option chain. Each holds its own name as its value.
    /// </summary>
    public static class MessageResource
    {
        public const string Option = "Option";
        public const string OptChain = "OptChain";
        public const string Calls = "Calls";
        public const string Puts = "Puts";
        public const string PutCallRatio = "PutCallRatio";
    }
}
