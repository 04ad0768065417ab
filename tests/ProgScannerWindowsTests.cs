using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The scanner, F&amp;O and tool windows opened the way a user behind the login opens them:
    /// a user below the top entitlement (who scans watch lists), first with no watch list, then
    /// with a two-symbol one. Each test sets that state and puts back what it changed; errors the
    /// windows raise while loading are caught as the program's message loop catches them.
    /// </summary>
    public class ProgScannerWindowsTests : IClassFixture<ProgFoFixture>, IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly FieldInfo Granted = typeof(FeatureMaster).GetField("_granted", Any);
        static readonly FieldInfo Settings = typeof(FeatureMaster).GetField("_settings", Any);

        readonly object _granted = Granted.GetValue(null), _settings = Settings.GetValue(null);
        readonly int _entitlement = LoginManager.Entitlement;
        readonly string[] _exchanges = LoginManager.Exchanges, _dads = LoginManager.DADIPs;
        readonly string _dataIp = LoginManager.DataServerIP;
        readonly bool _safe = LoginManager.IsSafeMode;
        readonly List<int> _active, _broker;
        readonly Dictionary<string, List<int>> _lists = new Dictionary<string, List<int>>(WL.WList.wlItems);
        readonly List<Exception> _errors = new List<Exception>();
        readonly List<Form> _forms = new List<Form>();

        public ProgScannerWindowsTests()
        {
            if (LoginManager.Exchanges == null)
                LoginManager.Exchanges = new[] { "1,NSE" };
            // The announcement store starts from these (as the announcement tests set them), in
            // safe mode, so nothing is fetched.
            LoginManager.DataServerIP = LoginManager.DataServerIP ?? "127.0.0.1";
            LoginManager.DADIPs = LoginManager.DADIPs ?? new[] { "127.0.0.1" };
            LoginManager.IsSafeMode = true;
            _active = UC.ActiveMarket;
            _broker = UC.BrokerMarket;
            UC.ActiveMarket = new List<int> { 1 };
            UC.BrokerMarket = new List<int> { 1 };
            LoginManager.Entitlement = 3;
            FeatureMaster.Populate("UserGold\t3\nUserDiamond\t7\nPEFO\tR\nTotalSymbol\t200\n");
            WL.WList.wlItems.Clear();
            Application.ThreadException += OnError;
        }

        public void Dispose()
        {
            foreach (Form f in _forms)
                f.Dispose();
            Application.ThreadException -= OnError;
            WL.WList.wlItems.Clear();
            foreach (var kv in _lists)
                WL.WList.wlItems.Add(kv.Key, kv.Value);
            Granted.SetValue(null, _granted);
            Settings.SetValue(null, _settings);
            LoginManager.Entitlement = _entitlement;
            LoginManager.Exchanges = _exchanges;
            LoginManager.DADIPs = _dads;
            LoginManager.DataServerIP = _dataIp;
            LoginManager.IsSafeMode = _safe;
            UC.ActiveMarket = _active;
            UC.BrokerMarket = _broker;
        }

        void OnError(object sender, ThreadExceptionEventArgs e)
        {
            _errors.Add(e.Exception);
        }

        /// <summary>Shows the view in a window of its own and lets it load.</summary>
        T Show<T>(T view) where T : Control
        {
            var form = new Form { Width = 800, Height = 500 };
            _forms.Add(form);
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
            return view;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        static Control Window(string kind)
        {
            switch (kind)
            {
                case "LiveScanner": return new Prog.LiveScanner(true);
                case "IntradayHL": return new Controls.IntradayHL();
                case "OppurtunityFinder": return new Prog.OppurtunityFinder();
                // The news and announcement panes of the standard-and-news workspace, as it
                // builds them.
                case "TPFnews": return new Controls.TPFnews(true, Prog.Constants.FILE_SENSEX, "StandardAndNewsTPF");
                default: return new Anns.Ann(true, Prog.Constants.FILE_SENSEX, "StandardAndNewsAnn");
            }
        }

        // A new user's list combo stays empty and the window loads; once a list exists the window
        // offers it.
        [Theory]
        [InlineData("LiveScanner", "cbWL")]
        [InlineData("IntradayHL", "cboindices")]
        [InlineData("TPFnews", "cboindices")]
        [InlineData("OppurtunityFinder", "cboSectors")]
        [InlineData("Ann", "cboindices")]
        public void A_window_of_watch_lists_opens_for_a_new_user_and_then_offers_the_list(string kind, string combo)
        {
            Control empty = Show(Window(kind));
            Assert.Empty(_errors);
            Assert.Equal(0, Field<ComboBox>(empty, combo).Items.Count);

            // Tokens outside the scrip master, so no announcement another test stored is theirs.
            WL.WList.wlItems.Add("Two", new List<int> { 7301, 7302 });
            Control listed = Show(Window(kind));
            Assert.Empty(_errors);
            Assert.Contains("Two", Field<ComboBox>(listed, combo).Items.Cast<object>());
        }

        // J57: the trend scanner loads with its saved rules (the resistance level kept as saved)
        // and applies the bullish ones to the user's watch list.
        [Fact]
        public void The_trend_scanner_applies_its_rules_to_the_watch_list()
        {
            Type trend = typeof(Prog.FrmTrendScanner).Assembly.GetType("Prog.TrendProcess");
            var saved = trend.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsInitOnly && !f.IsLiteral)
                .ToDictionary(f => f, f => f.GetValue(null));
            WL.WList.wlItems.Add("Two", new List<int> { 1001, 1002 });
            try
            {
                var scanner = Show(new Prog.FrmTrendScanner(true));
                Assert.Empty(_errors);
                Assert.Equal("Two", Field<ComboBox>(scanner, "cboIndices").SelectedItem);
                Assert.Equal(new[] { 1001, 1002 }, Field<List<int>>(scanner, "_wlBullToks"));
                Assert.Equal("SR1", trend.GetField("BURESLevel").GetValue(null));
            }
            finally
            {
                foreach (var kv in saved)
                    kv.Key.SetValue(null, kv.Value);
            }
        }

        // The trend scanner opened on a chosen tab (its window's argument) shows that tab.
        [Fact]
        public void The_trend_scanner_opened_on_a_tab_shows_that_tab()
        {
            Type trend = typeof(Prog.FrmTrendScanner).Assembly.GetType("Prog.TrendProcess");
            var saved = trend.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsInitOnly && !f.IsLiteral)
                .ToDictionary(f => f, f => f.GetValue(null));
            try
            {
                var scanner = Show(new Prog.FrmTrendScanner(true, "1"));
                Assert.Empty(_errors);
                Assert.Equal(1, Field<TabControl>(scanner, "tabCtrlTS").SelectedIndex);
            }
            finally
            {
                foreach (var kv in saved)
                    kv.Key.SetValue(null, kv.Value);
            }
        }

        // A user of every market with no watch list yet picks the market meter's watch-list
        // entry: the meter offers no list and goes on.
        [Fact]
        public void The_market_meter_takes_the_watch_list_entry_with_no_watch_list()
        {
            LoginManager.Entitlement = 8;
            var meter = new Prog.FrmMarketMeter();
            _forms.Add(meter);
            meter.Show();
            Application.DoEvents();
            ToolStripComboBox market = Field<ToolStripComboBox>(meter, "cbMarket");

            market.SelectedIndex = market.Items.Count - 1;

            Assert.Empty(_errors);
            Assert.Equal(0, Field<ToolStripComboBox>(meter, "cbIndex").Items.Count);
        }

        // The market meter on a watch list of an equity symbol (its tile labelled by name) and a
        // symbol of another market takes the equity symbol's new price at the next ten-second
        // refresh, and sizes its market cap by the ticker's shares in its own market: 1,000,000
        // shares at 104 give 10.4 crore, and at 105, after the next refresh, 10.5 crore.
        [Fact]
        public void The_market_meter_refreshes_the_tile_of_an_equity_symbol_and_its_market_cap()
        {
            var sm = (Dictionary<int, System.Data.DataRow>)typeof(Symbols.Symbols).GetField("sm", Any).GetValue(null);
            System.Data.DataRow row = ((System.Data.DataTable)typeof(Symbols.Symbols).GetField("dtScrip", Any).GetValue(null)).NewRow();
            row["Token"] = 1010;
            row["Exchange"] = "BSE";
            row["TickerName"] = "OTHER";
            row["ScripName"] = "OTHER LTD";
            row["Series"] = "EQ";
            sm[1010] = row;
            try
            {
                WL.WList.wlItems.Add("One", new List<int> { 1001, 1010 });
                Data.Symbol.PostTrades(1001, 0, 10250, 75, 1000);
                var meter = new Prog.FrmMarketMeter();
                _forms.Add(meter);
                meter.Show();
                Application.DoEvents();
                var ctrl = Field<Prog.MarketMeterCtrl>(meter, "marketMeterCtrl");
                Func<double> acme = () => Field<Prog.MmElement[]>(ctrl, "_elements").First(t => t != null && t.Caption == "ACME LTD").key;

                Data.Symbol.PostTrades(1001, 0, 10400, 75, 1075);
                typeof(Prog.FrmMarketMeter).GetMethod("timer1_Tick", Any).Invoke(meter, new object[] { null, EventArgs.Empty });
                Assert.Equal(104.0, acme());

                Field<ToolStripComboBox>(meter, "cbType").SelectedIndex = 3;
                Assert.Equal(1, Field<int>(ctrl, "_totalElements"));
                Assert.Equal(10.4, acme(), 4);

                Data.Symbol.PostTrades(1001, 0, 10500, 75, 1150);
                typeof(Prog.FrmMarketMeter).GetMethod("timer1_Tick", Any).Invoke(meter, new object[] { null, EventArgs.Empty });

                Assert.Empty(_errors);
                Assert.Equal(10.5, acme(), 4);
            }
            finally
            {
                sm.Remove(1010);
            }
        }

        // An opportunity scan of a watch list reads the list's symbols into its symbol table.
        [Fact]
        public void The_opportunity_finder_scans_the_symbols_of_the_watch_list()
        {
            WL.WList.wlItems.Add("Two", new List<int> { 1001, 1002 });
            var finder = Show(new Prog.OppurtunityFinder());
            Field<CheckBox>(finder, "chkR1").Checked = true;
            Field<Control>(finder, "txtFrom1").Text = "0";
            Field<Control>(finder, "txtTo1").Text = "1000";

            Field<Button>(finder, "btnScan").PerformClick();

            Assert.Empty(_errors);
            Assert.Equal(new[] { "1001", "1002" }, Field<System.Data.DataTable>(finder, "_dtSymbolData").Rows.Cast<System.Data.DataRow>()
                .Select(r => r[20].ToString()));
        }

        // J76: the open-interest window opens on the default market.
        [Fact]
        public void Open_interest_opens_on_the_default_market()
        {
            var oi = Show(new Prog.Openinterest(true, false));
            Assert.Empty(_errors);
            Assert.Equal(LoginManager.SetDefaultExchangeID, Field<ComboBox>(oi, "cbmarket").SelectedIndex);
            Assert.Equal(UC.GetBrokerMktID(LoginManager.SetDefaultExchangeID), Field<int>(oi, "mid"));
        }

        // The open-interest window switched to a market without cash-in-F&O symbols drops the
        // previous market's futures, so its passes no longer rank that market's open interest.
        [Fact]
        public void Open_interest_switched_to_a_market_without_fo_symbols_drops_the_previous_markets_futures()
        {
            UC.BrokerMarket = new List<int> { 1, 2 };
            UC.ActiveMarket = new List<int> { 1, 2 };
            var oi = Show(new Prog.Openinterest(true, false));
            var futures = Field<Dictionary<int, List<int>>>(oi, "Derivativetok");
            futures[1000001] = new List<int> { 2000001 };   // the first market's map

            Field<ComboBox>(oi, "cbmarket").SelectedIndex = 1;

            Assert.Empty(_errors);
            Assert.Empty(futures);
        }

        // Only buyers/sellers from its Tools command (no watch list) offers the broker's markets
        // and the market's indices; the index chosen lists its stock bid for and offered by none,
        // with its name, price and bid.
        [Fact]
        public void Only_buyers_and_sellers_lists_the_chosen_indexs_one_sided_stocks()
        {
            var msi = (Array)typeof(Symbols.SIMap).GetField("MsiData", Any).GetValue(null);
            object old = msi.GetValue(1);
            try
            {
                msi.SetValue(null, 1);
                Symbols.SIMap.IdxInit(1, "ALL INDICES^ACME 1\t1026000~cash^ACME 1\t1026000");
                Symbols.SIMap.UpdateAssociation(1, new[] { "X", "X", "X", "ACME 1\tACME\tEQ" });
                Data.Symbol.PostTrades(1001, 0, 10250, 75, 1000);
                Data.Symbol.SymbolBestTB(1001, 10245, 50, 0, 0, 0, 0, false);

                var view = Show(new Prog.OnlyBuyerandSeller());
                Assert.Equal(new object[] { UC.GetMarketName(1) }, Field<ComboBox>(view, "cbmarket").Items.Cast<object>());
                Field<ComboBox>(view, "cboindices").SelectedItem = "ACME 1";
                Assert.Empty(_errors);
                Assert.Equal(new[] { 1001 }, Field<Prog.RowVector>(view, "Onlybuyers").Tokens);
                // Its row shows the stock's name, price and bid, and no ask.
                Assert.Equal(new[] { "ACME LTD", "102.50", "50", "102.45", "0.00", "1,000" },
                    new[] { "0SriSymbolName", "0SriScreenerCol4", "0SriScreenerCol8", "0SriScreenerCol9", "0SriScreenerCol10", "0SriScreenerCol12" }
                    .Select(id => FnoWindowsTests.Cell(Field<Core.Table.Table>(view, "tblbuy"), id, 0)));
            }
            finally
            {
                msi.SetValue(old, 1);
            }
        }

        // J80: What's New hands the browser its page address whole, apostrophe and all.
        [Fact]
        public void Whats_new_opens_its_page_address()
        {
            string dir = Path.Combine(Path.GetTempPath(), "WhatsNewTest");
            Directory.CreateDirectory(dir);
            string seen = Path.Combine(dir, "seen.txt"), browser = Path.Combine(dir, "iexplore.exe");
            File.Delete(seen);
            // A browser that writes down the arguments it was given.
            File.WriteAllText(browser, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"" + seen + "\"\n");
            Process.Start("chmod", "+x \"" + browser + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH"), allUsers = LoginManager.AllUsersPath;
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
            LoginManager.AllUsersPath = dir;
            LoginManager.DADIPs = new[] { "127.0.0.1:8082" };
            try
            {
                var command = (Command)Activator.CreateInstance(typeof(Commands.Commands).Assembly.GetType("Commands.Menus.HelpWhatisNew"));
                command.Action(null);
                for (int i = 0; i < 100 && !File.Exists(seen); i++)
                    Thread.Sleep(100);
                Thread.Sleep(200);
                Assert.Equal(new[] { "http://127.0.0.1:8082/WebUl_Plus_Help/What'sNew/Whats_New_with_version.htm?ProdNo=GCS&Ver=DOT" },
                    File.ReadAllLines(seen));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                LoginManager.AllUsersPath = allUsers;
                Directory.Delete(dir, true);
            }
        }

        // J54, J56, J62: the start fetches each market's live-scanner figures from the data
        // server, and the windows read price bands and moving averages from them.
        [Fact]
        public void The_start_fetches_the_live_scanner_figures_the_windows_read()
        {
            // The store reads the folder it was first given; the start writes under the
            // user-wide folder.
            string folder = (string)typeof(ExData.LiveScannerData).GetField("path", Any).GetValue(null);
            try
            {
                FeedServerFixture.DownloadFromDataServer("DownloadLsData", new object[] { 1 }, folder);
                ExData.LiveScannerData.LoadData();

                int token = int.Parse(File.ReadLines(folder + "1.txt").First().Split('|')[1]);
                Assert.True(ExData.LiveScannerData.GetMovingAvg(token, 14) > 0);
                Assert.True(int.Parse(ExData.LiveScannerData.GetPriceBand(token)) > 0);
            }
            finally
            {
                File.Delete(folder + "1.txt");
                ExData.LiveScannerData.LoadData();
            }
        }

        // The start fetches each market's previous-day figures from the data server into the file
        // the windows' store reads: a stock's previous day, its levels and the flash text.
        [Fact]
        public void The_start_fetches_the_previous_day_figures_the_windows_read()
        {
            string folder = (string)typeof(ExData.EODDatas).GetField("path", Any).GetValue(null);
            try
            {
                FeedServerFixture.DownloadFromDataServer("DownloadEodVal", null, folder);

                int token = ExData.EODDatas.GetEODMktData(1)[0];
                Assert.True(ExData.EODDatas.GetPDayClose(token) > 0);
                Assert.NotNull(ExData.EODDatas.GetWkMnRslData(token));
                string[] levels = File.ReadLines(folder + "1.txt").First(l => l.StartsWith("M|")).Split('|');
                Assert.Equal(levels[4], ExData.EODDatas.GetMRSdata(1, levels[1]).pp);
                Assert.NotEqual("", ExData.EODDatas.newflash);
            }
            finally
            {
                for (int i = 0; i < UC.GetActiveMktCount(); i++)
                    File.Delete(folder + UC.GetAciveMktID(i) + ".txt");
                ExData.EODDatas.LoadData();
            }
        }

        // J54: a new day high the feed sends past the symbol's 52-week high reaches the live
        // scanner, which lists the symbol as a 52-week high once the feed's trades refresh it.
        [Fact]
        public void The_live_scanner_lists_a_symbol_the_feed_takes_past_its_52_week_high()
        {
            LiveScannerAfterHighs(new[] { 14000, 15500 }, scanner =>
            {
                var rows = Field<List<Prog.ScannedItems>>(scanner, "_dData");
                Assert.Equal(rows.Count, Field<Core.Table.Table>(scanner, "_tbl").RowCount);
                Prog.ScannedItems row = rows.Last();
                Assert.Equal(new object[] { 1001, 12, "155.00" }, new object[] { row.Token, row.Scancod, row.Price });
            });
        }

        // The live scanner remarks a plain day high (below the 5-day high) as its day check box
        // reads, and one within 5% of the 52-week high by the percent still to climb (after a
        // first high, which the data layer stores without posting when the symbol has none yet).
        [Fact]
        public void The_live_scanner_remarks_a_day_high_and_how_near_the_52_week_high_is()
        {
            LiveScannerAfterHighs(new[] { 9000, 10000, 14500 }, scanner =>
            {
                var tbl = Field<Core.Table.Table>(scanner, "_tbl");
                Assert.Equal(new[] { "3.33 % 52 Weeks Near High", "High" }, new[] { 0, 1 }.Select(r => FnoWindowsTests.Cell(tbl, "Remarks", r)));
            });
        }

        // The live scanner on a watch list of a symbol after the feed sends it these day highs
        // (in paise) and the trades that refresh the window.
        void LiveScannerAfterHighs(int[] highs, Action<Prog.LiveScanner> check)
        {
            const int token = 1001;
            string folder = (string)typeof(ExData.LiveScannerData).GetField("path", Any).GetValue(null), ltd = LoginManager.LastTradeDate;
            Directory.CreateDirectory(folder);
            // Its figures: 5 days, 2 weeks, a month and 3 months below 121, 52 weeks 150.00 high.
            File.WriteAllLines(folder + "1.txt", new[] { "T|" + token + "|101|99|105|97|110|90|120|80|150.00|70.00|20260105|20250310|"
                + "12.5|4.2|20|1.1|31.5|18.2|200.00|10.00|20240101|20010101|100.5|95.5|90.5|85.5|12000|15000|2.1|3.4" });
            ExData.LiveScannerData.LoadData();
            LoginManager.LastTradeDate = "20261214 10:15:00";
            WL.WList.wlItems.Add("Two", new List<int> { token, 7301 });
            Prog.ScanItem.StartProcess();
            try
            {
                var scanner = Show(new Prog.LiveScanner(true));
                Field<Button>(scanner, "btnApply").PerformClick();
                foreach (int high in highs)
                    Data.DataReq.ProcessData(SymbolsDataTests.Msg(new[] { (byte)'H' }, SymbolsDataTests.Q(token), SymbolsDataTests.P(high)));
                // The window reloads on every fourth end of a batch of trades.
                for (int i = 0; i < 4; i++)
                    Data.DataReq.ProcessData(SymbolsDataTests.Msg(new[] { (byte)'T' }, SymbolsDataTests.Q(token), new byte[] { 0x7E, 0x90 },
                        SymbolsDataTests.P(15000), SymbolsDataTests.Q(5), SymbolsDataTests.Q(100 + i)));

                check(scanner);
                Assert.Empty(_errors);
            }
            finally
            {
                foreach (var e in new[] { new[] { Prog.LSMessages.OnLSHigh, "UpdateHigh" }, new[] { Prog.LSMessages.OnLSLow, "UpdateLow" },
                    new[] { Prog.LSMessages.OnLSIndexHigh, "UpdateIdxHigh" }, new[] { Prog.LSMessages.OnLSIndexLow, "UpdateIdxLow" } })
                    EventManager.Remove(e[0], (EventManager.CommandEventHandler)Delegate.CreateDelegate(typeof(EventManager.CommandEventHandler),
                        typeof(Prog.ScanItem).GetMethod(e[1], Any)));
                LoginManager.LastTradeDate = ltd;
                File.Delete(folder + "1.txt");
                ExData.LiveScannerData.LoadData();
            }
        }

        // The most-active-contracts window adds a contract of the market once it trades, and
        // shows it on the sixth tick of the feed's clock: an option of the stand-in's master,
        // whose exchange-code field holds its market's F&O list code (FUTIDX), not the market.
        [Fact]
        public void Most_active_contracts_adds_a_contract_as_its_trades_arrive()
        {
            using var master = new ServerAnswersFixture();
            var active = Show(new Prog.MAContrats(true));
            Field<ComboBox>(active, "cboType").SelectedIndex = 7;   // All Contract
            Field<Button>(active, "btnGo").PerformClick();
            for (int i = 0; i < 100 && !Field<bool>(active, "_isData"); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.Equal(0, Field<Core.Table.Table>(active, "_tbl").RowCount);

            Data.DataReq.ProcessData(SymbolsDataTests.Msg(new[] { (byte)'T' }, SymbolsDataTests.Q(2000101), new byte[] { 0x7E, 0x90 },
                SymbolsDataTests.P(10400), SymbolsDataTests.Q(100), SymbolsDataTests.Q(300)));
            for (int i = 0; i < 6; i++)
                UpCalls.Post(10, 1500000000 + i);
            Assert.Equal(new List<int> { 2000101 }, Field<List<int>>(active, "_final"));
            Assert.Equal(1, Field<Core.Table.Table>(active, "_tbl").RowCount);
            Assert.Empty(_errors);
        }

        // J40, J91: the main chart opened on a symbol shows the day's bars from the symbol's tick
        // cache; an indicator in a panel of its own (RSI, where the feature grants it) joins them,
        // and the day chart shows the history bars the history download keeps.
        [Fact]
        public void The_main_chart_shows_bars_an_indicator_and_the_history()
        {
            const int token = 1001;
            string allUsers = LoginManager.AllUsersPath, dir = Path.Combine(Path.GetTempPath(), "MainChartTest");
            LoginManager.AllUsersPath = dir;
            Type trades = typeof(DradeVel.Trades);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(trades.TypeHandle);
            string cache = (string)trades.GetField("Path", Any).GetValue(null) + token + ".txt";
            string history = Charting.ChartData.Eod.HistoryFile(1, token);
            Directory.CreateDirectory(Path.GetDirectoryName(cache));
            Directory.CreateDirectory(Path.GetDirectoryName(history));
            // Ticks (seconds from 06:00, price in paise, quantity, open interest) of 09:20 to 09:22,
            // and 30 days of history.
            File.WriteAllLines(cache, new[] { "12000*10000*5*0", "12030*10100*3*0", "12070*9950*2*0", "12130*10050*4*0" });
            File.WriteAllLines(history, Enumerable.Range(0, 30).Select(d => new DateTime(2024, 1, 1).AddDays(d).ToString("yyyyMMdd") + ",100,102,99," + (100 + d % 5) + ",1000"));
            FeatureMaster.Populate("UserGold\t3\nUserDiamond\t7\nTotalSymbol\t200\nTotalChart\t8\nALRCV1\n");
            try
            {
                var form = new Prog.FrmMainChart { Args = new Controls.ChartSelection(token) };
                _forms.Add(form);
                form.Show();
                var ax = Find<AxSTOCKCHARTXLib.AxStockChartX>(form);
                Func<int, bool> records = n =>
                {
                    for (int i = 0; i < 100 && ax.RecordCount != n; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    return ax.RecordCount == n;
                };
                Assert.True(records(3), "intraday bars: " + ax.RecordCount);

                var chart = Field<Charting.Graph.Chart>(form, "_chart");
                var list = (List<Charting.Graph.IndItem>)chart.GetType().GetMethod("IndicatorList", Any).Invoke(chart, null);
                chart.GetType().GetMethod("AddIndicator", Any, null, new[] { typeof(Charting.Graph.IndItem) }, null)
                    .Invoke(chart, new object[] { list.Single(i => i.IndName == "siRSI") });
                Assert.Equal(1, ax.IndicatorPanelCount(STOCKCHARTXLib.Indicator.siRSI));

                Field<ToolStripButton>(chart, "tsbtnDayChart").PerformClick();
                Assert.True(records(30), "history bars: " + ax.RecordCount);
                Assert.Empty(_errors);
            }
            finally
            {
                LoginManager.AllUsersPath = allUsers;
                File.Delete(cache);
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(history)), true);
            }
        }

        // The history backlog download asked for twice at once, for market 1 and then market 2,
        // runs once, for market 1: it asks once, and once the user says no, a new download may
        // start.
        [Fact]
        public void History_backlog_asked_for_twice_at_once_runs_once()
        {
            string ltd = LoginManager.LastTradeDate;
            LoginManager.LastTradeDate = "20240316 18:00";   // a Saturday: no market-hours check
            var asked = new List<string>();
            var answered = new HashSet<Form>();
            try
            {
                Prog.DownloadHistoryBacklog.Init(1);
                Prog.DownloadHistoryBacklog.Init(2);
                // Each question the download threads show is read and closed (no); waits 3 s
                // past the last one.
                for (DateTime quiet = DateTime.Now.AddSeconds(3); DateTime.Now < quiet; Thread.Sleep(50))
                {
                    List<ConfirmBox> boxes;
                    try { boxes = Application.OpenForms.OfType<ConfirmBox>().Where(f => f.Visible && !answered.Contains(f)).ToList(); }
                    catch (InvalidOperationException) { continue; }
                    foreach (ConfirmBox box in boxes)
                    {
                        answered.Add(box);
                        asked.Add((string)box.Invoke(new Func<string>(() => box.Controls.Find("lblMsg", true)[0].Text)));
                        box.BeginInvoke(new MethodInvoker(box.Close));
                        quiet = DateTime.Now.AddSeconds(3);
                    }
                }
                Assert.True(((Thread)typeof(Prog.DownloadHistoryBacklog).GetField("threadHistBacklog", Any).GetValue(null)).Join(5000));

                Assert.Single(asked);
                Assert.Contains("for " + UC.GetMarketName(1) + " ?", asked[0]);
                Assert.False(Prog.DownloadHistoryBacklog.IsRunning);
            }
            finally
            {
                LoginManager.LastTradeDate = ltd;
            }
        }

        // The main chart names the future that expires next month FUT 2, also when next month is
        // January of the next year (as it is for a run in December).
        [Fact]
        public void The_main_chart_names_next_months_future_FUT_2()
        {
            var sm = (Dictionary<int, System.Data.DataRow>)typeof(Symbols.Symbols).GetField("sm", Any).GetValue(null);
            System.Data.DataRow row = ((System.Data.DataTable)typeof(Symbols.Symbols).GetField("dtScrip", Any).GetValue(null)).NewRow();
            row["Token"] = 1009;
            row["TickerName"] = "ACME";
            row["ScripName"] = "ACME FUT NEXT";
            row["SegmentCode"] = "NSEFO";
            row["OptionType"] = "S";
            row["Expiry"] = int.Parse(DateTime.Now.AddMonths(1).ToString("yyyyMM") + "25");
            row["Month"] = 0;
            sm[1009] = row;
            try
            {
                var chart = new Prog.FrmMainChart();
                _forms.Add(chart);
                chart.UpdateScripType(1009);
                Assert.Equal("FUT 2", chart.scripType);
            }
            finally
            {
                sm.Remove(1009);
            }
        }

        // With as many charts open as the plan allows, a chart of another symbol asks whether to
        // close the previous chart: No keeps it (and opens no new one), Yes closes it so the new
        // chart can open.
        [Fact]
        public void The_main_chart_at_full_capacity_closes_the_previous_chart_only_on_yes()
        {
            FeatureMaster.Populate("UserGold\t3\nUserDiamond\t7\nTotalSymbol\t200\nTotalChart\t1\n");
            var chart = new Prog.FrmMainChart { Args = new Controls.ChartSelection(1001) };
            _forms.Add(chart);
            chart.Show();
            Application.DoEvents();
            object next = new Controls.ChartSelection(1002);
            DialogResult answer = DialogResult.No;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (ConfirmBox box in Application.OpenForms.OfType<ConfirmBox>().Where(f => f.Visible).ToList())
                        box.DialogResult = answer;
                };
                timer.Start();

                Assert.True(chart.Accept(next));
                Assert.False(chart.IsDisposed);

                answer = DialogResult.Yes;
                Assert.False(chart.Accept(next));
                Assert.True(chart.IsDisposed);
                Assert.False(FeatureMaster.ChartSymbolDict.ContainsKey("1001"));
            }
            Assert.Empty(_errors);
        }

        static T Find<T>(Control c) where T : Control
        {
            if (c is T)
                return (T)c;
            return c.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(f => f != null);
        }

        // The bulk/block deals window opened on the market lists the deals of the market's saved
        // file, bulk and block, with quantities of 50,000 and 250,000 shares as such deals have.
        [Fact]
        public void Bulk_and_block_deals_list_the_saved_deals_with_their_large_quantities()
        {
            var deals = new Prog.BulkBlockDeals();
            // The window's own file for market 1: bulk rows, then block rows after the separator.
            string file = Field<string>(deals, "_path") + "1" + Prog.WhatsNewEvents.Txt;
            File.WriteAllText(file, "17-Dec-2026\tACME\tBIG FUND\tBUY\t50000\t102.5\r\n" + Prog.Queries.Next +
                "17-Dec-2026\tACME\tOTHER FUND\tSELL\t250000\t101\r\n");
            try
            {
                Show(deals);
                var tbl = Field<Core.Table.Table>(deals, "_tbl");
                Func<string> qty = () => FnoWindowsTests.Cell(tbl, Prog.VolumeEvents.Qty, 0);
                Field<ComboBox>(deals, "cbDeals").SelectedIndex = 0;
                Assert.Equal(1, tbl.RowCount);
                Assert.Equal(50000.ToString("N2"), qty());
                Field<ComboBox>(deals, "cbDeals").SelectedIndex = 1;
                Assert.Equal(1, tbl.RowCount);
                Assert.Equal(250000.ToString("N2"), qty());
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The F&O live scanner asks for its derivatives tab, which real-time F&O prices leave
        // out: it opens on the equity tab.
        [Fact]
        public void The_FO_live_scanner_opens_on_the_equity_tab_when_the_FO_tabs_are_left_out()
        {
            var scanner = new Prog.LiveScanner("1");
            TabControl tabs = Field<TabControl>(scanner, "tbcEquity");
            Assert.Equal(1, tabs.TabCount);
            Assert.Equal(0, tabs.SelectedIndex);
        }
    }
}
