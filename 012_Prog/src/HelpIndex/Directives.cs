namespace HelpIndex
{
    /// <summary>
    /// The symbol link event and the feature name of the high/low window. Each holds its own name
    /// as its value, so that equal names meet.
    /// </summary>
    public static class Directives
    {
        public const string GSymLink = "GSymLink";
        public const string HighLow = "HighLow";
    }
}
