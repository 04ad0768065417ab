namespace Prog
{
    /// <summary>
    /// Codes of the commodity scanner hits. They index the scanner's two-entry type captions, so
    /// a day-high hit is 0 and a day-low hit 1, as ScanItem records them.
    /// </summary>
    public static class CommodityScanner
    {
        public enum scancode
        {
            DH = 0,
            DL = 1,
        }
    }
}
