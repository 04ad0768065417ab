namespace Prog
{
    /// <summary>
    /// Criteria numbers of the trend scanner, as TrendProcess stamps them on each TrendData:
    /// opening gap, previous day's high/low and close, moving average, resistance/support breaks
    /// by day, week and month, open interest high/low, and the average.
    /// </summary>
    public static class TrendPalsKeys
    {
        public enum Enum
        {
            OPENTICKHAB = 1,
            OPENTICKBEB = 2,
            TICKHABHIGH = 3,
            TICKBEBLOW = 4,
            TICKHABCLOSE = 5,
            TICKBEBCLOSE = 6,
            TICKHABMA = 7,
            TICKBEBMA = 8,
            RS1BFUTCASH = 9,
            RS1BOPTION = 10,
            HOPIOC = 11,
            HOPIUC = 12,
            TICKHABALL = 13,
            TICKBEBALL = 14,
            S1BFUTCASH = 15,
            S1BOPTION = 16,
            SUPS1BOPTION = 17,
            SUPS1BFUTCASH = 18
        }
    }
}
