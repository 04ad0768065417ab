namespace Prog
{
    /// <summary>
    /// Separators of the multi-chart workspace's stored symbol lists. Each holds its own name as
    /// its value, so that equal names meet.
    /// </summary>
    public static class CGlobals
    {
        public const string AMST = "AMST";
        public const string LSST = "LSST";
    }
}
