using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The scrip master of two markets built from segment-file lines in the data-server stand-in's
    /// layout; the scrip master's, the markets' and the login's statics are put back afterwards.
    /// </summary>
    public class ServerAnswersFixture : IDisposable
    {
        private const BindingFlags Statics = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
        private readonly Dictionary<FieldInfo, object> _symbols = new Dictionary<FieldInfo, object>();
        private readonly List<int> _cifo, _cifoIdx, _broker, _active;
        private readonly string _allUsers = LoginManager.AllUsersPath, _ltd = LoginManager.LastTradeDate;
        private readonly bool _safe = LoginManager.IsSafeMode, _addedBse;
        private readonly object _userPath;
        private static readonly FieldInfo UserPathField = typeof(LoginManager).GetField("_userPath", Statics);

        private static IDictionary Markets
        {
            get { return (IDictionary)typeof(UC).GetField("AllMarketInfo", Statics).GetValue(null); }
        }

        public ServerAnswersFixture() : this(new string[0])
        {
        }

        /// <summary>The same master with more lines of market 1.</summary>
        internal ServerAnswersFixture(string[] moreLines)
        {
            if (LoginManager.Exchanges == null)
                LoginManager.Exchanges = new[] { "1,NSE" };
            _broker = UC.BrokerMarket;
            _active = UC.ActiveMarket;
            foreach (FieldInfo f in typeof(Symbols.Symbols).GetFields(Statics).Where(f => !f.IsLiteral && !f.IsInitOnly))
                _symbols[f] = f.GetValue(null);
            _cifo = new List<int>(Symbols.Symbols.CashInFO(1));
            _cifoIdx = new List<int>(Symbols.Symbols.CashInFOwithIndex(1));
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoginManager).TypeHandle);
            _userPath = UserPathField.GetValue(null);
            if (_userPath == null)
                UserPathField.SetValue(null, Path.Combine(Path.GetTempPath(), "ServerAnswersTests") + Path.DirectorySeparatorChar);

            if (!Markets.Contains(2))
            {
                Markets.Add(2, new MarketStructure("BSE"));
                _addedBse = true;
            }
            LoginManager.AllUsersPath = Path.Combine(Path.GetTempPath(), "ServerAnswersTests");
            LoginManager.IsSafeMode = true;   // the segment files on disk are read
            LoginManager.LastTradeDate = "";
            UC.BrokerMarket = new List<int> { 1, 2 };
            UC.ActiveMarket = new List<int> { 1, 2 };

            // The stand-in's lines: market, token, underlying, ticker, name, exchange code (market
            // name; FUTIDX on market 1's derivatives), segment (CM, NSEFO, IDX), series, strike,
            // lot, option type, expiry, T2T, instrument, price segment, original token, asset
            // class, instrument number, contract month, tick size, multiplier.
            string sPath = (string)typeof(Symbols.Symbols).GetField("sPath", Statics).GetValue(null);
            Directory.CreateDirectory(sPath);
            File.WriteAllLines(Path.Combine(sPath, "1seg.dat"), new[]
            {
                "NSE|1000001|1000001|ALPHA|ALPHA INDUSTRIES LTD|NSE|CM|EQ|0.00|1||99991231|N|EQ|1|1000001|EQ|1|0|0.05|1",
                "NSE|2000001|1000001|ALPHA|ALPHA INDUSTRIES LTD|FUTIDX|NSEFO|XX|0.00|500|XX|20991231|N|FUTSTK|2|2000001|EQ|2|1|0.05|1",
                "NSE|2000002|1000001|ALPHA|ALPHA INDUSTRIES LTD|FUTIDX|NSEFO|XX|0.00|500|XX|21000128|N|FUTSTK|2|2000002|EQ|2|2|0.05|1",
                "NSE|2000011|1026000|MADEUP50|MADEUP 50|FUTIDX|NSEFO|XX|0.00|50|XX|20991231|N|FUTIDX|2|2000011|IN|4|1|0.05|1",
                "NSE|2000101|1000001|ALPHA|ALPHA INDUSTRIES LTD|FUTIDX|NSEFO|XX|500.00|500|CE|20991231|N|OPTSTK|2|2000101|EQ|3|1|0.05|1",
                "NSE|2000102|1000001|ALPHA|ALPHA INDUSTRIES LTD|FUTIDX|NSEFO|XX|500.00|500|PE|20991231|N|OPTSTK|2|2000102|EQ|3|1|0.05|1",
                "NSE|1026000|0|MADEUP50|MADEUP 50|NSE|IDX|IDX|0.00|1||99991231|N|IDX|1|1026000|IN|0|0|0.05|1",
            }.Concat(moreLines));
            File.WriteAllLines(Path.Combine(sPath, "2seg.dat"), new[]
            {
                "BSE|4500101|4500101|ALPHA|ALPHA INDUSTRIES LTD|BSE|CM|A|0.00|1||99991231|N|EQ|4|4500101|EQ|1|0|0.05|1",
            });
            Symbols.Symbols.DoInit(new string[0], 0);
        }

        public void Dispose()
        {
            foreach (var f in _symbols)
                f.Key.SetValue(null, f.Value);
            foreach (string name in new[] { "Cifo", "Cifoidx" })
            {
                var list = (List<int>)typeof(Symbols.Symbols).GetField(name, Statics).GetValue(null);
                list.Clear();
                list.AddRange(name == "Cifo" ? _cifo : _cifoIdx);
            }
            if (_addedBse)
                Markets.Remove(2);
            if (_userPath == null)
                UserPathField.SetValue(null, null);
            LoginManager.AllUsersPath = _allUsers;
            LoginManager.IsSafeMode = _safe;
            LoginManager.LastTradeDate = _ltd;
            UC.BrokerMarket = _broker;
            UC.ActiveMarket = _active;
        }
    }

    /// <summary>
    /// The client's readers of what the data server answers, fed in the form the data-server
    /// stand-in writes: scrip master lines, the index list and its associations, board meetings,
    /// the Excel add-in's file list.
    /// </summary>
    public class ServerAnswersTests : IClassFixture<ServerAnswersFixture>
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public ServerAnswersTests(ServerAnswersFixture fx)
        {
        }

        // Cash lines list as their market's cash, derivatives under their underlying and in their
        // market's derivative list, index futures' underlyings as market 1's cash in F&O, and
        // each token knows its market by the name the login gives it.
        [Fact]
        public void ScripMasterFilesCashDerivativesAndIndicesUnderTheirMarkets()
        {
            Assert.Equal(new[] { 1000001 }, Symbols.Symbols.CashTokens(1));
            Assert.Equal(new[] { 4500101 }, Symbols.Symbols.CashTokens(2));
            Assert.Equal(new[] { 2000001, 2000002, 2000011, 2000101, 2000102 }, Symbols.Symbols.FODerivative(1).OrderBy(t => t));
            Assert.Equal(new[] { 2000001, 2000002 }, Symbols.Symbols.UnderlyingFutures(1000001).OrderBy(t => t));
            Assert.Equal(new[] { 2000101, 2000102 }, Symbols.Symbols.UnderlyingOptions(1000001).OrderBy(t => t));
            Assert.Equal(new[] { 2000011 }, Symbols.Symbols.UnderlyingFutures(1026000));
            Assert.Contains(1026000, Symbols.Symbols.CashInFO(1));
            Assert.DoesNotContain(1000001, Symbols.Symbols.CashInFO(1));
            Assert.Equal(1, Symbols.Symbols.MarketID(1000001));
            Assert.Equal(2, Symbols.Symbols.MarketID(4500101));
            Assert.Equal(1, Symbols.Symbols.MarketID(2000001));
            Assert.Equal(1000001, Symbols.Symbols.Token(1, "ALPHA", "EQ"));
            Assert.Equal(4500101, Symbols.Symbols.Token(2, "ALPHA", "A"));
            Assert.Equal("FUTIDX", Symbols.Symbols.GetInstrumentName(2000011));
            Assert.Equal((int)Helper.Segment.NSEFO, Symbols.Symbols.Segment(2000101));
            Assert.Equal((int)Helper.Segment.BSECASH, Symbols.Symbols.Segment(4500101));
        }

        // The index list's groups name the lists each window offers, and association 4 keys each
        // list name to its members' ticker and series.
        [Fact]
        public void IndexListGroupsAndTheirMembersReachTheWindowsLists()
        {
            FieldInfo msi = typeof(Symbols.SIMap).GetField("MsiData", Any), path = typeof(Symbols.SIMap).GetField("Path", Any);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Symbols.SIMap).TypeHandle);
            var data = (Array)msi.GetValue(null);
            object old = data.GetValue(1), oldPath = path.GetValue(null);
            string dir = Path.Combine(Path.GetTempPath(), "ServerAnswersTests", "MsiData" + Guid.NewGuid().ToString("N"));
            data.SetValue(null, 1);
            path.SetValue(null, dir);
            // Lists longer than the symbol limit are not offered; the broker's answer sets it.
            FieldInfo granted = typeof(FeatureMaster).GetField("_granted", Any), settings = typeof(FeatureMaster).GetField("_settings", Any);
            object oldGranted = granted.GetValue(null), oldSettings = settings.GetValue(null);
            FeatureMaster.Populate("TotalSymbol\t200\n");
            try
            {
                Symbols.SIMap.IdxInit(1, "ALL INDICES^MADEUP 50\t1026000~DEFAULT^MADEUP 50\t1026000~cash^MADEUP 50\t1026000"
                    + "~sector^INDUSTRIALS~USERINDEX^INDUSTRIALS");
                Symbols.SIMap.UpdateAssociation(1, new[] { "X", "X", "X",
                    "MADEUP 50\tALPHA\tEQ~INDUSTRIALS\tALPHA\tEQ~CASH\tALPHA\tEQ" });

                Assert.Equal(new[] { "MADEUP 50" }, Symbols.SIMap.Indices(1, "cash"));
                Assert.Equal(new[] { "MADEUP 50" }, Symbols.SIMap.Indices(1, "DEFAULT"));
                Assert.Equal(new[] { "INDUSTRIALS" }, Symbols.SIMap.Indices(1, "sector"));
                Assert.Equal(new[] { "INDUSTRIALS" }, Symbols.SIMap.Indices(1, "USERINDEX"));
                Assert.Equal(new[] { 1000001 }, Symbols.SIMap.MappedTokensList(1, "MADEUP 50"));
                Assert.Equal(new[] { 1000001 }, Symbols.SIMap.MappedTokensList(1, "INDUSTRIALS"));
                Assert.Equal(new[] { 1000001 }, Symbols.SIMap.MappedTokensList(1, "CASH"));
            }
            finally
            {
                data.SetValue(old, 1);
                path.SetValue(null, oldPath);
                granted.SetValue(null, oldGranted);
                settings.SetValue(null, oldSettings);
            }
        }

        // The start fetches a market's group records and the names they number: a market-2
        // symbol, whose series is its group ("A"), gets the scrip code, ISIN and Reuters code the
        // symbol menu's addresses take, and its sector lists it.
        [Fact]
        public void GroupRecordsTheStartFetchesGiveASymbolItsCodesAndSector()
        {
            const BindingFlags Statics = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
            // The start's addresses, which SDManager reads first (a class run on its own has none).
            if (LoginManager.DADIPs == null) LoginManager.DADIPs = new[] { "127.0.0.1" };
            FieldInfo curl = typeof(Prog.SDManager).GetField("Curl", Any);
            object dataServer = curl.GetValue(null);
            var groups = typeof(Symbols.Groups).GetFields(Statics).ToDictionary(f => f, f => f.GetValue(null));
            int port = FeedServerFixture.FreePort();
            System.Diagnostics.Process server = FeedServerFixture.StartStandIn("DataServer.exe", port, "--ports");
            try
            {
                curl.SetValue(null, "http://127.0.0.1:" + port);
                typeof(Prog.SDManager).GetMethod("DownloadGroups", Any).Invoke(null, new object[] { 2 });
                typeof(Prog.SDManager).GetMethod("DownloadGroupMap", Any).Invoke(null, null);
                // Groups reads its files once, on first use.
                typeof(Symbols.Groups).TypeInitializer.Invoke(null, null);

                Assert.Equal("500101", Symbols.Symbols.BSEScripCode(2, "ALPHA"));
                Assert.Equal("ALPH.BO", Symbols.Symbols.ReusterCode(2, "ALPHA"));
                Assert.Equal("INE0AL01011", Symbols.Groups.GetIsinNumber(2, "ALPHA"));
                Assert.Equal(new[] { 4500101 }, Symbols.Groups.SectorialList(2, "INDUSTRIALS"));
            }
            finally
            {
                server.Kill();
                server.Dispose();
                curl.SetValue(null, dataServer);
                foreach (var f in groups)
                    f.Key.SetValue(null, f.Value);
                File.Delete(Path.Combine(LoginManager.AllUsersPath, Symbols.SymDm.GROUPSPATH) + "2" + Symbols.SymDm.GROUP_FILE);
                File.Delete(Path.Combine(LoginManager.AllUsersPath, Symbols.UMap.GROUPMAP_FILE));
            }
        }

        // A meeting dated the session's day lists as today's, the next day's as tomorrow's, a
        // later one as forthcoming, each with its ticker, purpose, link and date.
        [Fact]
        public void BoardMeetingsFallIntoTodayTomorrowAndForthcoming()
        {
            DateTime date = LoginManager.CurrentDate;
            LoginManager.CurrentDate = new DateTime(2026, 3, 10);
            try
            {
                using (var bm = new Prog.BoardMeetings())
                {
                    const string link = "http://127.0.0.1/PSCNA.dll?BoardMeetingsAresult&market=1";
                    typeof(Prog.BoardMeetings).GetMethod("ProcessData", Any).Invoke(bm, new object[] {
                        "1~ALPHA~Quarterly results~" + link + "~20260310\u00d2" + "2~GAMMA~Dividend~" + link + "~20260311\u00d2"
                        + "3~DELTA~Fund raising~" + link + "~20260316" });

                    Func<string, IList> rows = n => (IList)typeof(Prog.BoardMeetings).GetField(n, Any).GetValue(bm);
                    Func<object, string> row = r => string.Join("|", new[] { "SeqNo", "Ticker", "HeadLine", "BmLink", "MeetingDate" }
                        .Select(f => (string)r.GetType().GetField(f).GetValue(r)));
                    Assert.Equal(new[] { "1|ALPHA|Quarterly results|" + link + "|20260310" }, rows("_bmtodaydata").Cast<object>().Select(row));
                    Assert.Equal(new[] { "2|GAMMA|Dividend|" + link + "|20260311" }, rows("_bmtomorrowdata").Cast<object>().Select(row));
                    Assert.Equal(new[] { "3|DELTA|Fund raising|" + link + "|20260316" }, rows("_bmForthComingdata").Cast<object>().Select(row));
                }
            }
            finally
            {
                LoginManager.CurrentDate = date;
            }
        }

        // The Excel add-in window lists the files of versionno.xml, asked for at the DAD
        // server's root.
        [Fact]
        public void ExcelAddInListsTheFilesOfVersionNo()
        {
            var server = new AnswerServer(asked => "LiveQuotes.vsdxl\r\nBSEQuotes.vsdxl\r\n");
            string[] dad = LoginManager.DADIPs;
            LoginManager.DADIPs = new[] { server.Address, server.Address };
            var shown = new List<string>();
            try
            {
                string[] items = LoginNewsUi.Run(() =>
                {
                    using (var x = new Prog.Dwdupdatexl())
                        return ((System.Windows.Forms.ListBox)typeof(Prog.Dwdupdatexl).GetField("CheckDwdxl", Any).GetValue(x))
                            .Items.Cast<string>().ToArray();
                }, shown);

                Assert.Equal(new[] { "/versionno.xml" }, server.Asked);
                Assert.Equal(new[] { "LiveQuotes.vsdxl", "BSEQuotes.vsdxl" }, items);
                Assert.Empty(shown);
            }
            finally
            {
                LoginManager.DADIPs = dad;
                server.Dispose();
            }
        }
    }
}
