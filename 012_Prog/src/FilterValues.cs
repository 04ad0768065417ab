/*
 * Carries the level values used by the filters. Only the two readonly fields are set by the
 * constructor; the others stay zero until assigned.
 */
namespace Prog
{
    internal sealed class FilterValues
    {
        public int BuResLevelIndex;
        public int BeSupLevelIndex;
        public double BuReslevel;
        public double BeSuplevel;
        public double BeRcClose;
        public readonly double BePdayLow;
        public double MovAvgLow;
        public readonly double BuPDayHigh;
        public double BuRcClose;
        public double MovAvgHigh;
        /// <summary>
        /// a becomes BuPDayHigh and b becomes BePdayLow; neither can change after construction.
        /// </summary>
        public FilterValues(double a, double b)
        {
            this.BuPDayHigh = a;
            this.BePdayLow = b;
        }
    }
}
