namespace Prog
{
    /// <summary>
    /// Index-type keys of the market's index map (Symbols.SIMap.Indices): the indices and the
    /// index lists. Each holds its own name as its value.
    /// </summary>
    public static class SType
    {
        public const string INDEX = "INDEX";
        public const string IList = "IList";
    }
}
