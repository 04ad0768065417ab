using System;
using System.Collections.Generic;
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
    /// The main frame's shell, which the program builds only behind the login's purchase check.
    /// Each test sets what a successful sign-in leaves (user, entitlement, exchanges, markets,
    /// server addresses on this machine, the feature answer), builds the frame with
    /// Commands.Commands.Init on a UI thread, and puts everything it changed back.
    /// </summary>
    public class CommandsFrameTests : IDisposable
    {
        const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
        static readonly Type Shell = typeof(Commands.Commands);
        static readonly FieldInfo UserPath = typeof(LoginManager).GetField("_userPath", Static);

        readonly string _dir = Path.Combine(Path.GetTempPath(), "CommandsTests");
        readonly string _allUsers = LoginManager.AllUsersPath, _user = LoginManager.UserName, _dataIp = LoginManager.DataServerIP;
        readonly int _entitlement = LoginManager.Entitlement;
        readonly string[] _exchanges = LoginManager.Exchanges, _dads = LoginManager.DADIPs, _cfs = LoginManager.CFSIPs;
        readonly bool _oms = LoginManager.IsOMSValid, _safe = LoginManager.IsSafeMode, _mcx = LoginManager.MCXonlySubscribe;
        readonly object _userPath = UserPath.GetValue(null);
        readonly List<int> _active, _broker;
        readonly object _granted = typeof(FeatureMaster).GetField("_granted", Static).GetValue(null);
        readonly object _settings = typeof(FeatureMaster).GetField("_settings", Static).GetValue(null);
        readonly string _panels = Store.Get(Prog.Keys.ExchangeStatus);
        readonly bool[] _flags = { AppFrame.IsTicPnl, AppFrame.IsStatPnl, AppFrame.IsNavPnl, AppFrame.IsCtrlPnl, AppFrame.IsCtrlPnlFUT, AppFrame.IsCtrlPnlRRSearchPanel };
        readonly DateTime[] _serverTime = (DateTime[])LoginManager.ServerDateTime.Clone();

        string IndexFile { get { return LoginManager.UserPath + Prog.Literals.IdxListFile; } }

        public CommandsFrameTests()
        {
            string userDir = Path.Combine(_dir, "trader1", "100");
            if (Directory.Exists(_dir))
                Directory.Delete(_dir, true);
            Directory.CreateDirectory(userDir);

            LoginManager.AllUsersPath = _dir;
            LoginManager.UserName = "trader1";
            LoginManager.Entitlement = 100;
            LoginManager.Exchanges = new[] { "1,NSE,1,1,1,1,0" };
            // The market lists load from the exchanges on first use, so they are read after.
            _active = UC.ActiveMarket;
            _broker = UC.BrokerMarket;
            LoginManager.DataServerIP = "127.0.0.1";
            LoginManager.DADIPs = new[] { "127.0.0.1:8082", "127.0.0.1:8082" };
            LoginManager.CFSIPs = new[] { "127.0.0.1:8083", "127.0.0.1:8084" };
            LoginManager.IsOMSValid = false;
            LoginManager.IsSafeMode = false;
            LoginManager.MCXonlySubscribe = false;
            UserPath.SetValue(null, userDir + Path.DirectorySeparatorChar);
            UC.ActiveMarket = new List<int> { 1 };
            UC.BrokerMarket = new List<int> { 1 };
            // The data server's feature answer: the first two toolbar features and the one that
            // safe mode holds back.
            FeatureMaster.Populate(Prog.Constants.EDIT + "\n" + Prog.Constants.SHEET + "\n" + Prog.Constants.LODES + "\nUserGold\t20\nUserDiamond\t50\n");
            Store.Insert(Prog.Keys.ExchangeStatus, "");
        }

        public void Dispose()
        {
            LoginManager.AllUsersPath = _allUsers;
            LoginManager.UserName = _user;
            LoginManager.Entitlement = _entitlement;
            LoginManager.Exchanges = _exchanges;
            LoginManager.DataServerIP = _dataIp;
            LoginManager.DADIPs = _dads;
            LoginManager.CFSIPs = _cfs;
            LoginManager.IsOMSValid = _oms;
            LoginManager.IsSafeMode = _safe;
            LoginManager.MCXonlySubscribe = _mcx;
            UserPath.SetValue(null, _userPath);
            UC.ActiveMarket = _active;
            UC.BrokerMarket = _broker;
            typeof(FeatureMaster).GetField("_granted", Static).SetValue(null, _granted);
            typeof(FeatureMaster).GetField("_settings", Static).SetValue(null, _settings);
            Store.Insert(Prog.Keys.ExchangeStatus, _panels);
            AppFrame.IsTicPnl = _flags[0];
            AppFrame.IsStatPnl = _flags[1];
            AppFrame.IsNavPnl = _flags[2];
            AppFrame.IsCtrlPnl = _flags[3];
            AppFrame.IsCtrlPnlFUT = _flags[4];
            AppFrame.IsCtrlPnlRRSearchPanel = _flags[5];
            Array.Copy(_serverTime, LoginManager.ServerDateTime, _serverTime.Length);
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>What the built frame showed.</summary>
        sealed class Frame
        {
            public string[] Menus;
            public string[] Buttons;
            public string[] ControlPanel;
            public bool[] Shown;
            public string SavedIndexList;
        }

        /// <summary>
        /// Builds the frame on a UI thread the way the start does (the main form first, then the
        /// shell), reads it, then takes the shell back out of the frame: its controls, its clock
        /// and its event handlers.
        /// </summary>
        static Frame Build(Action afterInit = null)
        {
            var seen = new Frame();
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    Form main = Prog.MainProg.MainFrame;
                    // The saved layout also shows or hides the frame's own panels.
                    Control[] panels = { AppFrame.TickerPanel.Controls[0], AppFrame.StatusBar, AppFrame.NavigationPanel };
                    bool[] shown = panels.Select(OwnVisible).ToArray();
                    Commands.Commands.Init();
                    try
                    {
                        var menuBar = AppFrame.ToolStripPanelDockTop.Controls.OfType<MenuStrip>().Single();
                        seen.Menus = menuBar.Items.OfType<CMenu>().Select(m => (string)Get(m, "id")).ToArray();
                        var toolBar = AppFrame.ToolStripPanelDockLeft.Controls.OfType<CToolStrip>().Single();
                        seen.Buttons = toolBar.Items.OfType<CToolButton>().Select(b => (string)Get(b, "_id")).ToArray();
                        seen.ControlPanel = AppFrame.ControlPanel.Controls.Cast<Control>().Select(c => c.GetType().Name).ToArray();
                        seen.Shown = AppFrame.ControlPanel.Controls.Cast<Control>().Select(OwnVisible).ToArray();
                        if (afterInit != null)
                            afterInit();
                    }
                    finally
                    {
                        TakeShellOut();
                        for (int i = 0; i < panels.Length; i++)
                            panels[i].Visible = shown[i];
                    }
                }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(120000), "building the main frame did not return");
            if (error != null)
                throw new Exception("failed on the UI thread", error);
            return seen;
        }

        static object Get(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                    return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        /// <summary>A control's own visibility, whether or not its form is on screen.</summary>
        static bool OwnVisible(Control c)
        {
            FieldInfo mono = typeof(Control).GetField("is_visible", BindingFlags.NonPublic | BindingFlags.Instance);
            if (mono != null)
                return (bool)mono.GetValue(c);
            return (bool)typeof(Control).GetMethod("GetState", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { 2 });
        }

        static void TakeShellOut()
        {
            var timer = (System.Timers.Timer)Shell.GetField("_serverTimeUpdater", Static).GetValue(null);
            if (timer != null)
                timer.Dispose();
            foreach (var e in new[]
            {
                new[] { Prog.Literals.OmsMarketState, "UpdateMarketState" },
                new[] { Prog.Literals.UpdateLTD, "UpdateLtDateTime" },
                new[] { Prog.Literals.SaveUserData, "SaveUserData" },
                new[] { Prog.Literals.CORE.SetScrip, "SetScripFocus" },
                new[] { Prog.Literals.UpdateIndex, "UpdateIndex" },
                new[] { Prog.Literals.CORE.ThemeChanged, "ThemeChanged" },
            })
                EventManager.Remove(e[0], (EventManager.CommandEventHandler)Delegate.CreateDelegate(typeof(EventManager.CommandEventHandler), Shell.GetMethod(e[1], Static)));
            // The search panel is one for the process: it goes back out shown.
            foreach (Control c in AppFrame.ControlPanel.Controls)
                c.Visible = true;
            AppFrame.ControlPanel.Controls.Clear();
            AppFrame.ToolStripPanelDockTop.Controls.Clear();
            AppFrame.ToolStripPanelDockLeft.Controls.Clear();
        }

        [Fact]
        public void LoggedInUserGetsMenuBarToolbarAndIndexStrips()
        {
            Frame frame = Build();

            Assert.Equal(new[] { Prog.Literals._File, Prog.Literals._View, Prog.Literals._Workspace, Prog.Literals._Watch,
                                 Prog.Literals._Tools, Prog.Literals._FNO, Prog.Literals._Help }, frame.Menus);
            Assert.Equal(new[] { Prog.Literals.STK, Prog.Literals.DESC, Prog.Literals.ML }, frame.Buttons);
            // Futures strip, index strip, then the search panel, in the order the layout code reads.
            Assert.Equal(new[] { "CToolStrip", "CToolStrip", "SearchPanelUC" }, frame.ControlPanel);
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void OrderLoginAddsTradeMenusAndSafeModeHoldsBackTheLoadButton(bool omsValid, bool safeMode)
        {
            LoginManager.IsOMSValid = omsValid;
            LoginManager.IsSafeMode = safeMode;

            Frame frame = Build();

            Assert.Equal(omsValid ? 10 : 7, frame.Menus.Length);
            Assert.Equal(omsValid, frame.Menus.Contains(Prog.Literals._Trades));
            Assert.Equal(!safeMode, frame.Buttons.Contains(Prog.Literals.ML));
        }

        /// <summary>
        /// The menu bar's titles and the items of the submenus that open their windows directly
        /// (settings, backup, restore, clean-up, indices, sectors, top stocks, advisory, history
        /// backlog, technical report, offline order) all read a text.
        /// </summary>
        [Fact]
        public void MenuBarTitlesAndDirectSubmenuItemsHaveTexts()
        {
            LoginManager.IsOMSValid = true;
            MethodInfo hidden = typeof(Controls.Indices).Assembly.GetType("Controls.ViewProvider").GetMethod("QuoteMenuItem", Static);
            // The settings items that the feature answer gates, then the submenus themselves.
            var granted = new[] { 19800, 19813, 19824, 19847, 19870 }.Select(n => (string)hidden.Invoke(null, new object[] { n }))
                .Concat(new[] { Prog.Windows.Cfg_Ldo, Prog.Constants.SS, Prog.Constants.WWKKKK, "UTCH", "UCAG", "BKUP", "UTRISK" });
            FeatureMaster.Populate(string.Join("\n", granted) + "\n");
            var blank = new List<string>();
            int submenus = 0;

            Build(() =>
            {
                var menuBar = AppFrame.ToolStripPanelDockTop.Controls.OfType<MenuStrip>().Single();
                foreach (CMenu menu in menuBar.Items.OfType<CMenu>())
                {
                    if (menu.Text == "")
                        blank.Add((string)Get(menu, "id"));
                    foreach (CMenu sub in menu.DropDownItems.OfType<CMenu>())
                    {
                        submenus++;
                        foreach (ToolStripMenuItem item in sub.DropDownItems.OfType<ToolStripMenuItem>())
                            if (item.Text == "")
                                blank.Add(Get(sub, "id") + " item " + item.Tag);
                    }
                }
            });

            Assert.Equal(11, submenus);
            Assert.Empty(blank);
        }

        /// <summary>
        /// The saved panel layout is six flags: ticker, status bar, navigation, cash strip,
        /// futures strip, search panel. Fewer than six leave the defaults, nothing saved hides the
        /// futures strip, and an MCX-only subscription hides both strips whatever was saved.
        /// </summary>
        [Theory]
        [InlineData("True,True,False,False,True,False", false, true, false, false)]
        [InlineData("True,True,True,False,False", false, true, true, true)]
        [InlineData("", false, false, true, true)]
        [InlineData("True,True,True,True,True,True", true, false, false, true)]
        public void SavedPanelLayoutDecidesWhichStripsShow(string saved, bool mcxOnly, bool futures, bool indices, bool search)
        {
            Store.Insert(Prog.Keys.ExchangeStatus, saved);
            LoginManager.MCXonlySubscribe = mcxOnly;

            Frame frame = Build();

            Assert.Equal(new[] { futures, indices, search }, frame.Shown);
        }

        /// <summary>
        /// The index list file holds the cash strip's positions, the list separator, then the
        /// futures strip's; a file with one section gives both strips the same list. Saving the
        /// user data writes the lists back.
        /// </summary>
        [Theory]
        [InlineData("0,2|1", "0,2,|1")]
        [InlineData("0,2", "0,2,|0,2")]
        public void IndexListIsReadAtStartAndWrittenBackOnSave(string file, string written)
        {
            string sep = Prog.Literals.CORE.ListSeparator;
            File.WriteAllText(IndexFile, file.Replace("|", sep));

            Build(() => EventManager.Invoke(Prog.Literals.SaveUserData, "IndicesList.ini"));

            Assert.Equal(written.Replace("|", sep), File.ReadAllText(IndexFile));
        }
    }
}
