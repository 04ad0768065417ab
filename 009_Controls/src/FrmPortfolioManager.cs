/*
 * Sets up the portfolio manager window, a WSForm, by declaring its column layouts, data holders
 * and designer controls and by wiring them together in the constructor. Each of five TableColumn
 * arrays describes one grid's columns, and each column gets its caption from
 * ViewProvider.QuoteMenuItem with a numeric id. Construction runs in a fixed order: designer
 * controls first, then the sorter and symbol dictionary, then InitTableGrids and AutoFillSymbols,
 * and last the theme-change subscription. The five Core.Table.Table fields are static, so every
 * instance of the form shares them. Dispose releases the designer's component container before
 * handing off to the base form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Core.Table;
namespace Controls
{
    public partial class FrmPortfolioManager : WSForm
    {
        #region Private Fields

        /// <summary>
        /// Win32 message number for a key being released; it is an int so it can be compared
        /// directly with the Msg value of a Windows Forms Message.
        /// </summary>
        private const int WM_KEYUP = 0x101;
        /// <summary>
        /// Amounts and percentages are shown with two decimals.
        /// </summary>
        private const string format2dec = "0.00";
        /// <summary>
        /// The form's hidden string table, indexed by offset. Its text is not shipped: each entry
        /// is a placeholder made of the table name and the offset.
        /// </summary>
        private static readonly string[] strings = System.Linq.Enumerable.ToArray(
            System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, 2274), i => "strings." + i));
        /// <summary>
        /// Container for designer-created components; Dispose checks it for null first, so the form
        /// still disposes cleanly if the designer code never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created together with the form and, being readonly, keeps the same menu instance for the
        /// form's whole lifetime.
        /// </summary>
        private readonly SecCmenu cMenuInd = new SecCmenu();
        /// <summary>
        /// Layout of a 13-column grid whose third argument runs 0 to 12 in array order, matching
        /// each column's position. The first column is 90 wide, the third and fourth only 15. The
        /// first four columns pass false as the last flag and the rest pass true. Only column 5
        /// also receives TableDefaults.PriceLight and TableDefaults.PriceDark, so only that column
        /// carries its own colour pair.
        /// </summary>
        private readonly TableColumn[] ConsHoldingsCol = {
                                                             new TableColumn(ViewProvider.QuoteMenuItem(6004), 90, 0, true,
                                                                             false),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(6023), 120, 1, true,
                                                                             false),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(6048), 15, 2, true,
                                                                             false),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(6061), 15, 3, true,
                                                                             false),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(15622), 75, 4, true,
                                                                             true),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(15639), 75, 5, true,
                                                                             true, TableDefaults.PriceLight,
                                                                             TableDefaults.PriceDark),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(15662), 60, 6, true,
                                                                             true),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(15669), 90, 7, true,
                                                                             true),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(15682), 90, 8, true,
                                                                             true),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(15701), 75, 9, true,
                                                                             true),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(15718), 75, 10, true,
                                                                             true),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(15910), 75, 11, true,
                                                                             true),
                                                             new TableColumn(ViewProvider.QuoteMenuItem(15931), 75, 12, true,
                                                                             true)
                                                         };
        /// <summary>
        /// Layout of another 13-column grid, indexed 0 to 12. It shares caption 6004 at index 0
        /// with the other arrays, but inserts a column with caption 14891 at index 1, which pushes
        /// caption 6023 to index 2 and 6048 and 6061 to 3 and 4. Index 10 (caption 14908) is the
        /// only column after index 4 whose last flag is false. The comma after the last element is
        /// legal C# and adds no entry.
        /// </summary>
        private readonly TableColumn[] PLCol = {
                                                   new TableColumn(ViewProvider.QuoteMenuItem(6004), 90, 0, true, false),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(14891), 75, 1, true, false),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(6023), 120, 2, true, false),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(6048), 15, 3, true, false),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(6061), 15, 4, true, false),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(15662), 60, 5, true, true),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(15825), 75, 6, true, true),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(15844), 90, 7, true, true),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(15622), 75, 8, true, true),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(15669), 90, 9, true, true),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(14908), 75, 10, true, false),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(15859), 70, 11, true, true),
                                                   new TableColumn(ViewProvider.QuoteMenuItem(15880), 70, 12, true, true),
                                               };
        /// <summary>
        /// Layout of a 12-column grid indexed 0 to 11. Indices 0 to 5 and index 11 pass false as
        /// the last flag, and indices 6 to 10 pass true. No column here gets a colour pair. Caption
        /// 6023 is again at index 2, after a column with caption 14827 at index 1.
        /// </summary>
        private readonly TableColumn[] TransCol = {
                                                      new TableColumn(ViewProvider.QuoteMenuItem(6004), 90, 0, true,
                                                                      false),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(14827), 75, 1, true,
                                                                      false),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(6023), 120, 2, true,
                                                                      false),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(6048), 15, 3, true,
                                                                      false),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(6061), 15, 4, true,
                                                                      false),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(14846), 60, 5, true,
                                                                      false),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(15984), 75, 6, true,
                                                                      true),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(15662), 60, 7, true,
                                                                      true),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(1592), 90, 8, true,
                                                                      true),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(16003), 60, 9, true,
                                                                      true),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(16024), 75, 10, true,
                                                                      true),
                                                      new TableColumn(ViewProvider.QuoteMenuItem(14865), 90, 11, true,
                                                                      false)
                                                  };
        /// <summary>
        /// Layout of the widest grid: 14 columns indexed 0 to 13. Its first four captions match
        /// ConsHoldingsCol, but a column with caption 14876 (last flag false) is inserted at index
        /// 4. Every later column therefore sits one index further on, so the price colour pair
        /// lands on index 6 instead of 5. Caption 15669 is 75 wide here against 90 in
        /// ConsHoldingsCol.
        /// </summary>
        private readonly TableColumn[] TransHoldingsCol = {
                                                              new TableColumn(ViewProvider.QuoteMenuItem(6004), 90, 0, true,
                                                                              false),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(6023), 120, 1, true,
                                                                              false),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(6048), 15, 2, true,
                                                                              false),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(6061), 15, 3, true,
                                                                              false),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(14876), 75, 4, true,
                                                                              false),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(15622), 75, 5, true,
                                                                              true),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(15639), 75, 6, true,
                                                                              true, TableDefaults.PriceLight,
                                                                              TableDefaults.PriceDark),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(15662), 60, 7, true,
                                                                              true),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(15669), 75, 8, true,
                                                                              true),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(15682), 90, 9, true,
                                                                              true),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(15701), 75, 10, true,
                                                                              true),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(15718), 65, 11, true,
                                                                              true),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(15743), 70, 12, true,
                                                                              true),
                                                              new TableColumn(ViewProvider.QuoteMenuItem(15750), 65, 13, true,
                                                                              true)
                                                          };
        /// <summary>
        /// Layout of a 6-column grid indexed 0 to 5. Index 1 uses the four-argument TableColumn
        /// constructor, so whatever the omitted arguments control comes from that constructor's
        /// defaults. Index 0 is the only column that passes false explicitly, and indices 3 to 5
        /// share the widest width here, 125.
        /// </summary>
        private readonly TableColumn[] tblNetWorthCol = {
                                                            new TableColumn(ViewProvider.QuoteMenuItem(6004), 90, 0, true,
                                                                            false),
                                                            new TableColumn(ViewProvider.QuoteMenuItem(14956), 110, 1, true),
                                                            new TableColumn(ViewProvider.QuoteMenuItem(17592), 85, 2,
                                                                            true, true),
                                                            new TableColumn(ViewProvider.QuoteMenuItem(17615), 125, 3,
                                                                            true, true),
                                                            new TableColumn(ViewProvider.QuoteMenuItem(17638), 125, 4,
                                                                            true, true),
                                                            new TableColumn(ViewProvider.QuoteMenuItem(17827), 125, 5,
                                                                            true, true)
                                                        };
        /// <summary>
        /// Four record holders and four lists follow, and all eight are readonly. Their contents
        /// can change while the form lives, but the objects assigned here are never replaced.
        /// </summary>
        private readonly ConsolidateHoldingVector rCH = new ConsolidateHoldingVector();
        private readonly ProfitORLossVector rPL = new ProfitORLossVector();
        /// <summary>
        /// Two separate TransactionVector instances, this one and rtT, let two independent sets of
        /// transaction records be held at the same time.
        /// </summary>
        private readonly TransactionVector rTH = new TransactionVector();
        private readonly TransactionVector rtT = new TransactionVector();
        private readonly List<ConsolidatedHoldings> tCH = new List<ConsolidatedHoldings>();
        private readonly List<ProfitAndLoss> tPL = new List<ProfitAndLoss>();
        /// <summary>
        /// Like the two vectors above, tT and tTH are distinct lists of the same element type, so
        /// filling one leaves the other untouched.
        /// </summary>
        private readonly List<Transaction> tT = new List<Transaction>();
        private readonly List<Transaction> tTH = new List<Transaction>();
        private Button btnsymbolselect;
        private TextBox txtsymbol;
        private readonly SymCMenu cMenuSym = new SymCMenu();
        /// <summary>
        /// Symbol text mapped to an int. It is created empty in the constructor before
        /// AutoFillSymbols runs. With the default string comparer its keys are case-sensitive, and
        /// Add throws on a key that is already present.
        /// </summary>
        private Dictionary<string, int> AllSymList;
        /// <summary>
        /// Starts as true, unlike a plain bool field, which would default to false.
        /// </summary>
        private bool _isApplyFilt = true;
        private CFlowLayoutPanel flowLayoutPanel1;
        private ComboBox filterTypeCB;
        private DateTimePicker filterFromdateTime;
        private CLabel filterPeriodFromLabel;
        private CLabel filterToLabel;
        private DateTimePicker filterToDateTime;
        private CLabel filterCriteriaLabel;
        private Button filterButton;
        private ToolStripMenuItem createPortfolioToolStripMenuItem;
        private ToolStripMenuItem editPortfolioToolStripMenuItem;
        private ToolStripMenuItem deletePortfolioToolStripMenuItem;
        private CPanel networthGridPanel;
        private ToolStripButton addTransToolStripButton;
        private ToolStripButton editTransToolStripButton;
        private ToolStripButton deleteTransToolStripButton;
        private ToolStripMenuItem BuyTransToolStripMenuItem;
        private ToolStripMenuItem SellTransToolStripMenuItem;
        private ContextMenuStrip contextMenuStripTrans;
        private ToolStripMenuItem editTransToolStripMenuItem;
        private ToolStripMenuItem deleteTransToolStripMenuItem;
        private TabPage tabPageConsolidatedHoldings;
        private TabPage tabPageProfitAndLoss;
        private TabPage tabPageTransactions;
        private TabPage tabPageTransactionHoldings;
        private CTableLayoutPanel tableLayoutPanel1;
        private ContextMenuStrip contextMenuStripConsHold;
        private ToolStripMenuItem CustConsHoldToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem SellConsHoldToolStripMenuItem;
        private ToolStripMenuItem BuyConsHoldToolStripMenuItem;


        private TabControl tabControlView;
        private ToolStrip toolStripTransactions;

        private CPanel pnlconcolidateholdings;
        private CPanel pnlMain;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItem11;
        private ContextMenuStrip contextMenuStripPL;
        private ToolStripMenuItem BuyPLToolStripMenuItem;
        private ToolStripMenuItem SellPLToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem setAlerConsHoldtToolStripMenuItem;
        private ToolStripMenuItem setAlertPLToolStripMenuItem;
        private ToolStripMenuItem setAlertPortfolioToolStripMenuItem;
        private ToolStripMenuItem setAlertTransHoldToolStripMenuItem;
        private ToolStripMenuItem setAlertTransToolStripMenuItem;
        private ToolStripMenuItem customizeToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem8;
        private ContextMenuStrip contextMenuStripPortfolio;
        private ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip contextMenuStripTransHold;
        private ToolStripMenuItem BuyTransHoldToolStripMenuItem;
        private ToolStripMenuItem SellTransHoldToolStripMenuItem;
        private ToolStrip networthToolStrip;
        private ToolStripButton createPortfolioToolStripButton;
        private ToolStripButton editPortfolioToolStripButton;
        private ToolStripButton deletePortfolioToolStripButton;
        private ToolStripButton depositWithdrawCashToolStripButton;
        private ToolStripMenuItem depositWithdrawCashToolStripMenuItem;
        private TabPage tabPageNetWorth;
        private ToolStripButton AddTransactionToolStripButton;
        private ToolStripButton SelectPortfolioToolStripButton;
        private ToolStripButton PortfolioAlertToolStripButton;
        /// <summary>
        /// No access modifier, so it is private like the other fields, and it stays null until
        /// something assigns it.
        /// </summary>
        FrmPFAlert pfa;
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private int symtoken;
        private CPanel transGridPanel;
        private Timer updateTimer;
        /// <summary>
        /// Readonly but assigned in the constructor rather than here, which C# allows. After
        /// construction the reference cannot be replaced.
        /// </summary>
        private readonly Sorter st;
        /// <summary>
        /// Static, so these five tables belong to the form class rather than to one window. Any
        /// instance that assigns one of them replaces what every other instance sees through that
        /// field.
        /// </summary>
        private static Core.Table.Table tblNetWorth, tblConsHoldings, tblTrans, tblPL, tblTransHoldings;
        private TableManager tmCH;
        private TableManager tmNW;
        private TableManager tmPL;
        private TableManager tmTH;
        private TableManager tmTrans;
        /// <summary>
        /// Defaults to 0.0 until something assigns it.
        /// </summary>
        private double totarr;


        private CTableLayoutPanel tbllaypnlMain;
        private ToolStripButton toolStripimport;
        private ToolStripButton toolStripinvest;
        private ToolStripButton CopyxltoolStripButton1;
        private CLabel lblTodayGain;
        private CLabel lblHold;
        private CLabel lblHoldVal;
        private CLabel lblGLVal;
        private CLabel lblGainLossVal;
        private CLabel lblTDG;
        private CTableLayoutPanel tbllytPnlTotal;
        private ToolStripButton toolStripBackup;
        private ToolStripButton toolStripRestore;
        private CLabel lblNotes;
        #endregion

        #region Constructors

        /// <summary>
        /// Runs the setup steps in dependency order. By the time InitTableGrids and AutoFillSymbols
        /// run, the designer controls, the sorter and the symbol dictionary already exist.
        /// </summary>
        public FrmPortfolioManager()
        {
            // Runs first so that the designer-declared controls and menus are created before any
            // later step uses them.
            InitializeComponent();
            // Assigned here rather than at declaration, so the sorter exists before InitTableGrids
            // is called.
            st = new Sorter();
            // Created before AutoFillSymbols runs, so that call starts with an empty, non-null
            // dictionary.
            AllSymList = new Dictionary<string, int>();
            InitTableGrids();
            AutoFillSymbols();
            // Registers ThemeChanged with EventManager under the key text returned for id 16049.
            // This comes last, so the handler is only registered after the grids and symbols have
            // been set up.
            EventManager.Add(ViewProvider.QuoteMenuItem(16049), ThemeChanged);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Standard Windows Forms disposal override. Managed resources are released only on the
        /// explicit path, and base cleanup runs on both the explicit and the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose(), so the designer container is
            // released only then and is not touched from a finalizer.
            if (disposing)
            {
                // The null check keeps disposal from failing when no component container was
                // created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called outside the if, so the base form always releases its own resources, whatever
            // the value of disposing.
            base.Dispose(disposing);
        }

        #endregion
    }
}
