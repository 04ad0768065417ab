using System.Collections.Generic;
using Core;

namespace Prog
{
    /// <summary>
    /// The kind of market the broker serves, for workspaces that choose their default lists by it.
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// True when the broker serves markets and the user's subscription has the given segment
        /// (a Helper.Segment number, as UC.NSECASH and UC.NSEFUT) active.
        /// </summary>
        public static bool MarketType(List<int> brokerMarkets, int segment)
        {
            return brokerMarkets != null && brokerMarkets.Count > 0 && UC.IsActiveSegment(segment);
        }
    }
}
