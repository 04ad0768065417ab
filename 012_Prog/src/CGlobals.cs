namespace Prog
{
    /// <summary>
    /// Separators of the multi-chart workspace's stored symbol lists. Each holds its own name as
    /// its value, so that equal names meet.
    /// </summary>
    public static class CGlobals
    {
        /// <summary>Between the two watch-list names; the workspace splits them at '|'.</summary>
        public const string AMST = "|";
        public const string LSST = "LSST";
    }
}
