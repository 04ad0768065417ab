using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ProgMarketTests
    {
        private static List<string> LabelTexts(Control root)
        {
            var texts = new List<string>();
            foreach (Control c in root.Controls)
            {
                if (c is Label)
                    texts.Add(c.Text);
                texts.AddRange(LabelTexts(c));
            }
            return texts;
        }

        // The market breadth strip shows each count with its share of all scrips, rounded to two
        // digits; with no scrips at all every share reads 00%.
        [Theory]
        [InlineData(30, 10, 10, "30 (60%)", "10 (20%)", "10 (20%)")]
        [InlineData(1, 1, 1, "1 (33%)", "1 (33%)", "1 (33%)")]
        [InlineData(0, 0, 0, "0 (00%)", "0 (00%)", "0 (00%)")]
        public void MarketBreadthShowsCountsWithTheirShareOfTheTotal(int adv, int dec, int unchg, string advText, string decText, string unchgText)
        {
            var m = new Prog.market();
            GroupBox box = m.initMarket("NSE Market Breadth", 5, 5, 5);

            m.SetValue(adv, dec, unchg);

            Assert.Equal(new[] { advText, decText, unchgText }, LabelTexts(box).ToArray());
            Assert.Equal(adv + dec + unchg, m.Total);
        }

        // A market with declines paints its decline bar red; with none the bar turns grey.
        [Fact]
        public void MarketBreadthDeclineBarIsRedOnlyWhileThereAreDeclines()
        {
            var m = new Prog.market();
            GroupBox box = m.initMarket("NSE Market Breadth", 4, 3, 2);
            Panel bar = (Panel)typeof(Prog.market).GetField("pd", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m);
            Assert.Equal(System.Drawing.Color.FromArgb(255, 90, 90), bar.BackColor);

            m.SetValue(4, 0, 2);

            Assert.Equal(System.Drawing.SystemColors.ControlLight, bar.BackColor);
        }
    }
}
