/*
 * Shows four tabbed tables of advisory records that are downloaded as one compressed file, parsed
 * into a list per tab and painted with live prices. A BackgroundWorker fetches the bytes into the
 * field b, its completion handler calls FileProcess to rebuild the lists, and TableInvalidate then
 * refreshes only the table on the selected tab. Downloads start in OnLoad, on each updateTimer
 * tick and from the toolbar button, each time only when the worker is idle. Cells are filled on
 * demand by the per-table PaintCell handlers through CommonPaint, which matches the same column
 * ids that col and col1 define. Sorting, double-click and row selection all read the list that
 * backs the current tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Core;
using Core.Table;
using System.Globalization;

namespace Controls
{
    public partial class AdvisoryCalls : UserControl
    {
        private const int MAXITEM = 5;

        /// <summary>
        /// Base address for the download: a menu string followed by the first entry of
        /// LoginManager.DADIPs; FileDownload appends one more string to it.
        /// </summary>
        private string curl = ViewProvider.QuoteMenuItem(1094) + LoginManager.DADIPs[0].ToString ();
        private string filePath = LoginManager.AllUsersPath + ViewProvider.QuoteMenuItem(9350);
        /// <summary>
        /// Raw bytes of the last download, written by FileDownload on the worker thread and read by
        /// FileProcess in the completion handler. FileDownload sets it to null before each attempt,
        /// so a failed download leaves null here.
        /// </summary>
        private byte[] b;
        /// <summary>
        /// Client for the current download; FileDownload replaces it on every call and disposes it
        /// in its finally block.
        /// </summary>
        private CWC wc;

        Table tbl5DPP, tblAP, tblWS, tblSPT;
        TableManager tm5DPP, tmAP, tmWS, tmSPT;
        /// <summary>
        /// Columns of the first tab's table (ten columns). CommonPaint picks each cell's value by
        /// comparing the cell id with these same QuoteMenuItem keys, so a column added here shows
        /// blank until CommonPaint gets a matching branch.
        /// </summary>
        TableColumn[] col = new TableColumn[] { 
                    new TableColumn(ViewProvider.QuoteMenuItem(44533), 35, 0, true, true), 
                    new TableColumn(ViewProvider.QuoteMenuItem(44540), 85, 1, true, false), 
                    new TableColumn(ViewProvider.QuoteMenuItem(2434), 140, 2, true, false), 
                    new TableColumn(ViewProvider.QuoteMenuItem(44569), 75, 3, true, false), 
                    new TableColumn(ViewProvider.QuoteMenuItem(44590), 90, 4, true, true), 
                    new TableColumn(ViewProvider.QuoteMenuItem(43407), 70, 5, true, true), 
                    new TableColumn(ViewProvider.QuoteMenuItem(43462), 70, 6, true, true),
                    new TableColumn(ViewProvider.QuoteMenuItem(1785), 70, 7, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                    new TableColumn(ViewProvider.QuoteMenuItem(43475), 70, 8, true, true, Color.FromArgb(255, 255, 185), Color.FromArgb(255, 240, 150)),
                    new TableColumn(ViewProvider.QuoteMenuItem(44661), 70, 9, true, true, Color.FromArgb(255, 255, 185), Color.FromArgb(255, 240, 150)),
                };
        /// <summary>
        /// Columns shared by the other three tabs (eight columns); they have no columns for keys
        /// 43407 and 44661, so CommonPaint's branches for those never run for these tables.
        /// </summary>
        TableColumn[] col1 = new TableColumn[] { 
                    new TableColumn(ViewProvider.QuoteMenuItem(44533), 35, 0, true, true), 
                    new TableColumn(ViewProvider.QuoteMenuItem(44540), 95, 1, true, false), 
                    new TableColumn(ViewProvider.QuoteMenuItem(2434), 160, 2, true, false), 
                    new TableColumn(ViewProvider.QuoteMenuItem(44569), 95, 3, true, false), 
                    new TableColumn(ViewProvider.QuoteMenuItem(44590), 90, 4, true, true), 
                    new TableColumn(ViewProvider.QuoteMenuItem(43462), 80, 5, true, true, Color.FromArgb(255, 255, 185), Color.FromArgb(255, 240, 150)),
                    new TableColumn(ViewProvider.QuoteMenuItem(1785), 80, 6, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                    new TableColumn(ViewProvider.QuoteMenuItem(43475), 85, 7, true, true, Color.FromArgb(255, 255, 185), Color.FromArgb(255, 240, 150)),
                };
        /// <summary>
        /// Lock object taken only by bw_DoWork around the download.
        /// </summary>
        private object lk = new object();
        //comparator
        Sorter stGL;
        /// <summary>
        /// Direction passed to Compare: a negative value sorts ascending, any other value
        /// descending. It is copied from the active table's SortOrderColumn before each sort.
        /// </summary>
        int so;          // sorting order. 
        /// <summary>
        /// Id of the column being sorted; Compare reads it to decide which record field to compare.
        /// </summary>
        private string sc = "";
        /// <summary>
        /// These four lists are static, so every AdvisoryCalls instance shares them; each
        /// constructor call replaces them with new empty lists, and FileProcess clears and refills
        /// them on every download.
        /// </summary>
        private static List<AdvisoryClData> FdPPData;
        private static List<AdvisoryClData> APData;
        private static List<AdvisoryClData> WSData;
        private static List<AdvisoryClData> SPTData;
        /// <summary>
        /// Last seen price per token, used by CommonPaint to colour a price cell when it moves.
        /// FileProcess seeds one entry per distinct token; CommonPaint only updates entries that
        /// already exist.
        /// </summary>
        private Dictionary<int, float> FlashDataLTP;
       
        BackgroundWorker bw;
        SymCMenu cMenuSym = new SymCMenu();
        
        /// <summary>
        /// Minutes between automatic downloads; OnLoad and FileProcess turn it into milliseconds:
        /// 15 * 60 * 1000 = 900000.
        /// </summary>
        private int updateFreq = 15;
        /// <summary>
        /// Cool-down timer for the manual refresh button: OnImageClick enables it and its tick
        /// re-enables the button panel after 60 seconds.
        /// </summary>
        private Timer tmrRefresh = new Timer();

        /// <summary>
        /// The tab argument selects the starting tab. The lists must exist before InitTable hooks
        /// up the paint handlers, and the worker must exist before OnLoad calls RunWorkerAsync.
        /// </summary>
        public AdvisoryCalls(int tab)
        {
            InitializeComponent();
            // Setting the tab here runs before InitTable; the null checks in TableInvalidate cover
            // any refresh that happens while the tables are still null.
            tabCtrlTS.SelectedIndex = tab;
            FdPPData = new List<AdvisoryClData>();
            APData = new List<AdvisoryClData>();
            WSData = new List<AdvisoryClData>();
            SPTData = new List<AdvisoryClData>(); 
            FlashDataLTP = new Dictionary<int, float>();
            stGL = new Sorter();
            InitTable();
            ViewChanges();
                        
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }
        /// <summary>
        /// Puts a one-button ToolStrip into the small pnlView panel anchored at the bottom right;
        /// the button's click asks for a manual refresh.
        /// </summary>
        private void ViewChanges()
        {
            ToolStrip st = new ToolStrip();
            ToolStripButton tbi;

            tbi = new ToolStripButton(Images.Images.Get(ViewProvider.QuoteMenuItem(43256)));
            tbi.ToolTipText = Strings.Strings.Get(ViewProvider.QuoteMenuItem(43256));
            tbi.Click += new EventHandler(OnImageClick);
            tbi.Margin = new System.Windows.Forms.Padding(0);

            int index1 = st.Items.Add(tbi);

            
            st.BackColor = Color.Transparent;
            st.GripStyle = ToolStripGripStyle.Hidden;
            st.Cursor = Cursors.Hand;
            
            this.pnlView.Controls.Add(st);
        }
        /// <summary>
        /// Starts a download if none is running, then disables the button panel until tmrRefresh
        /// ticks 60 seconds later, so repeated clicks cannot queue extra refreshes. The panel is
        /// disabled even when a download was already running.
        /// </summary>
        private void OnImageClick(object sender, EventArgs e)
        {

            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so every
            // start point checks IsBusy first.
            if (bw.IsBusy == false)
            {
                bw.RunWorkerAsync();
            }
            
            this.pnlView.Enabled = false;
            tmrRefresh.Enabled = true;
            
        }
        /// <summary>
        /// Runs on a thread-pool thread; it only fills the field b and touches no controls, leaving
        /// parsing and table updates to the completion handler.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            lock (lk)
            {
                FileDownload();
            }
        }

        /// <summary>
        /// Downloads the whole advisory file into b. Any exception is logged and swallowed, leaving
        /// b null, which makes FileProcess return without clearing the current lists.
        /// </summary>
        private void FileDownload()
        {
            string PDurl = curl + ViewProvider.QuoteMenuItem(44467);
            wc = new CWC();
            b = null;
            try
            {
                b = wc.DownloadData(new Uri(PDurl));
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, ViewProvider.QuoteMenuItem(17999));
            }
            finally
            {
                if (wc != null)
                    wc.Dispose();
            }
        }
        /// <summary>
        /// Runs after every download, successful or not; FileProcess decides from b whether there
        /// is anything to apply.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FileProcess();
        }
        //Tables
        private void InitTable()
        {
            tm5DPP = TableManagers.Get();
            tmAP= TableManagers.Get();
            tmWS = TableManagers.Get();
            tmSPT = TableManagers.Get();
            tbl5DPP = new Table(tm5DPP, col);
            tblAP = new Table(tmAP, col1);
            tblWS = new Table(tmWS, col1);
            tblSPT = new Table(tmSPT, col1);
           
            tbl5DPP.PaintCell += new Table.OnPaintCell(tbl5DPP_PaintCell);
            tblAP.PaintCell += new Table.OnPaintCell(tblAP_PaintCell);
            tblWS.PaintCell += new Table.OnPaintCell(tblWS_PaintCell);
            tblSPT.PaintCell += new Table.OnPaintCell(tblSPT_Paintcell);
            tbl5DPP.DoubleClick += new Table.OnCellDoubleClick(tbl5DPP_DoubleClick);
            tblAP.DoubleClick += new Table.OnCellDoubleClick(tblAP_DoubleClick);
            tblWS.DoubleClick += new Table.OnCellDoubleClick(tblWS_DoubleClick);
            tblSPT.DoubleClick += new Table.OnCellDoubleClick(tblSPT_DoubleClick);
            tbl5DPP.RowSelectionChanged += new Table.OnRowSelectionChanged(tbl5DPP_RowSelectionChanged);
            tblAP.RowSelectionChanged += new Table.OnRowSelectionChanged(tblAP_RowSelectionChanged);
            tblWS.RowSelectionChanged += new Table.OnRowSelectionChanged(tblWS_RowSelectionChanged);
            tblSPT.RowSelectionChanged += new Table.OnRowSelectionChanged(tblSPT_RowSelectionChanged);
            tbl5DPP.SortColumn += new Table.OnSortColumn(tblCl_SortColumn);
            tblAP.SortColumn += new Table.OnSortColumn(tblCl_SortColumn);
            tblWS.SortColumn += new Table.OnSortColumn(tblCl_SortColumn);
            tblSPT.SortColumn += new Table.OnSortColumn(tblCl_SortColumn);
            tbl5DPP.ContextMenuStripRow = cMenuSym.MkMenu();
            tblAP.ContextMenuStripRow = cMenuSym.MkMenu();
            tblWS.ContextMenuStripRow = cMenuSym.MkMenu();
            tblSPT.ContextMenuStripRow = cMenuSym.MkMenu();
            CTPanel1.Controls.Add(tbl5DPP.Grid);
            ctApPanel.Controls.Add(tblAP.Grid);
            ctWSPanel.Controls.Add(tblWS.Grid);
            ctSPTPanel.Controls.Add(tblSPT.Grid);

            // Subscribes UpdateSymbol to an application-wide event so the visible table repaints
            // whenever that event fires.
            EventManager.Add(ViewProvider.QuoteMenuItem(1624), new EventManager.CommandEventHandler(UpdateSymbol));
        }
        /// <summary>
        /// First download starts as soon as the control loads; the periodic timer is armed for
        /// updateFreq minutes after that.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
           
            if (bw.IsBusy == false)
            {
                bw.RunWorkerAsync();
            }
            updateTimer.Interval = (1000 * 60) * updateFreq;
            updateTimer.Enabled = true;
            // The cool-down tick handler is attached here, so OnImageClick's re-enable of the
            // button depends on OnLoad having run.
            tmrRefresh.Tick+=new EventHandler(tmrRefresh_Tick);
            tmrRefresh.Interval = 60 * 1000;
            AppLogs.Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem(44514));
        }
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            this.pnlView.Enabled = true;
            tmrRefresh.Enabled = false;
        }
        /// <summary>
        /// A Windows Forms timer tick; if it ever arrives off the UI thread, StartDownload is
        /// marshalled back, and it performs the same idle check.
        /// </summary>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(StartDownload));
                return;
            }
            if (bw.IsBusy == false)
            {
                bw.RunWorkerAsync();
            }
        }
        private void StartDownload()
        {
            if (bw.IsBusy == false)
            {
                bw.RunWorkerAsync();
            }
        }

        #region painting
        /// <summary>
        /// Paint handlers return without a value for rows outside the backing list, since RowCount
        /// and the list can briefly disagree while FileProcess rebuilds the lists.
        /// </summary>
        void tbl5DPP_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0)
                return;
            if (FdPPData == null || FdPPData.Count <= 0)
                return;
            if (e.Row >= FdPPData.Count)
                return;

            AdvisoryClData acl = FdPPData[e.Row];
            CommonPaint(e, acl, 1);
            
        }
        void tblAP_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0)
                return;
            if (APData == null || APData.Count <= 0)
                return;
            if (e.Row >= APData.Count)
                return;
            AdvisoryClData acl = APData[e.Row];
            CommonPaint(e, acl, 1);
        }
        void tblWS_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0)
                return;
            if (WSData == null || WSData.Count <= 0)
                return;
            if (e.Row >= WSData.Count)
                return;
            AdvisoryClData acl = WSData[e.Row];
            CommonPaint(e, acl, 1);
        }
        /// <summary>
        /// Double-click resolves the row's Scrip to a token with a fixed second key rather than
        /// using the stored Token, and opens a detail window only for a positive token.
        /// </summary>
        void tbl5DPP_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            if (FdPPData == null || FdPPData.Count <= 0)
                return;
            if (rowIndex >= FdPPData.Count)
                return;

            AdvisoryClData acl = FdPPData[rowIndex];
            int t = Symbols.Symbols.Token(1, acl.Scrip, ViewProvider.QuoteMenuItem(2310));
                        
            if (t <= 0)
                return;
            ShowDetailQuote(t);
        }
        void tblAP_DoubleClick (int rowIndex)
        {
            if (rowIndex < 0)
                return;
            if (APData == null || APData.Count <= 0)
                return;
            if (rowIndex >= APData.Count)
                return;

            AdvisoryClData acl = APData[rowIndex];
            int t = Symbols.Symbols.Token(1, acl.Scrip, ViewProvider.QuoteMenuItem(2310));
                        
            if (t <= 0)
                return;
            ShowDetailQuote(t);
        }
        void tblWS_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            if (WSData == null || WSData.Count <= 0)
                return;
            if (rowIndex >= WSData.Count)
                return;
            AdvisoryClData acl = WSData[rowIndex];
            int t = Symbols.Symbols.Token(1, acl.Scrip, ViewProvider.QuoteMenuItem(2310));
                        
            if (t <= 0)
                return;
            ShowDetailQuote(t);
        }
        /// <summary>
        /// Opens the detail window only when FeatureMaster accepts the feature key; otherwise the
        /// double-click does nothing.
        /// </summary>
        void ShowDetailQuote(int t)
        {
            if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2315)) == true)
            {
                WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(2342), t, WindowsBound.Get(ViewProvider.QuoteMenuItem(2342)));
            }
            
        }
        /// <summary>
        /// On selection the resolved token is stored on the shared context menu and on the table,
        /// then broadcast through EventManager so other views can follow the selection.
        /// Non-positive tokens stop before any of these three steps.
        /// </summary>
        void tbl5DPP_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            if (FdPPData == null || FdPPData.Count <= 0)
                return;
            if (rowIndex >= FdPPData.Count)
                return;


            AdvisoryClData acl = FdPPData[rowIndex];
            int selectedToken = Symbols.Symbols.Token(1, acl.Scrip, ViewProvider.QuoteMenuItem(2310));
            
            if (selectedToken <= 0)
                return;
            cMenuSym.selectedToken = selectedToken;
            tbl5DPP.selectedToken = selectedToken;
            EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), selectedToken);

        }
        void tblAP_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            if (APData == null || APData.Count <= 0)
                return;
            if (rowIndex >= APData.Count)
                return;


            AdvisoryClData acl = APData[rowIndex];
            int selectedToken = Symbols.Symbols.Token(1, acl.Scrip, ViewProvider.QuoteMenuItem(2310));

            if (selectedToken <= 0)
                return;
            cMenuSym.selectedToken = selectedToken;
            tblAP.selectedToken = selectedToken;
            EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), selectedToken);

        }
        void tblWS_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            if (WSData == null || WSData.Count <= 0)
                return;
            if (rowIndex >= WSData.Count)
                return;


            AdvisoryClData acl = WSData[rowIndex];
            int selectedToken = Symbols.Symbols.Token(1, acl.Scrip, ViewProvider.QuoteMenuItem(2310));

            if (selectedToken <= 0)
                return;
            cMenuSym.selectedToken = selectedToken;
            tblWS.selectedToken = selectedToken;
            EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), selectedToken);

        }
        /// <summary>
        /// Fills one cell of any of the four tables from a record, choosing the value by the cell's
        /// column id. The current price is read fresh for every painted cell; if it cannot be
        /// parsed, ltp stays 0. The ty argument is not read.
        /// </summary>
        void CommonPaint(PaintCellArgs e, AdvisoryClData acl,int ty)
        {
            if(acl == null)
                return;
            // Records whose token lookup came back negative get no text at all.
            int t = acl.Token;
            if (t < 0)
                return;
            float ltp;
            bool lResult = float.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem(1785)), out ltp);
            
            string value = "";
            if (e.ID == ViewProvider.QuoteMenuItem(44533))
                value = acl.Sno.ToString();
            else if (e.ID == ViewProvider.QuoteMenuItem(44540))
                value = acl.InitDate;
            else if (e.ID == ViewProvider.QuoteMenuItem(2434))
                value = acl.Scrip;
            else if (e.ID == ViewProvider.QuoteMenuItem(44569))
                value = acl.LS;
            else if (e.ID == ViewProvider.QuoteMenuItem(44590))
                value = acl.InitPrice.ToString(ViewProvider.QuoteMenuItem(2256));
            else if (e.ID == ViewProvider.QuoteMenuItem(43407))
                value = acl.StopL.ToString(ViewProvider.QuoteMenuItem(2256));
            else if (e.ID == ViewProvider.QuoteMenuItem(43462))
                value = acl.Target.ToString(ViewProvider.QuoteMenuItem(2256));
            else if (e.ID == ViewProvider.QuoteMenuItem(1785))
            {
                // The flash colour compares against the stored previous price, then stores the new
                // one. Example: stored 50, now 51 gives the up colours and stores 51; the next
                // paint at 51 finds them equal and draws no colour.
                value = ltp.ToString(ViewProvider.QuoteMenuItem(2256));
                float pltp = 0;
                if (FlashDataLTP.ContainsKey(t))
                {
                    pltp = FlashDataLTP[t];
                    FlashDataLTP[t] = ltp;
                }
                // A stored price of 0 (first read failed) or a token with no entry both leave pltp
                // at 0, so no flash is drawn.
                if (pltp > 0 && ltp > pltp)
                {
                    e.FillColor = TableDefaults.TickUp;
                    e.TextColor = Color.White;
                }
                else if (pltp > 0 && ltp < pltp)
                {
                    e.FillColor = TableDefaults.TickDown;
                    e.TextColor = Color.White;
                }
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(43475))
            {
                // Percentage move relative to the initial price, with the sign reversed for the
                // second pair of LS values. Example: InitPrice 100, ltp 105 gives 5 for the first
                // pair and -5 for the second. Any other LS value leaves net at 0.
                float net = 0.00f; 
                if(acl.LS == ViewProvider.QuoteMenuItem(44621) || acl.LS == ViewProvider.QuoteMenuItem(44630))
                {
                    net = ((ltp - acl.InitPrice) / (acl.InitPrice)) * 100;
                }
                else if (acl.LS == ViewProvider.QuoteMenuItem(44639) || acl.LS == ViewProvider.QuoteMenuItem(44650))
                {
                    net = ((acl.InitPrice - ltp) / (acl.InitPrice)) * 100;
                }
                value = net.ToString(ViewProvider.QuoteMenuItem(2256));
                // Text colour is chosen from the start of the formatted number; a value that
                // matches neither prefix test gets the up colour, and one matching the second
                // prefix keeps the default.
                if (value.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                    e.TextColor = TableDefaults.ChangeDownColor;
                else if (!value.StartsWith(ViewProvider.QuoteMenuItem(2264)))
                    e.TextColor = TableDefaults.ChangeUpColor;
                // The suffix is appended after the colour tests so it cannot affect them.
                value = value + ViewProvider.QuoteMenuItem(1649);
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(44661))
                value = acl.trDays;

            
            // Columns with no matching branch fall through with an empty string.
            e.CellValue = value;
            
            
        }
        #endregion
        /// <summary>
        /// Sorts the list behind the selected tab in place when the table reports a sort on one of
        /// six supported columns; other columns are ignored. The sort column and direction are
        /// stored in sc and so because Compare reads them.
        /// </summary>
        void tblCl_SortColumn()
        {
            Sorter stGL = new Sorter();
            if (tabCtrlTS.SelectedIndex == 0)
            {
                sc = tbl5DPP.SortColumnId;
            }
            else if (tabCtrlTS.SelectedIndex == 1)
            {
                sc = tblAP.SortColumnId;
            }
            else if (tabCtrlTS.SelectedIndex == 2)
            {
                sc = tblWS.SortColumnId;
            }
            else if (tabCtrlTS.SelectedIndex == 3)
            {
                sc = tblSPT.SortColumnId;
            }
            if (sc == null)
                return;
            // Only these column ids have handling in Compare; the per-tab block below re-reads the
            // id and direction from the active table before sorting.
            if (sc == ViewProvider.QuoteMenuItem(2434) || sc == ViewProvider.QuoteMenuItem(44540) || sc == ViewProvider.QuoteMenuItem(44590) ||
                sc == ViewProvider.QuoteMenuItem(43407) || sc == ViewProvider.QuoteMenuItem(43462) || sc == ViewProvider.QuoteMenuItem(43475))
            {
                so = tbl5DPP.SortOrderColumn;
                if(tabCtrlTS.SelectedIndex==0)
                {
                    sc = tbl5DPP.SortColumnId;
                    if (sc == null)
                        return;
                    so = tbl5DPP.SortOrderColumn;
                    stGL.InsertionSort(FdPPData, Compare);
                }
                else if (tabCtrlTS.SelectedIndex == 1)
                {
                    sc = tblAP.SortColumnId;
                    if (sc == null)
                        return;
                    so = tblAP.SortOrderColumn;
                    stGL.InsertionSort(APData, Compare);
                }
                else if (tabCtrlTS.SelectedIndex == 2)
                {
                    sc = tblWS.SortColumnId;
                    if (sc == null)
                        return;
                    so = tblWS.SortOrderColumn;
                    stGL.InsertionSort(WSData, Compare);
                }
                else if (tabCtrlTS.SelectedIndex == 3)
                {
                    sc = tblSPT.SortColumnId;
                    if (sc == null)
                        return;
                    so = tblSPT.SortOrderColumn;
                    stGL.InsertionSort(SPTData, Compare);
                }
            }
        }

        /// <summary>
        /// Comparison used by the insertion sort. Dates are parsed with a culture from a menu key,
        /// numeric columns compare floats, the net column recomputes each record's percentage from
        /// the current price, and the scrip column and any unmatched id fall through to a string
        /// comparison. For every branch, so &lt; 0 compares x to y (ascending) and anything else
        /// reverses the operands.
        /// </summary>
        private int Compare(AdvisoryClData x, AdvisoryClData y) 
        {
            string a = "";
            string b = "";
            float af = 0;
            float bf = 0;
            DateTime adate = new DateTime(), bdate = new DateTime();

            IFormatProvider culture = new CultureInfo(ViewProvider.QuoteMenuItem(2406), true);
            if (sc == ViewProvider.QuoteMenuItem(2434))
            {
                a = x.Scrip;
                b = y.Scrip;
            }
            else
            {
                if (sc == ViewProvider.QuoteMenuItem(44540))
                {
                    a = x.InitDate;
                    b = y.InitDate;
                    // DateTime.Parse throws on text the culture cannot read; the exception leaves
                    // this comparison and the sort.
                    adate = DateTime.Parse(a, culture, DateTimeStyles.NoCurrentDateDefault);
                    bdate = DateTime.Parse(b, culture, DateTimeStyles.NoCurrentDateDefault);
                    if (so < 0)
                    {
                        return DateTime.Compare(adate, bdate);
                    }
                    return DateTime.Compare(bdate, adate);
                }
                else if (sc == ViewProvider.QuoteMenuItem(43407))
                {
                    af = x.StopL;
                    bf = y.StopL; 
                    if (so < 0)
                    {
                        return af.CompareTo(bf);
                    }
                    return bf.CompareTo(af);
                }
                else if (sc == ViewProvider.QuoteMenuItem(44590))
                {
                    af = x.InitPrice;
                    bf = y.InitPrice; 
                    if (so < 0)
                    {
                        return af.CompareTo(bf);
                    }
                    return bf.CompareTo(af);
                }
                else if (sc == ViewProvider.QuoteMenuItem(43462))
                {
                    af = x.Target;
                    bf = y.Target; 
                    if (so < 0)
                    {
                        return af.CompareTo(bf);
                    }
                    return bf.CompareTo(af);
                }
                else if (sc == ViewProvider.QuoteMenuItem(43475))
                {
                    float xltp;
                    float yltp;
                    float anet = 0.00f;
                    float bnet = 0.00f;
                    // The net column sorts by the same formula CommonPaint shows, so the order
                    // matches the displayed percentages at the moment of sorting; a failed price
                    // parse counts as 0.
                    bool lResult = float.TryParse(Data.Symbol.Value(x.Token, ViewProvider.QuoteMenuItem(1785)), out xltp);
                    bool yResult = float.TryParse(Data.Symbol.Value(y.Token, ViewProvider.QuoteMenuItem(1785)), out yltp);
                    if (x.LS == ViewProvider.QuoteMenuItem(44621) || x.LS == ViewProvider.QuoteMenuItem(44630))
                    {
                        anet = ((xltp - x.InitPrice) / (x.InitPrice)) * 100;
                    }
                    else if (x.LS == ViewProvider.QuoteMenuItem(44639) || x.LS == ViewProvider.QuoteMenuItem(44650))
                    {
                        anet = ((x.InitPrice - xltp) / (x.InitPrice)) * 100;
                    }
                    if (y.LS == ViewProvider.QuoteMenuItem(44621) || y.LS == ViewProvider.QuoteMenuItem(44630))
                    {
                        bnet = ((yltp - y.InitPrice) / (y.InitPrice)) * 100;
                    }
                    else if (y.LS == ViewProvider.QuoteMenuItem(44639) || y.LS == ViewProvider.QuoteMenuItem(44650))
                    {
                        bnet = ((y.InitPrice - yltp) / (y.InitPrice)) * 100;
                    }
                    af = anet;
                    bf = bnet; 
                    if (so < 0)
                    {
                        return af.CompareTo(bf);
                    }
                    return bf.CompareTo(af);
                }
            }
            if (so < 0)
            {
                return a.CompareTo(b);
            }
            return b.CompareTo(a);

        }
        
        #region process/ merge
        /// <summary>
        /// Rebuilds all four lists from the downloaded file. Nothing is cleared until the bytes
        /// decompress to non-blank text that splits into at least one block, so a failed or empty
        /// download keeps the previous rows. Any exception while parsing is logged, and the tables
        /// are then not refreshed.
        /// </summary>
        private void FileProcess()
        {
            List<int> tokens = new List<int>();
            try
            {
                if (b == null || b.Length <= 0)
                    return;

                string fileStr = X.Pack.Compression.Decompress(b);
                if (fileStr == null || fileStr.Trim() == "")
                    return;
                // Top-level split into blocks; each block is split again into entries, and each
                // entry into comma-separated fields.
                string[] data = fileStr.Split(new string[] { ViewProvider.QuoteMenuItem(1732) }, StringSplitOptions.RemoveEmptyEntries);
                if (data == null || data.Length < 1)
                    return; 
                FdPPData.Clear();
                APData.Clear();
                WSData.Clear();
                SPTData.Clear();
                FlashDataLTP.Clear();
                for (int i = 0; i < data.Length; i++)
                {
                    string[] arrform = data[i].Split(new string[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                    // Current section name; it resets to empty for every block, so entries that
                    // come before a section name within a block are skipped.
                    string str = "";
                    foreach (string val in arrform)
                    {
                        float initPrice = 0;
                        float target = 0;
                        float stopLoss = 0;
                        string[] subdata = val.Split(',');
                        // An entry with a single field names the section that the following
                        // entries of this block belong to.
                        if (subdata.Length == 1)
                        {
                            str = subdata[0].Trim();
                        }
                        if (subdata.Length >= 2)
                        {
                            if (str == "")
                                continue;
                            // Token lookup from the second and third fields; the same token
                            // becomes the record's Token and the key in FlashDataLTP.
                            int index = Symbols.Symbols.Token(1, subdata[1].Trim(), subdata[2].Trim());
                            if (str == ViewProvider.QuoteMenuItem(44674))
                            {
                                // The serial number is taken before the length check, so a skipped
                                // short entry does not use up a number. Example: after three added
                                // rows the next one gets 4.
                                int sno = FdPPData.Count + 1;
                                // This section needs at least eight fields: a time, then values
                                // read from fields 1, 3, 4, 5, 6 and 7.
                                if(subdata.Length < 8)
                                    continue;
                                // Field 0 goes through LoginManager.GetTime and is formatted with
                                // a menu key into the date text that Compare later parses.
                                string rcDate = LoginManager.GetTime(subdata[0].Trim()).ToString(ViewProvider.QuoteMenuItem(2845));
                                // Failed number parses leave 0 in initPrice, target or stopLoss;
                                // the entry is still added.
                                bool result = float.TryParse(subdata[4].Trim(), out initPrice);
                                bool result1 = float.TryParse(subdata[5].Trim(), out target);
                                bool result2 = float.TryParse(subdata[6].Trim(), out stopLoss);
                                FdPPData.Add(new AdvisoryClData(index, sno.ToString(), subdata[1].Trim(), subdata[3].Trim(), rcDate, initPrice, target, stopLoss, subdata[7].Trim()));
                            }
                            if (str == ViewProvider.QuoteMenuItem(44683))
                            {
                                int sno = APData.Count + 1;
                                if(subdata.Length < 6)
                                    continue;
                                string rcDate = LoginManager.GetTime(subdata[0].Trim()).ToString(ViewProvider.QuoteMenuItem(2845));
                                bool initresult = float.TryParse(subdata[4].Trim(), out initPrice);
                                bool result = float.TryParse(subdata[5].Trim(), out stopLoss);
                                APData.Add(new AdvisoryClData(index, sno.ToString(), subdata[1].Trim(), subdata[3].Trim(), rcDate, initPrice, stopLoss));
                            }
                            if (str == ViewProvider.QuoteMenuItem(44688))
                            {
                                int sno = WSData.Count + 1;
                                if(subdata.Length < 5)
                                    continue;
                                string rcDate = LoginManager.GetTime(subdata[0].Trim()).ToString(ViewProvider.QuoteMenuItem(2845));
                                bool initresult = float.TryParse(subdata[4].Trim(), out initPrice);
                                // For the last two sections the value passed in seventh place is
                                // 1.04 times the initial price, formatted and parsed back.
                                // Example: 200 gives 208.
                                double tgt =  (initPrice * 1.04);
                                bool resltarget = float.TryParse(tgt.ToString(ViewProvider.QuoteMenuItem(2256)), out stopLoss);
                                WSData.Add(new AdvisoryClData(index, sno.ToString(), subdata[1].Trim(), subdata[3].Trim(), rcDate, initPrice,stopLoss));
                            }
                            if (str == ViewProvider.QuoteMenuItem(44693))
                            {
                                int sno = SPTData.Count + 1;
                                if(subdata.Length < 5)
                                    continue;
                                string rcDate = LoginManager.GetTime(subdata[0].Trim()).ToString(ViewProvider.QuoteMenuItem(2845));
                                bool initresult = float.TryParse(subdata[4].Trim(), out initPrice);
                                double tgt = (initPrice * 1.04);
                                bool resltarget = float.TryParse(tgt.ToString(ViewProvider.QuoteMenuItem(2256)), out stopLoss);
                                SPTData.Add(new AdvisoryClData(index, sno.ToString(), subdata[1].Trim (), subdata[3].Trim(), rcDate, initPrice, stopLoss));
                            }
                            // Seeds the previous-price map with the current price, once per token;
                            // a token appearing in several sections shares one entry.
                            if(!FlashDataLTP.ContainsKey(index))
                            {
                                float ltp;
                                bool lResult = float.TryParse(Data.Symbol.Value(index, ViewProvider.QuoteMenuItem(1785)), out ltp);
                                FlashDataLTP.Add(index, ltp);
                            }
                           
                        }

                    }
                }
                // Interval is set back to updateFreq minutes after every processed file.
                updateTimer.Interval = (1000 * 60) * updateFreq;
                // The tables belong to the UI thread, so the refresh is marshalled there when this
                // runs elsewhere.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
            {
                TableInvalidate();
            }));
                    return;
                }
                TableInvalidate();
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, ViewProvider.QuoteMenuItem(44700));
            }
        }

        /// <summary>
        /// Handler for the event subscribed in InitTable; it only repaints the visible table, on
        /// the UI thread.
        /// </summary>
        private void UpdateSymbol(object obj)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
        {
            TableInvalidate();
        }));
                return;
            }
            TableInvalidate();
        }
        /// <summary>
        /// Refreshes only the table of the selected tab: recomputes GRetPer for each record from
        /// the current price, sets the row count from the list and invalidates.
        /// tabCtrlTS_SelectedIndexChanged calls this so a newly shown tab picks up data loaded
        /// while it was hidden.
        /// </summary>
        private void TableInvalidate()
        {
            if (tabCtrlTS.SelectedIndex == 0)
            {
                if (tbl5DPP != null && FdPPData != null)
                {
                    foreach (AdvisoryClData acl in FdPPData)
                    {
                        float ltp;
                        bool lResult = float.TryParse(Data.Symbol.Value(acl.Token, ViewProvider.QuoteMenuItem(1785)), out ltp);
                        // GRetPer is price divided by one less than the initial price. Example:
                        // ltp 110, InitPrice 101 gives 110 / 100 = 1.1. CommonPaint does not read
                        // it.
                        acl.GRetPer = (ltp / (acl.InitPrice - 1));
                    }
                    tbl5DPP.RowCount = FdPPData.Count;
                    tbl5DPP.InvalidateTable();
                }
            }
            if (tabCtrlTS.SelectedIndex == 1)
            {
                if (tblAP != null && APData != null)
                {
                    foreach (AdvisoryClData acl in APData)
                    {
                        float ltp;
                        bool lResult = float.TryParse(Data.Symbol.Value(acl.Token, ViewProvider.QuoteMenuItem(1785)), out ltp);
                        acl.GRetPer = (ltp / (acl.InitPrice - 1));
                    }
                    tblAP.RowCount = APData.Count;
                    tblAP.InvalidateTable();
                }
            }
            if (tabCtrlTS.SelectedIndex == 2)
            {
                if (tblWS != null && WSData != null)
                {
                    foreach (AdvisoryClData acl in WSData)
                    {
                        float ltp;
                        bool lResult = float.TryParse(Data.Symbol.Value(acl.Token, ViewProvider.QuoteMenuItem(1785)), out ltp);
                        acl.GRetPer = (ltp / (acl.InitPrice - 1));
                        // For the third and fourth tabs Target is recalculated on every refresh as
                        // 1.04 times the initial price. Example: 250 gives 260.
                        acl.Target = float.Parse((acl.InitPrice * 1.04).ToString());
                    }
                    tblWS.RowCount = WSData.Count;
                    tblWS.InvalidateTable();
                }
            }

            if (tabCtrlTS.SelectedIndex == 3)
            {
                if (tblSPT != null && SPTData != null)
                {
                    foreach (AdvisoryClData acl in SPTData)
                    {
                        float ltp;
                        bool lResult = float.TryParse(Data.Symbol.Value(acl.Token, ViewProvider.QuoteMenuItem(1785)), out ltp);
                        acl.GRetPer = (ltp / (acl.InitPrice - 1));
                        acl.Target = float.Parse((acl.InitPrice*1.04).ToString());
                    }
                    tblSPT.RowCount = SPTData.Count;
                    tblSPT.InvalidateTable();
                }
            }
        }
        #endregion

        /// <summary>
        /// Also fires when the constructor sets the starting tab, before the tables exist.
        /// </summary>
        private void tabCtrlTS_SelectedIndexChanged(object sender, EventArgs e)
        {
            TableInvalidate();
        }

        /// <summary>
        /// Same guards and painting as the other three tables, for the fourth tab's list.
        /// </summary>
        private void tblSPT_Paintcell(PaintCellArgs e)
        {
            if (e.Row < 0)
                return;
            if (SPTData == null || SPTData.Count <= 0)
                return;
            if (e.Row >= SPTData.Count)
                return;
            AdvisoryClData acl = SPTData[e.Row];
            CommonPaint(e, acl, 1);
        }
        /// <summary>
        /// Same double-click flow as the other tabs, reading the fourth tab's list.
        /// </summary>
        void tblSPT_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            if (SPTData == null || SPTData.Count <= 0)
                return;
            if (rowIndex >= SPTData.Count)
                return;
            AdvisoryClData acl = SPTData[rowIndex];
            int t = Symbols.Symbols.Token(1, acl.Scrip, ViewProvider.QuoteMenuItem(2310));

            if (t <= 0)
                return;
            ShowDetailQuote(t);
        }
        /// <summary>
        /// Same selection flow as the other tabs; the token goes to the shared menu, this table and
        /// the EventManager broadcast.
        /// </summary>
        void tblSPT_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            if (SPTData == null || SPTData.Count <= 0)
                return;
            if (rowIndex >= SPTData.Count)
                return;


            AdvisoryClData acl = SPTData[rowIndex];
            int selectedToken = Symbols.Symbols.Token(1, acl.Scrip, ViewProvider.QuoteMenuItem(2310));

            if (selectedToken <= 0)
                return;
            cMenuSym.selectedToken = selectedToken;
            tblSPT.selectedToken = selectedToken;
            EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), selectedToken);

        }

        
    }
}
