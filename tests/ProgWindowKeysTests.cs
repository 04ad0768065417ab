using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The keys that commands, menus and context menus hand the workspace open their windows:
    /// a command's own key, an add-on library name that is one of this program's parts, and a
    /// constant of the symbol menu that holds its window's class name. Each test sets the
    /// program's workspace and the features it needs, and puts them back with the windows closed.
    /// </summary>
    public class ProgWindowKeysTests : IDisposable
    {
        const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
        static readonly FieldInfo Granted = typeof(FeatureMaster).GetField("_granted", Static);
        static readonly FieldInfo Manager = typeof(WorkSpace).GetField("manager", Static);

        readonly object _granted = Granted.GetValue(null);
        readonly object _manager = Manager.GetValue(null);

        public ProgWindowKeysTests()
        {
            WorkSpace.SetWorkSpaceManager(new Prog.MDIWorkSpace());
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().OfType<WSForm>().ToList())
                f.Close();
            Manager.SetValue(null, _manager);
            Granted.SetValue(null, _granted);
        }

        static T Opened<T>() where T : Form
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().SingleOrDefault();
        }

        // Help > About hands the workspace the key "About": the About window opens with the
        // program's name, version and copyright.
        [Fact]
        public void AboutCommandOpensTheAboutWindow()
        {
            new Commands.Menus.HelpAbout().Action(null);

            Prog.FrmAbout about = Opened<Prog.FrmAbout>();
            Assert.NotNull(about);
            string text = about.Controls[0].Text;
            Assert.Contains(AppMain.AppInfo.AppName, text);
            Assert.Contains(AppMain.AppInfo.Version, text);
            Assert.Contains(AppMain.AppInfo.AppCopyright, text);
        }

        // Delete watch list asks the add-on library "WIN" for "DeleteWatchList": the library is
        // this program's Controls part, and its delete-watch-list window opens.
        [Fact]
        public void AddOnNameOpensTheWindowOfTheProgramsOwnPart()
        {
            new Commands.Menus.WatchListDelete().Action(null);

            Assert.NotNull(Opened<Controls.FrmDeleteWatchList>());
        }

        // View > Active contracts hands the workspace "AcitiveContract": the most active
        // contracts window opens.
        [Fact]
        public void ActiveContractsCommandOpensTheMostActiveContractsWindow()
        {
            Granted.SetValue(null, new System.Collections.Generic.HashSet<string> { "VIEW_ACTIVE_CONTRACTS" });

            ((Command)Activator.CreateInstance(typeof(Commands.Commands).Assembly.GetType("Commands.Menus.ViewActiveContracts"))).Action(null);

            Assert.Equal(Strings.Strings.Get("FEID_MAC_MENU"), Opened<Prog.FrmMAContrats>().Text);
        }

        // A double-click on a symbol opens its detail quote under the symbol menu's constant,
        // which names the detail quote window; the window gets the symbol's token.
        [Fact]
        public void SymbolMenuConstantOpensTheDetailQuoteWindow()
        {
            Granted.SetValue(null, new System.Collections.Generic.HashSet<string> { "Symbol_DetailQuote" });
            Controls.SymCMenu.IsDoubleClickChart = false;

            new Controls.SymCMenu().DoubleClickEvent(1001);

            Prog.FrmCTXDetailedView quote = Opened<Prog.FrmCTXDetailedView>();
            Assert.NotNull(quote);
            Assert.Equal(1001, quote.Args);
        }

        // The symbol menu's Dow Jones item opens the news window for its symbol and raises the
        // news event with it, so a news window already open turns to the symbol asked for last.
        [Fact]
        public void DowJonesItemTurnsTheOpenNewsToTheSymbolAskedFor()
        {
            Granted.SetValue(null, new System.Collections.Generic.HashSet<string> { "Symbol_FetchDowJonesNews" });
            bool safe = LoginManager.IsSafeMode;
            LoginManager.IsSafeMode = false;
            var menu = new Controls.SymCMenu();
            ToolStripItem item = menu.MkMenu().Items["MWCM_NewsDowJones"];
            LoginManager.IsSafeMode = safe;

            menu.selectedToken = 1001;
            item.PerformClick();
            WelroZo.FrmSymNews first = Opened<WelroZo.FrmSymNews>();
            menu.selectedToken = 1002;
            item.PerformClick();

            object news = typeof(WelroZo.FrmSymNews).GetField("sn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(first);
            Assert.Equal(1002, typeof(WelroZo.SymNews).GetField("token", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(news));
        }

        // View > Main chart hands the workspace no selection: the chart of the last selected
        // symbol opens, as the chart shortcut opens it.
        [Fact]
        public void MainChartCommandOpensTheLastSelectedSymbolsChart()
        {
            Granted.SetValue(null, new System.Collections.Generic.HashSet<string> { "VIEW_MAIN_CHART" });
            int last = LoginManager.LastTokenSelected;
            LoginManager.LastTokenSelected = 1001;
            try
            {
                new Commands.Menus.MainChart().Action(null);

                Prog.FrmMainChart chart = Opened<Prog.FrmMainChart>();
                Assert.NotNull(chart);
                Assert.Equal(1001, ((Controls.ChartSelection)chart.Args).Token);
            }
            finally
            {
                LoginManager.LastTokenSelected = last;
            }
        }
    }
}
