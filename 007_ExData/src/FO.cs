namespace ExData
{
    /// <summary>
    /// Column ids of Data.Symbol.Value that the option chain reads for each contract.
    /// StrikePrice is no feed column: Symbol.Value passes it on to the scrip master's column.
    /// </summary>
    public class FO
    {
        public const string LTP = "PRICE";
        public const string Close_Price = "CLOSE";
        public const string High_Price = "HIGH";
        public const string Low_Price = "LOW";
        public const string StrikePrice = "StrikePrice";
        public const string Open_Int = "OI";
        public const string OPEN_INT_CHAng = "NOI";
        public const string Bst_Buy_Qty = "BQ";
        public const string Bst_Sel_Prc = "AP";
        public const string Buy_Qty_Tick = "BQF";
        public const string Sel_Prc_Tick = "APF";
        public const string High_Tick = "TK";
        public const string Low_Tick = "TK";
    }
}
