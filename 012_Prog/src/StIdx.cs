namespace Prog
{
    /// <summary>
    /// Keys of texts the trend scanner reads through Strings.Get: the cash and F&amp;O list names,
    /// the no-symbols message and the decimal point and minus sign. Each holds its own name as
    /// its value; Strings.txt gives the text.
    /// </summary>
    public static class StIdx
    {
        public const string Cash = "Cash";
        public const string FNO = "FNO";
        public const string NoSymbolsAdd = "NoSymbolsAdd";
        public const string Dot = "Dot";
        public const string Minus = "Minus";
    }
}
