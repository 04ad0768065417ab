using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    public class ProgMarketTests : IClassFixture<ProgFoFixture>
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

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

        // Only buyers/sellers lists the chosen index's stock bid for and offered by none with its
        // name, price and bid, and no ask (set up as the scanner windows' test of its rows).
        [Fact]
        public void OnlyBuyersShowsTheOneSidedStocksNamePriceAndBid()
        {
            var msi = (Array)typeof(Symbols.SIMap).GetField("MsiData", Any).GetValue(null);
            object old = msi.GetValue(1), granted = typeof(FeatureMaster).GetField("_granted", Any).GetValue(null),
                settings = typeof(FeatureMaster).GetField("_settings", Any).GetValue(null);
            List<int> broker = UC.BrokerMarket;
            string[] exchanges = LoginManager.Exchanges;
            try
            {
                LoginManager.Exchanges = exchanges ?? new[] { "1,NSE" };
                UC.BrokerMarket = new List<int> { 1 };
                FeatureMaster.Populate("TotalSymbol\t200\n");
                msi.SetValue(null, 1);
                Symbols.SIMap.IdxInit(1, "ALL INDICES^ACME 1\t1026000~cash^ACME 1\t1026000");
                Symbols.SIMap.UpdateAssociation(1, new[] { "X", "X", "X", "ACME 1\tACME\tEQ" });
                Data.Symbol.PostTrades(1001, 0, 10250, 75, 1000);
                Data.Symbol.SymbolBestTB(1001, 10245, 50, 0, 0, 0, 0, false);
                using (var form = new Form())
                {
                    var view = new Prog.OnlyBuyerandSeller { Dock = DockStyle.Fill };
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();
                    ((ComboBox)typeof(Prog.OnlyBuyerandSeller).GetField("cboindices", Any).GetValue(view)).SelectedItem = "ACME 1";
                    var tbl = (Core.Table.Table)typeof(Prog.OnlyBuyerandSeller).GetField("tblbuy", Any).GetValue(view);
                    var paint = (Core.Table.Table.OnPaintCell)typeof(Core.Table.Table).GetField("PaintCell", Any).GetValue(tbl);
                    Assert.Equal(new[] { "ACME LTD", "102.50", "50", "102.45", "0.00", "1,000" },
                        new[] { "0SriSymbolName", "0SriScreenerCol4", "0SriScreenerCol8", "0SriScreenerCol9", "0SriScreenerCol10", "0SriScreenerCol12" }
                        .Select(id => { var e = new Core.Table.PaintCellArgs(id, 0, System.Drawing.Color.White, System.Drawing.Color.Black); paint(e); return e.CellValue; }));
                }
            }
            finally
            {
                msi.SetValue(old, 1);
                typeof(FeatureMaster).GetField("_granted", Any).SetValue(null, granted);
                typeof(FeatureMaster).GetField("_settings", Any).SetValue(null, settings);
                UC.BrokerMarket = broker;
                LoginManager.Exchanges = exchanges;
            }
        }
    }
}
