using Xunit;

namespace Tests
{
    /// <summary>
    /// Rules of the support/resistance level windows of Prog.
    /// </summary>
    public class ProgRsTests
    {
        /// <summary>
        /// The symbol-crossing levels window lists a symbol by the furthest stored level its price
        /// stands beyond (levels S2 90, S1 95, R1 105, R2 110); between S1 and R1, with no trade
        /// or without levels it lists none.
        /// </summary>
        [Theory]
        [InlineData(111f, "110", Strings.Msg.ttsCmRSL2)]
        [InlineData(105f, "110", Strings.Msg.ttsCmRSL1)]
        [InlineData(89f, "110", Strings.Msg.ttsCmREL2)]
        [InlineData(95f, "110", Strings.Msg.ttsCmREL1)]
        [InlineData(100f, "110", null)]
        [InlineData(0f, "110", null)]
        [InlineData(120f, "\0", null)]
        public void CrossingLevelOfAPrice(float price, string r2, string expected)
        {
            var levels = new ExData.MRSData { sl2 = "90", sl1 = "95", pp = "100", rl1 = "105", rl2 = r2 };

            Assert.Equal(expected, Prog.SymCrossRSLevels.CrossedLevel(price, levels));
        }
    }
}
