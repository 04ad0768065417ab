using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs code on an STA thread and closes every dialog it shows (ConfirmBox, MessageBox),
    /// keeping the texts each one showed; a form the answer takes is left to it.
    /// </summary>
    static class LoginNewsUi
    {
        public static T Run<T>(Func<T> action, List<string> shown, Func<Form, bool> answer = null)
        {
            T result = default(T);
            Exception error = null;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Visible)
                            continue;
                        lock (shown)
                            shown.Add(string.Join(" ", Texts(f)));
                        if (answer == null || !answer(f))
                            f.Close();
                    }
                };
                timer.Start();
                try { result = action(); }
                catch (Exception ex) { error = ex; }
                timer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(120000), "the code under test did not return");
            if (error != null)
                throw new Exception("failed on the UI thread", error);
            return result;
        }

        static IEnumerable<string> Texts(Control c)
        {
            if (!string.IsNullOrEmpty(c.Text))
                yield return c.Text;
            foreach (Control child in c.Controls)
                foreach (string t in Texts(child))
                    yield return t;
        }
    }

    [Collection("LoginNewsUi")]
    public class LoginNewsAuthenticationTests
    {
        const string Head = "01OK\n02trader1\n04100\n0520301231\n0620240315\n";
        const string Exchanges = "081,NSE,1,1,1,1,0\n082,BSE,1,1,1,0\n";
        const string Servers = "09127.0.0.1:8082,127.0.0.1:8082\n10127.0.0.1:8083,127.0.0.1:8084\n";

        static bool Authenticate(string answer, List<string> shown)
        {
            return LoginNewsUi.Run(() => Login.UsersControl.GetAuthentication(answer, new Login.Login()), shown);
        }

        [Fact]
        public void PaidAccountWithExchangesAndServersIsLoggedIn()
        {
            var shown = new List<string>();
            string answer = Head + "03" + LoginManager.SystemProduct + "\n" + Exchanges + Servers + "111,2\n";

            bool ok = Authenticate(answer, shown);

            Assert.Empty(shown);
            Assert.True(ok);
            Assert.Equal("trader1", LoginManager.UserName);
            Assert.Equal(new[] { "1,NSE,1,1,1,1,0", "2,BSE,1,1,1,0" }, LoginManager.Exchanges);
            Assert.Equal(new[] { "127.0.0.1:8082", "127.0.0.1:8082" }, LoginManager.DADIPs);
            Assert.Equal(new[] { "127.0.0.1:8083", "127.0.0.1:8084" }, LoginManager.CFSIPs);
            // The tick queries and the heartbeat go to the session's publisher.
            Assert.Equal("127.0.0.1:8083", LoginManager.CurrentPubIP);
            Assert.True(UC.IsActiveMarket(1));
        }

        [Theory]
        [InlineData("unpaid", "payment")]
        [InlineData("no exchange", "not authorized to access exchanges")]
        [InlineData("one server", "Server problem")]
        [InlineData("empty", "Authentication problem")]
        public void IncompleteOrUnpaidAnswersAreRefused(string kind, string message)
        {
            string paid = "03" + LoginManager.SystemProduct + "\n";
            string answer;
            switch (kind)
            {
                case "unpaid":
                    // A product below this program's own has not been paid for.
                    answer = Head + "03A\n" + Exchanges + Servers + "111,2\n";
                    break;
                case "no exchange":
                    answer = Head + paid + Servers + "111,2\n";
                    break;
                case "one server":
                    answer = Head + paid + Exchanges + "09127.0.0.1:8082\n10127.0.0.1:8083,127.0.0.1:8084\n111,2\n";
                    break;
                default:
                    answer = "";
                    break;
            }
            var shown = new List<string>();

            bool ok = Authenticate(answer, shown);

            Assert.False(ok);
            Assert.Contains(shown, s => s.Contains(message));
        }
    }

    public class LoginNewsTickRecordTests : IClassFixture<ScripMasterFixture>
    {
        static readonly Type Request = typeof(DradeVel.TickData).Assembly.GetType("DradeVel.Request");

        static List<DradeVel.TickData> Decode(string method, byte[] data, ref int prevVol)
        {
            var args = new object[] { data, prevVol, "22" };
            var ticks = (List<DradeVel.TickData>)Request.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            prevVol = (int)args[1];
            return ticks;
        }

        static IEnumerable<byte> Be(int value, int size)
        {
            for (int i = size - 1; i >= 0; i--)
                yield return (byte)(value >> (8 * i));
        }

        [Fact]
        public void TenByteRecordsGiveTheVolumeRiseAndIgnoreATrailingPart()
        {
            var data = new List<byte>();
            data.AddRange(Be(258, 2).Concat(Be(12345, 4)).Concat(Be(530, 4)));
            data.AddRange(Be(260, 2).Concat(Be(12340, 4)).Concat(Be(600, 4)));
            data.AddRange(new byte[] { 1, 2, 3 });
            int prevVol = 500;

            var ticks = Decode("TProcess", data.ToArray(), ref prevVol);

            Assert.Equal(new[] { "258:12345:30", "260:12340:70" },
                ticks.Select(t => t.time + ":" + t.tprice + ":" + t.qty).ToArray());
            Assert.Equal(600, prevVol);
        }

        [Fact]
        public void SixteenByteRecordsAreFourBigEndianIntsWithTheVolumeAsSent()
        {
            var data = new List<byte>();
            data.AddRange(Be(33000, 4).Concat(Be(2450050, 4)).Concat(Be(120, 4)).Concat(Be(-15, 4)));
            data.AddRange(Be(33060, 4).Concat(Be(2450100, 4)).Concat(Be(75, 4)).Concat(Be(40, 4)));
            int prevVol = 999;

            var ticks = Decode("TProcessN", data.ToArray(), ref prevVol);

            Assert.Equal(new[] { "33000:2450050:120:-15", "33060:2450100:75:40" },
                ticks.Select(t => t.time + ":" + t.tprice + ":" + t.qty + ":" + t.openint).ToArray());
            Assert.Equal(75, prevVol);
        }

        // A chart opened again on a token already polled, after its tick file is gone (market
        // open deletes the folder), asks the server for the history; when that request fails the
        // token is still polled.
        [Fact]
        public void AFailedReloadOfAPolledTokenLeavesItPolled()
        {
            const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Static;
            const string token = "1002";
            Type trades = typeof(DradeVel.Trades);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(trades.TypeHandle);
            string cache = (string)trades.GetField("Path", Any).GetValue(null) + token + ".txt";
            var polled = (Dictionary<string, bool>)trades.GetField("TokStartTq", Any).GetValue(null);
            string ip = LoginManager.CurrentPubIP;
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(cache));
            System.IO.File.WriteAllLines(cache, new[] { "12000*10000*5*0" });
            try
            {
                DradeVel.Trades.InitTokenForChart(token);
                System.IO.File.Delete(cache);
                // No tick server listens there.
                LoginManager.CurrentPubIP = "127.0.0.1:" + FeedServerFixture.FreePort();

                DradeVel.Trades.InitTokenForChart(token);

                Assert.True(polled[token]);
            }
            finally
            {
                LoginManager.CurrentPubIP = ip;
                DradeVel.Trades.RemoveToken(token);
                System.IO.File.Delete(cache);
            }
        }
    }

    public class LoginNewsLineTests
    {
        [Fact]
        public void NewsLinesAreIndexedByTheirScripCodeInArrivalOrder()
        {
            MethodInfo index = typeof(WelroZo.DowJonesNewsReq).GetMethod("BSECodeNEWS", BindingFlags.NonPublic | BindingFlags.Static);
            string a = "101\tK1\tHeadline A\tx\t20240315\t10:30\t900325\tALLBSEENGLISHNEWS";
            string b = "102\tK2\tHeadline B\tx\t20240315\t10:31\t900325\tFINANCEHEADLINESNEWS";
            string[] skipped =
            {
                "103\tK3\tZero code\tx\t20240315\t10:32\t0\tX",
                "104\tK4\tSeven fields\tx\t20240315\t10:33\t900112",
                "105\tK5\tText code\tx\t20240315\t10:34\tABC\tX",
                "",
            };

            foreach (string line in new[] { a }.Concat(skipped).Concat(new[] { b }))
                index.Invoke(null, new object[] { line });

            Assert.Equal(new[] { a, b }, WelroZo.DowJonesNewsReq.DowJonesScripCode(900325));
            Assert.False(WelroZo.DowJonesNewsReq.IsDowJonesScripCode(900112));
            Assert.Null(WelroZo.DowJonesNewsReq.DowJonesScripCode(900113));
        }
    }

    [Collection("LoginNewsUi")]
    public class LoginNewsFormTests
    {
        [Fact]
        public void ReceivedNewsLinesGoToTheAllTabAndTheirCategoryTabs()
        {
            string a = "201\tKEY201\tMarkets rise\tx\t20240315\t10:30\t500325\tFINANCEHEADLINESNEWS,BSEINSTITUTIONALCORPORATENEWS";
            string b = "202\tKEY202\tClose firm\tx\t20240316\t15:40\t500112\tFINANCEINDMARKETCLOSINGCOMMENTSENG";
            WelroZo.DowJonesNewsReq.AllNews.Add(a);
            WelroZo.DowJonesNewsReq.AllNews.Add(b);
            var shown = new List<string>();

            var rows = LoginNewsUi.Run(() =>
            {
                var news = new WelroZo.DowJonesNews();
                typeof(WelroZo.DowJonesNews).GetMethod("UpdateNews", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(news, null);
                Func<string, string, string[]> grid = (name, keyColumn) =>
                    ((DataGridView)news.Controls.Find(name, true)[0]).Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells[0].Value + "|" + r.Cells[keyColumn].Value + "|" + r.Cells[2].Value).ToArray();
                return new[]
                {
                    grid("dgvNews", "ALLBSEENGLISHNEWS"),
                    grid("dgvheadlines", "FINANCEHEADLINESNEWS"),
                    grid("dgvBSEpress", "BSEINSTITUTIONALCORPORATENEWS"),
                    grid("dgvclocingmarketcomments", "FINANCEINDMARKETINDIAECONOMIC"),
                    grid("dgvtechanalysis", "ALLFINANCEMARKETEXCHTECHNICAL"),
                };
            }, shown);

            string ra = new DateTime(2024, 3, 15).ToString("dd-MMM-yyyy") + "\n10:30|KEY201|Markets rise";
            string rb = new DateTime(2024, 3, 16).ToString("dd-MMM-yyyy") + "\n15:40|KEY202|Close firm";
            // The newest line is on top.
            Assert.Equal(new[] { rb, ra }, rows[0]);
            Assert.Equal(new[] { ra }, rows[1]);
            Assert.Equal(new[] { ra }, rows[2]);
            Assert.Equal(new[] { rb }, rows[3]);
            Assert.Empty(rows[4]);
        }

        // The lines the request class fetches from the data-server stand-in fill the news
        // window: date and time, story key and headline each in its own cell, the category tab
        // as coded; the key then fetches the story.
        [Fact]
        public void StandInNewsFillTheWindowsColumnsAndTheKeyFetchesTheStory()
        {
            const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Static;
            FieldInfo murl = typeof(WelroZo.DowJonesNewsReq).GetField("murl", Any);
            object dataServer = murl.GetValue(null);
            var earlier = WelroZo.DowJonesNewsReq.AllNews.ToList();
            int port = FeedServerFixture.FreePort();
            System.Diagnostics.Process server = FeedServerFixture.StartStandIn("DataServer.exe", port, "--ports");
            try
            {
                murl.SetValue(null, "http://127.0.0.1:" + port);
                string reply = (string)typeof(WelroZo.DowJonesNewsReq).GetMethod("NewsCheck", Any).Invoke(null, new object[] { "0" });
                WelroZo.DowJonesNewsReq.AllNews.Clear();
                WelroZo.DowJonesNewsReq.AllNews.AddRange(reply.Split('\n'));

                var rows = LoginNewsUi.Run(() =>
                {
                    var news = new WelroZo.DowJonesNews();
                    typeof(WelroZo.DowJonesNews).GetMethod("UpdateNews", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(news, null);
                    return new[] { "dgvNews", "dgvBSEpress" }.Select(n => ((DataGridView)news.Controls.Find(n, true)[0]).Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray()).ToArray();
                }, new List<string>());

                // The newest line is on top; ALPHA's is the first of the data.
                string[] alpha = rows[0].Last();
                Assert.Equal("Alpha Industries wins export order", alpha[2]);
                Assert.Matches(@"^\d\d-\w+-\d{4}\n10:05$", alpha[0]);
                Assert.Equal(new[] { alpha[2] }, rows[1].Select(r => r[2]));
                Assert.Contains("export order for engineering goods", WelroZo.DowJonesNewsReq.DetailedNews(alpha[1]));
            }
            finally
            {
                server.Kill();
                server.Dispose();
                murl.SetValue(null, dataServer);
                WelroZo.DowJonesNewsReq.AllNews.Clear();
                WelroZo.DowJonesNewsReq.AllNews.AddRange(earlier);
                // The stories kept on disk go, as at market open.
                typeof(WelroZo.DowJonesNewsReq).GetMethod("MarketOpen", Any).Invoke(null, new object[] { null });
            }
        }
    }

    [Collection("LoginNewsUi")]
    public class LoginNewsSymbolTests : IClassFixture<ScripMasterFixture>
    {
        // A symbol's news tab lists the lines of its scrip code; the first row's story, kept
        // from an earlier fetch, shows in the story box.
        [Fact]
        public void ASymbolsNewsTabShowsTheStoryOfTheSelectedHeadline()
        {
            const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Static;
            // ACME's scrip code in the fixture's group file is 500001.
            typeof(WelroZo.DowJonesNewsReq).GetMethod("BSECodeNEWS", Any).Invoke(null, new object[] {
                "301\tKEY30100\tAcme wins an order\tx\t20240315\t10:30\t500001\tFINANCEHEADLINESNEWS" });
            string news = (string)typeof(WelroZo.DowJonesNewsReq).GetField("path", Any).GetValue(null);
            System.IO.Directory.CreateDirectory(news + "KEY30100");
            System.IO.File.WriteAllBytes(news + "KEY30100\\News.txt", System.Text.Encoding.Unicode.GetBytes("Acme has won an export order."));
            try
            {
                string story = LoginNewsUi.Run(() =>
                {
                    using (var host = new Form())
                    {
                        var symNews = new WelroZo.SymNews(1001);
                        host.Controls.Add(symNews);
                        host.Show();
                        return symNews.Controls.Find("txtDetailedNews", true)[0].Text;
                    }
                }, new List<string>(), f => f.Controls.OfType<WelroZo.SymNews>().Any());

                Assert.Equal("Acme has won an export order.", story);
            }
            finally
            {
                // The stories kept on disk go, as at market open.
                typeof(WelroZo.DowJonesNewsReq).GetMethod("MarketOpen", Any).Invoke(null, new object[] { null });
            }
        }
    }
}
