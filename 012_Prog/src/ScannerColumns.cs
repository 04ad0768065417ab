namespace Prog
{
    /// <summary>
    /// Columns of the live scanner tables: their display order, the column ids the paint handler
    /// switches on (the RecStrings ids the columns are created with) and the option type of a
    /// future in the scrip master.
    /// </summary>
    public static class Scanner
    {
        public enum column
        {
            Symbol,
            Exchange,
            Description,
            Price,
            Volume,
            InsType,
        }

        public const string sSymbol = Strings.RecStrings.Symbol;
        public const string sExchange = Strings.RecStrings.Exchange;
        public const string sDescription = Strings.RecStrings.Description;
        public const string sPrice = Strings.RecStrings.Price;
        public const string sVolume = Strings.RecStrings.Volume;
        public const string sInsType = Strings.RecStrings.InsType;

        /// <summary>
        /// The OptionType the scrip master gives a future (options carry CE/PE).
        /// </summary>
        public const string FUT = "XX";
    }
}
