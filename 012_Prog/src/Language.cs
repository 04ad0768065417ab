namespace Prog
{
    /// <summary>
    /// Texts of the contract information window (Lang) and the numbered texts (Strings). Each
    /// Lang text holds its own name as its value, so that equal names meet; the numbered texts
    /// are read from the shared table, which answers placeholders.
    /// </summary>
    public static class Language
    {
        public static class Lang
        {
            public const string Bullions = "Bullions";
            public const string CheckedN = "CheckedN";
            public const string ContractDate = "ContractDate";
            public const string ContractName = "ContractName";
            public const string Contractinfo = "Contractinfo";
            public const string CtxContractInfo = "CtxContractInfo";
            public const string CtxcontracInfo = "CtxcontracInfo";
            public const string DataQuote = "DataQuote";
            public const string DelDateLong = "DelDateLong";
            public const string Delete = "Delete";
            public const string DeliveryQtyFreeze = "DeliveryQtyFreeze";
            public const string Des = "Des";
            public const string Dpr = "Dpr";
            public const string FirstDate = "FirstDate";
            public const string Futures = "Futures";
            public const string Group = "Group";
            public const string Hedge = "Hedge";
            public const string IDLong = "IDLong";
            public const string IDLong2 = "IDLong2";
            public const string LinkedTo = "LinkedTo";
            public const string Long = "Long";
            public const string Market = "Market";
            public const string MarketLot = "MarketLot";
            public const string Maturity = "Maturity";
            public const string Missed1 = "Missed1";
            public const string Missed2 = "Missed2";
            public const string NNominal = "NNominal";
            public const string NilDash = "NilDash";
            public const string No = "No";
            public const string Of = "Of";
            public const string Ofbig = "Ofbig";
            public const string Only = "Only";
            public const string PriceTick = "PriceTick";
            public const string Segment = "Segment";
            public const string Series = "Series";
            public const string Speculative = "Speculative";
            public const string Symbol = "Symbol";
            public const string SymbolAlias = "SymbolAlias";
            public const string Tahoma = "Tahoma";
            public const string Tailpreclosedate = "Tailpreclosedate";
            public const string Tenderdate = "Tenderdate";
            public const string Trade = "Trade";
            public const string Unit = "Unit";
            public const string Value = "Value";
            public const string Yes = "Yes";
        }

        public static class Strings
        {
            public static string Get(int offset)
            {
                return global::Strings.Strings.Get(offset);
            }
        }
    }
}
