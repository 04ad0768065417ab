/*
 * Shows stock announcements in a Core.Table grid, taken from one of two sources. The first is the
 * shared Announcements store, filtered to the tickers of a chosen index, sector or watchlist. The
 * second, used in symbol-view mode, is a tab-separated reply downloaded on a BackgroundWorker for
 * one token and parsed into ann records. Each refresh empties and rebuilds _annid, the sequence
 * numbers in sorted order, and _annsData1, which maps a sequence number to its record. It then
 * sorts _annid with Sorter and sets the table's row count, and tbl_PaintCell and the click
 * handlers read each row back through _annid. OnHandleDestroyed removes the EventManager
 * subscriptions that the constructor paths add.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using AppLogs;
using Core;
using Core.Table;
using Data;
using Strings;

namespace Anns
{
    public class Ann : UserControl
    {
        /// <summary>
        /// Set true only by the two int-token constructors. Rows then map straight to _annid
        /// positions, and parsed reply lines are kept without the ticker filter.
        /// </summary>
        private readonly bool ISSYMBOLBASED;
        private readonly List<int> _annid = new List<int>();
        /// <summary>
        /// Filled with Dictionary.Add keyed by the parsed SeqNo, so two records with the same
        /// sequence number, or two that fail to parse (both 0), make Add throw ArgumentException.
        /// </summary>
        private readonly Dictionary<int, ann> _annsData1 = new Dictionary<int, ann>();
        private readonly System.ComponentModel.BackgroundWorker _bw;
        /// <summary>
        /// Records parsed from the server reply in symbol-view mode; UpdateAnnouncements reads them
        /// when _issym is set.
        /// </summary>
        private List<ann> _annData1;
        /// <summary>
        /// Number of rows kept by the last refresh; paint and click use it to turn a grid row into
        /// an _annid position.
        /// </summary>
        private int _count;
        private int _selxcg;
        private int _selidx;
        /// <summary>
        /// True only when the (int, bool) constructor is passed true; it selects _annData1 over the
        /// shared store as the row source.
        /// </summary>
        private readonly bool _issym;
        private bool _isfilter;
        /// <summary>
        /// Set by SymbolViewChanged when a symbol change arrives while the worker is busy, so the
        /// completion handler fetches again.
        /// </summary>
        private bool _refetch;
        private int _mid;
        private int _tok;
        private int _r;
        /// <summary>
        /// Sort direction reported by the table; Anncompare orders descending when it is zero or
        /// above.
        /// </summary>
        private int _so;
        private Core.Table.Table _tbl;
        private TableManager _tm;
        private int _token;
        /// <summary>
        /// A landing-page table has no header, 20-pixel rows and a fixed row count of 5.
        /// </summary>
        private readonly bool _isLandingPage;
        /// <summary>
        /// Set to 1 only by Inittbl_SortColumn; at 1 Compareanns orders newest first, otherwise
        /// oldest first.
        /// </summary>
        private int _sortOrder;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Base of the download URL: a menu string followed by the data server address from
        /// LoginManager.
        /// </summary>
        private readonly string _aurl = Paths.QuoteMenuItem(1505) + LoginManager.DataServerIP;

        /// <summary>
        /// Positions in the Announcements store whose ticker matches _token; GetTickerAnn uses its
        /// count as the row count.
        /// </summary>
        private readonly List<int> _pos = new List<int>();

        private readonly Sorter _st = new Sorter();
        private List<int> _ftoken = new List<int>();
        /// <summary>
        /// Market ID of _token, read at the start of each fetch; stays -1 until the first fetch.
        /// </summary>
        private int _mi = -1;

        private string _sc = "";
        private string _selxcgname = "";
        private string _selidxname = "";
        private string _tic = "";
        /// <summary>
        /// Distinct non-empty tickers of _ftoken; the filter keeps only records whose ticker is in
        /// this list.
        /// </summary>
        private List<string> _tickerList = new List<string>();

        /// <summary>
        /// Five columns whose ids are matched in tbl_PaintCell, Anncompare and tbl_CellClick; index
        /// 4 is the headline column that clicks and the hand cursor respond to.
        /// </summary>
        private readonly TableColumn[] _col = new TableColumn[]
                                                       {
                                                           new TableColumn(Paths.QuoteMenuItem(2761), 15, 0, true,
                                                                           false),
                                                           new TableColumn(Paths.QuoteMenuItem(2778), 80, 1, true,
                                                                           false),
                                                           new TableColumn(Paths.QuoteMenuItem(2870), 60, 2, true,
                                                                           true,
                                                                           TableDefaults.PriceLight,
                                                                           TableDefaults.PriceDark),
                                                           new TableColumn(Paths.QuoteMenuItem(2822), 95, 3, true,
                                                                           false),
                                                           new TableColumn(Paths.QuoteMenuItem(2791), 250, 4, true,
                                                                           false)
                                                       };

        private CTableLayoutPanel _tableLayoutPanel1;
        private CPanel _panel1;

        /// <summary>
        /// Default view: default exchange, 24-pixel header row, both tool-strip columns at zero
        /// width, and the filter unchecked so all announcements are listed.
        /// </summary>
        public Ann()
        {
            InitializeComponent();
            Comboload();
            if (cboxcg.Items.Count > LoginManager.SetDefaultExchangeID) cboxcg.SelectedIndex = LoginManager.SetDefaultExchangeID;
            // Replaces the _mid that Comboload took from the first exchange item with the active
            // market at the selected index.
            _mid = UC.GetAciveMktID(cboxcg.SelectedIndex);
            _tableLayoutPanel1.RowStyles[0].Height = 24;
            _tableLayoutPanel1.ColumnStyles[5].Width = 0;
            _tableLayoutPanel1.ColumnStyles[6].Width = 0;
            cToolStrip2.Visible = cToolStrip1.Visible = lblheader.Visible = false;
            Setindices();
            Init();
            chkfilter.Checked = false;
        }

        /// <summary>
        /// Workspace view: marker strings in data pick the exchange, and the rest of data names the
        /// index or watchlist to select.
        /// </summary>
        public Ann(bool isWorkSpace, string data, string watchlist)
        {
            InitializeComponent();
            _isLandingPage = false;
            Comboload();
            // Setting SelectedIndex raises cboxcg_SelectedIndexChanged, which sets _mid and
            // refills cboindices for that exchange, so the IndexOf below searches the new list.
            cboxcg.SelectedIndex = UC.GetActiveMktCount();
            if (data.Contains(Paths.QuoteMenuItem(3439)))
                cboxcg.SelectedIndex = cboxcg.Items.IndexOf(Paths.QuoteMenuItem(2027));
            if (data.Contains(Paths.QuoteMenuItem(3444)))
                cboxcg.SelectedIndex = cboxcg.Items.IndexOf(Paths.QuoteMenuItem(2690));
            if (data.Contains(Paths.QuoteMenuItem(3449)))
                cboxcg.SelectedIndex = cboxcg.Items.IndexOf(Paths.QuoteMenuItem(1599));
            _selxcg = cboxcg.SelectedIndex;
            if (data != Paths.QuoteMenuItem(3454))
            {
                // Drops the first two characters. Data of exactly two characters becomes empty,
                // and a single character makes Substring throw ArgumentOutOfRangeException.
                data = data.Substring(2);
            }
            // IndexOf returns -1 when the name is absent, which clears the selection; the index
            // handler then returns early and _selidxname keeps its earlier value.
            cboindices.SelectedIndex = cboindices.Items.IndexOf(data);

            _tableLayoutPanel1.ColumnStyles[5].Width = 0;
            _tableLayoutPanel1.ColumnStyles[6].Width = 0;
            cToolStrip2.Visible = false;
            cToolStrip1.Visible = false;
            GetTokens();
            // The table must exist before Checked is set, because the CheckedChanged handler ends
            // in UpdateAnnouncements, which writes _tbl.RowCount.
            InitTable();
            chkfilter.Checked = true;

            _isfilter = true;
            lblheader.Visible = true;
            UpdateAnnouncements();
            EventManager.Add(Paths.QuoteMenuItem(1265), OnUpdateAnnouncements);
        }
        /// <summary>
        /// Landing-page view: like the default view but with the pop-out strip column at 24 pixels
        /// and the header label shown.
        /// </summary>
        public Ann(bool isDefaultPage, string text)
        {
            InitializeComponent();
            _isLandingPage = isDefaultPage;
            Comboload();
            if (cboxcg.Items.Count > LoginManager.SetDefaultExchangeID)
                cboxcg.SelectedIndex = LoginManager.SetDefaultExchangeID;
            _mid = UC.GetAciveMktID(cboxcg.SelectedIndex);
            _tableLayoutPanel1.RowStyles[0].Height = 24;
            _tableLayoutPanel1.ColumnStyles[5].Width = 24;
            _tableLayoutPanel1.ColumnStyles[6].Width = 0;
            cToolStrip2.Visible = false;
            cToolStrip1.Visible = true;
            lblheader.Visible = true;
            Setindices();
            Init();
            chkfilter.Checked = false;
        }
        /// <summary>
        /// Symbol view without toolbar: the header row collapses to zero height, and rows come from
        /// the shared store through OnUpdateSymAnn and GetTickerAnn.
        /// </summary>
        public Ann(int t)
        {
            InitializeComponent();
            _isLandingPage = false;
            _token = t;
            ISSYMBOLBASED = true;
            InitTable();
            _tableLayoutPanel1.RowStyles[0].Height = 0;
            cboindices.Visible = cboxcg.Visible = chkfilter.Visible = lblheader.Visible = btngo.Visible = cToolStrip1.Visible = cToolStrip2.Visible = false;
            EventManager.Add(Paths.QuoteMenuItem(3021), OnUpdateSymAnn);
        }

        /// <summary>
        /// Symbol view with the more button: rows come from the server download that the worker
        /// below runs.
        /// </summary>
        public Ann(int t, bool isymvw)
        {
            InitializeComponent();
            _isLandingPage = false;
            _token = t;
            ISSYMBOLBASED = true;
            InitTable();
            _issym = isymvw;
            _tableLayoutPanel1.RowStyles[0].Height = 24;
            cboindices.Visible = cboxcg.Visible = chkfilter.Visible = btngo.Visible = cToolStrip1.Visible = false;
            lblheader.Visible = true;
            _tableLayoutPanel1.ColumnStyles[5].Width = 0;
            _tableLayoutPanel1.ColumnStyles[6].Width = 50;
            cToolStrip1.Visible = false;
            cToolStrip2.Visible = true;
            // The header label spans three columns, taking the space left by the hidden filter
            // check and combos.
            _tableLayoutPanel1.SetColumnSpan(lblheader, 3);
            EventManager.Add(Paths.QuoteMenuItem(2933), SymbolViewChanged);
            EventManager.Add(Paths.QuoteMenuItem(2968), SymbolViewChanged);
            // Symbol-view mode fetches announcements from the data server on a background thread.
            // Later symbol changes reuse this worker; one made during a fetch runs it again when
            // that fetch completes.
            _bw = new System.ComponentModel.BackgroundWorker();
            _bw.DoWork += bw_DoWork;
            _bw.RunWorkerCompleted += (s, e) => { if (_refetch) { _refetch = false; _bw.RunWorkerAsync(); } };
            _bw.RunWorkerAsync();
        }

        // ReSharper disable RedundantDefaultFieldInitializer
        private static readonly List<int> Clickedlist = new List<int>();
        // ReSharper restore RedundantDefaultFieldInitializer

        private void Init()
        {
            // Chkfiltermethod must run before GetTokens because it sets cboxcg.Enabled, and
            // GetTokens returns with an empty _ftoken and an unchanged _tickerList while the
            // exchange combo is disabled.
            InitTable();
            Chkfiltermethod();
            GetTokens();
            UpdateAnnouncements();
            EventManager.Add(Paths.QuoteMenuItem(1265), OnUpdateAnnouncements);
        }

        private void Comboload()
        {
            // After the broker markets comes one extra item; an index past the broker market count
            // switches GetTokens and cboxcg_SelectedIndexChanged to watchlist mode.
            cboxcg.Items.Clear();
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                cboxcg.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            cboxcg.Items.Add(Strings.Strings.Get(Paths.QuoteMenuItem(1840)));
            _mid = 1;
            if (cboxcg.Items.Count > 0)
                _mid = UC.GetMarketID(cboxcg.Items[0].ToString());
            PopulateIndexSectors();
            // Watchlist names are appended after the index and sector items of the first market.
            cboindices.Items.AddRange(WL.WList.GetWL());
            Setindices();
            tsbtnpopout.Image = Images.Images.Get(Paths.QuoteMenuItem(1859));
            tsbtnpopout.ToolTipText = tsbtnpopout.Text = Strings.Strings.Get(Paths.QuoteMenuItem(1859));
        }

        /// <summary>
        /// Lists the indices and sectors that SIMap returns for _mid under two keys. A list is
        /// shown only when its mapped token count is at most FeatureMaster.TotalSymbol; for
        /// example, with a limit of 500, an index of 50 tokens is listed and one of 600 is left
        /// out. The all-cash and CashInFO entries follow the same limit.
        /// </summary>
        private void PopulateIndexSectors()
        {
            cboindices.Items.Clear();
            string[] x, s;
            s = Symbols.SIMap.Indices(_mid, Paths.QuoteMenuItem(1870));
            x = Symbols.SIMap.Indices(_mid, Paths.QuoteMenuItem(1873));
            if (s != null)
            {
                if (s.Length > 0)
                {
                    List<int> slist;
                    if ((slist = Symbols.Symbols.CashTokens(_mid)) != null)
                    {
                        if (slist.Count <= FeatureMaster.TotalSymbol)
                        {
                            cboindices.Items.Add(Paths.QuoteMenuItem(1878));
                        }
                    }

                    foreach (string t1 in s.Select(t1 =>
                                           new
                                                {
                                                    t1 , idxtokens =
                                                                    Symbols.SIMap.MappedTokensList(_mid, t1)
                                                })
                                        .Where(e => e.idxtokens != null && e.idxtokens.Count <= FeatureMaster.TotalSymbol).Select(e=>e.t1))
                    {
                        cboindices.Items.Add(t1);
                    }

                    slist = Symbols.Symbols.CashInFO(_mid);
                    if (slist != null)
                    {
                        if (slist.Count <= FeatureMaster.TotalSymbol)
                        {
                            cboindices.Items.Add(Paths.QuoteMenuItem(1901));
                        }
                    }
                }
            }
            if (x != null && x.Length > 0)
            {
                // Only the second list is sorted; the first keeps SIMap's order.
                Array.Sort(x);
                if (cboindices.Items.Count > 0)
                {
                    cboindices.Items.Add(Paths.QuoteMenuItem(1944));
                }
                // For market 3 the all-cash entry is added here with the second list rather than
                // with the first.
                if (_mid == 3)
                {
                    cboindices.Items.Add(Paths.QuoteMenuItem(1878));
                }
                foreach (string t in x.Select(t => new { t, idxtokens = Symbols.SIMap.MappedTokensList(_mid, t) })
                                        .Where(e => e.idxtokens != null && e.idxtokens.Count <= FeatureMaster.TotalSymbol).Select(e=>e.t))
                {
                    cboindices.Items.Add(t);
                }
            }
        }

        /// <summary>
        /// Picks the default index: a named one for markets 1 and 2, otherwise the first item. On
        /// an empty combo, setting index 0 or reading SelectedItem throws; the empty catch then
        /// leaves _selidxname and _selidx unchanged.
        /// </summary>
        private void Setindices()
        {
            try
            {
                switch (_mid)
                {
                    case 1:
                        cboindices.SelectedIndex = cboindices.Items.IndexOf(Paths.QuoteMenuItem(1997));
                        break;
                    case 2:
                        cboindices.SelectedIndex = cboindices.Items.IndexOf(Paths.QuoteMenuItem(2014));
                        break;
                    default:
                        cboindices.SelectedIndex = 0;
                        break;
                }
                _selidxname = cboindices.SelectedItem.ToString();
                _selidx = cboindices.SelectedIndex;
            }
            catch { }
        }

        /// <summary>
        /// Builds _ftoken from the current selection. The all-cash entry gives derivatives or cash
        /// tokens depending on the exchange name, the CashInFO entry gives that list, and any other
        /// name gives its mapped tokens plus the index's own token when that is non-zero and not
        /// already present. Past the broker markets the selection is a watchlist, with _mid set to
        /// 0.
        /// </summary>
        private void GetTokens()
        {
            _ftoken = new List<int>();
            if (!cboxcg.Enabled)
                return;
            if (_selxcg < UC.GetBrokerMktCount())
            {
                if (_selidxname == Paths.QuoteMenuItem(1878))
                {
                    if (_selxcgname == Paths.QuoteMenuItem(2027))
                        _ftoken = Symbols.Symbols.FODerivative(_mid);
                    else
                        _ftoken = Symbols.Symbols.CashTokens(_mid);
                }
                else if (_selidxname == Paths.QuoteMenuItem(1901))
                {
                    _ftoken = Symbols.Symbols.CashInFO(_mid);
                }
                else
                {
                    _ftoken = _mid == 3
                                  ? Symbols.SIMap.MappedTokensList(_mid, _selidxname, Paths.QuoteMenuItem(2034))
                                  : Symbols.SIMap.MappedTokensList(_mid, _selidxname);
                    int tmptkn1 = ExData.IndexTokenList.GetIdxToken(_selidxname);
                    if (tmptkn1 != 0)
                        if (!_ftoken.Contains(tmptkn1))
                        {
                            // ReSharper disable AssignNullToNotNullAttribute
                            _ftoken.Add(tmptkn1);
                            // ReSharper restore AssignNullToNotNullAttribute
                        }
                }
            }
            else if (_selxcg >= UC.GetBrokerMktCount())
            {
                _ftoken = new List<int>();
                _mid = 0;
                _ftoken = WL.WList.GetWLItems(_selidxname) ?? _ftoken;
            }
            _tickerList = new List<string>();
            // Duplicates are skipped because the Where checks _tickerList while items are still
            // being added: tokens 10, 11 and 10 with tickers A, B and A give A, B.
            foreach (string t1 in _ftoken.Select(t1 => new{i = t1, ticker = Symbols.Symbols.Ticker(t1)}).
                                Where(e1 => !string.IsNullOrEmpty(e1.ticker) && !_tickerList.Contains(e1.ticker)).Select(e=>e.ticker))
            {
                _tickerList.Add(t1);
            }
        }

        /// <summary>
        /// Launches an external process for _token. Market 2 uses the scrip code and returns
        /// silently when there is none; other markets rewrite characters in the ticker and add a
        /// prefix. Launch failures are logged.
        /// </summary>
        private void SelectSymbol(object sender, EventArgs e)
        {
            string data1 = Symbols.Symbols.Ticker(_token);
            string data;
            int mktid = Symbols.Symbols.MarketID(_token);
            if (mktid == 2)
            {
                string sc = Symbols.Symbols.BSEScripCode(mktid, data1);
                if (string.IsNullOrEmpty(sc))
                    return;
                data = Paths.QuoteMenuItem(2043) + sc;
            }
            else
            {
                data1 = data1.Replace(Paths.QuoteMenuItem(2223), Paths.QuoteMenuItem(2226));
                data = Paths.QuoteMenuItem(2233) + data1;
            }
            try
            {
                Process.Start(Paths.QuoteMenuItem(2437), data);
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread; Getannsdata marshals its own table updates to the UI thread.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Getannsdata();
        }

        private void SymbolViewChanged(object obj)
        {
            // If obj does not parse, _token becomes 0. A fetch already in progress is not
            // restarted; the new symbol is fetched once it completes.
            int.TryParse(obj.ToString(), out _token);
            _refetch = _bw.IsBusy;
            if (!_bw.IsBusy) _bw.RunWorkerAsync();
        }

        /// <summary>
        /// Any download failure is logged with the URL and returned as an empty string, which
        /// callers treat as no data.
        /// </summary>
        private static string Get(string url)
        {
            using (var c = new CWC())
            {
                try
                {
                    return c.DownloadString(new Uri(url));
                }
                catch (Exception ex)
                {
                    Logs.Write(ex, url);
                    return "";
                }
            }
        }

        /// <summary>
        /// Builds the request from _aurl, the market ID and the ticker with characters replaced,
        /// then downloads and parses the reply for _token.
        /// </summary>
        private void Getannsdata()
        {
            _mi = Symbols.Symbols.MarketID(_token);
            string tic = Symbols.Symbols.Ticker(_token);
            string data1 = tic.Replace(Paths.QuoteMenuItem(2223), Paths.QuoteMenuItem(2454));
            string data = _aurl + Paths.QuoteMenuItem(2457) +
                _mi + Paths.QuoteMenuItem(2538) + data1 + Paths.QuoteMenuItem(2553);
            string url = data;
            string s = Get(url); 
            // An empty reply or the sentinel reply leaves the table empty, so no earlier symbol's
            // announcements stay shown; the table still refreshes and re-sorts.
            _annData1 = new List<ann>();
            if (s.Trim() != "")
            {
                if (s.Trim() != Paths.QuoteMenuItem(1070))
                {
                    _tic = Symbols.Symbols.Ticker(_token);
                    ProcessAnnData(s);
                }
            }

            // Invoke blocks the worker until the UI thread has rebuilt and sorted the rows, so
            // RunWorkerCompleted, and any refetch it starts, follows that update.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { UpdateAnnouncements(); Inittbl_SortColumn(); }));
                return;
            }
            UpdateAnnouncements();
            Inittbl_SortColumn();
        }

        /// <summary>
        /// Splits the reply into lines, then splits each line on tabs. A line needs at least 9
        /// fields: 8 tabs give 9 and the line is kept, 7 tabs give 8 and it is skipped. Fields 0 to
        /// 8 fill the record around the market name of _mi and the ticker _tic. Outside symbol mode
        /// a line is kept only when field 4 is in _tickerList. An exception is logged, and records
        /// parsed before it stay in _annData1.
        /// </summary>
        private void ProcessAnnData(string datas)
        {
            if (datas == null) return;
            try
            {
                _annData1 = new List<ann>();
                string filestring = datas.Trim();
                if (filestring == Paths.QuoteMenuItem(1070) || filestring == "")
                    return;
                string[] lines = filestring.Split(new[] { Paths.QuoteMenuItem(1520) }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string str in lines)
                {
                    string[] words = str.Split(new[] { '\t' });
                    string[] Words = words;
                    if (Words.Length >= 9)
                    {
                        string mkts = UC.GetMarketName(_mi);
                        if (ISSYMBOLBASED)
                        {
                            _annData1.Add(new ann(mkts, Words[0], Words[1], Words[2], _tic, Words[3], Words[4], Words[5], Words[6], Words[7], Words[8]));
                        }
                        else if (_tickerList.Contains(Words[4]))
                            _annData1.Add(new ann(mkts, Words[0], Words[1], Words[2], _tic, Words[3], Words[4], Words[5], Words[6], Words[7], Words[8]));
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        /// <summary>
        /// If the payload does not parse, _token becomes 0; the rows are then rebuilt on the UI
        /// thread.
        /// </summary>
        private void OnUpdateSymAnn(object obj)
        {
            int.TryParse(obj.ToString(), out _token);
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => GetTickerAnn()));
                return;
            }
            GetTickerAnn();
        }

        /// <summary>
        /// Sets the parent's title from the token's market and name, then scans the whole shared
        /// store for records with this ticker. It fills _pos, _annid and _annsData1, sorts, and
        /// sets the row count to the number of matches.
        /// </summary>
        private void GetTickerAnn()
        {
            _annid.Clear();
            _annsData1.Clear();
            string ticker = Symbols.Symbols.Ticker(_token);
            string ttag = Strings.Strings.Get(Paths.QuoteMenuItem(2564)) + Paths.QuoteMenuItem(2601);

            ttag = ttag + Symbols.Symbols.MarketName(_token) + Paths.QuoteMenuItem(2608);

            ttag = ttag + Symbols.Symbols.Name(_token);

            Parent.Text = ttag;
            int Annscount = Announcements.AnnCount;
            _pos.Clear();
            int y = 0;
            for (int x = 0; x < Annscount; x++)
            {
                ann t = Announcements.AnnsData(x);
                if (t.Ticker == ticker)
                {
                    _pos.Add(x);
                    int.TryParse(Announcements.AnnsData(x).SeqNo, out y);
                    _annid.Add(y);
                    _annsData1.Add(y, Announcements.AnnsData(x));
                }
            }
            _st.InsertionSort(_annid, Compareanns);
            _tbl.RowCount = _pos.Count;
            _tbl.InvalidateTable();
        }

        private void InitTable()
        {
            _tm = TableManagers.Get();
            // Items use an 8.25-point font in the table manager's font family and style.
            _tbl = new Core.Table.Table(_tm, _col) { ItemsFont = new Font(_tm.ItemsFont.FontFamily, 8.25f, _tm.ItemsFont.Style), HeaderVisible = true };
            if (_isLandingPage)
            {
                _tbl.HeaderVisible = false;
                _tbl.RowHeight = 20;
            }

            _tbl.PaintCell += tbl_PaintCell;
            _tbl.CellClick += tbl_CellClick;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.MouseEntered += tbl_MouseEntered;
            _tbl.MouseLeaved += tbl_MouseLeaved;
            _tbl.SortColumn += tbl_SortColumn;
            _tbl.AllowRowSelect = true;
            _panel1.Controls.Add(_tbl.Grid);
            // Called once here so the header label takes the current theme colour before the first
            // theme event.
            ThemeChanged(null);
            EventManager.Add(Paths.QuoteMenuItem(2611), UpdateSymbol);
            EventManager.Add(Paths.QuoteMenuItem(2636), ThemeChanged);
        }

        private void ThemeChanged(object obj)
        {
            lblheader.ForeColor = TableDefaults.WatchlistControlTextcolor;
        }

        /// <summary>
        /// After each download the order resets to newest first, whatever column the user sorted by
        /// before.
        /// </summary>
        private void Inittbl_SortColumn()
        {
            _sortOrder = 1;
            _st.InsertionSort(_annid, Compareanns);
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// Joins date and time with a separator and parses them with a fixed format. A joined
        /// string under 13 characters compares as equal, and a longer one that does not match the
        /// format makes ParseExact throw. If dt1 is earlier, CompareTo is negative; with _sortOrder
        /// 1 the reversed compare is positive, so dt1 sorts after dt2.
        /// </summary>
        private int Compareanns(int x, int y)
        {
            string d1 = _annsData1[x].ADate + Paths.QuoteMenuItem(1677) + _annsData1[x].ATime;
            string d2 = _annsData1[y].ADate + Paths.QuoteMenuItem(1677) + _annsData1[y].ATime;

            if (d1.Length < 13 || d2.Length < 13) return 0;
            DateTime dt1 = DateTime.ParseExact(d1, Paths.QuoteMenuItem(2661), null);
            DateTime dt2 = DateTime.ParseExact(d2, Paths.QuoteMenuItem(2661), null);

            int n;
            int value = dt1.CompareTo(dt2);
            // The ToString and Convert.ToInt32 pair gives back the same integer that CompareTo
            // returned.
            n = Convert.ToInt32(value.ToString());

            if (_sortOrder == 1)
            {
                int i = dt2.CompareTo(dt1);
                n = Convert.ToInt32(i.ToString());
            }

            return n;
        }

        /// <summary>
        /// A null column id means no sort column is set, and nothing is reordered; otherwise _annid
        /// is reordered in place by the clicked column.
        /// </summary>
        private void tbl_SortColumn()
        {
            var st = new Sorter();
            _sc = _tbl.SortColumnId;
            if (_sc == null) return;
            _so = _tbl.SortOrderColumn;
            st.InsertionSort(_annid, Anncompare);
        }

        /// <summary>
        /// Outside symbol mode the grid lists _annid in reverse: with _count 10, row 0 reads
        /// position 9 and row 9 reads position 0. There _sortOrder stays 0, since only the
        /// symbol-view download calls Inittbl_SortColumn, so _annid is oldest first and the newest
        /// record shows at the top.
        /// </summary>
        private void tbl_DoubleClick(int rowIndex)
        {
            int r = rowIndex;
            if (r < 0)
                return;
            if (!ISSYMBOLBASED)
                r = _count - r - 1;
            if (r < 0)
                return;
            int t = 0;
            string mid = _annsData1[_annid[r]].MID;
            // The record's market string maps to market 1 or 2, and anything else to 0, before the
            // token lookup.
            if (mid == Paths.QuoteMenuItem(1599))
                t = 1;
            else if (mid == Paths.QuoteMenuItem(2690))
                t = 2;
            int tokn = Symbols.Symbols.Token(t, _annsData1[_annid[r]].Ticker, Paths.QuoteMenuItem(1073));
            // The symbol window opens only when FeatureMaster accepts the feature.
            if (!FeatureMaster.Accepted(Paths.QuoteMenuItem(2697))) return;
            WorkSpace.Manager.Create(Paths.QuoteMenuItem(2724), tokn, WindowsBound.Get(Paths.QuoteMenuItem(2724)));
        }

        /// <summary>
        /// Shows a hand cursor over the headline column and the default cursor elsewhere;
        /// tbl_MouseLeaved applies the same rule.
        /// </summary>
        private void tbl_MouseEntered(int rowIndex, int colIndex)
        {
            DataGridView d = _tbl.Grid;
            switch (colIndex)
            {
                case 4: d.Cursor = Cursors.Hand;
                    break;
                default: d.Cursor = Cursors.Default;
                    break;
            }
        }

        /// <summary>
        /// Orders the MID, ticker and headline columns with string.Compare, reversing when _so is
        /// zero or above, and orders the date column by parsed date and time. Any other column id,
        /// the price column among them, leaves both strings empty, so every pair compares as equal.
        /// </summary>
        private int Anncompare(int x, int y)
        {
            string sx = "", sy = "";
            if (_sc == Paths.QuoteMenuItem(2761))
            {
                sx = _annsData1[x].MID;
                sy = _annsData1[y].MID;
            }
            else if (_sc == Paths.QuoteMenuItem(2778))
            {
                sx = _annsData1[x].Ticker;
                sy = _annsData1[y].Ticker;
            }
            else if (_sc == Paths.QuoteMenuItem(2791))
            {
                sx = _annsData1[x].HeadLine;
                sy = _annsData1[y].HeadLine;
            }
            else if (_sc == Paths.QuoteMenuItem(2822))
            {
                string d1 = _annsData1[x].ADate + Paths.QuoteMenuItem(1677) + _annsData1[x].ATime;
                string d2 = _annsData1[y].ADate + Paths.QuoteMenuItem(1677) + _annsData1[y].ATime;

                // Short or empty date-times compare as equal, as in Compareanns.
                if (d1.Length < 13 || d2.Length < 13) return 0;
                DateTime dt1 = DateTime.ParseExact(d1, Paths.QuoteMenuItem(2661), null);
                DateTime dt2 = DateTime.ParseExact(d2, Paths.QuoteMenuItem(2661), null);
                string value;
                if (_so >= 0)
                {
                    int i = dt2.CompareTo(dt1);
                    value = i.ToString();
                }
                else
                {
                    int i = dt1.CompareTo(dt2);
                    value = i.ToString();
                }
                return Convert.ToInt32(value);
            }
            if (_so >= 0)
            {
                return string.Compare(sy, sx);
            }
            return string.Compare(sx, sy);
        }

        /// <summary>
        /// Same rule as tbl_MouseEntered, so the cursor follows the column under the mouse when it
        /// leaves a cell.
        /// </summary>
        private void tbl_MouseLeaved(int rowIndex, int colIndex)
        {
            DataGridView d = _tbl.Grid;
            switch (colIndex)
            {
                case 4:
                    d.Cursor = Cursors.Hand;
                    break;
                default:
                    d.Cursor = Cursors.Default;
                    break;
            }
        }

        /// <summary>
        /// Responds only to the headline column. It maps the row to an _annid position the same way
        /// painting does and opens the record's RSSLink. An empty or relative link makes new Uri
        /// throw, which is caught and logged. A sequence number is added to Clickedlist once, and
        /// the table repaints only then.
        /// </summary>
        private void tbl_CellClick(int rowIndex, int columnIndex, string columnId)
        {
            if (columnIndex != 4) return;
            int r = rowIndex;
            if (r < 0) return;
            string aurl = "";
            int n = 0;
            if (!_issym)
            {
                if (ISSYMBOLBASED)
                {
                    aurl = _annsData1[_annid[rowIndex]].RSSLink;
                    n = r;
                }
                else
                {
                    int respr = _count - r - 1;
                    if (respr < 0) return;
                    aurl = (_annsData1[_annid[respr]]).RSSLink;
                    n = respr;
                }
            }
            if (_issym)
            {
                aurl = (_annsData1[_annid[rowIndex]]).RSSLink;
                n = r;
            }
            try
            {
                Process.Start(Paths.QuoteMenuItem(2845), new Uri(aurl).ToString());
                if (!Clickedlist.Contains(_annid[n]))
                {
                    Clickedlist.Add(_annid[n]);
                    _tbl.InvalidateTable();
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        private void OnCustomizeClick(object sender, EventArgs e)
        {
            TableManager customize = _tm.CustomizeTable();
        }

        /// <summary>
        /// Fills one cell. The grid row is resolved to _r exactly as in the click handlers, and the
        /// column id picks the record field to show.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            string data = "";
            // Returns only when both counts are zero; GetTickerAnn sets _pos without updating
            // _count.
            if (_count == 0)
                if (_pos.Count == 0) return;
            if (!_issym)
            {
                // On a landing page with _count 3 and five fixed rows, rows 3 and 4 give -1 and -2
                // and are left blank.
                _r = ISSYMBOLBASED ? e.Row : _count - e.Row - 1;
                if (_r < 0)
                    return;
            }
            if (_issym)
            {
                if (e.Row > _count) return; 
                _r = e.Row;
            }
            if (e.ID == Paths.QuoteMenuItem(2761))
            {
                data = _annsData1[_annid[_r]].MID;
            }
            else if (e.ID == Paths.QuoteMenuItem(2778))
            {
                data = _annsData1[_annid[_r]].Ticker;
            }
            else if (e.ID == Paths.QuoteMenuItem(2870))
            {
                // A record whose market string matches is looked up in market 1, and any other in
                // market 2, to read its live price.
                int t = _annsData1[_annid[_r]].MID == Paths.QuoteMenuItem(1599) ? 1 : 2;
                _tok = Symbols.Symbols.Token(t, _annsData1[_annid[_r]].Ticker, Paths.QuoteMenuItem(1073));
                data = Symbol.Value(_tok, Paths.QuoteMenuItem(2870));
                string isup = Symbol.Value(_tok, Paths.QuoteMenuItem(2897));
                // The direction flag picks a prefix and the positive, negative or default text
                // colour.
                if (isup == Paths.QuoteMenuItem(2920))
                {
                    data = Paths.QuoteMenuItem(2923) + data;
                    e.TextColor = TableDefaults.PositiveTextcolor;
                }
                else if (isup == Paths.QuoteMenuItem(1674))
                {
                    data = Paths.QuoteMenuItem(2928) + data;
                    e.TextColor = TableDefaults.NegativeTextcolor;
                }
                else
                {
                    e.TextColor = TableDefaults.DefaultTextcolor;
                }
            }
            else if (e.ID == Paths.QuoteMenuItem(2822))
            {
                string date = _annsData1[_annid[_r]].ADate; 
                // A date longer than 7 characters is regrouped: "abcdefgh" splits into "abcd",
                // "ef" and "gh", and shows as "gh", "ef" and "abcd" joined by separators. Shorter
                // dates show as stored.
                if (date.Length > 7)
                {
                    string dd = date.Substring(0, 4);
                    string mm = date.Substring(4, 2);
                    string yy = date.Substring(6);
                    date = string.Concat(new[] { yy, Paths.QuoteMenuItem(1674), mm, Paths.QuoteMenuItem(1674), dd });
                }
                data = date + Paths.QuoteMenuItem(1677) + _annsData1[_annid[_r]].ATime;
            }
            else if (e.ID == Paths.QuoteMenuItem(2791))
            {
                data = _annsData1[_annid[_r]].HeadLine;
                e.TextColor = TableDefaults.DateTimeTextcolor;
                // Headlines already opened in any instance are drawn in regular weight and the
                // closing colour.
                if (Clickedlist.Contains(Convert.ToInt32(_annsData1[_annid[_r]].SeqNo)))
                {
                    e.TextRegular = true;
                    e.TextColor = TableDefaults.ClosingTextcolor;
                }
            }
            e.CellValue = data;
        }

        /// <summary>
        /// Store-update events can arrive off the UI thread, so the rebuild is marshalled before it
        /// touches the table.
        /// </summary>
        private void OnUpdateAnnouncements(object obj)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => UpdateAnnouncements()));
                return;
            }
            UpdateAnnouncements();
        }

        /// <summary>
        /// Repaints on this event so every cell, including the live price column, is read again.
        /// </summary>
        private void UpdateSymbol(object obj)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => _tbl.InvalidateTable()));
                return;
            }
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// Rebuilds the rows from the shared store, or from _annData1 when _issym is set. With the
        /// filter on, only records whose ticker is in _tickerList are kept; with it off, all are
        /// kept. If _annData1 is null in symbol mode, the loop keeps nothing.
        /// </summary>
        private void UpdateAnnouncements()
        {
            int i;
            int res = 0;
            _annid.Clear();
            _annsData1.Clear();
            if (!_issym)
            {
                _count = Announcements.AnnCount;
            }
            else if (_issym && _annData1 != null)
            {
                _count = _annData1.Count;
            }
            for (i = 0; i < _count; i++)
            {
                if (_issym)
                {
                    if (_isfilter)
                    {
                        // With the filter on and an empty ticker list, symbol mode keeps no
                        // record.
                        if (_tickerList.Count == 0 || _tickerList == null)
                            continue;
                    }
                    if (_annData1 != null)
                    {
                        if (_isfilter && _tickerList.Contains(_annData1[i].Ticker))
                        {
                            // The filter test reads the ticker of the reply's own record i, the
                            // one stored.
                            int.TryParse(_annData1[i].SeqNo, out res);
                            _annid.Add(res);
                            _annsData1.Add(res, _annData1[i]);
                        }
                        else if (!_isfilter)
                        {
                            int.TryParse(_annData1[i].SeqNo, out res);
                            _annid.Add(res);
                            _annsData1.Add(res, _annData1[i]);
                        }
                    }
                }
                else
                {
                    if (_tickerList.Contains(Announcements.AnnsData(i).Ticker) && _isfilter)
                    {
                        int.TryParse(Announcements.AnnsData(i).SeqNo, out res);
                        _annid.Add(res);
                        _annsData1.Add(res, Announcements.AnnsData(i));
                    }
                    else if (!_isfilter)
                    {
                        int.TryParse(Announcements.AnnsData(i).SeqNo, out res);
                        _annid.Add(res);
                        _annsData1.Add(res, Announcements.AnnsData(i));
                    }
                }
            }
            if (_annsData1 != null || _annsData1.Count == 0)
            {
                // From here _count is the number of records kept, not the size of the source.
                _count = _annsData1.Count;
            }
                _st.InsertionSort(_annid, Compareanns);
                // Table row count and repaint must be set on the UI thread, so a call from another
                // thread has them marshalled here.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                                {
                                    // A landing page always shows 5 rows; painting leaves rows
                                    // past _count blank.
                                    _tbl.RowCount = _isLandingPage ? 5 : _count;
                                    _tbl.InvalidateTable();
                                }));
                    return;
                }
                _tbl.RowCount = _isLandingPage ? 5 : _count;
                _tbl.InvalidateTable();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Counts one use of the feature whose key also gates the pop-out button.
            Logs.WriteFeatureCount(Paths.QuoteMenuItem(709));
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Removes every subscription that any constructor path may add, so the event manager
            // stops calling into a control whose handle is gone.
            EventManager.Remove(Paths.QuoteMenuItem(2933), SymbolViewChanged);
            EventManager.Remove(Paths.QuoteMenuItem(2968), SymbolViewChanged);
            EventManager.Remove(Paths.QuoteMenuItem(1265), OnUpdateAnnouncements);
            EventManager.Remove(Paths.QuoteMenuItem(3021), OnUpdateSymAnn);
            EventManager.Remove(Paths.QuoteMenuItem(2611), UpdateSymbol);
            EventManager.Remove(Paths.QuoteMenuItem(2636), ThemeChanged);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Builds a two-row, seven-column layout. Row 0 holds the header label, filter check,
        /// exchange combo, index combo, Go button and two tool strips in columns 0 to 6, and row 1
        /// holds the panel that hosts the grid across all seven columns. Constructors later hide
        /// parts by setting row 0's height and the widths of columns 5 and 6.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _tableLayoutPanel1 = new CTableLayoutPanel(components);
            _panel1 = new CPanel();
            lblheader = new CLabel();
            cboxcg = new ComboBox();
            cboindices = new ComboBox();
            btngo = new Button();
            chkfilter = new CCheckBox();
            cToolStrip1 = new CToolStrip();
            tsbtnpopout = new ToolStripButton();
            cToolStrip2 = new CToolStrip();
            tsbtnmore = new ToolStripButton();
            _tableLayoutPanel1.SuspendLayout();
            cToolStrip1.SuspendLayout();
            cToolStrip2.SuspendLayout();
            SuspendLayout();
            // _tableLayoutPanel1
            _tableLayoutPanel1.ColumnCount = 7;
            _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            _tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            _tableLayoutPanel1.Controls.Add(lblheader, 0, 0);
            _tableLayoutPanel1.Controls.Add(chkfilter, 1, 0);
            _tableLayoutPanel1.Controls.Add(cboxcg, 2, 0);
            _tableLayoutPanel1.Controls.Add(cboindices, 3, 0);
            _tableLayoutPanel1.Controls.Add(btngo, 4, 0);
            _tableLayoutPanel1.Controls.Add(cToolStrip1, 5, 0);
            _tableLayoutPanel1.Controls.Add(cToolStrip2, 6, 0);
            _tableLayoutPanel1.Controls.Add(_panel1, 0, 1);
            _tableLayoutPanel1.Dock = DockStyle.Fill;
            _tableLayoutPanel1.Font = new Font(Paths.QuoteMenuItem(53), 8.25f, FontStyle.Regular, GraphicsUnit.Point,
                                                                                0);
            _tableLayoutPanel1.Location = new Point(0, 0);
            _tableLayoutPanel1.Margin = new Padding(0);
            _tableLayoutPanel1.Name = Paths.QuoteMenuItem(3046);
            _tableLayoutPanel1.RowCount = 2;
            _tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            _tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tableLayoutPanel1.Size = new Size(585, 204);
            _tableLayoutPanel1.TabIndex = 2;
            // lblheader
            lblheader.Anchor = AnchorStyles.Left;
            lblheader.AutoSize = true;
            lblheader.Font = new Font(Paths.QuoteMenuItem(53), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblheader.Location = new Point(3, 5);
            lblheader.Name = Paths.QuoteMenuItem(3083);
            lblheader.Size = new Size(99, 14);
            lblheader.TabIndex = 15;
            lblheader.Text = Paths.QuoteMenuItem(3102);
            // chkfilter
            chkfilter.Anchor = AnchorStyles.Right;
            chkfilter.AutoSize = true;
            chkfilter.Font = new Font(Paths.QuoteMenuItem(53), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkfilter.Location = new Point(217, 3);
            chkfilter.Margin = new Padding(0);
            chkfilter.Name = Paths.QuoteMenuItem(3129);
            chkfilter.Size = new Size(54, 18);
            chkfilter.TabIndex = 14;
            chkfilter.Text = Paths.QuoteMenuItem(3148);
            chkfilter.UseVisualStyleBackColor = true;
            chkfilter.CheckedChanged += chkfilter_CheckedChanged;
            // cboxcg
            cboxcg.Anchor = AnchorStyles.Left;
            cboxcg.Font = new Font(Paths.QuoteMenuItem(53), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboxcg.FormattingEnabled = true;
            cboxcg.Location = new Point(271, 1);
            cboxcg.Margin = new Padding(0, 0, 1, 0);
            cboxcg.Name = Paths.QuoteMenuItem(3161);
            cboxcg.Size = new Size(59, 22);
            cboxcg.TabIndex = 13;
            cboxcg.SelectedIndexChanged += cboxcg_SelectedIndexChanged;
            // cboindices
            cboindices.Anchor = AnchorStyles.Left;
            cboindices.Font = new Font(Paths.QuoteMenuItem(53), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboindices.FormattingEnabled = true;
            cboindices.Location = new Point(331, 1);
            cboindices.Margin = new Padding(0, 0, 1, 0);
            cboindices.Name = Paths.QuoteMenuItem(3174);
            cboindices.Size = new Size(139, 22);
            cboindices.TabIndex = 12;
            cboindices.SelectedIndexChanged += cboindices_SelectedIndexChanged;
            // btngo
            btngo.Anchor = AnchorStyles.Left;
            btngo.Font = new Font(Paths.QuoteMenuItem(53), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btngo.Location = new Point(471, 1);
            btngo.Margin = new Padding(0, 1, 0, 0);
            btngo.Name = Paths.QuoteMenuItem(3195);
            btngo.Size = new Size(40, 22);
            btngo.TabIndex = 11;
            btngo.Text = Paths.QuoteMenuItem(3206);
            btngo.UseVisualStyleBackColor = true;
            btngo.Click += btngo_Click;
            // cToolStrip1
            cToolStrip1.GripMargin = new Padding(0);
            cToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            cToolStrip1.Items.AddRange(new ToolStripItem[] { tsbtnpopout });
            cToolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            cToolStrip1.Location = new Point(511, 0);
            cToolStrip1.Name = Paths.QuoteMenuItem(3211);
            cToolStrip1.Size = new Size(24, 24);
            cToolStrip1.TabIndex = 10;
            cToolStrip1.Text = Paths.QuoteMenuItem(3211);
            // tsbtnpopout
            tsbtnpopout.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbtnpopout.ImageTransparentColor = Color.Magenta;
            tsbtnpopout.Margin = new Padding(0, 1, 0, 0);
            tsbtnpopout.Name = Paths.QuoteMenuItem(3234);
            tsbtnpopout.Size = new Size(23, 23);
            tsbtnpopout.Text = Paths.QuoteMenuItem(3257);
            tsbtnpopout.Click += tsbtnpopout_Click;
            // cToolStrip2
            cToolStrip2.GripMargin = new Padding(0);
            cToolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            cToolStrip2.Items.AddRange(new ToolStripItem[] { tsbtnmore });
            cToolStrip2.Location = new Point(535, 0);
            cToolStrip2.Name = Paths.QuoteMenuItem(3290);
            cToolStrip2.Size = new Size(50, 24);
            cToolStrip2.TabIndex = 16;
            cToolStrip2.Text = Paths.QuoteMenuItem(3290);
            // tsbtnmore
            tsbtnmore.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbtnmore.Font = new Font(Paths.QuoteMenuItem(53), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            tsbtnmore.ForeColor = Color.FromArgb(21, 66, 139);
            tsbtnmore.ImageTransparentColor = Color.Magenta;
            tsbtnmore.Name = Paths.QuoteMenuItem(3313);
            tsbtnmore.Size = new Size(49, 21);
            tsbtnmore.Text = Paths.QuoteMenuItem(3332);
            tsbtnmore.TextImageRelation = TextImageRelation.TextAboveImage;
            tsbtnmore.Click += SelectSymbol;
            // _panel1
            _tableLayoutPanel1.SetColumnSpan(_panel1, 7);
            _panel1.Dock = DockStyle.Fill;
            _panel1.Location = new Point(0, 24);
            _panel1.Margin = new Padding(0);
            _panel1.Name = Paths.QuoteMenuItem(3347);
            _panel1.Size = new Size(585, 180);
            _panel1.TabIndex = 1;
            // Ann
            Controls.Add(_tableLayoutPanel1);
            Name = Paths.QuoteMenuItem(3362);
            Size = new Size(585, 204);
            _tableLayoutPanel1.ResumeLayout(false);
            _tableLayoutPanel1.PerformLayout();
            cToolStrip1.ResumeLayout(false);
            cToolStrip1.PerformLayout();
            cToolStrip2.ResumeLayout(false);
            cToolStrip2.PerformLayout();
            ResumeLayout(false);
        }

        private CLabel lblheader;
        private ComboBox cboxcg;
        private ComboBox cboindices;
        private Button btngo;
        private CCheckBox chkfilter;
        private CToolStrip cToolStrip1;
        private ToolStripButton tsbtnpopout;
        private CToolStrip cToolStrip2;
        private ToolStripButton tsbtnmore;

        #region columns

        #endregion

        /// <summary>
        /// Stores the selection only; nothing is fetched until Go or the filter check changes. An
        /// item containing the QuoteMenuItem(3369) string cannot stay selected: the selection moves
        /// up one item, which raises this handler again, and a move from index 0 gives -1 and
        /// returns.
        /// </summary>
        private void cboindices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboindices.SelectedIndex < 0) return;
            _selidxname = cboindices.SelectedItem.ToString();
            _selidx = cboindices.SelectedIndex;
            if (_selidxname.Contains(Paths.QuoteMenuItem(3369)))
                cboindices.SelectedIndex = _selidx - 1;
        }

        /// <summary>
        /// For a broker market, an inactive market shows a confirmation message and leaves the
        /// index combo empty and disabled, while an active one refills and defaults the index list.
        /// An index past the broker markets lists watchlist names instead, sets _mid to 0 and
        /// selects the first name.
        /// </summary>
        private void cboxcg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxcg.SelectedIndex < 0)
                return;
            _selxcg = cboxcg.SelectedIndex;
            _selxcgname = cboxcg.SelectedItem.ToString();
            cboindices.Enabled = true;
            if (_selxcg < UC.GetBrokerMktCount())
            {
                _mid = UC.GetMarketID(_selxcgname);
                if (!UC.IsActiveMarket(_mid))
                {
                    DialogResult ms;
                    ms = ConfirmBox.Show(Strings.Strings.Get(Paths.QuoteMenuItem(3378)) + _selxcgname + Strings.Strings.Get(Paths.QuoteMenuItem(3399)));
                    cboindices.Items.Clear();
                    cboindices.Enabled = false;
                    return;
                }
                PopulateIndexSectors();
                Setindices();
            }
            if (_selxcg < UC.GetBrokerMktCount())
            {
                return;
            }
            _mid = 0;
            cboindices.Items.Clear();
            cboindices.Items.AddRange(WL.WList.GetWL());
            if (cboindices.Items.Count > 0)
                cboindices.SelectedIndex = 0;
        }

        /// <summary>
        /// Toggling the filter applies it at once: it enables the controls, recomputes the tickers
        /// and rebuilds the rows.
        /// </summary>
        private void chkfilter_CheckedChanged(object sender, EventArgs e)
        {
            Chkfiltermethod();
            GetTokens();
            UpdateAnnouncements();
        }

        /// <summary>
        /// The filter controls are usable only while the box is checked, and GetTokens returns
        /// early while the exchange combo is disabled.
        /// </summary>
        private void Chkfiltermethod()
        {
            if (chkfilter.Checked)
            {
                _isfilter = true;
                cboxcg.Enabled = true;
                cboindices.Enabled = true;
                btngo.Enabled = true;
                return;
            }
            _isfilter = false;
            cboxcg.Enabled = false;
            cboindices.Enabled = false;
            btngo.Enabled = false;
        }

        /// <summary>
        /// Applies the current exchange and index selection, which the combo handlers only record.
        /// </summary>
        private void btngo_Click(object sender, EventArgs e)
        {
            GetTokens();
            UpdateAnnouncements();
        }

        private void tsbtnpopout_Click(object sender, EventArgs e)
        {
            // The pop-out window opens only when FeatureMaster accepts the same feature key that
            // OnLoad logs.
            if (FeatureMaster.Accepted(Paths.QuoteMenuItem(709)))
            {
                WorkSpace.Manager.Create(Paths.QuoteMenuItem(3406), null, WindowsBound.Get(Paths.QuoteMenuItem(3406)));
            }
        }
    }
}
