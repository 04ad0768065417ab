using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core.Table;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The scrip master in the data-server stand-in's form, built after ProgFoFixture's, so that the
    /// group files (read once, on the windows' first use) are that master's, as later classes
    /// expect; ServerAnswersFixture puts its master back afterwards.
    /// </summary>
    public class FnoWindowsFixture : IDisposable
    {
        private readonly ServerAnswersFixture _master;

        public FnoWindowsFixture()
        {
            new ProgFoFixture();
            _master = new ServerAnswersFixture();
        }

        public void Dispose()
        {
            _master.Dispose();
        }
    }

    /// <summary>
    /// The F&amp;O windows on the scrip master in the data-server stand-in's form (ALPHA 1000001, its
    /// near future 2000001, its 500 call 2000101 and put 2000102): each test puts the feed's
    /// values in Data's stores, opens the window as the program does and reads what it paints.
    /// </summary>
    public class FnoWindowsTests : IClassFixture<FnoWindowsFixture>
    {
        const BindingFlags Member = BindingFlags.NonPublic | BindingFlags.Instance;

        public FnoWindowsTests(FnoWindowsFixture fx)
        {
        }

        /// <summary>A cell as the grid's own painter fills it.</summary>
        internal static string Cell(Table t, string id, int row)
        {
            return Painted(t, id, row).CellValue;
        }

        /// <summary>A cell as the grid's own painter fills it, with its colours.</summary>
        internal static PaintCellArgs Painted(Table t, string id, int row)
        {
            var paint = (Table.OnPaintCell)typeof(Table).GetField("PaintCell", Member).GetValue(t);
            var e = new PaintCellArgs(id, row, Color.White, Color.Black);
            paint(e);
            return e;
        }

        static void Close(int token, int price)
        {
            Data.Symbol.SymbolClose(SymbolsDataTests.Msg(SymbolsDataTests.Q(token), SymbolsDataTests.P(price)), 0, 0);
        }

        // A near future above its underlying ranks as bullish, with its underlying's name and
        // both last prices.
        [Fact]
        public void MostBullishListsANearFutureAboveItsUnderlyingWithBothPrices()
        {
            Data.Symbol.PostTrades(1000001, 0, 50000, 1, 10);
            Data.Symbol.PostTrades(2000001, 0, 51000, 1, 10);
            using (var w = new Prog.MostBullBear(true, false))
            {
                // The market's near futures (Symbols.FOMonth reads no month from a master this
                // small), ranked as a refresh pass ranks them.
                ((List<int>)typeof(Prog.MostBullBear).GetField("token", Member).GetValue(w)).Add(2000001);
                typeof(Prog.MostBullBear).GetMethod("Process", Member).Invoke(w, null);

                var t = (Table)typeof(Prog.MostBullBear).GetField("tbl1", Member).GetValue(w);
                Assert.Equal(new[] { "ALPHA INDUSTRIES LTD", "510.0", "500.0", "2.0%" },
                    new[] { "Name", "LTP", "UnderlyingLTP", "Premium %" }.Select(id => Cell(t, id, 0)));
            }
        }

        // The default "Active" chain lists a strike whose contracts have a close, and the call
        // side shows the call's figures, in the colours of its ticks, as the put side shows the
        // put's.
        [Fact]
        public void OptionChainListsActiveStrikesWithCallAndPutFigures()
        {
            Close(2000101, 1210);
            Close(2000102, 1540);
            // A trade before the last, so that the call's last ticks up and the put's down.
            Data.Symbol.PostTrades(2000101, 0, 1240, 5, 100);
            Data.Symbol.PostTrades(2000102, 0, 1510, 5, 100);
            Data.Symbol.PostTrades(2000101, 0, 1250, 5, 100);
            Data.Symbol.PostTrades(2000102, 0, 1500, 5, 100);
            Data.Symbol.SymbolBestTB(2000101, 1245, 50, 1255, 60, 0, 0, false);
            Data.Symbol.SymbolBestTB(2000102, 1495, 70, 1505, 80, 0, 0, false);
            using (var form = new Form())
            {
                var chain = new Prog.Option(1000001, 1, "ALPHA") { Dock = DockStyle.Fill };
                form.Controls.Add(chain);
                form.Show();
                Application.DoEvents();
                // All strikes: the stand-in's master has one strike for this expiry.
                ((ComboBox)typeof(Prog.Option).GetField("cmbnoofstrikes", Member).GetValue(chain)).SelectedIndex = 3;

                var t = (Table)typeof(Prog.Option).GetField("tbl", Member).GetValue(chain);
                Assert.Equal(1, t.RowCount);
                Assert.Equal(new[] { "12.50", "12.10", "50", "12.55", "500" },
                    new[] { "BidQty", "Ask", "Open", "Close", "StrikePrice" }.Select(id => Cell(t, id, 0)));
                Assert.Equal(new[] { "15.00", "15.40", "70", "15.05" },
                    new[] { "OIChange", "Time", "PutOpen", "Volume" }.Select(id => Cell(t, id, 0)));
                // Each side's high takes the colour of its contract's last tick.
                Assert.Equal(new[] { TableDefaults.TickUp, TableDefaults.TickDown },
                    new[] { "High", "IV" }.Select(id => Painted(t, id, 0).FillColor));
            }
        }

        // The start fetches each market's index tokens with the masters, so the option chain of
        // an index (NIFTY 50, the data-server stand-in's 26000 of market 1) reads the index's
        // value from the feed's index table to pick its strikes around.
        [Fact]
        public void OptionChainOfAnIndexReadsTheIndexValueThroughTheIndexTokensTheStartFetches()
        {
            string folder = (string)typeof(ExData.IndexTokenList).GetField("path", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            try
            {
                FeedServerFixture.DownloadFromDataServer("DownloadIndexTokens", new object[] { 1 }, folder);
                ExData.IndexTokenList.Init();
                Data.Index.IndexName(7, "NIFTY 50");
                Data.Index.IndexVal(SymbolsDataTests.Msg(SymbolsDataTests.Q(7), SymbolsDataTests.P(1825050)), 0, 0);

                using (var chain = new Prog.Option(1026000, 1, "NIFTY"))
                    Assert.Equal(18250.5, (double)typeof(Prog.Option).GetMethod("Gettokprice", Member).Invoke(chain, new object[] { 1026000 }), 2);
            }
            finally
            {
                File.Delete(folder + "1.dat");
            }
        }

        // A chain switched from ALPHA to the index takes the index's strikes: the nearest above
        // its price (none known here), one of the index's six for the default "10", listed as
        // active once its contracts have a close.
        [Fact]
        public void OptionChainSwitchedToAnotherUnderlyingShowsItsStrikes()
        {
            string[] indexOptions = Enumerable.Range(0, 12).Select(i => "NSE|" + (2000301 + i) + "|1026000|MADEUP50|MADEUP 50|FUTIDX|NSEFO|XX|"
                + (30000 + i / 2 * 100) + ".00|50|" + (i % 2 == 0 ? "CE" : "PE") + "|20991231|N|OPTIDX|2|" + (2000301 + i) + "|IN|5|1|0.05|1").ToArray();
            List<int> subscribed = Core.UC.SegmentSubscriptionList;
            Core.UC.SegmentSubscriptionList = new List<int> { 1, 2 };
            Close(2000301, 42000);
            Close(2000302, 1500);
            try
            {
                using (new ServerAnswersFixture(indexOptions))
                using (var form = new Form())
                {
                    var chain = new Prog.Option(1000001, 1, "ALPHA") { Dock = DockStyle.Fill };
                    form.Controls.Add(chain);
                    form.Show();
                    Application.DoEvents();
                    ((TextBox)typeof(Prog.Option).GetField("txtSymbol", Member).GetValue(chain)).Text = "MADEUP 50|IDX|NSE";
                    ((Button)typeof(Prog.Option).GetField("btnOK", Member).GetValue(chain)).PerformClick();

                    var t = (Table)typeof(Prog.Option).GetField("tbl", Member).GetValue(chain);
                    Assert.Equal(new[] { "30000" }, Enumerable.Range(0, t.RowCount).Select(r => Cell(t, "StrikePrice", r)));
                }
            }
            finally
            {
                Core.UC.SegmentSubscriptionList = subscribed;
            }
        }

        /// <summary>
        /// A chain as a workspace opens it, with no underlying, shown in the form and turned to
        /// the symbol typed in its box and confirmed with OK, with all its strikes.
        /// </summary>
        static Prog.Option WorkspaceChain(Form form, string symbol)
        {
            var chain = new Prog.Option(true, false) { Dock = DockStyle.Fill };
            form.Controls.Add(chain);
            form.Show();
            Application.DoEvents();
            ((TextBox)typeof(Prog.Option).GetField("txtSymbol", Member).GetValue(chain)).Text = symbol;
            ((Button)typeof(Prog.Option).GetField("btnOK", Member).GetValue(chain)).PerformClick();
            // All strikes, as above.
            ((ComboBox)typeof(Prog.Option).GetField("cmbnoofstrikes", Member).GetValue(chain)).SelectedIndex = 3;
            return chain;
        }

        // The chain a workspace opens with no underlying takes the symbol typed and confirmed
        // with OK, and lists its strike.
        [Fact]
        public void OptionChainOfAWorkspaceShowsTheUnderlyingTypedInItsBox()
        {
            Close(2000101, 1210);
            Close(2000102, 1540);
            using (var form = new Form())
            {
                var chain = WorkspaceChain(form, "ALPHA INDUSTRIES LTD|EQ|NSE");

                var t = (Table)typeof(Prog.Option).GetField("tbl", Member).GetValue(chain);
                Assert.Equal(new[] { "500" }, Enumerable.Range(0, t.RowCount).Select(r => Cell(t, "StrikePrice", r)));
            }
        }

        // A chain confirmed on a symbol again and again keeps its one toolbar and one feed
        // subscription, rather than adding them once more on every change.
        [Fact]
        public void OptionChainSwitchedTwiceKeepsOneToolbarAndOneFeedSubscription()
        {
            using (var form = new Form())
            {
                var chain = new Prog.Option(1000001, 1, "ALPHA") { Dock = DockStyle.Fill };
                form.Controls.Add(chain);
                form.Show();
                Application.DoEvents();
                for (int i = 0; i < 2; i++)
                {
                    ((TextBox)typeof(Prog.Option).GetField("txtSymbol", Member).GetValue(chain)).Text = "ALPHA INDUSTRIES LTD|EQ|NSE";
                    ((Button)typeof(Prog.Option).GetField("btnOK", Member).GetValue(chain)).PerformClick();
                }

                var events = (System.Collections.Hashtable)typeof(Core.EventManager).GetField("ht", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.Single(((Delegate)events[Prog.BroadCastMessages.TickSts]).GetInvocationList().Where(d => d.Target == chain));
                Assert.Single(((Control)typeof(Prog.Option).GetField("pnlView", Member).GetValue(chain)).Controls.Cast<Control>());
            }
        }

        // A chain showing its list of contracts that is turned to an underlying with no options
        // (the index here) empties that list, rather than keep listing the last underlying's.
        [Fact]
        public void OptionChainListTurnedToAnUnderlyingWithNoOptionsIsEmptied()
        {
            Close(2000101, 1210);
            Close(2000102, 1540);
            Data.Symbol.PostTrades(2000101, 0, 1250, 5, 100);
            Data.Symbol.PostTrades(2000102, 0, 1500, 5, 100);
            List<int> subscribed = Core.UC.SegmentSubscriptionList;
            Core.UC.SegmentSubscriptionList = new List<int> { 1, 2 };
            try
            {
                using (var form = new Form())
                {
                    var chain = WorkspaceChain(form, "ALPHA INDUSTRIES LTD|EQ|NSE");
                    // The toolbar's switch from the strike grid to the list.
                    typeof(Prog.Option).GetMethod("OnImageClick", Member).Invoke(chain, new object[] { null, EventArgs.Empty });
                    var shown = (Prog.FrmAllMarket)((Control)typeof(Prog.Option).GetField("pnlMktInfo", Member).GetValue(chain)).Controls[0];
                    Assert.NotEqual(0, shown._tbl.RowCount);

                    Core.EventManager.Invoke(Prog.BroadCastMessages.SymbolUpdate, 1026000);

                    Assert.Equal(0, shown._tbl.RowCount);
                }
            }
            finally
            {
                Core.UC.SegmentSubscriptionList = subscribed;
            }
        }

        // The variance window prices the traded call and put it is given and lists both, with
        // their closes.
        [Fact]
        public void OptionVarianceListsTheTradedCallAndPut()
        {
            Close(2000101, 1210);
            Close(2000102, 1540);
            Data.Symbol.PostTrades(2000101, 0, 1250, 5, 100);
            Data.Symbol.PostTrades(2000102, 0, 1500, 5, 100);
            string ltd = Core.LoginManager.LastTradeDate;
            Core.LoginManager.LastTradeDate = "20991201";   // the days to expiry count from here
            try
            {
                using (var form = new Form())
                {
                    var variance = new Prog.OptionVariance(1000001, new List<int> { 2000101, 2000102 }, "20991231") { Dock = DockStyle.Fill };
                    form.Controls.Add(variance);
                    form.Show();
                    Application.DoEvents();

                    var t = (Table)typeof(Prog.OptionVariance).GetField("tblsell", Member).GetValue(variance);
                    Assert.Equal(new[] { "12.10", "15.40" }, Enumerable.Range(0, t.RowCount).Select(r => Cell(t, Prog.GETSTR.Close, r)));
                }
            }
            finally
            {
                Core.LoginManager.LastTradeDate = ltd;
            }
        }

        // The futures window lists the underlying and its futures with their last prices.
        [Fact]
        public void FuturesWindowListsAnUnderlyingsFuturesWithLastPrices()
        {
            List<int> subscribed = Core.UC.SegmentSubscriptionList;
            Core.UC.SegmentSubscriptionList = new List<int> { 1, 2 };
            Data.Symbol.PostTrades(1000001, 0, 50000, 1, 10);
            Data.Symbol.PostTrades(2000001, 0, 51000, 1, 10);
            Data.Symbol.PostTrades(2000002, 0, 51500, 1, 10);
            try
            {
                using (var form = new Form())
                {
                    var futures = new Prog.Future(1000001, 0, "ALPHA") { Dock = DockStyle.Fill };
                    form.Controls.Add(futures);
                    form.Show();
                    Application.DoEvents();

                    var t = ((Prog.FrmAllMarket)typeof(Prog.Future).GetField("obj", Member).GetValue(futures))._tbl;
                    Assert.Equal(3, t.RowCount);
                    Assert.Equal(new[] { "500.00", "510.00", "515.00" }, Enumerable.Range(0, 3).Select(r => Cell(t, "Fld_LTP", r)));
                }
            }
            finally
            {
                Core.UC.SegmentSubscriptionList = subscribed;
            }
        }

        // The futures window's symbol dialog: the underlying picked there and OK list its futures,
        // although the box then shows "ticker (series:market", which is no key of the ticker map.
        [Fact]
        public void FuturesWindowListsTheFuturesOfTheUnderlyingPickedInTheDialog()
        {
            List<int> subscribed = Core.UC.SegmentSubscriptionList;
            Core.UC.SegmentSubscriptionList = new List<int> { 1, 2 };
            Data.Symbol.PostTrades(1000001, 0, 50000, 1, 10);
            Data.Symbol.PostTrades(2000001, 0, 51000, 1, 10);
            Data.Symbol.PostTrades(2000002, 0, 51500, 1, 10);
            // The dialog is answered from inside its own modal loop.
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (var d in Application.OpenForms.OfType<SDlg.SymbolsSelectionDialog>().ToList())
                {
                    answer.Stop();
                    d.Token = 1000001;
                    d.TickerName = "ALPHA";
                    d.DialogResult = DialogResult.OK;
                }
            };
            try
            {
                using (var form = new Form())
                {
                    var futures = new Prog.Future() { Dock = DockStyle.Fill };
                    form.Controls.Add(futures);
                    form.Show();
                    Application.DoEvents();

                    answer.Start();
                    typeof(Prog.Future).GetMethod("btnSymSelection_Click", Member).Invoke(futures, new object[] { null, EventArgs.Empty });
                    typeof(Prog.Future).GetMethod("btnOK_Click", Member).Invoke(futures, new object[] { null, EventArgs.Empty });
                    Application.DoEvents();

                    var t = ((Prog.FrmAllMarket)typeof(Prog.Future).GetField("obj", Member).GetValue(futures))._tbl;
                    Assert.Equal(new[] { "500.00", "510.00", "515.00" }, Enumerable.Range(0, t.RowCount).Select(r => Cell(t, "Fld_LTP", r)));
                }
            }
            finally
            {
                answer.Dispose();
                Core.UC.SegmentSubscriptionList = subscribed;
            }
        }

        // Most active contracts, All Contract and Go, lists a contract that has traded today with
        // its last price, volume, change and open interest as the feed left them.
        [Fact]
        public void MostActiveContractsListsATradedContractWithItsFeedFigures()
        {
            Close(2000011, 12500);
            Data.Symbol.PostTrades(2000011, 36000, 13000, 5, 2500);
            Data.Symbol.SymbolOI(SymbolsDataTests.Msg(SymbolsDataTests.Q(2000011), SymbolsDataTests.P(150000)), 0, 0);
            try
            {
                using (var form = new Form())
                {
                    var active = new Prog.MAContrats(true) { Dock = DockStyle.Fill };
                    form.Controls.Add(active);
                    form.Show();
                    Application.DoEvents();
                    ((ComboBox)typeof(Prog.MAContrats).GetField("cboType", Member).GetValue(active)).SelectedIndex = 7;   // All Contract
                    ((Button)typeof(Prog.MAContrats).GetField("btnGo", Member).GetValue(active)).PerformClick();
                    for (int i = 0; i < 100 && !(bool)typeof(Prog.MAContrats).GetField("_isData", Member).GetValue(active); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }

                    int row = ((List<int>)typeof(Prog.MAContrats).GetField("_final", Member).GetValue(active)).IndexOf(2000011);
                    var t = (Table)typeof(Prog.MAContrats).GetField("_tbl", Member).GetValue(active);
                    Assert.Equal(new[] { "130.00", "2500", "4.00%", "150000.00" },
                        new[] { "LTP", "Volume", "Change(%)", "Open Int" }.Select(id => Cell(t, id, row)));
                }
            }
            finally
            {
                // A trade time left set would list the future on every later Go.
                Data.Symbol.PostTrades(2000011, 0, 0, 0, 0);
            }
        }

        // The volume window's combined open interest of an underlying is the feed's open
        // interest of its futures added up.
        [Fact]
        public void VolumeWindowAddsUpTheFeedsOpenInterestOfAnUnderlyingsFutures()
        {
            Data.Symbol.SymbolOI(SymbolsDataTests.Msg(SymbolsDataTests.Q(2000001), SymbolsDataTests.P(150000)), 0, 0);
            Data.Symbol.SymbolOI(SymbolsDataTests.Msg(SymbolsDataTests.Q(2000002), SymbolsDataTests.P(25000)), 0, 0);

            Assert.Equal(175000, new Prog.CalOpenInterest().GetCurCombinedFutOI(1000001));
        }

        // The volume window rates an underlying's near future, a derivative of its market, against
        // the future's previous-day support and resistance levels: at 485 it is under both
        // supports (490, 500), level 2.
        [Fact]
        public void VolumeWindowRatesTheNearFuturesLastPriceAgainstThePreviousDaysLevels()
        {
            string file = (string)typeof(ExData.EODDatas).GetField("path", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) + "1.txt";
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // key (ticker and series)|sl2|sl1|pp|rl1|rl2
            File.WriteAllText(file, "M|ALPHAXX|490|500|515|530|540\n");
            ExData.EODDatas.LoadData();
            Data.Symbol.PostTrades(2000001, 0, 48500, 1, 10);
            try
            {
                using (var w = new Prog.Volume())
                {
                    typeof(Prog.Volume).GetMethod("GetpivotVal", Member).Invoke(w, new object[] { 2000001 });

                    Assert.Equal(2, typeof(Prog.Volume).GetField("rslevel", Member).GetValue(w));
                    Assert.Equal(515d, typeof(Prog.Volume).GetField("pp", Member).GetValue(w));
                }
            }
            finally
            {
                File.Delete(file);
                ExData.EODDatas.LoadData();
            }
        }
    }
}
