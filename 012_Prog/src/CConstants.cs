namespace Prog
{
    /// <summary>
    /// Store values the Smart workspace compares and falls back to. Nothing in the code fixes
    /// their text, so each holds its own name, so that equal names meet.
    /// </summary>
    public static class CConstants
    {
        /// <summary>The marker of a store entry that holds nothing yet.</summary>
        public const string NODATA = "NODATA";

        /// <summary>The market list the Smart workspace's watch shows when none was saved.</summary>
        public const string NYSEL2OrderBook = "NYSEL2OrderBook";
    }
}
