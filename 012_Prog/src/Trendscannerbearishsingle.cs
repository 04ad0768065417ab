/*
 * Holds eight bearish event counts as public int fields, set once by the constructor.
 */
namespace Prog
{
    public class Trendscannerbearishsingle
    {
        /// <summary>
        /// gives the the bearish event.
        /// </summary>
        public int BearOpenGapDown, BearPDLow, BearBelowPDClose, BearTradeBelowDMA, BearSupLevelDaily,
            BearBelowAverage, BearSupLevelweekly, BearSupLevelMontly;

        /// <summary>
        /// these are the common dataMember between the two instrument.
        /// </summary>
        public Trendscannerbearishsingle(int bearopengapdown,
            int bearpdlow, int bearbelowpdclose, int beartradebelowdma, int bearsupleveldly, int bearbelowavg,
            int bullreslevelwk, int bullreslevelmn)
        {
            // Each argument is stored in its field in declaration order.
            this.BearOpenGapDown = bearopengapdown;
            this.BearPDLow = bearpdlow;
            this.BearBelowPDClose = bearbelowpdclose;
            this.BearTradeBelowDMA = beartradebelowdma;
            this.BearSupLevelDaily = bearsupleveldly;
            this.BearBelowAverage = bearbelowavg;
            // The seventh and eighth arguments go to BearSupLevelweekly and BearSupLevelMontly.
            this.BearSupLevelweekly = bullreslevelwk;
            this.BearSupLevelMontly = bullreslevelmn;
        }
    }
}
