/*
 * Shows bulk and block deals in a virtual grid in one of two modes. In the market view, rows come
 * from a local per-market text file or, after a date-range search, from the data server. In the
 * symbol view, the grid is fixed to one token, and that symbol's deals are downloaded on a
 * background worker. Each kind of deal is held twice over: as a dictionary keyed by source row
 * index, and as a list of those keys in display order. Painting, sorting, selection and export all
 * read through the list, so sorting only reorders keys. Every load clears and refills these
 * collections and ends in Refreshtable, which sets the grid's row count for the chosen kind;
 * market, deal kind and the history checkbox are saved on handle destruction and restored on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using AppLogs;
using Charting.Graph;
using Controls;
using Core;
using Core.Table;
using Images;
using Strings;
using Symbols;
using UC = Core.UC;

namespace Prog
{
    /// <summary>
    /// Both constructors build the same collections and grid; _token decides at every event which
    /// mode's rules apply.
    /// </summary>
    public class BulkBlockDeals : WndFrame
    {
        #region Members..
        /// <summary>
        /// Block deals in display order: grid row n shows _block[_blo[n]], so sorting this list
        /// reorders the grid without touching the dictionary.
        /// </summary>
        private readonly List<int> _blo;
        /// <summary>
        /// Block deals keyed by the row index they had in their source text, so keys can have gaps
        /// where rows were skipped.
        /// </summary>
        private readonly Dictionary<int, BulkBlock> _block;
        /// <summary>
        /// Bulk deals in display order; the symbol view also paints, sorts and exports through this
        /// list.
        /// </summary>
        private readonly List<int> _bul;
        /// <summary>
        /// Bulk deals keyed by source row index, the same way as _block.
        /// </summary>
        private readonly Dictionary<int, BulkBlock> _bulk;
        /// <summary>
        /// Tokens found for bulk rows, each kept once and only when the lookup returned a positive
        /// value; this is the list offered to the watchlist dialog.
        /// </summary>
        private readonly List<int> _bulktoks;
        /// <summary>
        /// Tokens found for block rows, each kept once; used by the watchlist button when block
        /// deals are selected.
        /// </summary>
        private readonly List<int> _blocktoks;

        /// <summary>
        /// Runs LoadSymInfo off the UI thread; callers check IsBusy first, so a request made while
        /// a download runs is dropped, not queued.
        /// </summary>
        private readonly BackgroundWorker _bw;
        /// <summary>
        /// Bulk deals from a server response, keyed by a gap-free count 0, 1, 2 instead of the
        /// source row index.
        /// </summary>
        private readonly Dictionary<int, BulkBlock> _detail;
        /// <summary>
        /// Block deals from a server response, keyed by a gap-free count like _detail.
        /// </summary>
        private readonly Dictionary<int, BulkBlock> _detail1;
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        /// <summary>
        /// Passed to the grid's FillLastColumn: true in the market view, false in the symbol view.
        /// </summary>
        private readonly bool _filcol = true;
        /// <summary>
        /// Folder prefix for the per-market deal files; LoadFile appends the market id and the file
        /// extension.
        /// </summary>
        private readonly string _path = LoginManager.AllUsersPath + WhatsNewEvents.BulkBlockPath;
        /// <summary>
        /// Column order here also fixes the header order of the export; the Select column shows the
        /// deal's market name (MID).
        /// </summary>
        private readonly TableColumn[] _col = {new TableColumn(EquityEvents.Select, 15, 0, true, false),
			new TableColumn(Templates.Templates.Date, 80, 1, true, false),
			new TableColumn(CorpAction.Symbol, 70, 2, true, false),
			new TableColumn(MyStrategyEvents.Client, 200, 3, true, false),
			new TableColumn(WhatsNewEvents.TradeType, 40, 4, true, false),
			new TableColumn(VolumeEvents.Qty, 70, 5, true, true),
			new TableColumn(EquityEvents.Price, 50, 6, true, true)};
        /// <summary>
        /// Set by a date search; while true, changing market does not reload the local file, and
        /// the next search replaces the data instead.
        /// </summary>
        private bool _ishistory;
        /// <summary>
        /// True only for the token constructor; it stops SaveControls from overwriting the market
        /// view's stored settings.
        /// </summary>
        private readonly bool _issymview;
        /// <summary>
        /// Start of the search range, formatted with WhatsNewEvents.Format and sent as the fdate
        /// parameter.
        /// </summary>
        private string _fromdate = "";
        /// <summary>
        /// Last trading date fetched when the history checkbox is ticked; it caps the end-date
        /// picker.
        /// </summary>
        private DateTime _ltddate;
        /// <summary>
        /// Market id of the selected market; used for token lookups, the file name and the search
        /// request.
        /// </summary>
        private int _mid;
        /// <summary>
        /// Id of the column last sorted, read by both comparers.
        /// </summary>
        private string _sc = "";
        /// <summary>
        /// Sort direction from the grid: a negative value keeps smaller values first, anything else
        /// reverses the comparison.
        /// </summary>
        private int _so;
        private string _todate = "";
        private Table _tbl;
        private TableManager _tm;
        /// <summary>
        /// Symbol token; any positive value makes painting, sorting, selection and refresh use the
        /// symbol-view branch.
        /// </summary>
        private int _token;

        #endregion

        #region Constructors..
        /// <summary>
        /// Market-view constructor: builds the grid, fills both combos and adds the export button,
        /// with the date controls hidden until the checkbox is ticked.
        /// </summary>
        public BulkBlockDeals()
        {
            InitializeComponent();

            _issymview = false;

            _bulk = new Dictionary<int, BulkBlock>();
            _block = new Dictionary<int, BulkBlock>();
            _detail = new Dictionary<int, BulkBlock>();
            _detail1 = new Dictionary<int, BulkBlock>();
            _bul = new List<int>();
            _blo = new List<int>();
            _bulktoks = new List<int>();
            _blocktoks = new List<int>();

            ToolBarContainer.Visible = false;
            TableCreation();
            LoadCmb();
            LoadXl();

            dateTimePicker1.Visible = false;
            _ltddate = new DateTime();
            dateTimePicker2.Visible = false;
            button1.Visible = false;

            // The worker is created last, after the grid and combos it will later update.
            _bw = new BackgroundWorker();
            _bw.DoWork += bw_DoWork;
        }
        /// <summary>
        /// Symbol-view constructor: it does not fill the combos, so all handling keys off _token.
        /// It also collapses the filter row to one pixel and subscribes to symbol-change events
        /// that OnHandleDestroyed removes.
        /// </summary>
        public BulkBlockDeals(int t)
        {
            _issymview = true;
            _token = t;
            InitializeComponent();
            _bulk = new Dictionary<int, BulkBlock>();
            _block = new Dictionary<int, BulkBlock>();
            _detail = new Dictionary<int, BulkBlock>();
            _detail1 = new Dictionary<int, BulkBlock>();
            _bul = new List<int>();
            _blo = new List<int>();
            _bulktoks = new List<int>();
            _blocktoks = new List<int>();
            // Must be set before TableCreation, which reads it into FillLastColumn.
            _filcol = false;
            TableCreation();
            tableLayoutPanel1.Height = 1;
            EventManager.Add(EventIds.SymbolView, SymbolViewChanged);
            EventManager.Add(EventIds.MaskSymbolChanged, SymbolViewChanged);
            _bw = new BackgroundWorker();
            _bw.DoWork += bw_DoWork;
        }
        #endregion 

        /// <summary>
        /// Runs on the worker thread; LoadSymInfo marshals all collection changes back to the UI
        /// thread.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadSymInfo();
        }
        #region Events

        /// <summary>
        /// The event payload carries the new token as text. If it does not parse, TryParse leaves
        /// _token at 0, and the next load builds the market request instead of the symbol one.
        /// </summary>
        private void SymbolViewChanged(object obj)
        {
            var b = int.TryParse(obj.ToString(), out _token);
            if (!_bw.IsBusy) _bw.RunWorkerAsync();
        }

        /// <summary>
        /// The table manager is fetched by this class's name, so column layout settings are shared
        /// by every instance of this view.
        /// </summary>
        private void TableCreation()
        {
            _tm = TableManagers.Get(GetType().Name);
            _tbl = new Table(_tm, _col) {FillLastColumn = _filcol};
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.SortColumn += tbl_SortColumn;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
            panel1.Controls.Add(_tbl.Grid);
        }
       
        /// <summary>
        /// A grid row index is turned into a key through the display list (_bul or _blo), as the
        /// painting does. The symbol view always refers to its own token.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            // t stays 0 when the deal combo has no selection, and zero is then written as the
            // selected token.
            var t = 0;
            if (_token > 0)
            {
                // The symbol view checks only the bulk list, because that is the only list it
                // fills.
                if (rowIndex < 0 || _bul.Count <= rowIndex)
                    return;
                t = _token;
            }
            else if (_ishistory)
            {
                if (cbDeals.SelectedIndex == 0)
                {
                    if (rowIndex < 0 || _bul.Count <= rowIndex)
                        return;
                    // The row's ticker is resolved to a token within the current market _mid.
                    t = Symbols.Symbols.Token(_mid, _bulk[_bul[rowIndex]].Ticker, Queries.Ticker);
                }
                if (cbDeals.SelectedIndex == 1)
                {
                    if (rowIndex < 0 || _blo.Count <= rowIndex)
                        return;
                    t = Symbols.Symbols.Token(_mid, _block[_blo[rowIndex]].Ticker, Queries.Ticker);
                }
            }
            else
            {
                if (cbDeals.SelectedIndex == 0)
                {
                    if (rowIndex < 0 || _bul.Count <= rowIndex)
                        return;
                    t = Symbols.Symbols.Token(_mid, _bulk[_bul[rowIndex]].Ticker, Queries.Ticker);
                }
                if (cbDeals.SelectedIndex == 1)
                {
                    if (rowIndex < 0 || _blo.Count <= rowIndex)
                        return;
                    t = Symbols.Symbols.Token(_mid, _block[_blo[rowIndex]].Ticker, Queries.Ticker);
                }
            }
            // The context menu and the grid receive the same token, so menu actions act on the
            // highlighted row.
            _cMenuSym.selectedToken = t;
            _tbl.selectedToken = t;
        }
        /// <summary>
        /// Uses the same row-to-token mapping as the selection handler and passes the token,
        /// possibly 0, to the menu's double-click action.
        /// </summary>
        private void tbl_DoubleClick(int rowIndex)
        {
            var t = 0;
            if (_token > 0)
            {
                if (rowIndex < 0 || _bul.Count <= rowIndex)
                    return;
                t = _token;
            }
            else if (_ishistory)
            {
                if (cbDeals.SelectedIndex == 0)
                {
                    if (rowIndex < 0 || _bul.Count <= rowIndex)
                        return;
                    t = Symbols.Symbols.Token(_mid, _bulk[_bul[rowIndex]].Ticker, Queries.Ticker);
                }
                if (cbDeals.SelectedIndex == 1)
                {
                    if (rowIndex < 0 || _blo.Count <= rowIndex)
                        return;
                    t = Symbols.Symbols.Token(_mid, _block[_blo[rowIndex]].Ticker, Queries.Ticker);
                }
            }
            else
            {
                if (cbDeals.SelectedIndex == 0)
                {
                    if (rowIndex < 0 || _bul.Count <= rowIndex)
                        return;
                    t = Symbols.Symbols.Token(_mid, _bulk[_bul[rowIndex]].Ticker, Queries.Ticker);
                }
                if (cbDeals.SelectedIndex == 1)
                {
                    if (rowIndex < 0 || _blo.Count <= rowIndex)
                        return;
                    t = Symbols.Symbols.Token(_mid, _block[_blo[rowIndex]].Ticker, Queries.Ticker);
                }
            }
            _cMenuSym.DoubleClickEvent(t);
        }

        /// <summary>
        /// Market item i stands for broker market i; cbMarket_SelectedIndexChanged relies on this
        /// when it calls GetBrokerMktID(SelectedIndex). Deal item 0 is bulk and item 1 is block, an
        /// order every handler assumes.
        /// </summary>
        private void LoadCmb()
        {
            cbMarket.Items.Clear();
            for (var i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                cbMarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }

            cbDeals.Items.Clear();
            cbDeals.Items.Add(WhatsNewEvents.BulkDeals);
            cbDeals.Items.Add(MyStrategyEvents.BlockDeals);
        }

        /// <summary>
        /// Adds a one-button tool strip to pnlImage whose click runs the tab-separated export.
        /// </summary>
        private void LoadXl()
        {
            var toolStrip = new ToolStrip();
            var excel = new ToolStripButton(Images.Images.Get(Queries.Excel));
            excel.ToolTipText = Strings.Strings.Get(Queries.Excel);
            var b = excel;
            b.Click += OnCopyExcel;
            var i = toolStrip.Items.Add(b);
            toolStrip.Renderer = new ToolStripSystemRenderer();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.BackColor = System.Drawing.Color.Transparent;
            pnlImage.Controls.Add(toolStrip);
        }

        /// <summary>
        /// Writes the deal kind shown in the grid to a tab-separated text file, after a feature
        /// check and a save dialog.
        /// </summary>
        private void OnCopyExcel(object sender, EventArgs e)
        {
            if (!Core.FeatureMaster.Accepted(Queries.Excel)) return;
            var f = new SaveFileDialog();
            f.RestoreDirectory = true;
            f.FileName = WhatsNewEvents.Dealsxls;
            var a = f;
            if (a.ShowDialog() != DialogResult.OK) return;
            var file1 = a.FileName;

            if (file1.Trim() == "") return;
            var line = "";
            var columns = "";
            // Header line of localized column names, each followed by a tab, e.g. "A\tB\t" for two
            // columns, so it ends with a trailing tab.
            columns = _col.Aggregate(columns, (current, t) => current + (Strings.Strings.Get(t.ID) + "\t"));
            // Rows follow the display list, so the file keeps the grid's current sort; with no
            // deal kind selected, only the header is written.
            switch (cbDeals.SelectedIndex)
            {
                case 0:
                    line = _bul.Aggregate(line, (current, t) => current + (_bulk[t].MID + "\t" + _bulk[t].BBDate + "\t" + _bulk[t].Ticker + "\t" + _bulk[t].Client + "\t" + _bulk[t].Dealtype + "\t" + _bulk[t].Qty.ToString() + "\t" + _bulk[t].Price.ToString() + "\r\n"));
                    break;
                case 1:
                    line = _blo.Aggregate(line, (current, t) => current + (_block[t].MID + "\t" + _block[t].BBDate + "\t" + _block[t].Ticker + "\t" + _block[t].Client + "\t" + _block[t].Dealtype + "\t" + _block[t].Qty.ToString() + "\t" + _block[t].Price.ToString() + "\r\n"));
                    break;
            }
            var datas = columns + "\r\n" + line;

            try
            {
                // The file is created or truncated before anything is written. A write error is
                // shown to the user.
                var fs = new FileStream(file1, FileMode.Create, FileAccess.ReadWrite);
                // Encoding.Default is the system code page on .NET Framework. Disposing the writer
                // also closes the FileStream.
                using (var m_streamWriter = new StreamWriter(fs, System.Text.Encoding.Default))
                {
                    m_streamWriter.Write(datas);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The symbol view always paints from the bulk collections, whatever the deal combo shows.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (_token > 0)
            {
                if (_bul != null && (_bul.Count > 0 && e.Row < _bul.Count))
                    PaintValue(e, _bul, _bulk);
            }
            else
            {
                switch (cbDeals.SelectedIndex)
                {
                    case 0:
                        if (_bul != null && (_bul.Count > 0 && e.Row < _bul.Count))
                            PaintValue(e, _bul, _bulk);
                        break;
                    case 1:
                        if (_blo != null && (_blo.Count > 0 && e.Row < _blo.Count))
                            PaintValue(e, _blo, _block);
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the column and direction for the comparers, then reorders only the display list;
        /// a null column id leaves the order unchanged.
        /// </summary>
        private void tbl_SortColumn()
        {
            var s = new Sorter();
            _sc = _tbl.SortColumnId;
            if (_sc == null)
                return;
            _so = _tbl.SortOrderColumn;
            if (_token > 0 || cbDeals.SelectedIndex == 0)
                s.InsertionSort(_bul, SortNumber);
            else if (cbDeals.SelectedIndex == 1)
                s.InsertionSort(_blo, SortNum);
        }

        /// <summary>
        /// Comparer over _bulk keys: price and quantity compare as numbers, text columns ordinally
        /// (case-sensitive). A column not listed, such as Select, leaves both strings empty and
        /// yields 0.
        /// </summary>
        private int SortNumber(int x, int y)
        {
            double a, b;
            var c = "";
            var d = "";
            switch (_sc)
            {
                case EquityEvents.Price:
                    a = _bulk[x].Price;
                    b = _bulk[y].Price;
                    return _so < 0 ? a.CompareTo(b) : b.CompareTo(a);
                case VolumeEvents.Qty:
                    a = _bulk[x].Qty;
                    b = _bulk[y].Qty;
                    return _so < 0 ? a.CompareTo(b) : b.CompareTo(a);
                case CorpAction.Symbol:
                    c = _bulk[x].Ticker;
                    d = _bulk[y].Ticker;
                    break;
                case WhatsNewEvents.TradeType:
                    c = _bulk[x].Dealtype;
                    d = _bulk[y].Dealtype;
                    break;
                case Templates.Templates.Date:
                    // Separators are stripped and the day-month-year digits are reordered as year,
                    // month, day, so that an ordinal compare is chronological, e.g. "DD/MM/YYYY"
                    // becomes "YYYYMMDD". This needs at least six characters after stripping,
                    // because Substring throws otherwise.
                    var qf = _bulk[x].BBDate.Replace(Queries.Slash, "").Replace(Queries.Hyphen, "");
                    var qs = _bulk[y].BBDate.Replace(Queries.Slash, "").Replace(Queries.Hyphen, "");
                    c = qf.Substring(4) + qf.Substring(2, 2) + qf.Substring(0, 2);
                    d = qs.Substring(4) + qs.Substring(2, 2) + qs.Substring(0, 2);
                    break;
                case MyStrategyEvents.Client:
                    c = _bulk[x].Client;
                    d = _bulk[y].Client;
                    break;
            }
            return _so < 0 ? String.CompareOrdinal(c, d) : String.CompareOrdinal(d, c);
        }

        /// <summary>
        /// Same comparer as SortNumber, but reading _block, for the block display list.
        /// </summary>
        private int SortNum(int x, int y)
        {
            double a, b;
            var c = "";
            var d = "";
            switch (_sc)
            {
                case EquityEvents.Price:
                    a = _block[x].Price;
                    b = _block[y].Price;
                    return _so < 0 ? a.CompareTo(b) : b.CompareTo(a);
                case VolumeEvents.Qty:
                    a = _block[x].Qty;
                    b = _block[y].Qty;
                    return _so < 0 ? a.CompareTo(b) : b.CompareTo(a);
                case Templates.Templates.Date:
                    var qf = _block[x].BBDate.Replace(Queries.Slash, "").Replace(Queries.Hyphen, "");
                    var qs = _block[y].BBDate.Replace(Queries.Slash, "").Replace(Queries.Hyphen, "");
                    c = qf.Substring(4) + qf.Substring(2, 2) + qf.Substring(0, 2);
                    d = qs.Substring(4) + qs.Substring(2, 2) + qs.Substring(0, 2);
                    break;
                case CorpAction.Symbol:
                    c = _block[x].Ticker;
                    d = _block[y].Ticker;
                    break;
                case WhatsNewEvents.TradeType:
                    c = _block[x].Dealtype;
                    d = _block[y].Dealtype;
                    break;
                case MyStrategyEvents.Client:
                    c = _block[x].Client;
                    d = _block[y].Client;
                    break;
            }
            return _so < 0 ? String.CompareOrdinal(c, d) : String.CompareOrdinal(d, c);
        }

        /// <summary>
        /// Maps the grid row through the display list to a dictionary key and writes that field's
        /// text into the cell; out-of-range rows leave the cell untouched.
        /// </summary>
        private void PaintValue(PaintCellArgs e, List<int> oiList, Dictionary<int, BulkBlock> bb)
        {
            if (bb == null || (bb.Count <= 0 || e.Row >= bb.Count || oiList == null ||
                               oiList.Count <= 0 || e.Row >= oiList.Count)) return;
            var text = "";

            var oi = oiList[e.Row];
            switch (e.ID)
            {
                case EquityEvents.Select:
                    text = bb[oi].MID;
                    break;
                case Templates.Templates.Date:
                    text = bb[oi].BBDate;
                    break;
                case CorpAction.Symbol:
                    text = bb[oi].Ticker;
                    break;
                case MyStrategyEvents.Client:
                    text = bb[oi].Client;
                    break;
                case WhatsNewEvents.TradeType:
                    text = bb[oi].Dealtype;
                    break;
                case VolumeEvents.Qty:
                    // Quantity is stored as an Int32 and shown with two decimals, e.g. 1500 becomes
                    // "1,500.00" under an invariant-style culture.
                    text = bb[oi].Qty.ToString("N2");
                    break;
                case EquityEvents.Price:
                    // Price uses the same two-decimal format, e.g. 123.456 becomes "123.46".
                    text = bb[oi].Price.ToString("N2");
                    break;
            }
            e.CellValue = text;
        }

        /// <summary>
        /// Logs one use of the feature. The symbol view then starts its background download and
        /// skips the combos; the market view picks the default exchange, applies the saved
        /// settings, then selects bulk deals.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Logs.WriteFeatureCount(WhatsNewEvents.BulkBlockDeals);
            if (_token > 0)
            {
                if (!_bw.IsBusy)
                    _bw.RunWorkerAsync();
                return;
            }

            if (cbMarket == null || cbMarket.Items.Count <= 0)
                return;
            // Setting SelectedIndex fires cbMarket_SelectedIndexChanged, which loads that market's
            // file.
            if (cbMarket.Items.Count > LoginManager.SetDefaultExchangeID)
                cbMarket.SelectedIndex = LoginManager.SetDefaultExchangeID;
            SetControls();
            // Runs after SetControls, so the grid always opens on bulk deals even when a saved
            // deal kind was restored.
            cbDeals.SelectedIndex = 0;
        }

        /// <summary>
        /// Restores the "market|kind|checked" string written by SaveControls and needs all three
        /// parts. Setting Text on these drop-down lists selects the matching item and fires its
        /// change handler, and checking the box shows the date controls.
        /// </summary>
        private void SetControls()
        {
            var set = Store.Get(Store.Keys.BulkBlockDeals);
            if (string.IsNullOrEmpty(set))
                return;

            var strArray = set.Split(new[] {Queries.Pipe}, StringSplitOptions.RemoveEmptyEntries);
            if (strArray.Length < 3)
                return;
            cbMarket.Text = strArray[0];
            cbDeals.Text = strArray[1];
            // Convert.ToBoolean accepts the "True"/"False" text that string concatenation of a
            // bool produces.
            checkBox1.Checked = Convert.ToBoolean(strArray[2]);
        }

        /// <summary>
        /// Both subscriptions are removed before saving, so no reload can start while the control
        /// is being torn down.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(EventIds.SymbolView, SymbolViewChanged);
            EventManager.Remove(EventIds.MaskSymbolChanged, SymbolViewChanged);
            SaveControls();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Concatenating checkBox1.Checked writes "True" or "False", which SetControls converts
        /// back.
        /// </summary>
        private void SaveControls()
        {
            if (!_issymview)
            {
                var key = Store.Keys.BulkBlockDeals;
                var values = cbMarket.Text + Queries.Pipe +
                             cbDeals.Text + Queries.Pipe + checkBox1.Checked;
                Store.Insert(key, values);
            }
        }
        #endregion

        /// <summary>
        /// Runs on the worker: builds the request, downloads, then applies the result on the UI
        /// thread through Invoke. The symbol view asks for one instrument in its own market; the
        /// market view asks for a date range in _mid.
        /// </summary>
        private void LoadSymInfo()
        {
            string url;

            var instrument = Symbols.Symbols.Ticker(_token);

            if (_token > 0)
            {
                // '&' in an instrument name would split the query string, so it is sent as '^'.
                var s = instrument.Replace('&', '^');
                var q = QUERY.BD + LoginManager.DataServerIP + "&exch=" + Symbols.Symbols.MarketID(_token) + "&ins=" + s + QUERY.BD1;
                url = q;
            }
            else
            {
                var q = QUERY.BD + LoginManager.DataServerIP + "&exch=" + _mid + "&fdate=" + _fromdate + "&tdate=" + _todate;
                url = q;
            }

            var cw = new CWC();
            string response;
            try
            {
                response = cw.DownloadString(url);
            }
            catch
            {
                // A failed download is treated like an empty response.
                response = "";
            }

            // Parsing runs on the UI thread, which also paints and sorts from these collections.
            MethodInvoker apply = () =>
            {
            _bulk.Clear();
            _block.Clear();
            _bul.Clear();
            _blo.Clear();
            _detail.Clear();
            _detail1.Clear();
            _bulktoks.Clear();
            _blocktoks.Clear();

            // With an empty response, every collection stays cleared, and the method returns
            // before the caption and row count are updated.
            if (response == "") return;

            var cap = Strings.Strings.Get(WhatsNewEvents.BulkBlockDeals) + QUERY.VerticalBar +
                       Symbols.Symbols.MarketName(_token) + QUERY.CM + Symbols.Symbols.Name(_token);
            CaptionText = cap;

            var rows = response.Split(new[] {"\r\n"}, StringSplitOptions.RemoveEmptyEntries);
            var y = 0;
            var z = 0;
            for (var i = 0; i < rows.Length; i++)
            {
                // Each row is tab-separated, with a time value first, which GetTime converts and
                // which is formatted with Queries.T into the deal date.
                var data = rows[i].Split(new[] {"\t"}, StringSplitOptions.None);
                if (data.Length < 5)
                    continue;
                var t = LoginManager.GetTime(data[0].Trim());
                var bDate = t.ToString(Queries.T);

                // Symbol rows need only five fields: fields 1 to 4 fill the places that fields 2
                // to 5 fill in the market layout, and the ticker comes from the token. Convert
                // throws on a non-numeric quantity or price, which ends the whole parse.
                if (_token > 0)
                {
                    _bul.Add(i);
                    _bulk.Add(i, new BulkBlock(Symbols.Symbols.MarketName(_token), bDate, instrument,
                                              data[1], data[2], Convert.ToInt32(data[3]), Convert.ToDouble(data[4])));
                }
                else if (data.Length >= 7)
                {
                    int tok;
                    int.TryParse(data[6], out var cpFlag);
                    if (cpFlag == 1)
                    {
                        tok = Symbols.Symbols.Token(_mid, data[1].Trim(), Queries.Ticker);
                        if (tok > 0)
                        {
                            if (!_bulktoks.Contains(tok))
                                _bulktoks.Add(tok);
                        }
                        _bul.Add(i);
                        _bulk.Add(i, new BulkBlock(UC.GetMarketName(_mid), bDate, data[1], data[2], data[3], Convert.ToInt32(data[4]), Convert.ToDouble(data[5])));
                        // The same deal is also stored under the gap-free index y.
                        _detail.Add(y, new BulkBlock(UC.GetMarketName(_mid), bDate, data[1], data[2], data[3], Convert.ToInt32(data[4]), Convert.ToDouble(data[5])));
                        y++;
                    }
                    else if (cpFlag == 2)
                    {
                        tok = Symbols.Symbols.Token(_mid, data[1].Trim(), Queries.Ticker);
                        if (tok > 0)
                        {
                            if (!_blocktoks.Contains(tok))
                                _blocktoks.Add(tok);
                        }
                        _blo.Add(i);
                        _block.Add(i, new BulkBlock(UC.GetMarketName(_mid), bDate, data[1], data[2], data[3], Convert.ToInt32(data[4]), Convert.ToDouble(data[5])));
                        _detail1.Add(z, new BulkBlock(UC.GetMarketName(_mid), bDate, data[1], data[2], data[3], Convert.ToInt32(data[4]), Convert.ToDouble(data[5])));
                        z++;
                    }
                }
            }

            // Refreshtable must run on the UI thread, so a call from another thread goes through
            // BeginInvoke.
            if (InvokeRequired)
            {
                _ = BeginInvoke(new MethodInvoker(Refreshtable));
                return;
            }
            Refreshtable();
            };

            // Invoke blocks the worker until apply returns, so _bw stays busy for the whole parse
            // and overlapping requests are refused.
            if (InvokeRequired)
                Invoke(apply);
            else
                apply();
        }

        /// <summary>
        /// Reads the market's deal file on the UI thread. The UTF-8 text is split by Queries.Next
        /// into a bulk section and a block section, both of which must be present. Rows need six
        /// tab-separated fields, with the date kept as stored text; any exception is logged and
        /// leaves whatever was parsed so far.
        /// </summary>
        private void LoadFile()
        {
            try
            {
                var path = _path + _mid + WhatsNewEvents.Txt;
                _bulk.Clear();
                _block.Clear();
                _bul.Clear();
                _blo.Clear();
                _bulktoks.Clear();
                _blocktoks.Clear();
                // A missing file shows an empty grid instead of an error.
                if (!File.Exists(path))
                {
                    Refreshtable();
                    return;
                }

                var output = File.ReadAllBytes(path);
                var response = System.Text.Encoding.UTF8.GetString(output);

                if (string.IsNullOrWhiteSpace(response))
                {
                    Refreshtable();
                    return;
                }

                var strArray = response.Split(new[] {Queries.Next}, StringSplitOptions.RemoveEmptyEntries);
                // A file with only one section shows nothing, not even its bulk rows.
                if (strArray.Length < 2)
                {
                    Refreshtable();
                    return;
                }

                var marketName = UC.GetMarketName(_mid);
                var rows = strArray[0].Split(new[] {"\r\n"}, StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < rows.Length; i++)
                {
                    var data = rows[i].Split(new[] {"\t"}, StringSplitOptions.None);
                    if (data.Length < 6)
                        continue;
                    var tok = Symbols.Symbols.Token(_mid, data[1].Trim(), Queries.Ticker);
                    if (tok > 0)
                    {
                        if (!_bulktoks.Contains(tok))
                            _bulktoks.Add(tok);
                    }
                    _bul.Add(i);
                    // Keys are row positions within the section, so bulk and block keys each start
                    // at 0 independently.
                    _bulk.Add(i, new BulkBlock(marketName, data[0], data[1], data[2], data[3], Convert.ToInt32(data[4]), Convert.ToDouble(data[5])));
                }


                var rows1 = strArray[1].Split(new[] {"\r\n"}, StringSplitOptions.RemoveEmptyEntries);
                for (var k = 0; k < rows1.Length; k++)
                {
                    var data = rows1[k].Split(new[] {"\t"}, StringSplitOptions.None);
                    if (data.Length < 6)
                        continue;
                    var tok = Symbols.Symbols.Token(_mid, data[1].Trim(), Queries.Ticker);
                    // The looked-up token is kept once per distinct value, with no positive check
                    // here.
                    if (!_blocktoks.Contains(tok))
                        _blocktoks.Add(tok);
                    _blo.Add(k);
                    _block.Add(k, new BulkBlock(marketName, data[0], data[1], data[2], data[3], Convert.ToInt32(data[4]), Convert.ToDouble(data[5])));
                }
                Refreshtable();
                    
            }
            catch (Exception ex)
            {
                Logs.Write(ex, Store.Keys.BulkBlockDeals);
            }
        }

        /// <summary>
        /// Sets the row count from the symbol list or the chosen kind's list, where any index other
        /// than 0 counts block deals; invalidation then repaints through tbl_PaintCell.
        /// </summary>
        private void Refreshtable()
        {
            if (_token > 0)
            {
                _tbl.RowCount = _bul.Count;
            }
            else
            {
                _tbl.RowCount = cbDeals.SelectedIndex == 0 ? _bul.Count : _blo.Count;
            }
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// Changing market updates _mid. An inactive market clears the deal collections (not the
        /// token lists), shows a notice and empties the grid; otherwise the file reloads unless a
        /// search result is showing.
        /// </summary>
        private void cbMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMarket.SelectedIndex < 0)
                return;
            _mid = UC.GetBrokerMktID(cbMarket.SelectedIndex);
            var marketName = UC.GetMarketName(_mid);

            if (!UC.IsActiveMarket(_mid))
            {
                _bul.Clear();
                _blo.Clear();
                _block.Clear();
                _bulk.Clear();
                var msg = Strings.Strings.Get(CThemesEvents.Options) + WhatsNewEvents.Indicator + marketName +
                          WhatsNewEvents.Indicator + Strings.Strings.Get(WhatsNewEvents.ActiveMarket);
                var result = ConfirmBox.Show(msg);
                Refreshtable();
                return;
            }

            if (!_ishistory)
                LoadFile();
        }

        /// <summary>
        /// Both kinds are already loaded, so switching only changes the row count and repaints.
        /// </summary>
        private void cbDeals_SelectedIndexChanged(object sender, EventArgs e)
        {
            Refreshtable();
        }

        /// <summary>
        /// Rejects ranges whose day difference exceeds 6. For example, days 1 to 7 give 6 and pass,
        /// while days 1 to 8 give 7 and fail; an end date before the start gives a negative count
        /// and passes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var ts = dateTimePicker2.Value - dateTimePicker1.Value;
            // Both dates are stored before the range check, so a rejected range still replaces the
            // previous values.
            _todate = dateTimePicker2.Value.ToString(WhatsNewEvents.Format);
            _fromdate = dateTimePicker1.Value.ToString(WhatsNewEvents.Format);
            var days = ts.Days;
            if (days > 6)
            {
                var result = ConfirmBox.Show(WhatsNewEvents.MaxWeek);
                return;
            }
            // History mode is set before the busy check, so a dropped run still stops market
            // changes from loading the file.
            _ishistory = true;
            if (_bw.IsBusy) return;
            _bw.RunWorkerAsync();
        }
        /// <summary>
        /// Ticking sets up a default search range but loads nothing until Search; unticking leaves
        /// history mode and reloads the file for the current market.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                dateTimePicker1.Visible = true;
                dateTimePicker2.Visible = true;
                _ltddate = LoginManager.GetLTDateFromServer(_mid);
                // MaxDate is set first, so the values assigned next lie within range. The defaults
                // span 6 days, which passes button1_Click's check.
                dateTimePicker2.MaxDate = _ltddate;
                dateTimePicker2.Value = _ltddate.AddDays(-1);
                dateTimePicker1.Value = _ltddate.AddDays(-7);
                button1.Visible = true;
            }
            else
            {
                _ishistory = false;
                LoadFile();
                dateTimePicker1.Visible = false;
                dateTimePicker2.Visible = false;
                button1.Visible = false;
            }
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {

        }
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Offers the token list of the selected deal kind. Nothing happens when that list is empty
        /// or the chosen watchlist name is empty; otherwise the selection dialog receives the live
        /// list.
        /// </summary>
        private void btnAToWatchList_Click(object sender, EventArgs e)
        {

            var tokList = (cbDeals.SelectedIndex == 0) ? _bulktoks : _blocktoks;

            if (tokList.Count <= 0)
            {
                var result1 = ConfirmBox.Show(Strings.Strings.Get(Indicatione.Token));
                return;
            }
            var wlDlg = new SelectWatchListDialog(true);
            if (wlDlg.ShowDialog() != DialogResult.OK)
                return;

            var WLName = wlDlg.SelectedWLName;
            if (WLName == "")
                return;

            var dlg = new SymbolsSelection(tokList, WLName);
            var result = dlg.ShowDialog();
        }
        #region Design
        /// <summary>
        /// Releases designer components when disposing, then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the filter row out as a single 12-column row above panel1, which holds the grid.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new CTableLayoutPanel();
            checkBox1 = new CCheckBox();
            cbMarket = new ComboBox();
            pnlImage = new CPanel();
            label2 = new CLabel();
            dateTimePicker1 = new DateTimePicker();
            cbDeals = new ComboBox();
            dateTimePicker2 = new DateTimePicker();
            button1 = new Button();
            panel1 = new CPanel();
            btnAToWatchList = new Button();
            tableContainer.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // ToolBarContainer
            // 
            ToolBarContainer.Margin = new Padding(0);
            ToolBarContainer.Size = new System.Drawing.Size(709, 24);
            // 
            // _tableContainer
            // 
            tableContainer.Controls.Add(panel1);
            tableContainer.Controls.Add(tableLayoutPanel1);
            tableContainer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            tableContainer.Location = new System.Drawing.Point(0, 24);
            tableContainer.Margin = new Padding(0);
            tableContainer.Padding = new Padding(0);
            tableContainer.Size = new System.Drawing.Size(709, 286);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 12;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 91F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 93F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 56F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.Controls.Add(btnAToWatchList, 10, 0);
            tableLayoutPanel1.Controls.Add(checkBox1, 4, 0);
            tableLayoutPanel1.Controls.Add(cbMarket, 0, 0);
            tableLayoutPanel1.Controls.Add(pnlImage, 11, 0);
            tableLayoutPanel1.Controls.Add(label2, 7, 0);
            tableLayoutPanel1.Controls.Add(dateTimePicker1, 6, 0);
            tableLayoutPanel1.Controls.Add(cbDeals, 2, 0);
            tableLayoutPanel1.Controls.Add(dateTimePicker2, 8, 0);
            tableLayoutPanel1.Controls.Add(button1, 9, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tableLayoutPanel1.Size = new System.Drawing.Size(709, 23);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // checkBox1
            // 
            checkBox1.Anchor = AnchorStyles.Left;
            checkBox1.AutoSize = true;
            checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBox1.Location = new System.Drawing.Point(141, 3);
            checkBox1.Margin = new Padding(0);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(87, 18);
            checkBox1.TabIndex = 11;
            checkBox1.Text = @"Search by";
            checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            // 
            // cbMarket
            // 
            cbMarket.Anchor = AnchorStyles.Left;
            cbMarket.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMarket.FormattingEnabled = true;
            cbMarket.Location = new System.Drawing.Point(0, 1);
            cbMarket.Margin = new Padding(0);
            cbMarket.Name = "cbMarket";
            cbMarket.Size = new System.Drawing.Size(59, 22);
            cbMarket.TabIndex = 2;
            cbMarket.SelectedIndexChanged += cbMarket_SelectedIndexChanged;
            // 
            // pnlImage
            // 
            pnlImage.Anchor = AnchorStyles.Right;
            pnlImage.Location = new System.Drawing.Point(683, 0);
            pnlImage.Margin = new Padding(0);
            pnlImage.Name = "pnlImage";
            pnlImage.Size = new System.Drawing.Size(26, 24);
            pnlImage.TabIndex = 5;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(326, 5);
            label2.Margin = new Padding(0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(18, 14);
            label2.TabIndex = 9;
            label2.Text = @"/";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Anchor = AnchorStyles.Left;
            dateTimePicker1.CustomFormat = @"dd-MMM-yyyy";
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.Location = new System.Drawing.Point(234, 2);
            dateTimePicker1.Margin = new Padding(0);
            dateTimePicker1.MinDate = new System.DateTime(2009, 11, 13, 0, 0, 0, 0);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new System.Drawing.Size(88, 20);
            dateTimePicker1.TabIndex = 6;
            dateTimePicker1.ValueChanged += dateTimePicker1_ValueChanged;
            // 
            // cbDeals
            // 
            cbDeals.Anchor = AnchorStyles.Left;
            cbDeals.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDeals.FormattingEnabled = true;
            cbDeals.Location = new System.Drawing.Point(67, 1);
            cbDeals.Margin = new Padding(0);
            cbDeals.Name = "cbDeals";
            cbDeals.Size = new System.Drawing.Size(59, 22);
            cbDeals.TabIndex = 3;
            cbDeals.SelectedIndexChanged += cbDeals_SelectedIndexChanged;
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.Anchor = AnchorStyles.Left;
            dateTimePicker2.CustomFormat = @"dd-MMM-yyyy";
            dateTimePicker2.Format = DateTimePickerFormat.Custom;
            dateTimePicker2.Location = new System.Drawing.Point(350, 2);
            dateTimePicker2.Margin = new Padding(0);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new System.Drawing.Size(88, 20);
            dateTimePicker2.TabIndex = 7;
            dateTimePicker2.Value = new System.DateTime(2010, 10, 8, 0, 0, 0, 0);
            dateTimePicker2.ValueChanged += dateTimePicker2_ValueChanged;
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Left;
            button1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            button1.Location = new System.Drawing.Point(451, 1);
            button1.Margin = new Padding(8, 0, 0, 0);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(48, 21);
            button1.TabIndex = 10;
            button1.Text = @"Search";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 23);
            panel1.Margin = new Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(709, 263);
            panel1.TabIndex = 4;
            // 
            // btnAToWatchList
            // 
            btnAToWatchList.Anchor = AnchorStyles.Right;
            btnAToWatchList.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            btnAToWatchList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Green;
            btnAToWatchList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (255)))), ((int) (((byte) (192)))));
            btnAToWatchList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            btnAToWatchList.Location = new System.Drawing.Point(504, 0);
            btnAToWatchList.Margin = new Padding(2, 0, 0, 0);
            btnAToWatchList.Name = "btnAToWatchList";
            btnAToWatchList.Size = new System.Drawing.Size(105, 23);
            btnAToWatchList.TabIndex = 12;
            btnAToWatchList.Text = @"Add to Watchlist";
            btnAToWatchList.UseVisualStyleBackColor = true;
            btnAToWatchList.Click += btnAToWatchList_Click;
            // 
            // frmBulkBlockDeals
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            Margin = new Padding(0);
            Name = "frmBulkBlockDeals";
            Size = new System.Drawing.Size(709, 310);
            tableContainer.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        #region Variables

        private IContainer components;
        private CTableLayoutPanel tableLayoutPanel1;
        private CPanel panel1;
        private ComboBox cbDeals;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private CLabel label2;
        private CCheckBox checkBox1;
        private Button button1;
        private ComboBox cbMarket;
        private CPanel pnlImage;
        private Button btnAToWatchList;
        #endregion
    }
}
