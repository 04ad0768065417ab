namespace Prog
{
    /// <summary>
    /// Request pieces and caption separators of the bulk and block deals window. The vertical bar
    /// holds that character; every other holds its own name as its value, so that equal names meet.
    /// </summary>
    public static class QUERY
    {
        public const string BD = "BD";
        public const string BD1 = "BD1";
        public const string CM = "CM";
        public const string VerticalBar = "|";
    }
}
