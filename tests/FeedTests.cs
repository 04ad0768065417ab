using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core;
using WL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the feed stand-in (bin/Feed.exe under mono) on a free port of this machine, and
    /// stops it after the class.
    /// </summary>
    public class FeedServerFixture : IDisposable
    {
        public readonly int Port;
        private readonly Process _server;

        public FeedServerFixture()
        {
            Port = FreePort();
            _server = StartStandIn("Feed.exe", Port);
        }

        /// <summary>
        /// Starts a stand-in of bin/ under mono on the port (given with its port option), and
        /// answers once it takes connections.
        /// </summary>
        public static Process StartStandIn(string exeName, int port, string portOption = "--port")
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));
            string exe = Path.Combine(root, "bin", exeName);
            Assert.True(File.Exists(exe), exe + " is not built");
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + portOption + " " + port)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
            });
            // Ready when it takes connections.
            DateTime until = DateTime.Now.AddSeconds(20);
            while (true)
            {
                try
                {
                    using (var c = new TcpClient()) c.Connect(IPAddress.Loopback, port);
                    return server;
                }
                catch (SocketException)
                {
                    if (DateTime.Now > until || server.HasExited) throw;
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Runs one of the start's downloads (SDManager's static method of that name) against a
        /// data-server stand-in of its own, with the user-wide folder pointed at the one above the
        /// store's folder, so the file lands where the store reads it; both are put back after.
        /// </summary>
        public static void DownloadFromDataServer(string method, object[] args, string storeFolder)
        {
            const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
            // The start's addresses, which SDManager reads first (a class run on its own has none).
            if (LoginManager.DADIPs == null) LoginManager.DADIPs = new[] { "127.0.0.1" };
            FieldInfo curl = typeof(Prog.SDManager).GetField("Curl", Any);
            object dataServer = curl.GetValue(null);
            string allUsers = LoginManager.AllUsersPath;
            int port = FreePort();
            Process server = StartStandIn("DataServer.exe", port, "--ports");
            try
            {
                curl.SetValue(null, "http://127.0.0.1:" + port);
                LoginManager.AllUsersPath = storeFolder.Substring(0, storeFolder.TrimEnd('\\').LastIndexOf('\\'));
                typeof(Prog.SDManager).GetMethod(method, Any).Invoke(null, args);
            }
            finally
            {
                server.Kill();
                server.Dispose();
                curl.SetValue(null, dataServer);
                LoginManager.AllUsersPath = allUsers;
            }
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            try
            {
                if (!_server.HasExited) _server.Kill();
                _server.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            _server.Dispose();
        }
    }

    /// <summary>
    /// The live feed through the program's own code: Net.HTTPHandler sends DataReq.MkReq's request
    /// for the active market to the feed address and hands the answer to DataReq.ProcessData. Each
    /// test sets the state a login leaves (user, feed addresses, market 1 active) and puts the
    /// earlier values back.
    /// </summary>
    public class FeedTests : IClassFixture<FeedServerFixture>, IDisposable
    {
        private const int Alpha = 1000001;   // a cash instrument of market 1 in the stand-in's data
        private readonly FeedServerFixture _fx;
        private readonly string _user = LoginManager.UserName;
        private readonly string[] _cfs = LoginManager.CFSIPs;
        private readonly int _freq = LoginManager.UpdateFrequency;
        private readonly List<int> _active;
        private readonly List<int> _subscribed;
        private readonly bool _viewList = TList.isviewlist;
        private readonly List<string> _dates = LoginManager.TradingDates;
        private static readonly System.Collections.Hashtable Events = (System.Collections.Hashtable)typeof(EventManager)
            .GetField("ht", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // These tests make the feed fail; the frame's status bar, when an earlier test built the
        // frame, answers that with a modal box nobody closes, which stalls the later window tests.
        private readonly object _netStatus = Events[Constants.ALL.NET_MESSAGE_INVOKE];

        public FeedTests(FeedServerFixture fx)
        {
            _fx = fx;
            if (LoginManager.Exchanges == null)
                LoginManager.Exchanges = new[] { "1,NSE" };
            _active = UC.ActiveMarket;
            // Start-up has built the scrip master before the feed starts: an empty one when no
            // other test built one.
            FieldInfo tickers = typeof(Symbols.Symbols).GetField("tickerToken", BindingFlags.NonPublic | BindingFlags.Static);
            if (tickers.GetValue(null) == null)
            {
                string allUsers = LoginManager.AllUsersPath;
                bool safe = LoginManager.IsSafeMode;
                LoginManager.AllUsersPath = Path.Combine(Path.GetTempPath(), "FeedTests");
                LoginManager.IsSafeMode = true;
                Symbols.Symbols.DoInit(new string[0], 0);
                LoginManager.AllUsersPath = allUsers;
                LoginManager.IsSafeMode = safe;
            }
            _subscribed = UC.SegmentSubscriptionList;
            LoginManager.UserName = "feeduser";
            LoginManager.UpdateFrequency = 200;
            UC.ActiveMarket = new List<int> { 1 };
            Assert.Equal("NSE", UC.GetMarketName(1));
            // The watch lists of other tests are not this test's subject.
            TList.isviewlist = false;
            Data.DataReq.Proceed = true;
            // A fresh client: no sequences, nothing stored.
            Data.DataReq.InitSeq();
            Net.NetStatus.Init();
            Events[Constants.ALL.NET_MESSAGE_INVOKE] = null;
        }

        public void Dispose()
        {
            Net.NetHandlerFactory.GetHTTPHandler().Stop();
            Net.NetStatus.Init();
            LoginManager.UserName = _user;
            LoginManager.CFSIPs = _cfs;
            LoginManager.UpdateFrequency = _freq;
            UC.ActiveMarket = _active;
            UC.SegmentSubscriptionList = _subscribed;
            TList.isviewlist = _viewList;
            Data.DataReq.InitSeq();
            LoginManager.TradingDates = _dates;
            Events[Constants.ALL.NET_MESSAGE_INVOKE] = _netStatus;
        }

        private string Here
        {
            get { return "127.0.0.1:" + _fx.Port; }
        }

        private static double Num(string s)
        {
            double v;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        /// <summary>Pumps the UI thread until the condition holds or the time is up.</summary>
        private static bool Until(Func<bool> done, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > until) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        [Fact]
        public void QuotesBestPricesDepthAndIndexValuesArriveAndRaiseTheUpdateEvents()
        {
            var symbols = new List<int>();
            int indices = 0;
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            bool onUi = true;
            EventManager.CommandEventHandler sym = o =>
            {
                lock (symbols) symbols.Add((int)o);
                onUi &= Thread.CurrentThread.ManagedThreadId == uiThread;
            };
            EventManager.CommandEventHandler idx = o => indices++;
            EventManager.Add(Command.UPDATE_SYMBOL, sym);
            EventManager.Add(UpCalls.MCode.IndicesUpdate.ToString(), idx);
            UC.SegmentSubscriptionList = new List<int> { Symbols.Symbols.Segment(Alpha) };
            Data.MBP.AddRef(Alpha);
            UIThreadSync.Init();
            try
            {
                LoginManager.CFSIPs = new[] { Here, Here };
                Net.NetHandlerFactory.GetHTTPHandler().Start(LoginManager.CFSIPs, 0, 0);

                Assert.True(Until(() => Num(Data.Symbol.Value(Alpha, "PRICE")) > 0
                    && Num(Data.MBP.Value(Alpha, 0, "BID_PRICE")) > 0
                    && Data.Index.IndexName(1) == "NIFTY 50", 20),
                    "price " + Data.Symbol.Value(Alpha, "PRICE") + ", depth " + Data.MBP.Value(Alpha, 0, "BID_PRICE") + ", index " + Data.Index.IndexName(1));

                // Read between answers, so that all values come from the same one.
                Net.NetHandlerFactory.GetHTTPHandler().Stop();
                double bid = Num(Data.Symbol.Value(Alpha, "BP")), ask = Num(Data.Symbol.Value(Alpha, "AP"));
                Assert.True(bid > 0 && bid < ask, "bid " + bid + " ask " + ask);
                Assert.InRange(Num(Data.Index.Value(1, "IndexTicks")), 15000, 21000);   // base 18250.50
                Assert.True(Num(Data.MBP.Value(Alpha, 0, "OFR_PRICE")) > Num(Data.MBP.Value(Alpha, 0, "BID_PRICE")));

                // Later answers move the market: the best quote changes and the windows hear of it.
                string quote = Data.Symbol.Value(Alpha, "BP") + "/" + Data.Symbol.Value(Alpha, "BQ") + "/" + Data.Symbol.Value(Alpha, "AQ");
                Net.NetHandlerFactory.GetHTTPHandler().Start(LoginManager.CFSIPs, 0, 0);
                Assert.True(Until(() => quote != Data.Symbol.Value(Alpha, "BP") + "/" + Data.Symbol.Value(Alpha, "BQ") + "/" + Data.Symbol.Value(Alpha, "AQ"), 20), "the quote never changed");
                Assert.True(Until(() => { lock (symbols) return symbols.Contains(Alpha); }, 5));
                Assert.True(Until(() => indices > 0, 5));
                Assert.True(onUi);
            }
            finally
            {
                Net.NetHandlerFactory.GetHTTPHandler().Stop();
                Application.DoEvents();
                EventManager.Remove(Command.UPDATE_SYMBOL, sym);
                EventManager.Remove(UpCalls.MCode.IndicesUpdate.ToString(), idx);
                Data.MBP.ReleaseRef(Alpha);
                FieldInfo f = typeof(UIThreadSync).GetField("_sync", BindingFlags.NonPublic | BindingFlags.Static);
                ((Control)f.GetValue(null)).Dispose();
                f.SetValue(null, null);
            }
        }

        [Fact]
        public void AFailedPrimaryMovesToTheSecondaryAndDisconnectPausesTheFeed()
        {
            // Nothing listens on the primary.
            LoginManager.CFSIPs = new[] { "127.0.0.1:" + FeedServerFixture.FreePort(), Here };
            Net.NetHandlerFactory.GetHTTPHandler().Start(LoginManager.CFSIPs, 0, 0);

            int seen = Data.DataReq.PBEST;
            Assert.True(Until(() => Data.DataReq.PBEST > seen, 20), "the secondary was not asked");

            Net.NetStatus.FeedConnect = false;
            Thread.Sleep(1000);   // an answer on its way may still come in
            seen = Data.DataReq.PBEST;
            Thread.Sleep(1000);
            Assert.Equal(seen, Data.DataReq.PBEST);

            // Connect starts again from the primary, and moves on to the secondary once more.
            Net.NetStatus.FeedConnect = true;
            Assert.True(Until(() => Data.DataReq.PBEST > seen, 20), "the feed did not resume");
        }
    }
}
