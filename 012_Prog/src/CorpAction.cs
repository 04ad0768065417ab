namespace Prog
{
    /// <summary>
    /// Column names of the deals table. Each holds its own name as its value, so that equal names
    /// meet.
    /// </summary>
    public static class CorpAction
    {
        public const string Symbol = "Symbol";
    }
}
