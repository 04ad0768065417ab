using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core;
using WL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The shared services: the feature gate, the watch lists and the feed's token list, the
    /// feed-update dispatch and the log. They keep static state, so they run one at a time.
    /// </summary>
    [Collection("CoreServices")]
    public class CoreServicesTests
    {
        private static readonly string Folder;

        static CoreServicesTests()
        {
            Folder = Path.Combine(Path.GetTempPath(), "CoreServicesTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            UserFolder.Path = Folder;
        }

        public CoreServicesTests()
        {
            UserFolder.Path = Folder;
        }

        [Fact]
        public void FeatureGateAcceptsOnlyWhatTheAnswerLists()
        {
            FeatureMaster.Populate("# features\r\nFNO\r\nMarket_Map\r\n18\r\nTotalSymbol\t50\r\nPEFO=R\r\nUserGold\t3\r\n");

            Assert.True(FeatureMaster.AcceptedSilent("FNO"));
            Assert.True(FeatureMaster.Accepted("FNO"));
            Assert.False(FeatureMaster.AcceptedSilent("TPF"));
            Assert.False(FeatureMaster.AcceptedSilent("TotalSymbol"));
            Assert.False(FeatureMaster.AcceptedSilent("# features"));
            // A numbered feature is granted by its name or by its number.
            Assert.True(FeatureMaster.AcceptedSilent(Feature.Market_Map));
            Assert.True(FeatureMaster.AcceptedSilent(Feature.Symbol_Chart));
            Assert.False(FeatureMaster.AcceptedSilent(Feature.Announcement));
            Assert.Equal(50, FeatureMaster.TotalSymbol);
            Assert.Equal('R', FeatureMaster.PEFO);
            Assert.Equal(3, FeatureMaster.UserGold);

            // A new answer replaces the old one: nothing of it is left.
            FeatureMaster.Populate("MBP");
            Assert.False(FeatureMaster.AcceptedSilent("FNO"));
            Assert.True(FeatureMaster.AcceptedSilent("MBP"));
            Assert.Equal(0, FeatureMaster.TotalSymbol);
            Assert.Equal('\0', FeatureMaster.PEFO);
            Assert.Equal(int.MaxValue, FeatureMaster.UserDiamond);
        }

        [Fact]
        public void PlanLevelLimitsWindowsToConfiguredSymbols()
        {
            FeatureMaster.Populate("SpLevel\t3\nConfiguredSymbols\t11, 12\n");
            Assert.Equal(3, FeatureMaster.TsScripsData.SpLevel);
            Assert.True(FeatureMaster.TsScripsData.IsConfiguredSymbol(12));
            Assert.False(FeatureMaster.TsScripsData.IsConfiguredSymbol(13));

            FeatureMaster.Populate("");
            Assert.Equal(0, FeatureMaster.TsScripsData.SpLevel);
            Assert.False(FeatureMaster.TsScripsData.IsConfiguredSymbol(12));
        }

        [Fact]
        public void ChartCountsGoPerSymbolAndTheKeyGoesWithTheLastChart()
        {
            FeatureMaster.UpdateChartSymbol("T.Chart", true);
            FeatureMaster.UpdateChartSymbol("T.Chart", true);
            FeatureMaster.UpdateChartSymbol("T.Chart", false);
            Assert.True(FeatureMaster.ChartSymbolDict.ContainsKey("T.Chart"));
            FeatureMaster.UpdateChartSymbol("T.Chart", false);
            Assert.False(FeatureMaster.ChartSymbolDict.ContainsKey("T.Chart"));
        }

        private static string SavedLists()
        {
            return File.ReadAllText(Path.Combine(Folder, "wl.txt"));
        }

        // J49: the broker's lists come in the file the start saves from the broker server,
        // packed, one list a line; reading it again replaces the earlier lists.
        [Fact]
        public void BrokerListsAreReadFromTheSavedBrokerData()
        {
            string file = Path.Combine(Folder, "BrokerData");
            var bkr = (Dictionary<string, List<int>>)typeof(WList).GetField("BkrItems", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var before = new Dictionary<string, List<int>>(bkr);
            try
            {
                File.WriteAllBytes(file, X.Pack.Compression.Compress("Old\t1\n"));
                WList.ReadBkrWL(file);
                File.WriteAllBytes(file, X.Pack.Compression.Compress("Picks\t1001,1003,1001\r\nFocus\t500102\r\n"));
                WList.ReadBkrWL(file);
                Assert.Equal(new[] { "Picks", "Focus" }, WList.GetBkrWL());
                Assert.Equal(new[] { 1001, 1003 }, WList.GetBrWLItems("Picks"));
                Assert.Null(WList.GetBrWLItems("Old"));
            }
            finally
            {
                bkr.Clear();
                foreach (var kv in before) bkr.Add(kv.Key, kv.Value);
            }
        }

        [Fact]
        public void WatchListsAddRemoveAndSave()
        {
            Assert.True(WList.AddWL("T.List"));
            Assert.False(WList.AddWL("T.List"));
            Assert.False(WList.AddWL(""));
            Assert.Contains("T.List", WList.GetWL());
            Assert.Contains("T.List\t", SavedLists());

            WList.AddWLItems("T.List", new List<int> { 5, 6 }, 0);
            // New tokens go after the selected one; a token already listed is not added again.
            WList.AddWLItems("T.List", new[] { 7, 5 }, 5);
            Assert.Equal(new[] { 5, 7, 6 }, WList.GetWLItems("T.List"));
            Assert.Equal(3, WList.GetWLItemsCount("T.List"));
            Assert.Contains("T.List\t5,7,6", SavedLists());

            // The caller gets a copy: changing it leaves the list alone.
            WList.GetWLItems("T.List").Clear();
            Assert.Equal(3, WList.GetWLItemsCount("T.List"));

            WList.RemoveItem("T.List", 7);
            Assert.Contains("T.List\t5,6", SavedLists());

            WList.RemoveAll("T.List");
            Assert.Empty(WList.GetWLItems("T.List"));
            Assert.Contains("T.List", WList.GetWL());

            WList.DeleteWL("T.List");
            Assert.Null(WList.GetWLItems("T.List"));
            Assert.Equal(0, WList.GetWLItemsCount("T.List"));
            Assert.DoesNotContain("T.List", SavedLists());
        }

        // Under Mono a dialog disables the open forms and its close enables them again.
        [Fact]
        public void NamingANewWatchListLeavesTheFrameEnabled()
        {
            FeatureMaster.Populate("TotalWatchList\t10\n");
            bool enabled = false;
            var thread = new Thread(() =>
            {
                var frame = new Form();
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != frame && f.Visible).ToList())
                    {
                        foreach (TextBox t in f.Controls.OfType<TextBox>())
                            t.Text = "T.Named";
                        f.DialogResult = f is InputBox ? DialogResult.OK : DialogResult.Cancel;
                    }
                };
                frame.Shown += (s, e) =>
                {
                    answer.Start();
                    new Commands.Menus.WatchListNew().Action(null);
                    enabled = frame.Enabled;
                    frame.Close();
                };
                Application.Run(frame);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(30000));

            Assert.Contains("T.Named", WList.GetWL());
            Assert.True(enabled);
            WList.DeleteWL("T.Named");
        }

        [Fact]
        public void TokenListHoldsTokensWhileAnyHolderOrViewNeedsThem()
        {
            TList.isviewlist = false;
            TList.AddToken(9001);
            TList.AddToken(9001);
            Assert.True(TList.isviewlist);
            TList.RemoveToken(9001);
            Assert.Contains(9001, TList.GetViewList());
            TList.RemoveToken(9001);
            Assert.DoesNotContain(9001, TList.GetViewList());

            WList.AddWL("T.View");
            WList.AddWLItems("T.View", new List<int> { 9003, 9002 }, 0);
            TList.BuildViewWatchList("T.Ws", 0, "T.View", "RBRC", false, false);
            List<int> list = TList.GetViewList();
            Assert.True(list.IndexOf(9002) >= 0 && list.IndexOf(9002) < list.IndexOf(9003));
            TList.BuildViewWatchList("T.Ws", 0, "T.View", "RBRC", false, true);
            WList.DeleteWL("T.View");
            Assert.DoesNotContain(9002, TList.GetViewList());
            // The feed request would otherwise send the token list next.
            TList.isviewlist = false;
        }

        [Fact]
        public void FeedUpdatesBecomeEvents()
        {
            var got = new List<string>();
            EventManager.CommandEventHandler sym = o => got.Add("sym " + o);
            EventManager.CommandEventHandler time = o => got.Add("time " + o);
            EventManager.CommandEventHandler mb = o => got.Add("mb " + o);
            EventManager.Add(Command.UPDATE_SYMBOL, sym);
            EventManager.Add(EventManager.TIME_UPDATE_COMMAND, time);
            EventManager.Add(Globals.MB, mb);
            try
            {
                UpCalls.Post((short)UpCalls.Tuple.Sy_High, 42);
                UpCalls.Post(10, 20231);
                UpCalls.Post((int)UpCalls.MCode.MktBreadthChange, 0);
            }
            finally
            {
                EventManager.Remove(Command.UPDATE_SYMBOL, sym);
                EventManager.Remove(EventManager.TIME_UPDATE_COMMAND, time);
                EventManager.Remove(Globals.MB, mb);
            }
            Assert.Equal(new[] { "sym 42", "time 20231", "mb 0" }, got);
        }

        [Fact]
        public void FeedUpdatesFromAnotherThreadRunOnTheUiThreadOnce()
        {
            var got = new List<int>();
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            bool onUi = true;
            EventManager.CommandEventHandler sym = o =>
            {
                got.Add((int)o);
                onUi &= Thread.CurrentThread.ManagedThreadId == uiThread;
            };
            EventManager.Add(Command.UPDATE_SYMBOL, sym);
            UIThreadSync.Init();
            try
            {
                var feed = new Thread(() =>
                {
                    UpCalls.Post((short)UpCalls.Tuple.Sy_Best, 7);
                    UpCalls.Post((short)UpCalls.Tuple.Sy_Best, 7);
                    UpCalls.Post((short)UpCalls.Tuple.Sy_Best, 8);
                });
                feed.Start();
                feed.Join();
                Assert.Empty(got);
                DateTime until = DateTime.Now.AddSeconds(10);
                while (got.Count < 2 && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Application.DoEvents();
            }
            finally
            {
                EventManager.Remove(Command.UPDATE_SYMBOL, sym);
                FieldInfo f = typeof(UIThreadSync).GetField("_sync", BindingFlags.NonPublic | BindingFlags.Static);
                ((Control)f.GetValue(null)).Dispose();
                f.SetValue(null, null);
            }
            Assert.Equal(new[] { 7, 8 }, got);
            Assert.True(onUi);
        }

        [Theory]
        [InlineData(1234567.89, "12,34,567.9")]
        [InlineData(-1234.5, "-1,234.5")]
        [InlineData(12.34, "12.3")]
        [InlineData(-0.01, "0.0")]
        public void IndianFormatGroupsByTwoAboveTheThousands(double value, string shown)
        {
            Assert.Equal(shown, value.To_1f_NoE_IN());
        }

        [Fact]
        public void TextConversionsToleratePoorInput()
        {
            Assert.Equal(1234.5, "1,234.5".DoubleTryParse());
            Assert.Equal(0, "n/a".DoubleTryParse());
            Assert.Equal(7, "x".ToInteger(7));
            Assert.True("1".As<bool>());
            Assert.Equal(0, "abc".As<int>());
            Assert.Equal("2024", "12/05/2024".SubstringEx(6, 10));
            Assert.Equal("", "12".SubstringEx(5, 2));
            Assert.Equal("1,234,567", 1234567L.ToString_V());
            Assert.Equal("n/a", "n/a".ToString_V());
            Assert.Matches("^" + "AB*C".WildCard() + "$", "ABXYC");
            Assert.DoesNotMatch("^" + "A.B".WildCard() + "$", "AXB");
        }

        [Fact]
        public void WebClientGivesUpAfterItsRequestTimeout()
        {
            var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                int port = ((System.Net.IPEndPoint)silent.LocalEndpoint).Port;
                var watch = System.Diagnostics.Stopwatch.StartNew();
                using (var wc = new CWC { RequestTimeout = 1000 })
                {
                    var ex = Assert.Throws<System.Net.WebException>(() => wc.DownloadData("http://127.0.0.1:" + port + "/"));
                    Assert.Equal(System.Net.WebExceptionStatus.Timeout, ex.Status);
                }
                Assert.True(watch.ElapsedMilliseconds < 10000, watch.ElapsedMilliseconds + " ms");
            }
            finally
            {
                silent.Stop();
            }
        }

        [Fact]
        public void WebClientGoesThroughTheProxyOnlyWhileItIsOn()
        {
            var proxy = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            proxy.Start();
            bool used = LoginManager.IsProxyUsed;
            System.Net.IWebProxy server = LoginManager.ProxyServer;
            try
            {
                int port = ((System.Net.IPEndPoint)proxy.LocalEndpoint).Port;
                string firstLine = null;
                var serve = new Thread(() =>
                {
                    using (var c = proxy.AcceptTcpClient())
                    using (var st = c.GetStream())
                    {
                        var r = new StreamReader(st);
                        firstLine = r.ReadLine();
                        while (!string.IsNullOrEmpty(r.ReadLine())) { }
                        byte[] answer = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
                        st.Write(answer, 0, answer.Length);
                    }
                });
                serve.Start();
                LoginManager.ProxyServer = new System.Net.WebProxy("http://127.0.0.1:" + port);
                LoginManager.IsProxyUsed = true;
                using (var wc = new CWC { RequestTimeout = 5000 })
                    Assert.Equal("ok", wc.DownString("http://proxied.invalid/x"));
                serve.Join();
                Assert.StartsWith("GET http://proxied.invalid/x", firstLine);

                // Off again: the request goes straight to its host (nothing listens there).
                LoginManager.IsProxyUsed = false;
                int closed = FeedServerFixture.FreePort();
                using (var wc = new CWC { RequestTimeout = 5000 })
                    Assert.Throws<System.Net.WebException>(() => wc.DownString("http://127.0.0.1:" + closed + "/x"));
            }
            finally
            {
                LoginManager.IsProxyUsed = used;
                LoginManager.ProxyServer = server;
                proxy.Stop();
            }
        }

        [Fact]
        public void LogAndFeatureCountsAreKeptInTheUserFolder()
        {
            AppLogs.Logs.Write(new InvalidOperationException("T.Boom"), "T.Context");
            string log = Directory.GetFiles(Folder, "Log_*.txt").Select(File.ReadAllText).Single();
            Assert.Contains("T.Context", log);
            Assert.Contains("T.Boom", log);

            AppLogs.Logs.WriteFeatureCount("T.Feature");
            AppLogs.Logs.WriteFeatureCount("T.Feature");
            string counts = Path.Combine(Folder, "FeatureCount.txt");
            Assert.Contains("T.Feature\t2", File.ReadAllText(counts));
            // Counts read back at start are added to those already made.
            AppLogs.Logs.ReadFeatureCount();
            AppLogs.Logs.UploadFile();
            Assert.Contains("T.Feature\t4", File.ReadAllText(counts));
        }

        // The export packs the user folder's .dll files into one file and the import unpacks them;
        // each case runs in a user folder of its own and puts the old one back.
        const string Packed = "T.Export<settings-file-extension>";

        static void InOwnUserFolder(Action<string> test)
        {
            FieldInfo userPath = typeof(LoginManager).GetField("_userPath", BindingFlags.NonPublic | BindingFlags.Static);
            object old = userPath.GetValue(null);
            string dir = Path.Combine(Folder, "T.User" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            userPath.SetValue(null, dir);
            try { test(dir); }
            finally { userPath.SetValue(null, old); }
        }

        [Fact]
        public void ExportPacksASettingsFileThatIsOpenElsewhere()
        {
            InOwnUserFolder(dir =>
            {
                string a = Path.Combine(dir, "a.dll"), packed = Path.Combine(Folder, Packed);
                File.WriteAllBytes(a, new byte[] { 1, 2, 3 });
                using (new FileStream(a, FileMode.Open, FileAccess.Read, FileShare.Read))
                    ExportImportUserSettings.SaveUserSettings(packed);
                File.Delete(a);
                ExportImportUserSettings.ReadUserSettings(packed);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(a));
            });
        }

        [Fact]
        public void ExportThatFailsThrowsAndLeavesNoFile()
        {
            InOwnUserFolder(dir =>
            {
                string a = Path.Combine(dir, "a.dll"), again = Path.Combine(Folder, "T.Again.bak");
                File.WriteAllBytes(a, new byte[] { 1 });
                ExportImportUserSettings.SaveUserSettings(Path.Combine(Folder, Packed));
                // Another target writes the list the first export made, which names a file since deleted.
                File.Delete(a);
                Assert.Throws<FileNotFoundException>(() => ExportImportUserSettings.SaveUserSettings(again));
                Assert.False(File.Exists(again));
            });
        }

        [Fact]
        public void ImportOfACutFileThrows()
        {
            InOwnUserFolder(dir =>
            {
                string packed = Path.Combine(Folder, Packed);
                File.WriteAllBytes(Path.Combine(dir, "a.dll"), new byte[] { 1, 2, 3 });
                ExportImportUserSettings.SaveUserSettings(packed);
                byte[] whole = File.ReadAllBytes(packed);
                File.WriteAllBytes(packed, whole.Take(whole.Length - 1).ToArray());
                Assert.Throws<EndOfStreamException>(() => ExportImportUserSettings.ReadUserSettings(packed));
            });
        }

        [Fact]
        public void BackupLeavesOutAFileOf64KbOrMoreAndTheRestComesBack()
        {
            // The data server keeps what is posted and gives it back on a get.
            byte[] kept = new byte[0];
            var http = new System.Net.HttpListener();
            int port = FeedServerFixture.FreePort();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        System.Net.HttpListenerContext ctx = http.GetContext();
                        var body = new MemoryStream();
                        ctx.Request.InputStream.CopyTo(body);
                        if (ctx.Request.HttpMethod == "POST")
                            kept = body.ToArray();
                        else
                            ctx.Response.OutputStream.Write(kept, 0, kept.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // closed at the end of the test
                }
            }) { IsBackground = true }.Start();

            string dir = Path.Combine(Folder, "T.Backup"), big = Path.Combine(dir, "big.dat"), small = Path.Combine(dir, "small.dat");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(big, new byte[70000]);
            File.WriteAllBytes(small, new byte[] { 1, 2, 3 });
            const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
            FieldInfo url = typeof(UserData).GetField("Url", Static), path = typeof(UserData).GetField("_filepath", Static);
            object oldUrl = url.GetValue(null), oldPath = path.GetValue(null);
            var shown = new List<string>();
            try
            {
                url.SetValue(null, "http://127.0.0.1:" + port + "/ClientSaveFile");
                path.SetValue(null, dir);
                LoginNewsUi.Run(() => typeof(UserData).GetMethod("post", Static).Invoke(null, null), shown);
                File.Delete(big);
                File.Delete(small);
                LoginNewsUi.Run(() => { UserData.Get(); return 0; }, shown);
            }
            finally
            {
                url.SetValue(null, oldUrl);
                path.SetValue(null, oldPath);
                http.Close();
            }

            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(small));
            Assert.False(File.Exists(big));
        }
    }
}
