using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Builds the scrip master once, from segment-file lines written here, for market 1.
    /// </summary>
    public class ScripMasterFixture
    {
        public readonly string Exchange;

        public ScripMasterFixture()
        {
            // Set before Symbols, UC and the ExData stores first run, so that their folders go here;
            // put back at the end for the other tests.
            string allUsers = LoginManager.AllUsersPath;
            bool safe = LoginManager.IsSafeMode;
            string ltd = LoginManager.LastTradeDate;
            LoginManager.AllUsersPath = Path.Combine(Path.GetTempPath(), "SymbolsDataTests");
            if (LoginManager.Exchanges == null)
                LoginManager.Exchanges = new[] { "1,NSE" };
            List<int> broker = UC.BrokerMarket, active = UC.ActiveMarket;
            LoginManager.IsSafeMode = true;   // no download: the segment file on disk is read
            LoginManager.LastTradeDate = "";  // contracts expiring before 2009-12-31 are expired
            UC.BrokerMarket = new List<int> { 1 };
            UC.ActiveMarket = new List<int> { 1 };
            Exchange = UC.GetMarketName(1) ?? "";

            string sPath = (string)typeof(Symbols.Symbols)
                .GetField("sPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(sPath);
            // Exchange|Token|Underlying|Ticker|Name|ExchangeCode|SegmentCode|Series|Strike|Lot|
            // OptionType|Expiry|T2T|SType|DecimalLocator|OriginalToken|AssetClass|InstrType|Month|TickSize|Multiplier
            string x = Exchange;
            File.WriteAllLines(Path.Combine(sPath, "1seg.dat"), new[]
            {
                "NSE|1001|0|ACME|ACME LTD|" + x + "|CM|EQ|0|1|XX|20991231|N|EQ|1|1001|EQ|0|0|0.05|1",
                "NSE|1002|1001|ACME|ACME FUT|" + x + "|NSEFO|XX|0|100|XX|20991230|N|FUTSTK|1|1002|EQ|2|1|0.05|1",
                "NSE|1003|1001|ACME|ACME FUT OLD|" + x + "|NSEFO|XX|0|100|XX|19990128|N|FUTSTK|1|1003|EQ|2|1|0.05|1",
                "NSE|1005|0|ZERO|ZERO LOT|" + x + "|CM|EQ|0|0|XX|20991231|N|EQ|1|1005|EQ|0|0|0.05|1",
                "NSE|1006|0|NODEC|NO DECIMALS|" + x + "|CM|EQ|0|1|XX|20991231|N|EQ|0|1006|EQ|0|0|0.05|1",
                "NSE|1007|0|SHORT|TOO FEW FIELDS|" + x + "|CM|EQ|0|1",
                "NSE|1004|0|USDINR|USDINR FUT|" + x + "|CDS|XX|0|1000|XX|20991230|N|FUTCUR|3|1004|CD|1|1|0.0025|1",
                "NSE|1001|0|DUP|DUPLICATE TOKEN|" + x + "|CM|EQ|0|1|XX|20991231|N|EQ|1|1001|EQ|0|0|0.05|1",
            });
            Symbols.Symbols.DoInit(new string[0], 0);

            // Group name map (peer groups ~ sectors ~ exchange groups) and market 1's encrypted
            // group file: ticker, scrip code, alternate ticker, peer group, sector, exchange group,
            // shares, ISIN, Reuters code, face value. Groups reads them once, after the master.
            File.WriteAllText(Path.Combine(LoginManager.AllUsersPath, "GroupMap.dat"),
                "Cement\t3|Steel\t4~BANKS\t7|IT\t8~X|A|B");
            Directory.CreateDirectory(LoginManager.AllUsersPath + "\\Extras\\Common");
            File.WriteAllBytes(Path.Combine(LoginManager.AllUsersPath, "Extras\\Common\\Groups") + "1.grp", GroupFile(
                "ACME\t500001\tACME-ALT\t3\t7\tA\t1000000\tINE000A01010\tACME.NS\t10|" +
                "NOSUCH\t500002\tNOSUCH\t3\t7\tA\t5\tINE000B01010\tNOSUCH.NS\t1|" +
                "SHORT\t500003\tSHORT"));
            Symbols.Groups.Sectors();

            ExData.LiveScannerData.IsTokenAvailable(0);
            ExData.EODDatas.GetEODTokens();
            LoginManager.AllUsersPath = allUsers;
            LoginManager.IsSafeMode = safe;
            LoginManager.LastTradeDate = ltd;
            UC.BrokerMarket = broker;
            UC.ActiveMarket = active;
        }

        // The group files' encryption: Triple DES (ECB, PKCS7), key the MD5 of "Symbols.Groups".
        private static byte[] GroupFile(string text)
        {
            using (var des = new System.Security.Cryptography.TripleDESCryptoServiceProvider())
            {
                using (var md5 = System.Security.Cryptography.MD5.Create())
                    des.Key = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes("Symbols.Groups"));
                des.Mode = System.Security.Cryptography.CipherMode.ECB;
                des.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                byte[] d = System.Text.Encoding.UTF8.GetBytes(text);
                using (var t = des.CreateEncryptor())
                    return t.TransformFinalBlock(d, 0, d.Length);
            }
        }
    }

    /// <summary>
    /// Each test runs with market 1 active and no watch-list request pending (the state a login
    /// and a first full request leave); the earlier values are put back after it.
    /// </summary>
    public class SymbolsDataTests : IClassFixture<ScripMasterFixture>, System.IDisposable
    {
        private readonly ScripMasterFixture _fx;
        private readonly List<int> _active = UC.ActiveMarket;
        private readonly bool _viewList = WL.TList.isviewlist;

        public SymbolsDataTests(ScripMasterFixture fx)
        {
            _fx = fx;
            UC.ActiveMarket = new List<int> { 1 };
            WL.TList.isviewlist = false;
        }

        public void Dispose()
        {
            UC.ActiveMarket = _active;
            WL.TList.isviewlist = _viewList;
        }

        // Feed integers: 7-bit groups, most significant first, the last group with bit 7 set.
        internal static IEnumerable<byte> Q(int v)
        {
            var g = new List<byte>();
            do { g.Insert(0, (byte)(v & 0x7F)); v >>= 7; } while (v > 0);
            g[g.Count - 1] |= 0x80;
            return g;
        }

        // Feed prices: the value without its low byte as an integer, then the low byte.
        internal static IEnumerable<byte> P(int v)
        {
            return Q(v >> 8).Concat(new[] { (byte)(v & 0xFF) });
        }

        private static IEnumerable<byte> Tag(char c)
        {
            return new[] { (byte)c };
        }

        private static IEnumerable<byte> Text(string s)
        {
            return s.Select(ch => (byte)ch);
        }

        internal static byte[] Msg(params IEnumerable<byte>[] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        [Theory]
        [InlineData(new byte[] { 0x81 }, 1, 1)]
        [InlineData(new byte[] { 0x01, 0x82 }, 130, 2)]
        [InlineData(new byte[] { 0x01, 0x00, 0x80 }, 16384, 3)]
        public void DecQtyReadsGroupsUpToTheMarkedByte(byte[] d, int value, int next)
        {
            byte[] buf = new byte[] { 0xEE }.Concat(d).Concat(new byte[] { 0x05 }).ToArray();
            int f = 0;
            int p = Data.Utils.DecQty(buf, 1, ref f);
            Assert.Equal(value, f);
            Assert.Equal(next + 1, p);
        }

        [Theory]
        [InlineData(new byte[] { 0x81, 0x05 }, 261, 2)]
        [InlineData(new byte[] { 0x80, 0xFF }, 255, 2)]
        [InlineData(new byte[] { 0x01, 0x80, 0x39 }, 32825, 3)]
        public void DecPriceAddsTheByteAfterTheGroups(byte[] d, int value, int next)
        {
            int f = 0;
            int p = Data.Utils.DecPrice(d, 0, ref f);
            Assert.Equal(value, f);
            Assert.Equal(next, p);
        }

        [Fact]
        public void ProcessDataStoresCloseTradeAndBestForTheSymbol()
        {
            const int tok = 1001;
            Data.DataReq.ProcessData(Msg(
                Tag('C'), Q(tok), P(10000),
                Tag('T'), Q(tok), new byte[] { 0x7E, 0x90 }, P(10250), Q(75), Q(1000),
                Tag('B'), Q(tok), P(10245), Q(50), P(10255), Q(60)));

            Assert.Equal("100.00", Data.Symbol.Value(tok, "CLOSE"));
            Assert.Equal("102.50", Data.Symbol.Value(tok, "PRICE"));
            Assert.Equal("75", Data.Symbol.Value(tok, "QTY"));
            Assert.Equal("1000", Data.Symbol.Value(tok, "VOL"));
            Assert.Equal("+", Data.Symbol.Value(tok, "TK"));     // first trade ticks against the close
            Assert.Equal("2.50", Data.Symbol.Value(tok, "NC"));  // change from the close
            Assert.Equal("102.45", Data.Symbol.Value(tok, "BP"));
            Assert.Equal("50", Data.Symbol.Value(tok, "BQ"));
            Assert.Equal("102.55", Data.Symbol.Value(tok, "AP"));
            Assert.Equal("60", Data.Symbol.Value(tok, "AQ"));
            Assert.Equal(1, Data.Trades.Count(tok));
        }

        [Fact]
        public void TradedValueIsTheAveragePriceTimesTheVolume()
        {
            const int tok = 1005;
            Data.DataReq.ProcessData(Msg(
                Tag('W'), Q(tok), P(10000),
                Tag('T'), Q(tok), new byte[] { 0x7E, 0x90 }, P(10250), Q(75), Q(1000)));

            Assert.Equal("100000.00", Data.Symbol.Value(tok, "TVAL"));
        }

        [Fact]
        public void ProcessDataNamesAnIndexAndStoresItsValue()
        {
            const int pos = 57;
            Data.DataReq.ProcessData(Msg(
                Tag('I'), Q(pos), Text(" Test Index 57 \n"),
                Tag('c'), Q(pos), P(1200000),
                Tag('i'), Q(pos), P(1234567)));

            Assert.Equal("Test Index 57", Data.Index.IndexName(pos));
            Assert.Equal(pos, Data.Index.IndexPosition("TEST INDEX 57"));
            Assert.Equal("12345.67", Data.Index.Value(pos, "IndexTicks"));
            Assert.Equal("345.67", Data.Index.Value(pos, "Change"));
            Assert.Equal(1, Data.Index.ICount("test index 57"));
        }

        // Depth of a token no window watches is read past whole, so the record after it is read
        // from its own tag (the first bid price ends in the byte 'I').
        [Fact]
        public void ProcessDataReadsTheRecordAfterTheDepthOfAnUnwatchedToken()
        {
            const int pos = 59;
            var depth = new List<IEnumerable<byte>> { Tag('P'), Q(4242), Q(900), Q(800) };
            for (int j = 0; j < 5; j++)
                depth.AddRange(new[] { new byte[] { 0 }, P(0x6400 + 'I' - 5 * j), Q(61), Q(1), P(25700 + 5 * j), Q(20), Q(2) });
            depth.Add(Msg(Tag('I'), Q(pos), Text(" Depth Follower \n")));
            Data.DataReq.ProcessData(Msg(depth.ToArray()));

            Assert.Equal("Depth Follower", Data.Index.IndexName(pos));
        }

        // Breadth: level, advances as a feed integer, two spare bytes, then volume and value as
        // text ending in ';'.
        [Fact]
        public void ProcessDataStoresTheVolumeAndValueOfABreadthRecord()
        {
            Data.DataReq.ProcessData(Msg(Tag('X'), Tag('F'), Tag('Z'), Q(5), new byte[] { 0, 0 }, Text("123;456;")));

            Data.MB.MBData z = Data.MB.GetMBValues['F']['Z'];
            Assert.Equal(5, z.point);
            Assert.Equal(123d, z.vol);
            Assert.Equal(456d, z.val);
        }

        [Fact]
        public void ANewDayResetsSymbolsAndSequencesAndDropsTheRestOfTheReply()
        {
            const int tok = 1002;
            const int day = 24000 * 86400;
            Data.DataReq.ProcessData(Msg(Tag('d'), Q(day)));
            Data.DataReq.ProcessData(Msg(
                Tag('S'), Q(7), Q(42),
                Tag('C'), Q(tok), P(20000),
                Tag('T'), Q(tok), new byte[] { 0, 10 }, P(20100), Q(1), Q(1)));
            Assert.Equal("201.00", Data.Symbol.Value(tok, "PRICE"));
            Assert.Contains("tbjNSEl7n42c", Data.DataReq.MkReq("NSE"));

            Data.DataReq.ProcessData(Msg(
                Tag('d'), Q(day + 86400),
                Tag('T'), Q(tok), new byte[] { 0, 11 }, P(20200), Q(1), Q(2)));

            Assert.Equal("0.00", Data.Symbol.Value(tok, "PRICE"));
            Assert.Equal("0.00", Data.Symbol.Value(tok, "CLOSE"));
            Assert.Contains("tbjNSEl0n0c", Data.DataReq.MkReq("NSE"));
        }

        [Fact]
        public void MkReqAsksForValuesTradesAndUserSequenceOfTheSegment()
        {
            Data.DataReq.ProcessData(Msg(Tag('S'), Q(3), Q(9), Tag('V'), Q(5)));
            string user = LoginManager.UserName;

            string req = Data.DataReq.MkReq("CDS");
            // best-price and depth requests of other windows' tokens may come between and after
            Assert.StartsWith("1cvbjCDSi5ctbjCDSl3n9c", req);
            Assert.Contains("wbj" + user + "l3k9c", req);
            Assert.Equal("", Data.DataReq.MkReq(""));
        }

        [Fact]
        public void MkReqSendsABestFutureFirstWithoutThenWithSequences()
        {
            Data.DataReq.ProcessData(Msg(Tag('S'), Q(3), Q(9)));
            Data.DataReq.BestFutDic[1002] = false;
            try
            {
                Assert.Contains("q1002ososc", Data.DataReq.MkReq("NSE"));
                Assert.Contains("q1002l3n9c", Data.DataReq.MkReq("NSE"));
            }
            finally
            {
                Data.DataReq.BestFutDic.Remove(1002);
            }
        }

        [Fact]
        public void ScripMasterKeepsValidLinesAndDropsExpiredAndMalformedOnes()
        {
            Assert.Equal(1001, Symbols.Symbols.Token(1, "ACME", "EQ"));
            Assert.Equal("ACME LTD", Symbols.Symbols.Name(1001));   // the first line of a token wins
            Assert.Equal("ACME", Symbols.Symbols.Ticker(1002));
            Assert.Equal(new List<int> { 1002 }, Symbols.Symbols.UnderlyingFutures(1001));
            Assert.Contains(1001, Symbols.Symbols.CashTokens());

            Assert.False(Symbols.Symbols.Exist(1003));   // expired
            Assert.False(Symbols.Symbols.Exist(1005));   // lot size 0
            Assert.False(Symbols.Symbols.Exist(1006));   // decimal locator 0
            Assert.False(Symbols.Symbols.Exist(1007));   // fewer than 21 fields
            Assert.Equal(0, Symbols.Symbols.Token(1, "ZERO", "EQ"));
        }

        // A saved watch list's expired near future with no underlying (0) is skipped; the next list
        // still gets the current near future of its expired one's underlying.
        [Fact]
        public void RolloverSkipsAnExpiredFutureWithoutUnderlyingAndRollsTheOthers()
        {
            var userPath = typeof(LoginManager).GetField("_userPath", BindingFlags.NonPublic | BindingFlags.Static);
            object saved = userPath.GetValue(null);
            string dir = Path.Combine(Path.GetTempPath(), "RolloverTests") + Path.DirectorySeparatorChar;
            userPath.SetValue(null, dir);
            try
            {
                string df = Path.Combine(LoginManager.UserPath, "NearStrikePriceToken.dat");
                var lists = new Dictionary<string, List<int>> { { "a", new List<int> { 2000900 } }, { "b", new List<int> { 2000003 } } };
                var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                using (var fs = File.Create(df))
                    bf.Serialize(fs, lists);
                // The contract month reads 0 in a master of fewer than 19 tokens, so cash lines fill it.
                using (new ServerAnswersFixture(new[]
                {
                    "NSE|2000900|0|NOUND|NO UNDERLYING|FUTIDX|NSEFO|XX|0.00|500|XX|19990128|N|FUTSTK|2|2000900|EQ|2|1|0.05|1",
                    "NSE|2000003|1000001|ALPHA|ALPHA INDUSTRIES LTD|FUTIDX|NSEFO|XX|0.00|500|XX|19990128|N|FUTSTK|2|2000003|EQ|2|1|0.05|1",
                }.Concat(Enumerable.Range(1000100, 12).Select(t => "NSE|" + t + "|" + t + "|F" + t + "|FILL|NSE|CM|EQ|0.00|1||99991231|N|EQ|1|" + t + "|EQ|1|0|0.05|1")).ToArray()))
                {
                }
                using (var fs = File.OpenRead(df))
                    lists = (Dictionary<string, List<int>>)bf.Deserialize(fs);
                Assert.Equal(new[] { 2000003, 2000001 }, lists["b"]);
            }
            finally
            {
                userPath.SetValue(null, saved);
                Directory.Delete(dir, true);
            }
        }

        [Theory]
        [InlineData(1001, 12345d, "123.45")]
        [InlineData(1004, 831234d, "83.1234")]
        public void ScripMasterDecimalLocatorPicksThePriceScale(int token, double value, string text)
        {
            Assert.Equal(text, Symbols.Symbols.FormatPriceForSegment(token, value));
        }

        private static string FolderOf(System.Type t)
        {
            string dir = (string)t.GetField("path", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void LiveScannerDataReadsStockIndexAndEarningsLines()
        {
            string fields = "101|99|105|97|110|90|120|80|150.00|70.00|20260105|20250310|12.5|4.2|20|1.1|31.5|18.2|"
                          + "200.00|10.00|20240101|20010101|100.5|95.5|90.5|85.5|12000|15000|2.1|3.4";
            File.WriteAllLines(FolderOf(typeof(ExData.LiveScannerData)) + "1.txt", new[]
            {
                "T|1001|" + fields,
                "I|Test Index 57|" + fields.Replace("150.00", "18000.00"),
                "E|1001|12.5|FY26Q1",
                "T|1002|too|few|fields",
            });
            ExData.LiveScannerData.LoadData();

            Assert.True(ExData.LiveScannerData.IsTokenAvailable(1001));
            Assert.False(ExData.LiveScannerData.IsTokenAvailable(1002));
            Assert.Null(ExData.LiveScannerData.GetLSItems(1002));
            Assert.Equal("150.00", ExData.LiveScannerData.GetW52High(1001));
            Assert.Equal("18000.00", ExData.LiveScannerData.GetW52High("TEST INDEX 57"));
            Assert.Equal("20010101", ExData.LiveScannerData.GetAllTimeLowDate(1001));
            Assert.Equal(95.5, ExData.LiveScannerData.GetMovingAvg(1001, 50));
            Assert.Equal(0, ExData.LiveScannerData.GetMovingAvg(1001, 20));
            Assert.Equal(15000, ExData.LiveScannerData.GetAvgDailyVol30(1001));
            Assert.Equal("12.50", ExData.LiveScannerData.GetEPSValue(1001));
            Assert.Equal("-", ExData.LiveScannerData.GetEPSValue(1004));
        }

        [Fact]
        public void EODDatasReadsPreviousDayRecordsByTokenNameAndKey()
        {
            File.WriteAllLines(FolderOf(typeof(ExData.EODDatas)) + "1.txt", new[]
            {
                "D|20261211",
                "T|1001|100|110|95|105.5|250000|120000|5.5|5.49|0|0|110000",
                "N|Test Index 57|18000|18200|17900|18100|0|0|100|0.56|0|0|0",
                "R|ACME,EQ|130|80|105.5|5000000",
                "M|ACMEEQ|90|95|100|105|110",
                "V|ACMEEQ|YHH|||D|123.25",
                "F|Market closed higher",
            });
            ExData.EODDatas.LoadData();

            Assert.Equal(105.5, ExData.EODDatas.GetPDayClose(1001));
            Assert.Equal(120000, ExData.EODDatas.GetPDayGDD(1001));
            Assert.Equal(0, ExData.EODDatas.GetPDayClose(1004));
            Assert.Equal(18200, ExData.EODDatas.GetPDayHigh("test index 57"));
            Assert.Equal(new List<int> { 1001 }, ExData.EODDatas.GetEODMktData(1));
            Assert.Equal("20261211", ExData.EODDatas.GetLTDfromEODfile(1));
            Assert.Equal(80f, ExData.EODDatas.Get(1, "ACME,EQ").low);
            Assert.Null(ExData.EODDatas.Get(2, "ACME,EQ"));
            Assert.Equal("100", ExData.EODDatas.GetMRSdata(1, "ACMEEQ").pp);
            Assert.Equal("\0", ExData.EODDatas.GetMRSdata(1, "NONE").pp);
            Assert.Equal(123.25f, ExData.EODDatas.GetRSValues(1, "ACMEEQ", "YHH||", 'D', 1001));
            Assert.Equal(0f, ExData.EODDatas.GetRSValues(1, "ACMEEQ", "YHH||", 'W', 1001));
            Assert.Equal("Market closed higher\n", ExData.EODDatas.newflash);
        }

        [Theory]
        [InlineData(100, 100, 0.0, 365.25, 7.965567, 0, 0.20)]     // call
        [InlineData(100, 110, 0.05, 182.625, 12.871184, 1, 0.30)]  // put
        public void ImpliedVolatilityRecoversTheVolatilityOfABlackScholesPremium(
            double spot, double strike, double rate, double days, double premium, int type, double vol)
        {
            double iv = Data.ImpliedVolatilityCalc.GetImpliedVolatility(spot, strike, rate, days, premium, 0.0, type);
            Assert.InRange(iv, vol - 0.001, vol + 0.001);
        }

        // The index lists a start saves (Mono writes the case-blind name map's comparer as
        // System.OrdinalComparer) load at the next start, where an unchanged association ("X")
        // leaves the saved names in place.
        [Fact]
        public void SavedIndexListsLoadAtTheNextStart()
        {
            var msi = typeof(Symbols.SIMap).GetField("MsiData", BindingFlags.NonPublic | BindingFlags.Static);
            var path = typeof(Symbols.SIMap).GetField("Path", BindingFlags.NonPublic | BindingFlags.Static);
            var data = (Symbols.SIData[])msi.GetValue(null);
            Symbols.SIData saved = data[1];
            string savedPath = (string)path.GetValue(null);
            string dir = Path.Combine(Path.GetTempPath(), "SIMapTests");
            Directory.CreateDirectory(dir);
            path.SetValue(null, Path.Combine(dir, "MsiData"));
            try
            {
                data[1] = null;
                Symbols.SIMap.IdxInit(1, "FUT_NSE_IND^ACMEIDX\t9");
                Symbols.SIMap.UpdateAssociation(1, new[] { "ACMEIDX\tACME\tEQ" });
                Assert.Equal(new List<int> { 1001 }, Symbols.SIMap.MappedTokensList(1, "ACMEIDX"));

                data[1] = null;
                Symbols.SIMap.IdxInit(1, "NOT_INITIALISED");
                Symbols.SIMap.UpdateAssociation(1, new[] { "X" });
                Assert.Equal(new[] { "ACMEEQ" }, data[1].siData.Values.Single());
                // The names saved in upper case map to their tokens again.
                Assert.Equal(new[] { 1001 }, Symbols.SIMap.MappedTokens(1, "ACMEIDX"));
            }
            finally
            {
                data[1] = saved;
                path.SetValue(null, savedPath);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void GroupFilesFileTokensBySectorAndPeerGroupWithTheirDetails()
        {
            Assert.Equal(7, Symbols.Groups.SectorId(1, "BANKS"));
            Assert.Equal(new List<int> { 1001 }, Symbols.Groups.SectorialList(1, "BANKS"));
            Assert.Equal(new List<int> { 1001 }, Symbols.Symbols.PeerGroupList(1, 3));
            Assert.Equal(3, Symbols.Symbols.PeerGroupId(1, 1001));
            Assert.Equal(new List<int> { 1001 }, Symbols.Groups.BSEGroupList(1, "A"));
            Assert.Equal("500001", Symbols.Symbols.BSEScripCode(1, "ACME"));
            Assert.Equal("500002", Symbols.Symbols.BSEScripCode(1, "NOSUCH"));  // codes need no token
            Assert.Equal("", Symbols.Groups.GetIsinNumber(1, "NOSUCH"));        // details do
            Assert.Equal("INE000A01010", Symbols.Groups.GetIsinNumber(1, "ACME"));
            Assert.Equal("10.00", Symbols.Groups.GetFaceValue(1, "ACME"));
            Assert.Equal("ACME.NS", Symbols.Symbols.ReusterCode(1, "ACME"));
            Assert.Equal("", Symbols.Symbols.BSEScripCode(1, "SHORT"));         // under 9 fields
        }
    }
}
