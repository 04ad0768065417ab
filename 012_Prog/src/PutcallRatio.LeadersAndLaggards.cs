/*
 * Lists, for the chosen market, up to MAXITEM symbols with the highest put/call ratios in one
 * table and up to MAXITEM with the lowest in the other. Choosing a market fills ctok and
 * recomputes at once, and a background thread started in OnLoad recomputes every 15 seconds until
 * the handle is destroyed. DisplayPutCallRatio rebuilds PCRData, leaders and laggards under lk,
 * and paintcell reads them under the same lock, so painting on the UI thread never sees half-built
 * lists. Row selection, double click and the context menu map a table row back to its token
 * through the matching list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Prog
{
    public partial class PutcallRatio : Core.WndFrame
    {
        /// <summary>
        /// Calls, puts and ratio per token that passed the last filter; the comparers and paintcell
        /// index it directly, so every token in leaders or laggards needs an entry here.
        /// </summary>
        private readonly Dictionary<int, PutCallInfo> PCRData;
        private readonly List<int> PCRlist;
        private readonly Controls.SymCMenu cMenuSym = new Controls.SymCMenu();
        private readonly bool fillcol;

        /// <summary>
        /// Token order as shown: list index equals table row.
        /// </summary>
        private readonly List<int> laggards;
        private readonly List<int> leaders;
        /// <summary>
        /// Guards PCRData, leaders and laggards between the worker thread, the market change
        /// handler and cell painting.
        /// </summary>
        private readonly object lk = new object();
        private readonly Controls.Putcallratios pc;
        private readonly Thread t;
        /// <summary>
        /// Row count of each table and cap on each list.
        /// </summary>
        private int MAXITEM = 10;
        /// <summary>
        /// Tokens of the selected market; null until a market is chosen, and then a pass shows
        /// nothing.
        /// </summary>
        private List<int> ctok;
        /// <summary>
        /// Cleared when the handle is destroyed; the loop only checks it after each sleep, so one
        /// more pass may still run.
        /// </summary>
        private bool proceed = true;
        private Core.Table.Table tblputcallLaggards;
        private Core.Table.Table tblputcallLeaders;
        private Core.Table.TableManager tm;
        private List<int> tokens;

        /// <summary>
        /// paintcell picks a cell value by comparing e.ID with these same four names.
        /// </summary>
        private readonly Core.Table.TableColumn[] col = {
            new Core.Table.TableColumn("Symbol", 150, 0, true, false),
            new Core.Table.TableColumn("Puts", 65, 1, true, true),
            new Core.Table.TableColumn("Calls", 65, 2, true, true),
            new Core.Table.TableColumn("Put/Call Ratio", 91, 3, true, true)
        };


        /// <summary>
        /// The thread is only created here; OnLoad starts it, after the tables exist and a market
        /// may have been chosen.
        /// </summary>
        public PutcallRatio(bool col, bool bar)
        {
            InitializeComponent();
            tokens = new List<int>();
            pc = new Controls.Putcallratios();
            PCRData = new Dictionary<int, PutCallInfo>();
            leaders = new List<int>();
            laggards = new List<int>();
            PCRlist = new List<int>();
            ToolBarVisible = bar;
            fillcol = col;
            CaptionText = GetText("sym14163", "Put/Call Ratio");
            lblnote.Text = GetText("note", "Note : Volume & Open Interest is on all Instruments.");
            comboload();
            TableCreation();
            t = new Thread(Start);

            t.IsBackground = true;

            t.Name = "PutcallRatio";
        }

        private void comboload()
        {
            cbmarket.Items.Clear();
            // Combo index i stands for broker market i, and the selection handler maps back with
            // GetBrokerMktID(SelectedIndex), so this order must hold.
            for (var i = 0; i < Core.UC.GetBrokerMktCount(); i++)
            {
                cbmarket.Items.Add(Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i)));

            }
        }

        private void TableCreation()
        {
            tm = Core.Table.TableManagers.Get(GetType().Name);
            tblputcallLeaders = new Core.Table.Table(tm, col);
            tblputcallLaggards = new Core.Table.Table(tm, col);
            // Fixed row count; rows past the list length are left blank by the paint handlers.
            tblputcallLeaders.RowCount = MAXITEM;
            tblputcallLaggards.RowCount = MAXITEM;
            tblputcallLeaders.FillLastColumn = fillcol;
            tblputcallLaggards.FillLastColumn = fillcol;
            tblputcallLeaders.PaintCell += tblputcallLeaders_PaintCell;
            tblputcallLaggards.PaintCell += tblputcallLaggards_PaintCell;
            tblputcallLeaders.DoubleClick += tblputcallLeaders_DoubleClick;
            tblputcallLaggards.DoubleClick += tblputcallLaggards_DoubleClick;
            tblputcallLeaders.RowSelectionChanged += tblputcallLeaders_RowSelectionChanged;
            tblputcallLaggards.RowSelectionChanged += tblputcallLaggards_RowSelectionChanged;
            // Both menus come from the one cMenuSym, whose selectedToken is set by either table's
            // selection handler.
            tblputcallLeaders.ContextMenuStripRow = cMenuSym.MkMenu();
            tblputcallLaggards.ContextMenuStripRow = cMenuSym.MkMenu();
            Leaderpanel.Controls.Add(tblputcallLeaders.Grid);
            Lagerpanel.Controls.Add(tblputcallLaggards.Grid);

        }

        private void tblputcallLeaders_RowSelectionChanged(int rowIndex)
        {
            // A row can exist with no token when fewer than MAXITEM symbols qualify.
            if (rowIndex < 0 || rowIndex >= leaders.Count)
            {
                return;
            }

            int token = leaders[rowIndex];
            cMenuSym.selectedToken = token;
            tblputcallLeaders.selectedToken = token;
            Core.EventManager.Invoke("ROW_SELECTION_CHANGED_PUT_CALL_RATIO", token);
        }

        private void tblputcallLaggards_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= laggards.Count)
            {
                return;
            }

            int token = laggards[rowIndex];
            cMenuSym.selectedToken = token;
            tblputcallLaggards.selectedToken = token;
            Core.EventManager.Invoke("ROW_SELECTION_CHANGED_PUT_CALL_RATIO", token);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Setting SelectedIndex raises SelectedIndexChanged, so ctok is filled before the
            // thread starts.
            if (cbmarket.Items.Count > Core.LoginManager.SetDefaultExchangeID) {
                cbmarket.SelectedIndex = Core.LoginManager.SetDefaultExchangeID;
            }
            t.Start();

            AppLogs.Logs.WriteFeatureCount("Put/Call Ratio");
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            proceed = false;
            base.OnHandleDestroyed(e);
        }

        private void Start()
        {
            while (proceed) {
                DisplayPutCallRatio();
                Thread.Sleep(15000);
            }
        }

        private void cbmarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbmarket.SelectedIndex < 0)
            {
                return;
            }

            // Same index-to-market mapping used when comboload filled the list.
            int BMk = Core.UC.GetBrokerMktID(cbmarket.SelectedIndex);
            string mktname = Core.UC.GetMarketName(BMk);

            ctok = Symbols.Symbols.CashInFO(BMk);



            // On an inactive market ctok is emptied, so later timed passes also find no tokens
            // until another market is picked.
            if (!Core.UC.IsActiveMarket(BMk))
            {
                string msg = GetText("readinesscko", "Real time data is not available for ") + "\n\n" + mktname + "\n\n" + GetText("choose", "Please change the Exchange!");
                DialogResult res = Core.ConfirmBox.Show(msg);
                ctok.Clear();
                ClearData();
                Refreshtable();
                return;
            }


            // Recomputes now on the UI thread instead of waiting up to 15 seconds; lk serializes
            // this with the worker.
            DisplayPutCallRatio();
        }

        private void ClearData()
        {
            PCRlist.Clear();
            PCRData.Clear();
            leaders.Clear();
            laggards.Clear();
        }

        private void DisplayPutCallRatio()
        {
            lock (lk) {
                try {
                    // Each pass starts from empty lists, so tokens dropped from ctok disappear.
                    ClearData();
                    if (ctok == null) {
                        return;
                    }

                    var sort = new Core.Sorter();

                    foreach (int toke in ctok) {
                        float ratio = 0;
                        int calls = 0, puts = 0;
                        ratio = Getratio(toke, ref calls, ref puts);
                        // Keeps tokens with calls plus puts over 200 and a positive ratio, e.g.
                        // 150 puts and 60 calls (210) qualify, 120 and 60 (180) do not; the
                        // ContainsKey test keeps a token duplicated in ctok to one row.
                        if (!PCRData.ContainsKey(toke) && (calls + puts) > 200 && ratio > 0) {
                            PCRData.Add(toke, new PutCallInfo(calls, puts, ratio));
                            leaders.Add(toke);
                            laggards.Add(toke);
                        }


                    }



                    // Comparer ranks by descending ratio: 0.8, 1.5, 1.1 becomes 1.5, 1.1, 0.8.
                    sort.InsertionSort(leaders, SortleadersAsc);


                    if (leaders.Count > MAXITEM) {
                        // Start index works out to MAXITEM, so the first MAXITEM are kept: with 14
                        // items, 4 are removed from index 10.
                        leaders.RemoveRange(leaders.Count - (leaders.Count - MAXITEM), leaders.Count - MAXITEM);
                    }


                    // Ascending ratio, lowest first.
                    sort.InsertionSort(laggards, SortlaggardsAsc);


                    if (laggards.Count > MAXITEM) {
                        laggards.RemoveRange(laggards.Count - (laggards.Count - MAXITEM), laggards.Count - MAXITEM);
                    }
                    // From the worker the repaint is posted to the UI thread and runs after this
                    // lock is released.
                    if (IsHandleCreated) {
                        BeginInvoke((MethodInvoker)delegate { Refreshtable(); });
                    }
                    else {
                        Refreshtable();
                    }
                }
                catch (Exception ex) {
                    AppLogs.Logs.Write(ex, "PutcallRatio.DisplayPutCallRatio");
                }

            }
        }

        private float Getratio(int toke, ref int call, ref int put)
        {
            float ratio = 0;
            // Fills call and put through the ref arguments and returns the ratio.
            ratio = pc.DisplayPutCallRatiosoi(toke, ref call, ref put);
            return ratio;
        }

        /// <summary>
        /// Uses pc.DisplayPutCallRatios rather than the variant Getratio calls, and records a token
        /// when calls plus puts exceed 100, whatever its ratio.
        /// </summary>
        private float GetPCRatio(int tok)
        {
            float rat = 0;
            int calls = 0;
            int puts = 0;
            rat = pc.DisplayPutCallRatios(tok, ref calls, ref puts);
            if (!PCRData.ContainsKey(tok)) {
                if (calls + puts > 100) {
                    PCRData.Add(tok, new PutCallInfo(calls, puts, rat));
                }
            }


            return rat;
        }

        private int SortleadersAsc(int x, int y)
        {

            double val = PCRData[y].pcr;

            double val1 = PCRData[x].pcr;

            int result;
            // Compares y with x, so a larger ratio sorts first.
            result = (int)(val.CompareTo(val1));
            return result;

        }

        private int SortlaggardsAsc(int x, int y)
        {

            double val = PCRData[x].pcr;

            double val1 = PCRData[y].pcr;

            int result;
            // Compares x with y, so a smaller ratio sorts first.
            result = (int)(val.CompareTo(val1));
            return result;

        }

        private void Refreshtable()
        {
            // Only marks the grids for repaint; the paint handlers read the current lists.
            tblputcallLeaders.InvalidateTable();
            tblputcallLaggards.InvalidateTable();
        }

        private void tblputcallLeaders_DoubleClick(int rowIndex)
        {
            int token = 0;
            if (rowIndex < 0 || rowIndex >= leaders.Count)
            {
                return;
            }

            token = leaders[rowIndex];
            cMenuSym.DoubleClickEvent(token);
        }

        private void tblputcallLaggards_DoubleClick(int rowIndex)
        {
            int token = 0;
            if (rowIndex < 0 || laggards == null || laggards.Count <= 0 || rowIndex >= laggards.Count)
            {
                return;
            }

            token = laggards[rowIndex];
            cMenuSym.DoubleClickEvent(token);
        }

        private void tblputcallLeaders_PaintCell(Core.Table.PaintCellArgs e)
        {
            if (leaders == null || leaders.Count <= 0 || e.Row >= leaders.Count)
            {
                return;
            }

            paintcell(e, leaders);
        }

        private void tblputcallLaggards_PaintCell(Core.Table.PaintCellArgs e)
        {
            if (laggards == null || laggards.Count <= 0 || e.Row >= laggards.Count)
            {
                return;
            }

            paintcell(e, laggards);
        }

        private void paintcell(Core.Table.PaintCellArgs e, List<int> OIList)
        {
            string CellValue = "";


            // The worker may clear the lists after the handler's unlocked check, so the row is
            // checked again inside the lock.
            lock (lk) {
                if (e.Row >= OIList.Count) {
                    return;
                }
                int tok = OIList[e.Row];
                if (e.ID == "Symbol") {

                    CellValue = Data.Symbol.Value(tok, "ts");
                }
                else if (e.ID == "Puts") {
                    CellValue = PCRData[tok].puts + "";
                }
                else if (e.ID == "Calls") {
                    CellValue = PCRData[tok].calls + "";
                }
                else if (e.ID == "Put/Call Ratio") {
                    CellValue = (PCRData[tok].pcr.ToString("0.00"));
                }
            }
            // An unknown column ID leaves the cell empty.
            e.CellValue = CellValue;
        }

        /// <summary>
        /// The text stored under key, or the given English text where the table has none.
        /// </summary>
        static string GetText(string key, string text)
        {
            string s = Strings.Strings.Get(key);
            // A null or empty stored string falls back to the given text.
            return string.IsNullOrEmpty(s) ? text : s;
        }
    }
}
