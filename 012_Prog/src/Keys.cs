namespace Prog
{
    /// <summary>
    /// Store keys the main frame reads. Each holds its own name as its value, so that equal names
    /// meet.
    /// </summary>
    public static class Keys
    {
        public const string ExchangeStatus = "ExchangeStatus";
    }
}
