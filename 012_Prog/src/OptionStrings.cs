namespace Prog
{
    /// <summary>
    /// Messages the option chain shows. Each holds its own name as its value.
    /// </summary>
    public static class OptionStrings
    {
        public const string Symbol_InvalidSymbol = "Symbol_InvalidSymbol";
        public const string OptAdd_Empty_WL = "OptAdd_Empty_WL";
    }
}
