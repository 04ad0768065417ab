using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One start of the program from behind the login's payment check, in an application domain
    /// of its own: the main frame is one for a process and closing it disposes it, and the Store
    /// and the version file are read once a process. Every folder of the start is under the
    /// folder it is given, and its servers are a closed port of this machine. The domains stay
    /// until the process ends: unloading one that ran windows can bring the process down on Mono.
    /// </summary>
    public class Start : MarshalByRefObject
    {
        const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;

        public static Start New(string dir)
        {
            // The test assembly's own folder, not the copy the runner may load it from.
            string bin = Path.GetDirectoryName(new Uri(typeof(Start).Assembly.CodeBase).LocalPath);
            AppDomain domain = AppDomain.CreateDomain("start", null, new AppDomainSetup { ApplicationBase = bin });
            var start = (Start)domain.CreateInstanceAndUnwrap(typeof(Start).Assembly.FullName, typeof(Start).FullName);
            start.SignIn(dir);
            return start;
        }

        /// <summary>What a sign-in leaves, in safe mode, so no feed or server process starts.</summary>
        void SignIn(string dir)
        {
            string closed = "127.0.0.1:" + FeedServerFixture.FreePort();
            string user = Path.Combine(dir, "trader1", "100");
            Directory.CreateDirectory(user);
            LoginManager.AllUsersPath = dir;
            typeof(LoginManager).GetField("Fname", Static).SetValue(null, Path.Combine(dir, "DDATA13"));
            typeof(LoginManager).GetField("_userPath", Static).SetValue(null, user + Path.DirectorySeparatorChar);
            LoginManager.UserName = "trader1";
            LoginManager.Exchanges = new[] { "1,NSE,1,1,1,1,0" };
            UC.ActiveMarket = new List<int> { 1 };
            LoginManager.AuthenticationIP = LoginManager.DataServerIP = LoginManager.CurrentPubIP = closed;
            LoginManager.DADIPs = LoginManager.CFSIPs = new[] { closed, closed };
            LoginManager.IsSafeMode = true;
        }

        /// <summary>
        /// Runs the action on a UI thread of its own, answering Yes to every box it shows.
        /// </summary>
        static void Ui(Action action)
        {
            string error = null;
            var thread = new Thread(() =>
            {
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (ConfirmBox box in Application.OpenForms.OfType<ConfirmBox>().Where(f => f.Visible).ToList())
                        box.DialogResult = DialogResult.Yes;
                };
                answer.Start();
                try { action(); }
                catch (Exception ex) { error = ex.ToString(); }
                answer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(60000))
                throw new TimeoutException("the UI thread did not return");
            if (error != null)
                throw new InvalidOperationException("failed on the UI thread: " + error);
        }

        /// <summary>
        /// Runs the main frame as the start does; once it is shown, hides the status bar with the
        /// View command if asked, then closes the frame as the user does, answering Yes. Tells
        /// what was seen.
        /// </summary>
        public string[] RunFrame(bool hideStatusBar)
        {
            var seen = new List<string>();
            Ui(() =>
            {
                Form frame = Prog.MainProg.MainFrame;
                frame.Shown += (s, e) => frame.BeginInvoke(new MethodInvoker(() =>
                {
                    seen.Add("frame shown: " + frame.Visible);
                    if (hideStatusBar)
                        new Commands.Menus.ViewStatusBar().Action(null);
                    frame.Close();
                }));
                Prog.MainProg.Dproc();
                seen.Add("start returned, frame closed: " + frame.IsDisposed);
            });
            return seen.ToArray();
        }

        /// <summary>
        /// Shows the splash as the start does, raises a download step as the start's downloads
        /// do, and tells what the splash's message line shows.
        /// </summary>
        public string SplashAfter(string step)
        {
            Form form = ShowSplash();
            EventManager.Invoke("kDnld", step);
            var msg = (Label)typeof(AppMain.Splash).GetField("lblMsg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            string shown = (string)form.Invoke(new Func<string>(() => msg.Text));
            AppMain.Splash.StopSplash();
            return shown;
        }

        /// <summary>
        /// Shows the splash as the start does, stops it as the start does before building the
        /// main frame, then again. Tells after each stop whether its thread runs and it shows.
        /// </summary>
        public string SplashStoppedTwice()
        {
            Form form = ShowSplash();
            var thread = (Thread)typeof(AppMain.Splash).GetField("spThread", Static).GetValue(null);
            AppMain.Splash.StopSplash();
            string seen = thread.IsAlive + " " + form.Visible;
            AppMain.Splash.StopSplash();
            return seen + ", " + thread.IsAlive + " " + form.Visible;
        }

        /// <summary>Starts the splash and waits until its window is made.</summary>
        static Form ShowSplash()
        {
            FieldInfo splash = typeof(AppMain.Splash).GetField("obj", Static);
            AppMain.Splash.StartSplash();
            Form form = null;
            for (int i = 0; i < 200 && (form == null || !form.IsHandleCreated); i++)
            {
                Thread.Sleep(50);
                form = (Form)splash.GetValue(null);
            }
            return form;
        }

        /// <summary>
        /// Runs the main frame; once it is shown, a worker thread raises the status as the history
        /// download does, then the frame is closed. Tells whether the progress label shows and what.
        /// </summary>
        public string StatusBarAfter(string status)
        {
            string seen = null;
            Ui(() =>
            {
                Form frame = Prog.MainProg.MainFrame;
                frame.Shown += (s, e) =>
                {
                    var worker = new Thread(() => EventManager.Invoke("STATUS_UPDATE", status));
                    worker.Start();
                    var done = new System.Windows.Forms.Timer { Interval = 50 };
                    done.Tick += (s2, e2) =>
                    {
                        if (worker.IsAlive)
                            return;
                        done.Stop();
                        ToolStripItem progress = AppFrame.StatusBar.Items[0];
                        seen = progress.Visible + " " + progress.Text;
                        frame.Close();
                    };
                    done.Start();
                };
                Prog.MainProg.Dproc();
            });
            return seen;
        }

        /// <summary>
        /// Picks a theme from the theme menu with a group box and a market meter made, and tells
        /// the theme's colour, the box's and that of the meter's host.
        /// </summary>
        public System.Drawing.Color[] ThemeColours(int theme)
        {
            var box = new CGroupBox();
            var host = new Panel();
            host.Controls.Add(new Prog.MarketMeterCtrl());
            Core.Table.Themes.MakeMenu("Themes").DropDownItems[theme].PerformClick();
            return new[] { Core.Table.Themes.Color1, box.BackColor, host.BackColor };
        }

        public string StoreValue(string key)
        {
            return Store.Get(key);
        }

        /// <summary>
        /// Keeps version 7 of the market's scrip and futures masters, as a start that downloaded them does,
        /// then runs the File command that downloads the masters again, answering Yes.
        /// </summary>
        public void DownloadMastersAgain()
        {
            Directory.CreateDirectory(Path.Combine(LoginManager.AllUsersPath, "mciservicefiles"));
            Prog.SDManager.LrawData[UC.GetMarketName(1) + "Scrip"] = 7;
            Prog.SDManager.LrawData[UC.GetMarketName(1) + "Future"] = 7;
            Prog.SDManager.SaveVersion();
            Ui(() => new Commands.Menus.FileDownloadMaster().Action(null));
        }

        /// <summary>The market's scrip and futures master versions as the start reads them from its version file.</summary>
        public string MasterVersions()
        {
            typeof(Prog.SDManager).GetMethod("Start", Static).Invoke(null, null);
            return Prog.SDManager.LrawData[UC.GetMarketName(1) + "Scrip"] + "," + Prog.SDManager.LrawData[UC.GetMarketName(1) + "Future"];
        }
    }

    public class StartTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "StartTests");

        public StartTests()
        {
            if (Directory.Exists(_dir))
                Directory.Delete(_dir, true);
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void StartRunsTheMainFrameUntilTheUserClosesIt()
        {
            string[] seen = Start.New(_dir).RunFrame(false);

            Assert.Equal(new[] { "frame shown: True", "start returned, frame closed: True" }, seen);
        }

        [Fact]
        public void PanelsHiddenBeforeExitWithYesAreReadAtTheNextStart()
        {
            Start.New(_dir).RunFrame(true);

            Assert.Equal("True,False,True,True,False,True", Start.New(_dir).StoreValue(Prog.Keys.ExchangeStatus));
        }

        [Fact]
        public void MastersAskedForAgainAreDownloadedAtTheNextStart()
        {
            Start.New(_dir).DownloadMastersAgain();

            // Version 0 makes the next start build the master from a full download.
            Assert.Equal("0,0", Start.New(_dir).MasterVersions());
        }

        [Fact]
        public void SplashShowsTheStepTheDownloadsRaise()
        {
            Assert.Equal("GetVerInfo", Start.New(_dir).SplashAfter("GetVerInfo"));
        }

        [Fact]
        public void SplashStoppedBeforeTheFrameHasClosedAndItsThreadEnded()
        {
            Assert.Equal("False False, False False", Start.New(_dir).SplashStoppedTwice());
        }

        [Fact]
        public void HistoryDownloadStatusShowsOnTheStatusBar()
        {
            Assert.Equal("True Downloading NSE History Backlog", Start.New(_dir).StatusBarAfter("Downloading NSE History Backlog"));
        }

        [Fact]
        public void ThemeChangeRepaintsTheControlsThatListen()
        {
            System.Drawing.Color[] colours = Start.New(_dir).ThemeColours(2);

            Assert.Equal(new[] { colours[0], colours[0] }, new[] { colours[1], colours[2] });
        }

        [Fact]
        public void ProxyTurnedOffStaysOffAtTheNextStart()
        {
            const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
            string allUsers = LoginManager.AllUsersPath;
            IWebProxy proxy = LoginManager.ProxyServer;
            bool used = LoginManager.IsProxyUsed;
            MethodInfo save = typeof(LoginManager).GetMethod("SaveProxy", Static);
            LoginManager.AllUsersPath = _dir;
            try
            {
                LoginManager.ProxyServer = new WebProxy("http://127.0.0.1:3128");
                save.Invoke(null, null);
                // Off in the connection settings, then the next start.
                LoginManager.ProxyServer = null;
                save.Invoke(null, null);
                LoginManager.LoadProxy();

                Assert.Null(LoginManager.ProxyServer);
            }
            finally
            {
                LoginManager.AllUsersPath = allUsers;
                LoginManager.ProxyServer = proxy;
                LoginManager.IsProxyUsed = used;
            }
        }
    }
}
