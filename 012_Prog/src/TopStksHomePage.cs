/*
 * Shows two tables for the chosen market and index or watch list: the left table takes tokens from
 * the start of a sorted order, the right from its end. Choosing a market rebuilds the index combo.
 * Its selection loads a token list into _cmtok, filters it into _eqtok and fills the row lists
 * _tsGChgper and _tsLChgper. Later updates arrive through UpdateSTS, which reorders those lists
 * under the static Locker and repaints every 15 updates. Painting and row events map each table
 * row to the token at the same position in its list.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Core;
using Core.Table;
using Symbols;
using TableDefaults = Core.Table.TableDefaults;
using AppLogs;
using Strings;
using WL;
using Symbol = Data.Symbol;
using UC = Core.UC;
using System.Threading;

namespace Prog
{

    public class TopStksHomePage : WndFrame
    {
        private IContainer components;
        private CPanel pnlMain;
        private CSplitContainer sptMain;
        private CPanel pnlLeft;
        private CPanel pnlRight;
        private CTableLayoutPanel tlTop;
        private ComboBox cbomarkets;
        private ComboBox cboIndex;
        /// <summary>
        /// Serves as the row context menu of both tables and receives the token on every row
        /// selection.
        /// </summary>
        private readonly Controls.SymCMenu _cMenuSym;
        private readonly global::Controls.CompareTopStocks _cmp;
        /// <summary>
        /// Tokens of the current selection whose series field matched in GetTopStocks; UpdateSTS
        /// drops any token that fails its check against this list.
        /// </summary>
        private readonly List<int> _eqtok;
        /// <summary>
        /// Full token list of the current selection, replaced by LoadTokenList.
        /// </summary>
        private readonly List<int> _cmtok;
        /// <summary>
        /// Tokens of the left table, entry i painting row i; trimmed to MAX_ITEM entries.
        /// </summary>
        private readonly List<int> _tsGChgper;
        /// <summary>
        /// Tokens of the right table, indexed the same way as the left list.
        /// </summary>
        private readonly List<int> _tsLChgper;
        private readonly static Controls.SecCmenu CMenuInd = new Controls.SecCmenu();
        /// <summary>
        /// Static, so a single lock is shared by list rebuilds and updates across every instance of
        /// this page.
        /// </summary>
        private readonly static object Locker = new object();
        private readonly Controls.FunctionsUtil fu;
        private readonly DateTime _ltdate;
        private readonly DateTime _ltddate;
        private readonly Sorter _st;
        /// <summary>
        /// Sort key and direction read by Compare; UpdateChangeList sets both before each sort.
        /// </summary>
        private string _fieldId;
        private bool _isAsc;
        /// <summary>
        /// Static update counter shared by all instances; see UpdateSTS.
        /// </summary>
        private static int _c;
        /// <summary>
        /// Row limit, 5 at start; GetTopStocks lowers it to the size of _eqtok when that holds
        /// fewer than 5 tokens.
        /// </summary>
        private int MAX_ITEM;
        private int _mid;
        /// <summary>
        /// Index and market of the last selection whose token list loaded, used to restore the
        /// index combo when a list is refused.
        /// </summary>
        private int _oldselInd;
        private int _oldselXch;
        private int _selInd;
        /// <summary>
        /// Position in cbomarkets; positions at or above UC.GetBrokerMktCount() mean the final
        /// entry added by PopulateOptions, whose index entries come from WList.GetWL().
        /// </summary>
        private int _selXch;
        private string _selXchName;
        private string _selIndName;
        private Table _tblLeft;
        private Table _tblRight;
        private TableManager _tmL;
        private TableManager _tmR;
        private readonly TableColumn[] _col;

        /// <summary>
        /// Order matters: MAX_ITEM and _col are set before the lists and tables use them,
        /// InitializeComponent creates the panels Init fills, and PopulateOptions runs after the
        /// market combo exists.
        /// </summary>
        public TopStksHomePage()
        {
            _cMenuSym = new Controls.SymCMenu();
            _eqtok = new List<int>();
            _cmtok = new List<int>();
            MAX_ITEM = 5;
            _selXchName = "";
            _selIndName = "";
            _col = new[]
            {
                new TableColumn(MenuItemDesignerPartitionSite.QuoteMenuItem(8753), 15, 0, true, false),
                new TableColumn(MenuItemDesignerPartitionSite.QuoteMenuItem(7514), 90, 1, true, false),
                new TableColumn(MenuItemDesignerPartitionSite.QuoteMenuItem(8837), 60, 2, true, true,
                    TableDefaults.PriceLight, TableDefaults.PriceDark),
                new TableColumn(MenuItemDesignerPartitionSite.QuoteMenuItem(9709), 15, 3, true, true),
                new TableColumn(MenuItemDesignerPartitionSite.QuoteMenuItem(8869), 50, 4, true, true),
                new TableColumn(MenuItemDesignerPartitionSite.QuoteMenuItem(8991), 80, 5, true, true)
            };
            _tsGChgper = new List<int>(MAX_ITEM);
            _tsLChgper = new List<int>(MAX_ITEM);
            _cmp = new global::Controls.CompareTopStocks();
            _st = new Sorter();
            fu = new Controls.FunctionsUtil();
            InitializeComponent();
            // Readonly fields can be passed by ref only inside a constructor, which is why the
            // dates are filled here.
            fu.GetAllDate(ref _ltdate, ref _ltddate);
            Init();
            AddToolBarItems(MkToolBarRight());
            PopulateOptions();
            CaptionText = Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(1797));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the panels, split container, top layout and both combo boxes and passes each,
        /// with its layout values, to the PartitionSite helpers. The market combo is placed at x 0
        /// with width 80 and the index combo at x 80, beside the 80-pixel absolute column of the
        /// top layout. Both combos are handed their SelectedIndexChanged handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            pnlMain = new CPanel();
            sptMain = new CSplitContainer();
            pnlLeft = new CPanel();
            pnlRight = new CPanel();
            tlTop = new CTableLayoutPanel();
            cboIndex = StubEditorPartitionSite.QuoteMenuItem();
            cbomarkets = StubEditorPartitionSite.QuoteMenuItem();
            ImageLoaderPartitionSite.CheckAssembly(pnlMain);
            DirectoryLoaderPartitionSite.QuoteMenuItem(sptMain);
            ImageLoaderPartitionSite.CheckAssembly(PagePartitionSite.QuoteMenuItem(sptMain));
            ImageLoaderPartitionSite.CheckAssembly(ComponentResolverPartitionSite.QuoteMenuItem(sptMain));
            ImageLoaderPartitionSite.CheckAssembly(sptMain);
            ImageLoaderPartitionSite.CheckAssembly(tlTop);
            ImageLoaderPartitionSite.QuoteMenuItem(this);
            MenuInfoPartitionSite.QuoteMenuItem(ToolBarContainer, new System.Drawing.Size(294, 24));
            ContextFactoryPartitionSite.QuoteMenuItem(tableContainer, new System.Drawing.Point(0, 0));
            MenuInfoPartitionSite.QuoteMenuItem(tableContainer, new System.Drawing.Size(294, 320));
            DeploymentEventArgsPartitionSite.CheckAssembly(pnlMain,
                System.Windows.Forms.BorderStyle.FixedSingle);
            TreeNodeInvokerPartitionSite.QuoteMenuItem(
                ActionPartitionSite.CheckAssembly(pnlMain), sptMain);
            ActivityServicePartitionSite.QuoteMenuItem(pnlMain, System.Windows.Forms.DockStyle.Fill);
            ViewTypePartitionSite.QuoteMenuItem(pnlMain,
                ActivityQueuePartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(6506), 8.25F,
                    System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0)));
            ContextFactoryPartitionSite.QuoteMenuItem(pnlMain, new System.Drawing.Point(0, 47));
            ComponentAttributePartitionSite.CheckAssembly(pnlMain, new System.Windows.Forms.Padding(0));
            VectorInfoPartitionSite.QuoteMenuItem(pnlMain, MenuItemDesignerPartitionSite.QuoteMenuItem(27448));
            MenuInfoPartitionSite.QuoteMenuItem(pnlMain, new System.Drawing.Size(294, 273));
            ProjectStackPartitionSite.QuoteMenuItem(pnlMain, (10));
            VectorAttributePartitionSite.QuoteMenuItem(sptMain, true);
            ServerTokenPartitionSite.QuoteMenuItem(sptMain, System.Windows.Forms.DockStyle.Fill);
            ContextFactoryPartitionSite.QuoteMenuItem(sptMain, new System.Drawing.Point(0, 0));
            ComponentAttributePartitionSite.CheckAssembly(sptMain, new System.Windows.Forms.Padding(0));
            VectorInfoPartitionSite.QuoteMenuItem(sptMain, MenuItemDesignerPartitionSite.QuoteMenuItem(6077));
            DeviceStackPartitionSite.QuoteMenuItem(sptMain, System.Windows.Forms.Orientation.Horizontal);
            TreeNodeInvokerPartitionSite.QuoteMenuItem(
                ActionPartitionSite.CheckAssembly(PagePartitionSite.QuoteMenuItem(sptMain)), pnlLeft);
            TreeNodeInvokerPartitionSite.QuoteMenuItem(
                ActionPartitionSite.CheckAssembly(ComponentResolverPartitionSite.QuoteMenuItem(sptMain)), pnlRight);
            MenuInfoPartitionSite.QuoteMenuItem(sptMain, new System.Drawing.Size(292, 271));
            ToolboxLayoutPartitionSite.QuoteMenuItem(sptMain, (133));
            OptionsContextPartitionSite.QuoteMenuItem(sptMain, (5));
            ProjectStackPartitionSite.QuoteMenuItem(sptMain, (9));
            ActivityServicePartitionSite.QuoteMenuItem(pnlLeft, System.Windows.Forms.DockStyle.Fill);
            ContextFactoryPartitionSite.QuoteMenuItem(pnlLeft, new System.Drawing.Point(0, 0));
            ComponentAttributePartitionSite.CheckAssembly(pnlLeft, new System.Windows.Forms.Padding(0));
            VectorInfoPartitionSite.QuoteMenuItem(pnlLeft, MenuItemDesignerPartitionSite.QuoteMenuItem(45607));
            MenuInfoPartitionSite.QuoteMenuItem(pnlLeft, new System.Drawing.Size(292, 133));
            ProjectStackPartitionSite.QuoteMenuItem(pnlLeft, (5));
            ActivityServicePartitionSite.QuoteMenuItem(pnlRight, System.Windows.Forms.DockStyle.Fill);
            ContextFactoryPartitionSite.QuoteMenuItem(pnlRight, new System.Drawing.Point(0, 0));
            ComponentAttributePartitionSite.CheckAssembly(pnlRight, new System.Windows.Forms.Padding(0));
            VectorInfoPartitionSite.QuoteMenuItem(pnlRight, MenuItemDesignerPartitionSite.QuoteMenuItem(45622));
            MenuInfoPartitionSite.QuoteMenuItem(pnlRight, new System.Drawing.Size(292, 133));
            ProjectStackPartitionSite.QuoteMenuItem(pnlRight, (6));
            OutlineInfoPartitionSite.QuoteMenuItem(tlTop, (2));
            int y =
                StoreSettingsPartitionSite.QuoteMenuItem(
                    DialogHelperPartitionSite.QuoteMenuItem(
                        tlTop),
                    BookmarkDictionaryPartitionSite.QuoteMenuItem(
                        System.Windows.Forms.SizeType.
                            Absolute, 80F));
            int bb =
                StoreSettingsPartitionSite.QuoteMenuItem(
                    DialogHelperPartitionSite.QuoteMenuItem(tlTop),
                    BookmarkDictionaryPartitionSite.QuoteMenuItem(
                        System.Windows.Forms.SizeType.Percent, 100F));
            AspectTypePartitionSite.QuoteMenuItem(
                ToolbarProviderPartitionSite.QuoteMenuItem(tlTop), cboIndex, (0), (0));
            AspectTypePartitionSite.QuoteMenuItem(
                ToolbarProviderPartitionSite.QuoteMenuItem(tlTop), cbomarkets, (0), (0));
            ActivityServicePartitionSite.QuoteMenuItem(tlTop, System.Windows.Forms.DockStyle.Top);
            ViewTypePartitionSite.QuoteMenuItem(tlTop,
                ActivityQueuePartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(6506), 8.25F,
                    System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0)));
            ContextFactoryPartitionSite.QuoteMenuItem(tlTop, new System.Drawing.Point(0, 24));
            ComponentAttributePartitionSite.CheckAssembly(tlTop, new System.Windows.Forms.Padding(0));
            VectorInfoPartitionSite.QuoteMenuItem(tlTop, MenuItemDesignerPartitionSite.QuoteMenuItem(22110));
            SelectionInvokerPartitionSite.QuoteMenuItem(tlTop, (1));
            int dl =
                ControlEditorPartitionSite.QuoteMenuItem(PartitionAttributePartitionSite.QuoteMenuItem(tlTop),
                    AspectQueuePartitionSite.QuoteMenuItem(System.Windows.Forms.SizeType.
                        Percent, 100F));
            MenuInfoPartitionSite.QuoteMenuItem(tlTop, new System.Drawing.Size(294, 23));
            ProjectStackPartitionSite.QuoteMenuItem(tlTop, (9));
            ProcessTokenPartitionSite.QuoteMenuItem(cboIndex, System.Windows.Forms.AnchorStyles.Left);
            StubStackFileFactory.QuoteMenuItem(cboIndex, (200));
            PcitureCollectionPartitionSite.QuoteMenuItem(
                cboIndex, System.Windows.Forms.ComboBoxStyle.DropDownList);
            ActionServicePartitionSite.QuoteMenuItem(cboIndex, (180));
            ViewTypePartitionSite.QuoteMenuItem(cboIndex, ActivityQueuePartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(6506), 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (0)));
            MenuItemPartitionSite.QuoteMenuItem(cboIndex, (true));
            SelectionQueueFileFactory.QuoteMenuItem(cboIndex, (false));
            ContextFactoryPartitionSite.QuoteMenuItem(cboIndex, new System.Drawing.Point(80, 0));
            ComponentAttributePartitionSite.CheckAssembly(cboIndex, new System.Windows.Forms.Padding(0));
            VectorInfoPartitionSite.QuoteMenuItem(cboIndex, MenuItemDesignerPartitionSite.QuoteMenuItem(45639));
            MenuInfoPartitionSite.QuoteMenuItem(cboIndex, new System.Drawing.Size(161, 22));
            ProjectStackPartitionSite.QuoteMenuItem(cboIndex, (6));
            FormScopePartitionSite.QuoteMenuItem(cboIndex, new System.EventHandler(cboIndex_SelectedIndexChanged));
            ProcessTokenPartitionSite.QuoteMenuItem(cbomarkets, System.Windows.Forms.AnchorStyles.Left);
            PcitureCollectionPartitionSite.QuoteMenuItem(
                cbomarkets, System.Windows.Forms.ComboBoxStyle.DropDownList);
            ViewTypePartitionSite.QuoteMenuItem(cbomarkets, ActivityQueuePartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(6506), 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (0)));
            MenuItemPartitionSite.QuoteMenuItem(cbomarkets, (true));
            ContextFactoryPartitionSite.QuoteMenuItem(cbomarkets, new System.Drawing.Point(0, 0));
            ComponentAttributePartitionSite.CheckAssembly(cbomarkets, new System.Windows.Forms.Padding(0));
            VectorInfoPartitionSite.QuoteMenuItem(
                cbomarkets, MenuItemDesignerPartitionSite.QuoteMenuItem(25750));
            MenuInfoPartitionSite.QuoteMenuItem(cbomarkets,
                new System.Drawing.Size((80), (22)));
            ProjectStackPartitionSite.QuoteMenuItem(cbomarkets, (5));
            FormScopePartitionSite.QuoteMenuItem(cbomarkets, new System.EventHandler(cbomarkets_SelectedIndexChanged));
            EditorDesignerPartitionSite.QuoteMenuItem(this, new System.Drawing.SizeF(6F, 13F));
            StubPartitionSite.QuoteMenuItem(this, System.Windows.Forms.AutoScaleMode.Font);
            TreeNodeInvokerPartitionSite.QuoteMenuItem(
                ActionPartitionSite.QuoteMenuItem(this), pnlMain);
            TreeNodeInvokerPartitionSite.QuoteMenuItem(
                ActionPartitionSite.QuoteMenuItem(this), tlTop);
            VectorInfoPartitionSite.CheckAssembly(this, MenuItemDesignerPartitionSite.QuoteMenuItem(45656));
            MenuInfoPartitionSite.CheckAssembly(this, new System.Drawing.Size(294, 320));
            DeviceInfoPartitionSite.QuoteMenuItem(ActionPartitionSite.QuoteMenuItem(this), tableContainer,
                (0));
            DeviceInfoPartitionSite.QuoteMenuItem(ActionPartitionSite.QuoteMenuItem(this), ToolBarContainer,
                (0));
            DeviceInfoPartitionSite.QuoteMenuItem(ActionPartitionSite.QuoteMenuItem(this), tlTop, (0));
            DeviceInfoPartitionSite.QuoteMenuItem(ActionPartitionSite.QuoteMenuItem(this), pnlMain, (0));
            FormLoaderPartitionSite.CheckAssembly(pnlMain, (false));
            FormLoaderPartitionSite.CheckAssembly(PagePartitionSite.QuoteMenuItem(sptMain), (false));
            FormLoaderPartitionSite.CheckAssembly(ComponentResolverPartitionSite.QuoteMenuItem(sptMain), (false));
            AssistantTokenPartitionSite.QuoteMenuItem(sptMain);
            FormLoaderPartitionSite.CheckAssembly(sptMain, (false));
            FormLoaderPartitionSite.CheckAssembly(tlTop, (false));
            FormLoaderPartitionSite.QuoteMenuItem(this, (false));
        }

        private void Init()
        {
            _tmL = TableManagers.Get(ActionStackPartitionSite.QuoteMenuItem(RegistryConverterPartitionSite.CheckAssembly(this)));
            _tmR = TableManagers.Get(ActionStackPartitionSite.QuoteMenuItem(RegistryConverterPartitionSite.CheckAssembly(this)));

            // Both tables share the _col definitions, so their columns and IDs match and
            // PaintValue can serve both.
            _tblLeft = new Table(_tmL, _col) { IsDragDropEnable = true };
            _tblRight = new Table(_tmR, _col) { IsDragDropEnable = true };

            _tblLeft.RowHeight =
                _tblRight.RowHeight = 19;
            // Row count stays at 5 even when GetTopStocks later lowers MAX_ITEM; paint, click and
            // selection handlers skip rows past the end of their list.
            _tblLeft.RowCount = _tblRight.RowCount = MAX_ITEM;

            _tblLeft.ItemsFont = _tblRight.ItemsFont =
                new Font(_tmL.ItemsFont.FontFamily, 8.25F, _tmL.ItemsFont.Style);

            _tblLeft.FillLastColumn = _tblRight.FillLastColumn = true;

            _tblLeft.PaintCell += tblLeft_PaintCell;
            _tblRight.PaintCell += tblRight_PaintCell;

            _tblLeft.DoubleClick += tblLeft_DoubleClick;
            _tblRight.DoubleClick += tblRight_DoubleClick;

            _tblLeft.RowSelectionChanged += tblLeft_RowSelectionChanged;
            _tblRight.RowSelectionChanged += tblRight_RowSelectionChanged;

            _tblLeft.ContextMenuStripRow =
                _tblRight.ContextMenuStripRow = _cMenuSym.MkMenu();

            TreeNodeInvokerPartitionSite.QuoteMenuItem(ActionPartitionSite.CheckAssembly(pnlLeft), _tblLeft.Grid);
            TreeNodeInvokerPartitionSite.QuoteMenuItem(ActionPartitionSite.CheckAssembly(pnlRight), _tblRight.Grid);

            ActivityServicePartitionSite.QuoteMenuItem(this, System.Windows.Forms.DockStyle.Fill);

            // Applies the current theme before subscribing to later theme events.
            ThemeChanged(null);

            EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(10804), ThemeChanged);

            // UpdateSTS receives one token per event; both subscriptions are removed in
            // OnHandleDestroyed.
            EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(25033), UpdateSTS);
        }
        /// <summary>
        /// Whether the last column of both tables stretches to the panel's width.
        /// </summary>
        protected bool FillLastColumn
        {
            set { _tblLeft.FillLastColumn = _tblRight.FillLastColumn = value; }
        }

        /// <summary>
        /// The event argument is ignored; both containers take Themes.Color1.
        /// </summary>
        private void ThemeChanged(object obj)
        {
            Color color = Themes.Color1;
            PartitionProviderPartitionSite.QuoteMenuItem(sptMain, color);
            PartitionProviderPartitionSite.QuoteMenuItem(tlTop, color);
        }

        /// <summary>
        /// Maps the selected left row to its token and publishes it: the context menu, the table
        /// and LoginManager.LastTokenSelected all take it, then the event keyed by
        /// QuoteMenuItem(7548) is raised with it. Rows past the list end are ignored.
        /// </summary>
        private void tblLeft_RowSelectionChanged(int rowIndex)
        {
            if (_tsGChgper == null || (rowIndex < 0 || rowIndex >= _tsGChgper.Count)) return;

            int token = _tsGChgper[rowIndex];
            _cMenuSym.selectedToken =
                _tblLeft.selectedToken = token;
            Core.LoginManager.LastTokenSelected = token;

            EventManager.Invoke(MenuItemDesignerPartitionSite.QuoteMenuItem(7548), token);
        }

        /// <summary>
        /// Same as the left handler, reading the right table's list.
        /// </summary>
        private void tblRight_RowSelectionChanged(int rowIndex)
        {
            if (_tsLChgper == null || (rowIndex < 0 || rowIndex >= _tsLChgper.Count)) return;

            int token = _tsLChgper[rowIndex];

            _cMenuSym.selectedToken =
                _tblRight.selectedToken = token;
            Core.LoginManager.LastTokenSelected = token;

            EventManager.Invoke(MenuItemDesignerPartitionSite.QuoteMenuItem(7548), token);
        }

        /// <summary>
        /// Builds a single settings button whose click runs PopupWindow; static because it touches
        /// no instance state.
        /// </summary>
        private static ToolStripItem[] MkToolBarRight()
        {
            var butSetting = new CToolButton(
                MenuItemDesignerPartitionSite.QuoteMenuItem(45687), MenuItemDesignerPartitionSite.QuoteMenuItem(45687), null);
            OptionsPartitionSite.QuoteMenuItem(butSetting, new System.EventHandler(PopupWindow));
            return new ToolStripItem[]
            {
                butSetting,
            };
        }

        private static void PopupWindow(object sender, EventArgs e)
        {
            // Entitlement above FeatureMaster.UserGold opens the window keyed by
            // QuoteMenuItem(45707), any other level the one keyed by 45732; each takes its bounds
            // from WindowsBound.Get with the same key.
            if (LoginManager.Entitlement > FeatureMaster.UserGold)
                Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(45698),
                    MenuItemDesignerPartitionSite.QuoteMenuItem(45707), null,
                    WindowsBound.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(45707)));
            else
                Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(45698),
                    MenuItemDesignerPartitionSite.QuoteMenuItem(45732), null,
                    WindowsBound.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(45732)));
        }

        private void UpdateSTS(object obj)
        {
            // Any non-null argument must be a boxed int, or the cast below throws
            // InvalidCastException.
            if (obj == null) return;

            var t = (int)obj;
            // Only tokens passing the check against _eqtok, the filtered list of the current
            // selection, go further.
            if (!AssistantSettingsPartitionSite.QuoteMenuItem(_eqtok, t)) return;

            try
            {
                // Same lock as cboIndex_SelectedIndexChanged, so an update cannot interleave with
                // the rebuild done under that lock.
                lock (Locker) ProcessTopStocksList(t);
                // Counted only when processing did not throw.
                _c++;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            // _c is still 0 here only when processing threw while the count was 0; then the tables
            // repaint at once.
            if (_c == 0) RefreshTable();
            // Otherwise repaint on every 15th counted update: counts 1 to 14 skip, count 15 resets
            // to 0 and repaints. Because _c is static, updates from all open instances add to one
            // count.
            if (_c != 0 && _c == 15)
            {
                _c = 0;
                RefreshTable();
            }
        }

        private void ProcessTopStocksList(int t)
        {
            float s;
            // An unparseable value leaves s at 0, so the token joins neither list; positive values
            // go to the left list sorted descending, negative to the right sorted ascending.
            bool d = float.TryParse(Symbol.Value(t, MenuItemDesignerPartitionSite.QuoteMenuItem(9378)), out s);
            if (s > 0)
            {
                UpdateChangeList(_tsGChgper, t, false);
                return;
            }
            if (s < 0)
                UpdateChangeList(_tsLChgper, t, true);
        }

        /// <summary>
        /// Sorts the list by the value under QuoteMenuItem(8869) and trims it to MAX_ITEM. Example
        /// with MAX_ITEM 5: five entries plus a new token make 6; after sorting, RemoveRange(5, 1)
        /// drops the one ranked last.
        /// </summary>
        private void UpdateChangeList(List<int> chgpc, int t, bool isAsc)
        {
            // Compare reads these two fields, so they must be set before the sort runs.
            _isAsc = isAsc;
            _fieldId = MenuItemDesignerPartitionSite.QuoteMenuItem(8869);
            // The token is passed to VectorListPartitionSite.QuoteMenuItem only when the check on
            // the list returns false.
            if (!AssistantSettingsPartitionSite.QuoteMenuItem(chgpc, t)) VectorListPartitionSite.QuoteMenuItem(chgpc, t);
            _st.InsertionSort(chgpc, Compare);
            if (chgpc.Count > MAX_ITEM) chgpc.RemoveRange(MAX_ITEM, chgpc.Count - MAX_ITEM);
        }

        /// <summary>
        /// Parses both tokens' values under _fieldId, treating unparseable text as 0, and orders
        /// descending unless _isAsc. Example: values 2.5 and 1.0 descending give 1.0.CompareTo(2.5)
        /// = -1, so 2.5 sorts first. An empty _fieldId makes every pair equal.
        /// </summary>
        private int Compare(int x, int y)
        {
            if (string.IsNullOrEmpty(_fieldId)) return 0;
            float nx;
            bool flag = float.TryParse(Symbol.Value(x, _fieldId), out nx);
            float ny;
            bool flag1 = float.TryParse(Symbol.Value(y, _fieldId), out ny);
            return !_isAsc ? ny.CompareTo(nx) : nx.CompareTo(ny);
        }

        /// <summary>
        /// Setting SelectedIndex runs cbomarkets_SelectedIndexChanged, which builds the index list
        /// and loads the first tables; it is skipped when LoginManager.SetDefaultExchangeID is not
        /// below the item count.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (cbomarkets.Items.Count > LoginManager.SetDefaultExchangeID)
                cbomarkets.SelectedIndex = LoginManager.SetDefaultExchangeID;
            Logs.WriteFeatureCount(MenuItemDesignerPartitionSite.QuoteMenuItem(1797));
        }

        /// <summary>
        /// Pairs with the two EventManager.Add calls in Init, using the same keys and handlers.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(25033), UpdateSTS);
            EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(10804), ThemeChanged);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Picks the token source for the current market and index entries and returns
        /// LoadTokenList's result. For a market below UC.GetBrokerMktCount(), the first entry named
        /// QuoteMenuItem(10896) loads FODerivative when _mid is 3 and CashTokens otherwise. The
        /// entry named 10919 loads CashInFO, and any other name loads the tokens SIMap maps to that
        /// index. A later market position loads the WList items named by the index entry.
        /// </summary>
        private bool GetTokens()
        {
            if (_selXch < UC.GetBrokerMktCount())
            {
                if (_selInd == 0)
                {
                    if (_selIndName.Equals(MenuItemDesignerPartitionSite.QuoteMenuItem(10896)))
                    {
                        List<int> ctokens = _mid == 3 ? Symbols.Symbols.FODerivative(_mid) : Symbols.Symbols.CashTokens(_mid);
                        return LoadTokenList(ctokens);
                    }
                }
                if (_selIndName.Equals(MenuItemDesignerPartitionSite.QuoteMenuItem(10919)))
                {
                    var ctokens = Symbols.Symbols.CashInFO(_mid);
                    return LoadTokenList(ctokens);
                }
                var cTokens = SIMap.MappedTokensList(_mid, _selIndName);
                return LoadTokenList(cTokens);
            }
            if (_selXch >= UC.GetBrokerMktCount())
            {
                var cTokens = WList.GetWLItems(_selIndName);
                return LoadTokenList(cTokens);
            }
            return true;
        }

        /// <summary>
        /// Copies t into _cmtok and returns true. When t is null or larger than
        /// FeatureMaster.TotalSymbol, it returns false after emptying the tables.
        /// </summary>
        private bool LoadTokenList(List<int> t)
        {
            if (t == null)
            {
                _cmtok.Clear();
                ClearData();
                // _cmtok is empty here, so GetTopStocks adds nothing and the tables repaint with
                // no rows.
                GetTopStocks();
                RefreshTable();
                return false;
            }
            if (t.Count > FeatureMaster.TotalSymbol)
            {
                DialogResult dreply = ConfirmBox.Show(MenuItemDesignerPartitionSite.QuoteMenuItem(8182));
                _cmtok.Clear();
                ClearData();
                GetTopStocks();
                RefreshTable();
                // Restoring the previous index reenters cboIndex_SelectedIndexChanged on this
                // thread; Monitor locks are reentrant, so that handler can take Locker again.
                if (_selXch == _oldselXch)
                    cboIndex.SelectedIndex = _oldselInd;
                return false;
            }
            _cmtok.Clear();
            foreach (int token in t)
                _cmtok.Add(token);
            return true;
        }

        /// <summary>
        /// Filters _cmtok to tokens whose field 44212 equals the series string chosen by _mid,
        /// sorts them with _cmp on field 8869 and takes candidates from both ends. It appends to
        /// _eqtok and both row lists, so callers clear them first with ClearData.
        /// </summary>
        private void GetTopStocks()
        {
            if (_cmtok == null) return;
            string series = _mid == 3 ? MenuItemDesignerPartitionSite.QuoteMenuItem(8580) : MenuItemDesignerPartitionSite.QuoteMenuItem(15956);
            foreach (int t in _cmtok.Where((t) =>
                {
                    return Symbol.Value(t, MenuItemDesignerPartitionSite.QuoteMenuItem(44212)).Equals(series);
                }))
                _eqtok.Add(t);
            if (_eqtok == null || _eqtok.Count <= 0) return;
            _cmp.FieldId = MenuItemDesignerPartitionSite.QuoteMenuItem(8869);
            _eqtok.Sort(_cmp);
            // Example: 8 filtered tokens give MAX_ITEM 5, so the left scan reads positions 0 to 4
            // and the right scan 7 down to 3; with 3 tokens MAX_ITEM is 3 and both scans read all
            // three.
            MAX_ITEM = (_eqtok.Count <= 5) ? _eqtok.Count : 5;
            for (int i = 0; i < MAX_ITEM; i++)
            {
                // Left rows take tokens whose 8869 value differs from QuoteMenuItem(8683) and
                // whose 8686 value converts to a nonzero number.
                if (!Symbol.Value(_eqtok[i], MenuItemDesignerPartitionSite.QuoteMenuItem(8869)).
                         Equals(MenuItemDesignerPartitionSite.QuoteMenuItem(8683)))
                    if (Symbol.Value(_eqtok[i], MenuItemDesignerPartitionSite.QuoteMenuItem(8686)).ConvertToDouble() != 0)
                        _tsGChgper.Add(_eqtok[i]);
            }
            // Right rows take only tokens whose 8869 value equals QuoteMenuItem(8683), walking
            // back from the last position.
            int c = _eqtok.Count - 1;
            for (int i = c; i >= _eqtok.Count - MAX_ITEM; i--)
            {
                if (Symbol.Value(_eqtok[i], MenuItemDesignerPartitionSite.QuoteMenuItem(8869)).
                         Equals(MenuItemDesignerPartitionSite.QuoteMenuItem(8683))) _tsLChgper.Add(_eqtok[i]);
            }
        }

        /// <summary>
        /// One entry per broker market in UC order, so a combo position below
        /// UC.GetBrokerMktCount() maps back through UC.GetBrokerMktID; the final entry selects the
        /// WList branch.
        /// </summary>
        private void PopulateOptions()
        {
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                cbomarkets.Items.Add(Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i)));
            }
            cbomarkets.Items.Add(Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(1992)));
        }

        /// <summary>
        /// Row e.Row paints token e.Row of the left list; rows beyond the list are skipped.
        /// </summary>
        private void tblLeft_PaintCell(PaintCellArgs e)
        {
            if (_tsGChgper == null || (_tsGChgper.Count == 0 || e.Row >= _tsGChgper.Count)) return;
            int token = _tsGChgper[e.Row];
            PaintValue(e, token);
        }

        private void tblRight_PaintCell(PaintCellArgs e)
        {
            if (_tsLChgper == null || (_tsLChgper.Count == 0 || e.Row >= _tsLChgper.Count)) return;
            int token = _tsLChgper[e.Row];
            PaintValue(e, token);
        }

        private static void PaintValue(PaintCellArgs e, int token)
        {
            // Cell text is the token's value under the column ID, adjusted below for two columns.
            string value = Symbol.Value(token, e.ID);
            long amt;
            // Column 8991 is parsed as a long and reformatted with QuoteMenuItem(9285), so
            // unparseable text shows as a formatted 0; CMenuInd.isunusual(token) turns the text
            // red.
            if (e.ID.Equals(MenuItemDesignerPartitionSite.QuoteMenuItem(8991)))
            {
                var d = long.TryParse(value, out amt);
                value = amt.ToString(MenuItemDesignerPartitionSite.QuoteMenuItem(9285));
                bool unsum = CMenuInd
                    .isunusual(token);
                if (unsum) e.TextColor = Color.Red;
            }
            // Column 9378 takes ChangeDownColor when it equals QuoteMenuItem(8683), otherwise
            // ChangeUpColor unless it equals either of two other strings, which keep the default
            // color.
            if (e.ID.Equals(MenuItemDesignerPartitionSite.QuoteMenuItem(9378)))
            {
                if (value.Equals(MenuItemDesignerPartitionSite.QuoteMenuItem(8683))) e.TextColor = TableDefaults.ChangeDownColor;
                else if (!value.Equals(MenuItemDesignerPartitionSite.QuoteMenuItem(9405)) &&
                         !value.Equals(MenuItemDesignerPartitionSite.QuoteMenuItem(9267))) e.TextColor = TableDefaults.ChangeUpColor;
                
            }
            e.CellValue = value;
        }

        /// <summary>
        /// Passes the clicked row's token to the shared context menu's double-click action;
        /// out-of-range rows do nothing.
        /// </summary>
        private void tblRight_DoubleClick(int rowIndex)
        {
            if (_tsLChgper != null && (rowIndex >= 0 && rowIndex < _tsLChgper.Count))
            {
                int token = _tsLChgper[rowIndex];
                _cMenuSym.DoubleClickEvent(token);
            }
        }

        private void tblLeft_DoubleClick(int rowIndex)
        {
            if (_tsGChgper != null && (rowIndex >= 0 && rowIndex < _tsGChgper.Count))
            {
                int token = _tsGChgper[rowIndex];
                _cMenuSym.DoubleClickEvent(token);
            }
        }

        /// <summary>
        /// Ignores an empty selection (index -1); otherwise loads tokens for the chosen entry under
        /// Locker and rebuilds both tables only when GetTokens accepts the list.
        /// </summary>
        private void cboIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selInd = cboIndex.SelectedIndex;
            if (selInd < 0) return;
            _selInd = selInd;
            _selIndName = cboIndex.SelectedItem.ToString();

            // The ref flag lets the finally block release the lock only if it was taken.
            bool lockWasTaken = false;
            try
            {
                Monitor.Enter(Locker, ref lockWasTaken);
                if (GetTokens())
                {
                    ClearData();
                    // Recorded only after a successful load, so LoadTokenList can revert to it.
                    _oldselXch = _selXch;
                    _oldselInd = _selInd;
                    GetTopStocks();
                    RefreshTable();
                }
                // An entry named QuoteMenuItem(11045) does not stay selected: the selection moves
                // to the previous item and runs this handler for it; at position 0 this sets -1
                // and the handler returns early.
                if (_selIndName.Equals(MenuItemDesignerPartitionSite.QuoteMenuItem(11045)))
                    cboIndex.SelectedIndex = (_selInd - 1);
            }
            finally { if (lockWasTaken)  Monitor.Exit(Locker); }
        }

        /// <summary>
        /// Empties both row lists and _eqtok but leaves _cmtok, which LoadTokenList replaces.
        /// </summary>
        private void ClearData()
        {
            _tsGChgper.Clear();
            _tsLChgper.Clear();
            _eqtok.Clear();
        }

        /// <summary>
        /// Positions below UC.GetBrokerMktCount() are broker markets: an inactive one shows a
        /// message and empties the index combo and tables, while an active one rebuilds the index
        /// combo, whose default selection loads the data. The final position fills the index combo
        /// from WList.GetWL() and selects its first entry.
        /// </summary>
        private void cbomarkets_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selXch = cbomarkets.SelectedIndex;
            _selXchName = cbomarkets.SelectedItem.ToString();
            if (_selXch < UC.GetBrokerMktCount())
            {
                _mid = UC.GetBrokerMktID(_selXch);
                if (!UC.IsActiveMarket(_mid))
                {
                    string alertNoData = Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(11054)) + MenuItemDesignerPartitionSite.QuoteMenuItem(8903) + _selXchName +
                                         MenuItemDesignerPartitionSite.QuoteMenuItem(8903) + Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(11075));
                    DialogResult dreply = ConfirmBox.Show(alertNoData);
                    cboIndex.Items.Clear();
                    ClearData();
                    RefreshTable();
                    return;
                }
                BuildIndexList();
            }
            if (_selXch >= UC.GetBrokerMktCount())
            {
                cboIndex.Items.Clear();
                cboIndex.Items.AddRange(WList.GetWL());
                cboIndex.SelectedIndex = 0;
            }
            RefreshTable();
        }

        /// <summary>
        /// Fills the index combo only with entries whose token counts fit within
        /// FeatureMaster.TotalSymbol. For category 10888 it adds QuoteMenuItem(10896) first when
        /// CashTokens fits, then each fitting index. Market 3 also adds 10896 when FODerivative
        /// fits, then the sorted category 10891 indices, preceded by entry 10962 when more than one
        /// item is already present.
        /// </summary>
        private void BuildIndexList()
        {            
            if (cboIndex == null) return;

            cboIndex.Items.Clear();

            string[] idxs = SIMap.Indices(_mid, MenuItemDesignerPartitionSite.QuoteMenuItem(10888));
            if (idxs != null && idxs.Length > 0)
            {
                List<int> tmp = Symbols.Symbols.CashTokens(_mid);
                if (tmp != null)
                {
                    if (tmp.Count <= FeatureMaster.TotalSymbol)
                        cboIndex.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(10896));
                }

                foreach (var idx in idxs)
                {
                    tmp = SIMap.MappedTokensList(_mid, idx);
                    if (tmp != null)
                        if (tmp.Count <= FeatureMaster.TotalSymbol)
                            cboIndex.Items.Add(idx);
                }
            }
            
            if( _mid == 3)
            {
                string[] idxs2 = SIMap.Indices(_mid, MenuItemDesignerPartitionSite.QuoteMenuItem(10891));
                List<int> tmp = Symbols.Symbols.FODerivative(_mid);

                if (tmp != null)
                {
                    if (tmp.Count <= FeatureMaster.TotalSymbol)
                        cboIndex.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(10896));
                }

                if (idxs2 != null && idxs2.Length > 0)
                {
                    Array.Sort(idxs2);
                    
                    if (cboIndex.Items.Count > 1)
                        cboIndex.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(10962));                    

                    foreach (string i in from t in idxs2
                                         let idxTokens = SIMap.MappedTokensList(_mid, t)
                                         where idxTokens != null && idxTokens.Count <= FeatureMaster.TotalSymbol
                                         select t)
                        cboIndex.Items.Add(i);
                }
            }
            // Market 1 selects entry 11015, market 2 entry 39150, others the first; IndexOf gives
            // -1 when the entry is absent, leaving nothing selected. Setting SelectedIndex runs
            // cboIndex_SelectedIndexChanged, which loads the tables.
            if (cboIndex.Items.Count > 0)
            {
                switch (_mid)
                {
                    case 1:
                        cboIndex.SelectedIndex = cboIndex.Items.IndexOf(MenuItemDesignerPartitionSite.QuoteMenuItem(11015));
                        break;
                    case 2:
                        cboIndex.SelectedIndex = cboIndex.Items.IndexOf(MenuItemDesignerPartitionSite.QuoteMenuItem(39150));
                        break;
                    default:
                        cboIndex.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Asks both tables to redraw; their PaintCell handlers read each row from the current
        /// lists.
        /// </summary>
        private void RefreshTable()
        {
            if (_tblLeft != null) _tblLeft.InvalidateTable();
            if (_tblRight != null) _tblRight.InvalidateTable();
        }
    }
}
