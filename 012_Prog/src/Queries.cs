namespace Prog
{
    /// <summary>
    /// Separators, formats and keys of the bulk and block deals window. The slash, hyphen and pipe
    /// hold those characters; every other holds its own name as its value, so that equal names
    /// meet.
    /// </summary>
    public static class Queries
    {
        public const string Excel = "Excel";
        public const string Hyphen = "-";
        public const string Next = "Next";
        public const string Pipe = "|";
        public const string Slash = "/";
        public const string T = "T";
        public const string Ticker = "Ticker";
    }
}
