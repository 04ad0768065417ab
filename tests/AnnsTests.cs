using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Anns;
using Core;
using Core.Table;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Post-login state for the announcement store: market 1 active, safe mode (no start-up
    /// fetch), addresses on this machine. Same values as the scrip master fixture, since both
    /// set the same statics.
    /// </summary>
    public class AnnsFixture : IDisposable
    {
        // The status bar's announcement link, which new announcements reach; there is no frame
        // window here, so it is taken out while these tests run.
        static readonly EventManager.CommandEventHandler StatusLink = (EventManager.CommandEventHandler)Delegate.CreateDelegate(
            typeof(EventManager.CommandEventHandler), typeof(AppFrame).GetMethod("ShowAnnocunement", BindingFlags.NonPublic | BindingFlags.Static));

        public AnnsFixture()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AppFrame).TypeHandle);
            EventManager.Remove(Constants.ALL.TOOLBAR_SHOW_ANN, StatusLink);
            LoginManager.AllUsersPath = Path.Combine(Path.GetTempPath(), "SymbolsDataTests");
            LoginManager.IsSafeMode = true;
            LoginManager.Exchanges = new[] { "1,NSE" };
            LoginManager.DataServerIP = "127.0.0.1";
            LoginManager.DADIPs = new[] { "127.0.0.1" };
            UC.BrokerMarket = new List<int> { 1 };
            UC.ActiveMarket = new List<int> { 1 };
            // The poll runs after start-up has built the scrip master; build an empty one when no
            // other test did.
            FieldInfo tickers = typeof(Symbols.Symbols).GetField("tickerToken", BindingFlags.NonPublic | BindingFlags.Static);
            if (tickers.GetValue(null) == null)
                Symbols.Symbols.DoInit(new string[0], 0);
        }

        public void Dispose()
        {
            EventManager.Add(Constants.ALL.TOOLBAR_SHOW_ANN, StatusLink);
        }
    }

    /// <summary>
    /// Runs alone, after the parallel classes, since it sets the same login statics they read.
    /// </summary>
    [CollectionDefinition("AnnsSerial", DisableParallelization = true)]
    public class AnnsSerialCollection
    {
    }

    [Collection("AnnsSerial")]
    public class AnnsTests : IClassFixture<AnnsFixture>
    {
        private static object Call(string method, params object[] args)
        {
            MethodInfo m = typeof(Announcements).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static);
            return m.Invoke(null, args);
        }

        // Runs body with the day's shared announcement store empty, and puts its records back after.
        private static void WithEmptyStore(Action body)
        {
            var store = (List<ann>)typeof(Announcements).GetField("annData", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var kept = new List<ann>(store);
            store.Clear();
            try
            {
                body();
            }
            finally
            {
                store.Clear();
                store.AddRange(kept);
            }
        }

        private static string Rec(int seq, string ticker, string headline)
        {
            // mid, lang, seq, annNo, ticker, date, time, headline, rssFlag, rssLink, category
            return string.Join("\t", new[] { "1", "E", seq.ToString(), "A" + seq, ticker, "20261213",
                "10:15", headline, "N", "http://127.0.0.1/a" + seq, "Board" });
        }

        [Fact]
        public void PollReplyRecordsAreStoredFieldByField()
        {
            int before = Announcements.AnnCount;
            string reply = Rec(501, "ACME", "Results declared") + "^" + "1\tE\t502\tshort record" + "^"
                           + Rec(503, "ZETA", "Dividend") + "\r\n";

            Call("ProcessAnnData", (object)new[] { reply, "EROR", "" });

            Assert.Equal(before + 2, Announcements.AnnCount);
            ann a = Announcements.AnnsData(before);
            Assert.Equal(new[] { UC.GetMarketName(1), "E", "501", "A501", "ACME", "20261213", "10:15",
                                 "Results declared", "N", "http://127.0.0.1/a501", "Board" },
                         new[] { a.MID, a.Lang, a.SeqNo, a.AnnNo, a.Ticker, a.ADate, a.ATime,
                                 a.HeadLine, a.RSSFlag, a.RSSLink, a.Category });
            Assert.Equal("503", Announcements.AnnsData(before + 1).SeqNo);
            Assert.Null(Announcements.AnnsData(before + 2));
        }

        [Fact]
        public void MalformedMarketIdDropsTheRestOfTheBatch()
        {
            int before = Announcements.AnnCount;
            string reply = Rec(601, "ACME", "First") + "^" + Rec(602, "ACME", "Bad").Replace("1\tE\t602", "x\tE\t602")
                           + "^" + Rec(603, "ACME", "After");

            Call("ProcessAnnData", (object)new[] { reply });

            Assert.Equal(before + 1, Announcements.AnnCount);
            Assert.Equal("601", Announcements.AnnsData(before).SeqNo);
        }

        [Fact]
        public void NextPollAsksFromTheLastRecordReceived()
        {
            // The start-up number is the server's latest less 15; each batch then moves it to the
            // sequence number of its last record, which the next poll sends as seqno.
            var server = new AnswerServer(asked => "120");

            FieldInfo aurl = typeof(Announcements).GetField("aurl", BindingFlags.NonPublic | BindingFlags.Static);
            object oldUrl = aurl.GetValue(null);
            try
            {
                aurl.SetValue(null, "http://" + server.Address + "/");
                Call("ReadSequenceNo");
            }
            finally
            {
                aurl.SetValue(null, oldUrl);
                server.Dispose();
            }

            Assert.Equal(new[] { "/?marketid=1" }, server.Asked);
            Assert.Equal(105, (int)Call("GetAnnouncementSeqNo", 1));

            Call("ProcessAnnData", (object)new[] { Rec(106, "ACME", "One") + "^" + Rec(108, "ACME", "Two") });
            Assert.Equal(108, (int)Call("GetAnnouncementSeqNo", 1));

            Call("ProcessAnnData", (object)new[] { "EROR" });
            Assert.Equal(108, (int)Call("GetAnnouncementSeqNo", 1));
        }

        [Fact]
        public void NewAnnouncementsPutTheirNewestHeadlineOnTheStatusBarLink()
        {
            // The status bar's announcement link shows what comes on the event it listens on; the
            // test listens in its place (see the fixture).
            var shown = new List<object>();
            EventManager.CommandEventHandler link = o => shown.Add(o);
            EventManager.Add(Constants.ALL.TOOLBAR_SHOW_ANN, link);
            try
            {
                Call("ProcessAnnData", (object)new[] { Rec(701, "ACME", "Results declared") + "^" + Rec(702, "ZETA", "[Dividend] of 12") });
            }
            finally
            {
                EventManager.Remove(Constants.ALL.TOOLBAR_SHOW_ANN, link);
            }

            Assert.Equal(new object[] { "Dividend of 12" }, shown);
        }

        [Fact]
        public void ResearchCallsSkipBlankFieldsAndKeepTheLastNumber()
        {
            int before = Announcements.ResCount;
            // lang, seq, date, time, message, importance, category; blank columns shift left
            string reply = "E\t71\t20261213\t\t09:30\tCall ACME\t0\t1" + "^" + "E\t72\t20261213\t09:45\ttoo few";

            Call("ResearchCallProcess", reply);

            Assert.Equal(before + 1, Announcements.ResCount);
            RCallStrut r = Announcements.RSData[before];
            Assert.Equal(new[] { "E", "71", "20261213", "09:30", "Call ACME", "0", "1" },
                         new[] { r.Lang, r.SeqNo, r.UDate, r.UTime, r.Message, r.IMlevl, r.Category });
            // The last record was too short, so the research number is not moved.
            Assert.Equal(0, (int)Call("GetResearchSeqNo", 1));
        }

        [Fact]
        public void ResearchCallsWindowListsTheCallsAsTheyArrive()
        {
            var calls = new RSCall();
            calls.CreateControl();
            var tbl = (Core.Table.Table)typeof(RSCall).GetField("tbl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(calls);
            int before = tbl.RowCount;

            // A short last record, so the research number stays where the other test reads it.
            Call("ResearchCallProcess", "E\t81\t20261213\t09:30\tCall ZETA\t0\t1" + "^" + "E\t82\ttoo few");
            int after = tbl.RowCount;
            calls.Dispose();

            Assert.Equal(before + 1, after);
        }

        [Fact]
        public void LandingPageClickOnAnEmptyHeadlineRowOpensNothing()
        {
            // The landing page keeps five rows; with one announcement so far the last four are empty.
            WithEmptyStore(() =>
            {
                Call("ProcessAnnData", (object)new[] { Rec(801, "ACME", "Results declared") });
                using (var page = new Ann(true, "Announcements"))
                {
                    page.CreateControl();
                    DataGridView grid = ((Core.Table.Table)typeof(Ann).GetField("_tbl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Grid;
                    Assert.Equal(5, grid.RowCount);

                    typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(4, 4) });
                }
            });
        }

        [Fact]
        public void DateSortTakesARecordWithNoDateOrTime()
        {
            // A record the feed sent with its date and time fields empty, then a dated one.
            WithEmptyStore(() =>
            {
                Call("ProcessAnnData", (object)new[] { Rec(811, "ZETA", "Dividend").Replace("20261213\t10:15", "\t") + "^" + Rec(812, "ACME", "Results declared") });
                using (var page = new Ann(true, "Announcements"))
                {
                    var tbl = (Core.Table.Table)typeof(Ann).GetField("_tbl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                    // The user clicks the date column's header.
                    tbl.SortColumnId = ((TableColumn[])typeof(Ann).GetField("_col", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page))[3].ID;
                    typeof(Ann).GetMethod("tbl_SortColumn", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null);
                }
            });
        }

        /// <summary>
        /// A symbol view on a shown window, once its first fetch is done; bw is its fetch's worker.
        /// </summary>
        private static Ann ShownSymbolView(Form form, out System.ComponentModel.BackgroundWorker bw)
        {
            var view = new Ann(1001, true) { Dock = DockStyle.Fill };
            var worker = (System.ComponentModel.BackgroundWorker)typeof(Ann).GetField("_bw", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return !worker.IsBusy; }, 30000);
            form.Controls.Add(view);
            form.Show();
            bw = worker;
            return view;
        }

        [Fact]
        public void SymbolViewFetchTouchesTheTableOnlyOnTheWindowThread()
        {
            // The framework's own check (on under a debugger) throws when a control's handle is
            // used from another thread; the fetch's worker hands such an error to its completion.
            bool check = Control.CheckForIllegalCrossThreadCalls;
            Control.CheckForIllegalCrossThreadCalls = true;
            var form = new Form();
            try
            {
                System.ComponentModel.BackgroundWorker bw;
                Ann view = ShownSymbolView(form, out bw);
                Exception error = null;
                bool done = false;
                bw.RunWorkerCompleted += (s, e) => { error = e.Error; done = true; };

                // The symbol view's symbol changes: the announcements are fetched again.
                typeof(Ann).GetMethod("SymbolViewChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { "1001" });
                Assert.True(System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return done; }, 30000));

                Assert.Null(error);
            }
            finally
            {
                form.Dispose();
                Control.CheckForIllegalCrossThreadCalls = check;
            }
        }

        [Fact]
        public void SymbolViewListsTheAnnouncementsOfItsReplyWhateverTheDaysStoreHolds()
        {
            // Start of the day: no announcement has come on the feed yet.
            WithEmptyStore(() =>
            {
                var view = new Ann(1001, true);
                var bw = (System.ComponentModel.BackgroundWorker)typeof(Ann).GetField("_bw", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return !bw.IsBusy; }, 30000);

                // The data server's reply for the symbol: lang, seq, annNo, date, time, headline,
                // rssFlag, rssLink, category.
                typeof(Ann).GetMethod("ProcessAnnData", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(view, new object[] { "E\t901\tA901\t20261213\t10:15\tResults declared\tN\thttp://127.0.0.1/a901\tBoard" });
                typeof(Ann).GetMethod("UpdateAnnouncements", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, null);

                Assert.Equal(1, ((Core.Table.Table)typeof(Ann).GetField("_tbl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).RowCount);
                view.Dispose();
            });
        }

        [Fact]
        public void SymbolViewFetchesASymbolChosenWhileAFetchRunsAndDropsTheLastSymbolsAnnouncements()
        {
            var form = new Form();
            try
            {
                System.ComponentModel.BackgroundWorker bw;
                Ann view = ShownSymbolView(form, out bw);
                // The view shows the first symbol's announcement.
                typeof(Ann).GetMethod("ProcessAnnData", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(view, new object[] { "E\t901\tA901\t20261213\t10:15\tResults declared\tN\thttp://127.0.0.1/a901\tBoard" });
                typeof(Ann).GetMethod("UpdateAnnouncements", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, null);
                int fetched = 0;
                bw.RunWorkerCompleted += (s, e) => fetched++;

                // The user picks another symbol, and a third while that one's fetch waits for the
                // window; the data server has no announcements for either (here: no reply).
                MethodInfo changed = typeof(Ann).GetMethod("SymbolViewChanged", BindingFlags.NonPublic | BindingFlags.Instance);
                changed.Invoke(view, new object[] { "1002" });
                changed.Invoke(view, new object[] { "1003" });
                System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return fetched == 2 && !bw.IsBusy; }, 10000);

                Assert.Equal(2, fetched);
                Assert.Equal(0, ((Core.Table.Table)typeof(Ann).GetField("_tbl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).RowCount);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
