using System.Collections.Generic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Rules the market windows of Prog rest on.
    /// </summary>
    public class ProgWindowsTests
    {
        /// <summary>
        /// RSI and its symbol window keep the last price of each token to flash rises and falls;
        /// they register that table with Data.Symbol, and a new snapshot (Symbol.Init, which
        /// DataReq.InitSeq runs) empties it, so the first price after it is not compared with a
        /// price of the old snapshot.
        /// </summary>
        [Fact]
        public void NewSnapshotEmptiesTheLastPricesAWindowRegistered()
        {
            var lastPrices = new Dictionary<int, float> { { 101, 12.5f }, { 102, 7.25f } };
            Data.Symbol.AddSnaphotScripDependendents(lastPrices);

            Data.Symbol.Init();

            Assert.Empty(lastPrices);
        }
    }
}
