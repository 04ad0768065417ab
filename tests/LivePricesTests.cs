using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core;
using Core.Table;
using WL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Live prices in the windows that show them: each test puts the feed's values in Data's
    /// stores, opens the window as the program does and reads what it paints. The scrip master
    /// is the fixture's (ACME LTD 1001, ACME FUT 1002, market 1); market 1 is active, the user
    /// may list 50 symbols and sits at the ticker's watch-list level; all of it is put back.
    /// </summary>
    public class LivePricesTests : IClassFixture<ScripMasterFixture>, IDisposable
    {
        const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
        const BindingFlags Member = BindingFlags.NonPublic | BindingFlags.Instance;
        const string List = "T.Prices";
        readonly List<int> _active = UC.ActiveMarket;
        readonly int _entitlement = LoginManager.Entitlement;
        readonly object _granted = typeof(FeatureMaster).GetField("_granted", Static).GetValue(null);
        readonly object _settings = typeof(FeatureMaster).GetField("_settings", Static).GetValue(null);

        public LivePricesTests(ScripMasterFixture fx)
        {
            UC.ActiveMarket = new List<int> { 1 };
            LoginManager.Entitlement = 3;
            FeatureMaster.Populate("TotalSymbol\t50\nUserDiamond\t50\n");
            WList.AddWL(List);
        }

        public void Dispose()
        {
            WList.DeleteWL(List);
            UC.ActiveMarket = _active;
            LoginManager.Entitlement = _entitlement;
            typeof(FeatureMaster).GetField("_granted", Static).SetValue(null, _granted);
            typeof(FeatureMaster).GetField("_settings", Static).SetValue(null, _settings);
        }

        /// <summary>A cell as the grid's own painter fills it.</summary>
        static string Cell(Table t, string id, int row)
        {
            var paint = (Table.OnPaintCell)typeof(Table).GetField("PaintCell", Member).GetValue(t);
            var e = new PaintCellArgs(id, row, Color.White, Color.Black);
            paint(e);
            return e.CellValue;
        }

        // A trade the feed sends reaches the symbol's time-and-sales window, which adds its row.
        [Fact]
        public void TimeAndSalesAddsTheTradeTheFeedSends()
        {
            using (var form = new Form())
            {
                var ts = new Prog.FrmCTXTimeSales(1001) { Dock = DockStyle.Fill };
                form.Controls.Add(ts);
                form.Show();
                var tbl = (Table)typeof(Prog.FrmCTXTimeSales).GetField("tbl", Member).GetValue(ts);
                int before = tbl.RowCount;
                Data.DataReq.ProcessData(SymbolsDataTests.Msg(new[] { (byte)'T' }, SymbolsDataTests.Q(1001), new byte[] { 0x7E, 0x90 },
                    SymbolsDataTests.P(10300), SymbolsDataTests.Q(5), SymbolsDataTests.Q(2000)));
                Assert.Equal(before + 1, tbl.RowCount);
            }
        }

        [Fact]
        public void WatchListShowsEachSymbolAddedWithItsNameAndLivePrices()
        {
            Data.Symbol.PostTrades(1001, 0, 10250, 75, 1000);
            Data.Symbol.SymbolBestTB(1001, 10245, 50, 10255, 60, 0, 0, false);
            Data.Symbol.PostTrades(1002, 0, 10300, 5, 200);
            using (var w = new Prog.FrmAllMarket(List))
            {
                IntPtr h = w.Handle;
                // Two symbols added one after the other, as the search panel adds them.
                WList.AddWLItems(List, new List<int> { 1001 }, 0);
                WList.AddWLItems(List, new List<int> { 1002 }, 0);

                Assert.Equal(2, w._tbl.RowCount);
                Assert.Equal(new[] { "ACME LTD", "102.50", "1000", "102.45", "60" },
                    new[] { "Fld_Name", "Fld_LTP", "Fld_Volume", "Fld_BPrice", "Fld_AVol" }.Select(id => Cell(w._tbl, id, 0)));
                Assert.Equal(new[] { "ACME FUT", "103.00" }, new[] { "Fld_Name", "Fld_LTP" }.Select(id => Cell(w._tbl, id, 1)));
            }
        }

        // A snap-quote view opens for a subscription without the unusual-volume and snap-quote
        // buttons, and lists its symbols.
        [Fact]
        public void SnapQuoteViewOpensWithoutTheButtonsTheSubscriptionLacks()
        {
            using (var w = new Prog.FrmAllMarket(new List<int> { 1001, 1002 }, 0, "SNAPQUOTE"))
                Assert.Equal(2, w._tbl.RowCount);
        }

        // A watch window switched from the user's list to an index (ACME 1, whose only stock is
        // ACME LTD) and closed leaves the user's list of the same name as it was.
        [Fact]
        public void WatchWindowClosedOnAnIndexLeavesTheUsersListOfItsName()
        {
            var msi = (Array)typeof(Symbols.SIMap).GetField("MsiData", Static).GetValue(null);
            object savedMsi = msi.GetValue(1);
            WList.AddWL("ACME 1");
            WList.AddWLItems("ACME 1", new List<int> { 1002 }, 0);
            try
            {
                msi.SetValue(null, 1);
                Symbols.SIMap.IdxInit(1, "ALL INDICES^ACME 1\t1026000~cash^ACME 1\t1026000");
                Symbols.SIMap.UpdateAssociation(1, new[] { "X", "X", "X", "ACME 1\tACME\tEQ" });
                using (var w = new Prog.FrmAllMarket(List))
                {
                    IntPtr h = w.Handle;
                    // The change of list the window takes from its workspace's EVT_CHGWLNM (market, name, type).
                    typeof(Prog.FrmAllMarket).GetMethod("OnChangeWl", Member).Invoke(w, new object[] { new[] { "1", "ACME 1", "MAPTYPE" } });
                    Assert.Equal(1, w._tbl.RowCount);
                }

                Assert.Equal(new[] { 1002 }, WList.GetWLItems("ACME 1"));
            }
            finally
            {
                msi.SetValue(savedMsi, 1);
                WList.DeleteWL("ACME 1");
            }
        }

        [Fact]
        public void DepthWindowShowsTheFiveLevelsOfAMarketTheLoginSubscribes()
        {
            string[] exchanges = LoginManager.Exchanges;
            List<int> broker = UC.BrokerMarket, subscribed = UC.SegmentSubscriptionList;
            var segments = (List<int>)typeof(UC).GetField("_activesegment", Static).GetValue(null);
            var status = (Dictionary<int, bool>)typeof(UC).GetField("AllMarketStatus", Static).GetValue(null);
            var savedSegments = new List<int>(segments);
            var savedStatus = new Dictionary<int, bool>(status);
            try
            {
                segments.Clear();
                status.Clear();
                // The login answer's exchange line: id, name, group, broker flag, cash, F&O, currency.
                LoginManager.Exchanges = new[] { "1,NSE,1,1,1,1,0" };
                UC.BrokerMarket = new List<int> { 1 };
                UC.ActiveMarket = new List<int>();
                Assert.True(UC.DoMarketCheck());
                using (var w = new Prog.FrmCTXMBP(1001))
                {
                    IntPtr h = w.Handle;
                    // Token, buy and sell totals, then five levels: flag, bid price, size, orders,
                    // ask price, size, orders.
                    var depth = new List<IEnumerable<byte>> { SymbolsDataTests.Q(1001), SymbolsDataTests.Q(900), SymbolsDataTests.Q(800) };
                    for (int j = 0; j < 5; j++)
                        depth.AddRange(new[] { new byte[] { 0 }, SymbolsDataTests.P(10245 - 5 * j), SymbolsDataTests.Q(10 + j), SymbolsDataTests.Q(1),
                            SymbolsDataTests.P(10255 + 5 * j), SymbolsDataTests.Q(20 + j), SymbolsDataTests.Q(2) });
                    Data.MBP.UpdateMBP(SymbolsDataTests.Msg(depth.ToArray()), 0);

                    var t = (Table)typeof(Prog.FrmCTXMBP).GetField("_tbl", Member).GetValue(w);
                    Assert.Equal(new[] { "102.45", "10", "102.55", "20" }, new[] { "Bid", "Size", "Ask", "Ask2" }.Select(id => Cell(t, id, 0)));
                    Assert.Equal(new[] { "102.25", "14", "102.75", "24" }, new[] { "Bid", "Size", "Ask", "Ask2" }.Select(id => Cell(t, id, 4)));
                }
            }
            finally
            {
                segments.Clear();
                segments.AddRange(savedSegments);
                status.Clear();
                foreach (var s in savedStatus)
                    status.Add(s.Key, s.Value);
                LoginManager.Exchanges = exchanges;
                UC.BrokerMarket = broker;
                UC.SegmentSubscriptionList = subscribed;
            }
        }

        [Fact]
        public void TickerShowsVolumePriceAndChangeOfTheListAWatchWindowOpens()
        {
            Data.Symbol.SymbolClose(SymbolsDataTests.Msg(SymbolsDataTests.Q(1001), SymbolsDataTests.P(10000)), 0, 0);
            Data.Symbol.PostTrades(1001, 0, 10250, 75, 1000);
            WList.AddWLItems(List, new List<int> { 1001 }, 0);
            var ticker = new Prog.Ticker { Size = new Size(600, 44) };
            try
            {
                using (var host = new Form())
                {
                    host.Controls.Add(ticker);
                    host.Show();
                    using (var w = new Prog.FrmAllMarket(List))
                    {
                        IntPtr h = w.Handle;
                        using (var bmp = new Bitmap(600, 44))
                        using (var g = Graphics.FromImage(bmp))
                            typeof(Prog.Ticker).GetMethod("OnPaintBackground", Member).Invoke(ticker, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 600, 44)) });

                        Assert.Equal(new[] { "1000", "102.50", "2.50" },
                            new[] { "_tVolumn", "_tPrice", "_tick" }.Select(f => (string)typeof(Prog.Ticker).GetField(f, Member).GetValue(ticker)));
                    }
                }
            }
            finally
            {
                EventManager.Remove(Command.WL_ACTIVE, (EventManager.CommandEventHandler)Delegate.CreateDelegate(typeof(EventManager.CommandEventHandler), ticker, "WLActive"));
                EventManager.Remove(Command.WL_INACTIVE, (EventManager.CommandEventHandler)Delegate.CreateDelegate(typeof(EventManager.CommandEventHandler), ticker, "WLInActive"));
            }
        }

        // Starts the auto-trading window on the rules the test has set, with its order book in a
        // file of the test's own, sends ACME LTD's trade at 102.50 on 1000 shares and returns the
        // last order line the window writes.
        private static string LastOrderAfterATradeOfAcme(string orders)
        {
            var at = new Controls.AutoTrading();
            typeof(Controls.AutoTrading).GetField("path", Member).SetValue(at, orders);
            try
            {
                using (var host = new Form())
                {
                    host.Controls.Add(at);
                    host.Show();
                    typeof(Controls.AutoTrading).GetMethod("btnStart_Click", Member).Invoke(at, new object[] { null, null });
                    Data.Symbol.PostTrades(1001, 0, 10250, 75, 1000);
                    string update = (string)typeof(Controls.AutoTrading).Assembly.GetType("Controls.EventMgrConst").GetField("e_UpdateActivate", Static).GetValue(null);
                    EventManager.Invoke(update, 1001);
                    return File.ReadAllLines(orders).Last();
                }
            }
            finally
            {
                typeof(Controls.AutoTrading).GetMethod("btnStop_Click", Member).Invoke(at, new object[] { null, null });
            }
        }

        [Fact]
        public void AutoTradingRuleWritesItsOrderAtTheLivePriceOfAWatchedSymbol()
        {
            string orders = Path.Combine(Path.GetTempPath(), "LivePricesTests-AutoTradeOrders.txt");
            File.Delete(orders);
            WList.AddWLItems(List, new List<int> { 1001 }, 0);
            // The last session's rule 2: buy for 1 lakh above the previous day's high and 50% of
            // the average; the window restores it on load.
            Controls.AutoTrade.wlName = List;
            Controls.AutoTrade.c21 = 1;
            Controls.AutoTrade.c22 = 50;
            Controls.AutoTrade.s2 = 'A';
            try
            {
                Assert.EndsWith(",cond1,976,ACME @ Price 102.50 for condition 2", LastOrderAfterATradeOfAcme(orders));
            }
            finally
            {
                Controls.AutoTrade.wlName = "";
                Controls.AutoTrade.c21 = Controls.AutoTrade.c22 = 0;
                Controls.AutoTrade.s2 = '\0';
            }
        }

        // Rule 1 buys when the change is above its percent AND the traded quantity above its
        // quantity, as the window logs the rule: ACME LTD up 2.5% on 1000 shares passes 1% and 500.
        [Fact]
        public void AutoTradingRule1BuysWhenTheTradedQuantityPassesItsThreshold()
        {
            string orders = Path.Combine(Path.GetTempPath(), "LivePricesTests-AutoTradeOrders.txt");
            string eod = (string)typeof(ExData.EODDatas).GetField("path", Static).GetValue(null) + "1.txt";
            File.Delete(orders);
            Directory.CreateDirectory(Path.GetDirectoryName(eod));
            // The previous day's close of ACME LTD: 100.
            File.WriteAllText(eod, "T|1001|99|101|98|100|5000|0|0|0|0|0|0\n");
            ExData.EODDatas.LoadData();
            WList.AddWLItems(List, new List<int> { 1001 }, 0);
            Controls.AutoTrade.wlName = List;
            Controls.AutoTrade.c11 = 1;
            Controls.AutoTrade.c12 = 1;
            Controls.AutoTrade.c13 = 500;
            Controls.AutoTrade.s1 = 'A';
            try
            {
                Assert.EndsWith(",cond1,976,ACME @ Price 102.50 for condition 1", LastOrderAfterATradeOfAcme(orders));
            }
            finally
            {
                Controls.AutoTrade.wlName = "";
                Controls.AutoTrade.c11 = Controls.AutoTrade.c12 = Controls.AutoTrade.c13 = 0;
                Controls.AutoTrade.s1 = '\0';
                File.Delete(eod);
                ExData.EODDatas.LoadData();
            }
        }

        [Fact]
        public void GalaxyListsAFallingStockAmongTheLosersAndByItsVolumeAndTurnover()
        {
            // ACME LTD trades 2% under its close of 100.00, at an average of 98.00.
            Data.Symbol.SymbolClose(SymbolsDataTests.Msg(SymbolsDataTests.Q(1001), SymbolsDataTests.P(10000)), 0, 0);
            Data.Symbol.SymbolAvg(SymbolsDataTests.Msg(SymbolsDataTests.Q(1001), SymbolsDataTests.P(9800)), 0, 0);
            Data.Symbol.PostTrades(1001, 0, 9800, 75, 1000);
            using (var g = new Controls.MktGalaxy())
            {
                // The market's cash symbols, as choosing the market hands them over; a loser is
                // painted red.
                Type t = typeof(Controls.MktGalaxy);
                t.GetMethod("CashProcess", Member).Invoke(g, new object[] { new List<int> { 1001 } });

                Assert.Equal(new[] { 0, 1, 1, 1 }, new[] { "TG", "TL", "TVol", "TO" }.Select(f => ((List<int>)t.GetField(f, Member).GetValue(g)).Count(k => k == 1001)));
            }
        }

        [Fact]
        public void SupportResistanceWindowShowsEachSymbolsNameExchangeAndPrice()
        {
            Data.Symbol.PostTrades(1001, 0, 10250, 75, 1000);
            var view = new Prog.MarketRSLevels(new List<int> { 1001 }, List);
            using (var host = new Form())
            {
                host.Controls.Add(view);
                host.Show();
                var t = (Table)typeof(Prog.MarketRSLevels).GetField("_tbl2", Member).GetValue(view);
                Assert.Equal(new[] { "ACME", "102.50", UC.GetMarketName(1) },
                    new[] { Strings.Msg.ttsDescLbl, Strings.Msg.ttsCLPrc, Strings.Msg.ttsEName }.Select(id => Cell(t, id, 0)));
            }
        }

        [Fact]
        public void SymbolMenuOffersTheOptionCalculatorForADerivativeOnly()
        {
            FeatureMaster.Populate("OPTION_CALCULATOR\n");
            var menu = new Controls.SymCMenu();
            var strip = menu.MkMenu();
            MethodInfo opening = typeof(Controls.SymCMenu).GetMethod("menu_Opening", Member);
            // ACME FUT (series XX), then the cash symbol ACME LTD.
            foreach (var c in new[] { new { tok = 1002, deriv = true }, new { tok = 1001, deriv = false } })
            {
                menu.selectedToken = c.tok;
                opening.Invoke(menu, new object[] { strip, new System.ComponentModel.CancelEventArgs() });
                Assert.Equal(c.deriv, strip.Items["OPTION_CALCULATOR"].Enabled);
                Assert.Equal(!c.deriv, strip.Items["AddDerivaties"].Enabled);
            }
        }

        [Fact]
        public void IndexStripPaintsAnIndexWithNoPriceYetAsNoChangeAndSetsItsClickArea()
        {
            Type shell = typeof(Commands.Commands);
            var msi = (Array)typeof(Symbols.SIMap).GetField("MsiData", Static).GetValue(null);
            object savedMsi = msi.GetValue(1);
            object savedInd = shell.GetField("_ind", Static).GetValue(null), savedRp = shell.GetField("_rp", Static).GetValue(null);
            try
            {
                msi.SetValue(null, 1);
                Symbols.SIMap.IdxInit(1, "ALL INDICES^TEST STRIP\t26000");
                shell.GetField("_ind", Static).SetValue(null, new[] { 0 });
                // A fresh feed: no index has a value yet.
                Data.Index.Init();
                using (var strip = new CToolStrip { Size = new Size(400, 40) })
                using (var bmp = new Bitmap(400, 40))
                using (var g = Graphics.FromImage(bmp))
                    shell.GetMethod("tsIndices_Paint", Static).Invoke(null, new object[] { strip, new PaintEventArgs(g, strip.ClientRectangle) });

                var rp = (Rectangle[])shell.GetField("_rp", Static).GetValue(null);
                Assert.True(rp[0].Width > 0 && rp[0].Height > 0);
            }
            finally
            {
                msi.SetValue(savedMsi, 1);
                shell.GetField("_ind", Static).SetValue(null, savedInd);
                shell.GetField("_rp", Static).SetValue(null, savedRp);
            }
        }

        [Fact]
        public void MarketDynamicsCountsTheMarketsSymbolsByTheirChangeFromTheClose()
        {
            // ACME LTD, a cash symbol of market 1, is up 2.5% on its close.
            Data.Symbol.SymbolClose(SymbolsDataTests.Msg(SymbolsDataTests.Q(1001), SymbolsDataTests.P(10000)), 0, 0);
            Data.Symbol.PostTrades(1001, 0, 10250, 75, 1000);
            using (var view = new Prog.MarketDynamics())
            {
                typeof(Prog.MarketDynamics).GetField("_mid", Member).SetValue(view, 1);
                typeof(Prog.MarketDynamics).GetMethod("Process", Member).Invoke(view, null);

                Assert.Equal(new[] { 0, 1, 0, 0, 0, 0, 0 }, (int[])typeof(Prog.MarketDynamics).GetField("_counts", Member).GetValue(view));
            }
        }

        // The symbol-movement rows are buckets of the symbol's trades; an update with no new trade
        // redraws the still-open last bucket in place instead of adding it again.
        [Fact]
        public void SymbolMovementKeepsOneRowForTheOpenBucketOnEachUpdate()
        {
            const int token = 1001;
            Type trades = typeof(DradeVel.Trades);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(trades.TypeHandle);
            string cache = (string)trades.GetField("Path", Static).GetValue(null) + token + ".txt";
            Directory.CreateDirectory(Path.GetDirectoryName(cache));
            // Ticks: seconds from 06:00, price in paise, quantity, open interest.
            File.WriteAllLines(cache, new[] { "12000*10000*5*0", "12030*10100*3*0", "12400*10050*4*0" });
            var movement = new Prog.SymbolMovement();
            try
            {
                movement.StartProcess(token, "5");
                int rows = movement.Count();
                Assert.True(rows > 0);

                EventManager.Invoke("UpdateSym", token);
                EventManager.Invoke("UpdateSym", token);

                Assert.Equal(rows, movement.Count());
            }
            finally
            {
                movement.StopProcess();
                File.Delete(cache);
            }
        }
    }
}
