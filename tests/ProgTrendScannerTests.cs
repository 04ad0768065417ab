using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The trend scanner's conditions (Prog.TrendProcess): a live tick is judged against the
    /// previous day's figures, and only symbols that meet a switched-on bullish condition are
    /// listed.
    /// </summary>
    public class ProgTrendScannerTests
    {
        // Tokens outside any scrip master, so prices are read in hundredths.
        private const int Above = 7301, Below = 7302;

        private static readonly Type Trend = typeof(Prog.FrmTrendScanner).Assembly.GetType("Prog.TrendProcess");

        private static object Call(string name, params object[] args)
        {
            return Trend.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        private static void SetStatic(string name, object value)
        {
            Trend.GetField(name, BindingFlags.Public | BindingFlags.Static).SetValue(null, value);
        }

        private static void SetPrice(int token, int hundredths)
        {
            var cells = (int[])typeof(Data.Symbol).GetField("price", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            cells[Data.Symbol.SymbolNo(token)] = hundredths;
        }

        [Fact]
        public void A_symbol_trading_above_its_previous_high_and_close_band_is_listed_bullish_and_one_below_is_not()
        {
            string dir = (string)typeof(ExData.EODDatas).GetField("path", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(dir);
            string file = dir + "1.txt";
            if (LoginManager.Exchanges == null)
                LoginManager.Exchanges = new[] { "1,NSE" };
            List<int> active = UC.ActiveMarket;
            UC.ActiveMarket = new List<int> { 1 };
            try
            {
                // token|open|high|low|close|volume|gdd|change|change%|oi|oi change|gdd average:
                // both closed at 98 after a high of 100.
                File.WriteAllLines(file, new[]
                {
                    "T|" + Above + "|97|100|96|98|1000|0|0|0|0|0|0",
                    "T|" + Below + "|97|100|96|98|1000|0|0|0|0|0|0",
                });
                ExData.EODDatas.LoadData();

                // The bullish set: above the previous day's high, and 3 % above its close (100.94).
                SetStatic("TabBullish", true);
                SetStatic("BURCPDAYHIGH", true);
                SetStatic("BURCPDAYCLOSE", true);
                SetStatic("BURCPClose", 3.0);
                Call("GetTokens");
                Call("SetFilterValue");

                SetPrice(Above, 10300);
                SetPrice(Below, 9900);
                int before = (int)Call("GetBullishCount");
                // A tick for each symbol, as the scanner-data event hands it over.
                Call("UpdateSTS", (object)Above.ToString());
                Call("UpdateSTS", (object)Below.ToString());

                int count = (int)Call("GetBullishCount");
                var rows = Enumerable.Range(before, count - before).Select(i => Call("GetBullishData", i)).ToList();
                Func<object, string, int> field = (o, f) => (int)o.GetType().GetField(f).GetValue(o);
                // Code 3 is the previous-day-high crossing, 5 the close band.
                Assert.Equal(new[] { 3, 5 }, rows.Where(r => field(r, "token") == Above).Select(r => field(r, "con")).OrderBy(c => c));
                Assert.DoesNotContain(rows, r => field(r, "token") == Below);

                // A second tick above the levels does not list the symbol again.
                Call("UpdateSTS", (object)Above.ToString());
                Assert.Equal(count, (int)Call("GetBullishCount"));
            }
            finally
            {
                File.Delete(file);
                ExData.EODDatas.LoadData();
                UC.ActiveMarket = active;
            }
        }

        // A symbol that opens below its previous low by more than the gap set is listed bearish
        // as an open gap down.
        [Fact]
        public void A_symbol_opening_below_its_previous_low_is_listed_bearish_as_a_gap_down()
        {
            const int Gap = 7303;
            string dir = (string)typeof(ExData.EODDatas).GetField("path", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(dir);
            string file = dir + "1.txt";
            if (LoginManager.Exchanges == null)
                LoginManager.Exchanges = new[] { "1,NSE" };
            List<int> active = UC.ActiveMarket;
            UC.ActiveMarket = new List<int> { 1 };
            var saved = new[] { "TabBearish", "BEOPGAP", "BEGapDown" }.ToDictionary(n => n, n => Trend.GetField(n).GetValue(null));
            try
            {
                // Closed at 98 after a low of 96; today it trades at 90, with a high of 92 and a low
                // of 89.
                File.WriteAllLines(file, new[] { "T|" + Gap + "|97|100|96|98|1000|0|0|0|0|0|0" });
                ExData.EODDatas.LoadData();
                SetStatic("TabBearish", true);
                SetStatic("BEOPGAP", true);
                SetStatic("BEGapDown", 2.0);
                Call("GetTokens");

                SetPrice(Gap, 9000);
                foreach (var cells in new[] { "high", "low", "close" })
                    ((int[])typeof(Data.Symbol).GetField(cells, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[Data.Symbol.SymbolNo(Gap)] = cells == "high" ? 9200 : cells == "low" ? 8900 : 9800;
                int before = (int)Call("GetBearishCount");
                Call("UpdateOpen", (object)Gap.ToString());

                Assert.Equal(before + 1, (int)Call("GetBearishCount"));
                object row = Call("GetBearishData", before);
                Assert.Equal("OPEN GAP DOWN", row.GetType().GetField("time").GetValue(row));
            }
            finally
            {
                foreach (var pair in saved)
                    SetStatic(pair.Key, pair.Value);
                File.Delete(file);
                ExData.EODDatas.LoadData();
                UC.ActiveMarket = active;
            }
        }
    }
}
