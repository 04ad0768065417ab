namespace Prog
{
    /// <summary>
    /// Store keys and names of the advanced-chart workspace. Each holds its own name as its value,
    /// so that equal names meet.
    /// </summary>
    public static class CtxName
    {
        public const string AdvChart = "AdvChart";
        public const string AdvChartWs = "AdvChartWs";
    }
}
