namespace Prog
{
    /// <summary>
    /// Column names of the deals table. Each holds its own name as its value, so that equal names
    /// meet.
    /// </summary>
    public static class EquityEvents
    {
        public const string Price = "Price";
        public const string Select = "Select";
    }
}
