/*
 * Plain data holder of four boolean flags, with no behavior of its own.
 */
namespace Controls
{
    public class AutoTradingData
    {
        public bool cond1;
        public bool cond2;
        public bool cond3;
        public bool cond4;
    }
}
