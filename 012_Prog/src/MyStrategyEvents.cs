namespace Prog
{
    /// <summary>
    /// Column names and list entries of the deals window. Each holds its own name as its value, so
    /// that equal names meet.
    /// </summary>
    public static class MyStrategyEvents
    {
        public const string BlockDeals = "BlockDeals";
        public const string Client = "Client";
    }
}
