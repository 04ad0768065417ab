using Xunit;

namespace Tests
{
    public class OhlWatchTests
    {
        [Theory]
        [InlineData("101.50", "101.50", "99.00", "O=H")]
        [InlineData("99.00", "101.50", "99.00", "O=L")]
        [InlineData("100.00", "101.50", "99.00", "")]
        [InlineData("100.00", "100.00", "100.00", "")]   // no move yet: neither
        [InlineData("", "", "", "")]                     // no open yet
        public void DayThatOpenedAtItsHighOrLowIsFlagged(string open, string high, string low, string flag)
        {
            Assert.Equal(flag, Controls.OhlWatch.Flag(open, high, low));
        }
    }
}
