using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using AxSTOCKCHARTXLib;
using Charting.ChartData;
using Charting.Graph;
using Core;
using DradeVel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The chart's signal rules (SMA, RSI, MACD, stochastic, SuperTrend) run through their own
    /// classes on a chart given one short price series, and the Fibonacci retracement levels.
    /// The expected signal bars are worked out by hand below, bar by bar, from the indicator
    /// values of that series.
    /// </summary>
    public class ChartingTests
    {
        private const string Symbol = "TST";

        // Close falls, rises, falls and rises again; high = close + 2, low = close - 1.
        private static readonly double[] Close = { 16, 15, 13, 11, 10, 11, 13, 16, 18, 17, 15, 12, 11, 12, 14, 17 };

        /// <summary>
        /// A chart holding the series: the close under the control's own ".close" name, and
        /// under the close name SMA and RSI build from the hidden string table (whose text is not
        /// shipped, so it reads as its placeholder).
        /// </summary>
        private static AxStockChartX MakeChart()
        {
            var chart = new AxStockChartX { Symbol = Symbol };
            int panel = chart.AddChartPanel();
            chart.AddSeries(Symbol + ".close", STOCKCHARTXLib.SeriesType.Candle, panel);
            for (int i = 0; i < Close.Length; i++)
            {
                double jdate = 2460000 + i;
                chart.AppendValue(Symbol + ".close", jdate, Close[i]);
                chart.AppendValue(Symbol + "ServerLoader.1413", jdate, Close[i]);
                chart.AppendValue(Symbol + ".high", jdate, Close[i] + 2);
                chart.AppendValue(Symbol + ".low", jdate, Close[i] - 1);
            }
            return chart;
        }

        private static string Signals(ISignal signal)
        {
            signal.Compute();
            return string.Join(" ", signal.GetResults().Select(r => r.Siganal + "@" + r.Record));
        }

        /// <summary>
        /// SMA(2) against SMA(3): bar 6 has 12.0 over 11.33 after the short average stayed under
        /// (buy), bar 10 has 16.0 under 16.67 after staying over (sell), bar 14 has 13.0 over
        /// 12.33 (buy).
        /// </summary>
        [Fact]
        public void Sma_crossings_give_the_signals()
        {
            var sma = new SMA(MakeChart());
            sma.SetParams(2, 3);
            Assert.Equal("Buy@6 Sell@10 Buy@14", Signals(sma));
            Assert.True(sma.IsAvailable);
        }

        /// <summary>
        /// Wilder RSI(2): 0, 0, 0 on bars 2-4, 42.1 on bar 5 (back over 30: buy), 78.4, 92.5,
        /// 96.0, then 65.5 on bar 9 (back under 70: sell), 28.8, 10.8, 7.6, then 41.9 on bar 13
        /// (buy).
        /// </summary>
        [Fact]
        public void Rsi_leaving_the_bands_gives_the_signals()
        {
            var rsi = new RSI(MakeChart());
            rsi.SetParams(2, 30, 70);
            Assert.Equal("Buy@5 Sell@9 Buy@13", Signals(rsi));
        }

        /// <summary>
        /// MACD = EMA(2) - EMA(3), signal = EMA(2) of MACD (each seeded with its simple average):
        /// bar 4 MACD -0.769 over signal -0.799 after being under (buy), bar 9 0.461 under 0.558
        /// after being over (sell), bar 13 -0.306 over -0.404 (buy).
        /// </summary>
        [Fact]
        public void Macd_crossing_its_signal_line_gives_the_signals()
        {
            var macd = new MACD(MakeChart());
            macd.SetParams(3, 2, 2);
            Assert.Equal("Buy@4 Sell@9 Buy@13", Signals(macd));
        }

        /// <summary>
        /// %K(3) = 100 (close - lowest low) / (highest high - lowest low), %D = 2-bar average:
        /// bar 4 K 16.7 over D 15.5 after D was over K (sell), bar 9 K 40.0 under D 57.5 (buy),
        /// bar 12 K 14.3 over D 13.4 (sell).
        /// </summary>
        [Fact]
        public void Stochastic_crossings_give_the_signals()
        {
            var stoch = new StochasticOscillator(MakeChart());
            stoch.SetParams(3, 1, 2);
            Assert.Equal("Sell@4 Buy@9 Sell@12", Signals(stoch));
        }

        /// <summary>
        /// SuperTrend(2, 0.5) on Wilder's ATR: the band is above the close until bar 6 (the close
        /// 13 crosses over it: armed), under it until bar 10 (close 15 falls under 16.44: sell),
        /// above again until bar 14 (close 14 rises over 13.16: buy).
        /// </summary>
        [Fact]
        public void SuperTrend_band_crossings_give_the_signals()
        {
            var st = new SuperTrend(MakeChart());
            st.SetParams(2, 0.5f);
            Assert.Equal("Sell@10 Buy@14", Signals(st));
        }

        /// <summary>A second run with no new records scans nothing and keeps the results.</summary>
        [Fact]
        public void Signals_are_not_recomputed_without_new_records()
        {
            var sma = new SMA(MakeChart());
            sma.SetParams(2, 3);
            Signals(sma);
            Assert.Equal(Close.Length, sma.EndRecordCount);
            Assert.Equal("Buy@6 Sell@10 Buy@14", Signals(sma));
        }

        /// <summary>Too few records for the long period (2 x 10 needed) give no signals.</summary>
        [Fact]
        public void Too_short_a_series_gives_no_signal()
        {
            var sma = new SMA(MakeChart());
            sma.SetParams(5, 10);
            Assert.Equal("", Signals(sma));
            Assert.False(sma.IsAvailable);
        }

        /// <summary>Levels between a high of 120 and a low of 100: high - 20 x ratio.</summary>
        [Theory]
        [InlineData(0.0, 120.0)]
        [InlineData(23.6, 115.28)]
        [InlineData(38.2, 112.36)]
        [InlineData(50.0, 110.0)]
        [InlineData(61.8, 107.64)]
        [InlineData(100.0, 100.0)]
        public void Fibonacci_retracement_levels(double percent, double level)
        {
            Assert.Equal(level, Chart.FibonacciLevel(120, 100, percent), 6);
        }

        /// <summary>
        /// Ticks (seconds from 06:00, price in paise) grouped into 5-minute mini-chart bars:
        /// 09:15:10 100.00 x5, 09:17:00 101.00 x3, 09:19:59 99.50 x2 make one bar, 09:20:00
        /// starts the next.
        /// </summary>
        [Fact]
        public void Ticks_make_bars_of_the_plot_interval()
        {
            var ticks = new List<TickData>
            {
                new TickData(11710, 10000, 5, 0),
                new TickData(11820, 10100, 3, 0),
                new TickData(11999, 9950, 2, 0),
                new TickData(12000, 10050, 1, 0),
            };
            List<SymbolData> bars = Charting.ChartData.Data.Bars(ticks, 100, 5);
            Assert.Equal(2, bars.Count);
            Assert.Equal(new System.TimeSpan(9, 15, 0), bars[0].DateTime.TimeOfDay);
            Assert.Equal(new[] { 100.0, 101.0, 99.5, 99.5, 10.0 }, new[] { bars[0].Open, bars[0].High, bars[0].Low, bars[0].Close, bars[0].Vol });
            Assert.Equal(new System.TimeSpan(9, 20, 0), bars[1].DateTime.TimeOfDay);
            Assert.Equal(100.5, bars[1].Open);
        }

        /// <summary>
        /// A 1:2 corporate action dated 2024-01-04 halves the prices and doubles the volume of
        /// the bars before that date; the bars from the date on stay as they are.
        /// </summary>
        [Fact]
        public void Corporate_action_adjusts_the_history_before_its_date()
        {
            LoginManager.AllUsersPath = Path.Combine(Path.GetTempPath(), "SymbolsDataTests");
            string file = Eod.HistoryFile(1, 4711);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, new[]
            {
                "20240102,100,110,90,104,1000",
                "20240103,104,106,100,102,500",
                "20240104,51,53,50,52,900",
            });
            Assert.True(HistDataDownload.ApplyAction(1, "4711,20240104,2"));
            Assert.Equal(new[]
            {
                "20240102,50,55,45,52,2000",
                "20240103,52,53,50,51,1000",
                "20240104,51,53,50,52,900",
            }, File.ReadAllLines(file));
            Assert.False(HistDataDownload.ApplyAction(1, "4711,not a date,2"));
        }

        /// <summary>
        /// A 1:2 split read from compressed intraday data: the factor halves the prices and
        /// doubles the volume of the minute, as the daily history's adjustment does.
        /// </summary>
        [Fact]
        public void Corporate_action_on_compressed_intraday_data_scales_the_volume_inversely()
        {
            const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
            MethodInfo hidden = typeof(IntrdayCAApply).Assembly.GetType("Charting.Graph.ServerLoader").GetMethod("QuoteMenuItem", Static);
            string field = (string)hidden.Invoke(null, new object[] { 945 }), row = (string)hidden.Invoke(null, new object[] { 1994 });
            FieldInfo ratio = typeof(IntrdayCAApply).GetField("_ratio", Static);
            ratio.SetValue(null, 0.5f);
            byte[] packed = LZ4Compression.Compress(Encoding.GetEncoding("iso-8859-1").GetBytes(
                string.Join(field, "0915", "100", "110", "104", "90", "1000", "1") + row));
            var adjusted = (byte[])typeof(IntrdayCAApply).GetMethod("DecodeN", Static).Invoke(null, new object[] { packed });
            string[] values = Encoding.GetEncoding("iso-8859-1").GetString(LZ4Compression.Decompress(adjusted)).Split(new[] { field, row }, StringSplitOptions.None);
            Assert.Equal(new[] { "0915", "50", "55", "52", "45", "2000" }, values.Take(6));
        }

        /// <summary>
        /// The chart's files go in the Charting folder of the user folder, where its file dialogs
        /// open: File > Set as default template writes the default template there.
        /// </summary>
        [Fact]
        public void Chart_files_go_in_the_user_folders_Charting_folder()
        {
            string allUsers = LoginManager.AllUsersPath, dir = Path.Combine(Path.GetTempPath(), "ChartFilesTests");
            LoginManager.AllUsersPath = dir;
            try
            {
                using (var chart = new Chart())
                    chart.SetDefaultTemplate();
                Assert.True(File.Exists(Path.Combine(dir, "Charting", "Default.sct")));
            }
            finally
            {
                LoginManager.AllUsersPath = allUsers;
            }
        }
    }

    /// <summary>
    /// The multi-chart workspace, opened with no saved lists, shows the default watch lists of
    /// the broker's market kind: the cash lists when cash is active, futures and options for a
    /// futures subscription, the same general list in both panels otherwise.
    /// </summary>
    public class ChartingWorkspaceTests
    {
        [Theory]
        [InlineData((int)Helper.Segment.NSECASH, "TC_WLHC", "CELWP3")]
        [InlineData((int)Helper.Segment.NSEFO, "FUTWP", "OPTWP")]
        [InlineData((int)Helper.Segment.MCX, "CELWP1", "CELWP1")]
        public void Multi_chart_layout_picks_the_watch_lists_of_the_market_kind(int segment, string first, string second)
        {
            // The market lists load from the signed-in exchanges on first use.
            string[] exchanges = LoginManager.Exchanges;
            string allUsers = LoginManager.AllUsersPath;
            LoginManager.Exchanges = new[] { "1,NSE,1,1,1,1,0" };
            LoginManager.AllUsersPath = Path.Combine(Path.GetTempPath(), "ChartingWorkspaceTests");
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            var segments = (List<int>)typeof(UC).GetField("_activesegment", flags).GetValue(null);
            var savedSegments = new List<int>(segments);
            List<int> broker = UC.BrokerMarket;
            string saved = Store.Get("MultiCharts");
            try
            {
                segments.Clear();
                segments.Add(segment);
                UC.BrokerMarket = new List<int> { 1 };
                Store.Insert("MultiCharts", "");
                using (var ws = new Prog.WorkSpaces.MultiCharts())
                {
                    var lists = (Prog.FrmAllMarket[])typeof(Prog.WorkSpaces.MultiCharts)
                        .GetField("_am", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ws);
                    Assert.Equal(new[] { first, second }, lists.Select(l => l.typemid).ToArray());
                }
            }
            finally
            {
                segments.Clear();
                segments.AddRange(savedSegments);
                UC.BrokerMarket = broker;
                Store.Insert("MultiCharts", saved);
                LoginManager.Exchanges = exchanges;
                LoginManager.AllUsersPath = allUsers;
            }
        }
    }
}
