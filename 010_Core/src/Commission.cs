/*
 * Static commission rules: the market commission is always zero, and the broker commission is 0.5%
 * from 10000 upward, or a flat 50 below that.
 */
using Images;

namespace Core
{
    public class Commission
    {
        public Commission() { }

        public static float MarketCommission(float amt)
        { return 0; }

        public static float BrokerCommission(float amt)
        {
            float cms = 0;

            // For example, 20000 gives 100 and 9999 gives 50.
            if (amt >= 10000)
            {
                cms = amt * 0.005f;
            }
            else
            {
                cms = 50;
            }

            return cms;
        }
    }
}
