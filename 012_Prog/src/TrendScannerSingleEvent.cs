namespace Prog
{
    /// <summary>
    /// this dataModel is for serilaization in json which are  bullish and bearish.
    /// </summary>
    public class TrendScannerSingleEvent
    {
        /// <summary>
        /// gives the the bullish event.
        /// </summary>
        public int BullOpenGapUp, BullPDHigh, BullAbovePDClose, BullTradeAboveDMA, BullAboveAverage,
            BullResLevelDaily, BullResLevelweekly, BullResLevelMontly;

        /// <summary>
        /// gives the the bearish event.
        /// </summary>
        public int BearOpenGapDown, BearPDLow, BearBelowPDClose, BearTradeBelowDMA, BearSupLevelDaily,
            BearBelowAverage, BearSupLevelweekly, BearSupLevelMontly, OIAbove, OIBelow;

        /// <summary>
        /// these are the common dataMember between the two instrument.
        /// </summary>
        public TrendScannerSingleEvent(int bullopengapup, int bullpdhigh, int bullabovepdclose, int bulltradeabovedma,
            int bullresleveldly, int bullaboveavg, int bullreslevelwk, int bullreslevelmn)
        {
            // The bear fields and the OI fields keep their default 0 in this overload.
            this.BullOpenGapUp = bullopengapup;
            this.BullPDHigh = bullpdhigh;
            this.BullAbovePDClose = bullabovepdclose;
            this.BullTradeAboveDMA = bulltradeabovedma;
            this.BullResLevelDaily = bullresleveldly;
            this.BullAboveAverage = bullaboveavg;
            this.BullResLevelweekly = bullreslevelwk;
            this.BullResLevelMontly = bullreslevelmn;
        }

        /// <summary>
        /// This is Oi above below event
        /// </summary>
        public TrendScannerSingleEvent(int oiabove, int oibelow)
        {
            this.OIAbove = oiabove;
            this.OIBelow = oibelow;
        }

        /// <summary>
        /// these are the common dataMember between the two instrument.
        /// </summary>
        public TrendScannerSingleEvent(int bullopengapup, int bullpdhigh, int bullabovepdclose, int bulltradeabovedma,
            int bullresleveldly, int bullaboveavg, int bullreslevelwk, int bullreslevelmn, int bearopengapdown,
            int bearpdlow, int bearbelowpdclose, int beartradebelowdma, int bearsupleveldly, int bearbelowavg,
            int bearreslevelwk, int bearreslevelmn, int oiabove, int oibelow)
        {
            this.BullOpenGapUp = bullopengapup;
            this.BullPDHigh = bullpdhigh;
            this.BullAbovePDClose = bullabovepdclose;
            this.BullTradeAboveDMA = bulltradeabovedma;
            this.BullResLevelDaily = bullresleveldly;
            this.BullAboveAverage = bullaboveavg;
            this.BullResLevelweekly = bullreslevelwk;
            this.BullResLevelMontly = bullreslevelmn;
            this.BearOpenGapDown = bearopengapdown;
            this.BearPDLow = bearpdlow;
            this.BearBelowPDClose = bearbelowpdclose;
            this.BearTradeBelowDMA = beartradebelowdma;
            this.BearSupLevelDaily = bearsupleveldly;
            this.BearBelowAverage = bearbelowavg;
            // The parameters named bearreslevelwk and bearreslevelmn fill the weekly and monthly
            // support fields.
            this.BearSupLevelweekly = bearreslevelwk;
            this.BearSupLevelMontly = bearreslevelmn;
            this.OIAbove = oiabove;
            this.OIBelow = oibelow;
        }
    }
}
