/*
 * Ranks futures contracts of the selected market by premium over their underlying and shows the
 * top entries in a bullish table and a bearish table. Picking a market loads that market's
 * derivative tokens with FOMonth value 1 into the token list and runs one pass at once. After
 * that, a background thread reruns the pass every 15 seconds until the window handle is destroyed.
 * Each pass rebuilds both ranked lists and the per-underlying open-interest change under one lock,
 * then asks both tables to repaint. The paint handlers read the same lists under that lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Core;
using Core.Table;

using Data;

using Strings;

using Symbols;

using UC = Core.UC;


namespace Prog
{
    public class MostBullBear: WndFrame
    {
        /// <summary>
        /// Row count of each table and the cap on each ranked list; lists longer than this are
        /// trimmed after sorting.
        /// </summary>
        const int MAXITEM = 10;
        /// <summary>
        /// Tokens with a negative premium, sorted so the most negative comes first.
        /// </summary>
        readonly List<int> FODataBearish;
        /// <summary>
        /// Tokens with a positive premium, sorted so the largest comes first.
        /// </summary>
        readonly List<int> FODataBullish;
        readonly Controls.SymCMenu cMenuSym = new Controls.SymCMenu();
        readonly bool fillcol;
        readonly Controls.FunctionsUtil fu;

        /// <summary>
        /// Process rebuilds the ranked lists under this lock and the paint handlers read them under
        /// it, so a cell never reads a list that is halfway through being cleared and refilled.
        /// </summary>
        readonly object lk = new object();
        readonly object lkt = new object();

        /// <summary>
        /// Cash token of the selected market mapped to its underlying futures tokens; rebuilt on
        /// every pass.
        /// </summary>
        readonly Dictionary<int, List<int>> DicTokschgperoi;

        /// <summary>
        /// Percent change of open interest, keyed by cash token; tokens whose summed futures open
        /// interest is zero get no entry.
        /// </summary>
        readonly Dictionary<int, double> OIchangePer;

        readonly DateTime ltdate;

        readonly Sorter st;

        /// <summary>
        /// Created in the constructor but started only in OnLoad, after the first market selection
        /// has filled the token list.
        /// </summary>
        readonly System.Threading.Thread threadFOCorner;

        /// <summary>
        /// Futures tokens with FOMonth value 1 for the selected market; each pass ranks only the
        /// entries whose OPType is "XX".
        /// </summary>
        readonly List<int> token;

        List<int> derivativetok;

        readonly DateTime ltddate;

        /// <summary>
        /// Market id taken from the combo; CalculateOIchgper uses it to list the cash tokens.
        /// </summary>
        int mid;
        /// <summary>
        /// Set to false in OnHandleDestroyed, which ends the loop in Start after its current sleep.
        /// </summary>
        bool proceed = true;
        private Table tbl1;
        private Table tbl2;
        private TableManager tm1;
        private TableManager tm2;

        /// <summary>
        /// The column ID strings here and in col2 are the keys matched by the switch in PaintValue.
        /// </summary>
        private readonly TableColumn[] col1 =
            {
                new TableColumn("Name", 150, 0, true, false),
                new TableColumn("LTP", 70, 1, true, true),
                new TableColumn("UnderlyingLTP", 70, 2, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                new TableColumn("Premium %", 70, 3, true, true),
                new TableColumn("Underlying", 96, 4, true, true)
            };

        private readonly TableColumn[] col2 =
            {
                new TableColumn("Name", 150, 0, true, false),
                new TableColumn("LTP", 70, 1, true, true),
                new TableColumn("UnderlyingLTP", 70, 2, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                new TableColumn("OI Change%", 70, 3, true, true),
                new TableColumn("Underlying", 96, 4, true, true)
            };

        public MostBullBear(bool col, bool bar)
        {
            // Must run first, because every later line uses the combo, labels and panels it
            // creates.
            this.InitializeComponent();
            this.token = new List<int>();
            this.CaptionText = Strings.Strings.Get("Premium & Open Interest");
            this.FODataBullish = new List<int>();
            this.FODataBearish = new List<int>();
            this.OIchangePer = new Dictionary<int, double>();
            this.DicTokschgperoi = new Dictionary<int, List<int>>();
            this.st = new Sorter();
            this.fu = new Controls.FunctionsUtil();
            this.fillcol = col;
            this.ToolBarVisible = bar;

            this.lblBullish.Text = Strings.Strings.Get("Bullish");
            this.lblBearish.Text = Strings.Strings.Get("Bearish");
            this.lblnote.Text = Strings.Strings.Get("Reference : FO Futures Contracts");

            // Background thread, so a loop still sleeping does not keep the process alive.
            System.Threading.Thread thrd = new System.Threading.Thread(this.Start);
            thrd.Name = "NSE FOCommentary Thread";
            thrd.IsBackground = true;
            this.threadFOCorner = thrd;

            this.LoadCombo();
            this.TableCreation();

            // Both date fields are readonly, and passing them by ref is allowed only inside the
            // constructor.
            this.fu.GetAllDate(ref this.ltdate, ref this.ltddate);
        }

        /// <summary>
        /// Combo index i stands for market GetBrokerMktID(i); cboxch_SelectedIndexChanged maps the
        /// selected index back through the same call.
        /// </summary>
        private void LoadCombo()
        {
            this.cboxch.Items.Clear();
            for (int i = 0; i < Core.UC.GetBrokerMktCount(); i++)
                this.cboxch.Items.Add(Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i)));
        }

        private void TableCreation()
        {
            // Table managers are fetched by name here and stored back under the same names in
            // OnHandleDestroyed.
            this.tm1 = Core.Table.TableManagers.Get("MO_Bullish");
            this.tm2 = Core.Table.TableManagers.Get("MO_Bearish");

            this.tbl1 = new Table(this.tm1, this.col1) { IsDragDropEnable = true };
            this.tbl2 = new Table(this.tm2, this.col2) { IsDragDropEnable = true };

            // The tables always have MAXITEM rows, even when a list is shorter; the paint and
            // selection handlers skip those extra rows.
            this.tbl1.RowCount = MAXITEM;
            this.tbl2.RowCount = MAXITEM;

            this.tbl1.FillLastColumn = this.fillcol;
            this.tbl2.FillLastColumn = this.fillcol;

            this.tbl1.PaintCell += this.tbl1_PaintCell;
            this.tbl2.PaintCell += this.tbl2_PaintCell;

            this.tbl1.DoubleClick += this.tbl1_DoubleClick;
            this.tbl2.DoubleClick += this.tbl2_DoubleClick;

            this.tbl1.RowSelectionChanged += this.tbl1_RowSelectionChanged;
            this.tbl2.RowSelectionChanged += this.tbl2_RowSelectionChanged;

            this.tbl1.ContextMenuStripRow = this.cMenuSym.MkMenu();
            this.tbl2.ContextMenuStripRow = this.cMenuSym.MkMenu();

            this.panelBullish.Controls.Add(this.tbl1.Grid);
            this.panelBearish.Controls.Add(this.tbl2.Grid);
        }

        /// <summary>
        /// Turns the selected row into the underlying's token, shares it with the context menu and
        /// the table, and sends it out as TOKEN_SELECTED.
        /// </summary>
        private void tbl1_RowSelectionChanged(int rowIndex)
        {
            // Rejects rows that have no entry in the list, such as the empty rows after a short
            // list.
            if (rowIndex < 0 || this.FODataBullish == null || this.FODataBullish.Count <= 0 || rowIndex >= this.FODataBullish.Count)
            {
                return;
            }

            int tk = Convert.ToInt32(Symbols.Symbols.UnderLyingToken(this.FODataBullish[rowIndex]));
            this.cMenuSym.selectedToken = tk;
            this.tbl1.selectedToken = tk;
            Core.EventManager.Invoke("TOKEN_SELECTED", tk);
        }

        private void tbl2_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || this.FODataBearish == null || this.FODataBearish.Count <= 0 || rowIndex >= this.FODataBearish.Count)
            {
                return;
            }

            int tk = Convert.ToInt32(Symbols.Symbols.UnderLyingToken(this.FODataBearish[rowIndex]));
            this.cMenuSym.selectedToken = tk;
            this.tbl2.selectedToken = tk;
            Core.EventManager.Invoke("TOKEN_SELECTED", tk);
        }

        /// <summary>
        /// Hands the double-clicked row's underlying token to the symbol menu's double-click
        /// action.
        /// </summary>
        private void tbl1_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || this.FODataBullish == null || this.FODataBullish.Count <= 0 || rowIndex >= this.FODataBullish.Count)
            {
                return;
            }

            int tk = Convert.ToInt32(Symbols.Symbols.UnderLyingToken(this.FODataBullish[rowIndex]));

            this.cMenuSym.DoubleClickEvent(tk);
        }

        private void tbl2_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || this.FODataBearish == null || this.FODataBearish.Count <= 0 || rowIndex >= this.FODataBearish.Count)
            {
                return;
            }

            int tk = Convert.ToInt32(Symbols.Symbols.UnderLyingToken(this.FODataBearish[rowIndex]));

            this.cMenuSym.DoubleClickEvent(tk);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Setting SelectedIndex raises cboxch_SelectedIndexChanged, which loads the tokens and
            // runs one pass on the UI thread before the worker starts.
            if (this.cboxch.Items.Count > Core.LoginManager.SetDefaultExchangeID)
            {
                this.cboxch.SelectedIndex = Core.LoginManager.SetDefaultExchangeID;
            }

            this.threadFOCorner.Start();

            AppLogs.Logs.WriteFeatureCount("NSEFO_MOST_BULLISH_BEARISH");
        }

        /// <summary>
        /// Replaces the derivative token list with the one for the given market.
        /// </summary>
        private void GetDerivativeTokens(int mkMid)
        {
            this.derivativetok = Symbols.Symbols.FODerivative(mkMid);
        }

        private void GetFutute1Tokens()
        {
            // Cleared first so tokens from a previously selected market do not carry over.
            this.token.Clear();

            if (this.derivativetok != null && this.derivativetok.Count > 0)
            {
                foreach (int _t in from dtok in this.derivativetok
                                   let x = Symbols.Symbols.FOMonth(dtok)
                                   where x == 1
                                   select dtok)
                {
                    this.token.Add(_t);
                }
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            this.proceed = false;

            // Saves the managers back under the names used in TableCreation.
            Core.Table.TableManagers.Set("MO_Bullish", this.tm1);
            Core.Table.TableManagers.Set("MO_Bearish", this.tm2);

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Worker loop: one pass, then a 15-second pause, repeated until proceed turns false.
        /// </summary>
        private void Start()
        {
            while (this.proceed)
            {
                this.Process();
                System.Threading.Thread.Sleep(15000);
            }
        }

        private void Process()
        {
            // Also called from the combo handler on the UI thread; the lock keeps that call and
            // the worker from rebuilding the lists at the same time.
            lock (this.lk)
            {
                this.CalculateFObyPremium();
            }
        }

        /// <summary>
        /// Sorts each "XX" token into bullish or bearish by the sign of its premium, ranks and
        /// trims both lists, then refreshes the open-interest figures and repaints.
        /// </summary>
        private void CalculateFObyPremium()
        {
            try
            {
                this.FODataBullish.Clear();
                this.FODataBearish.Clear();

                foreach (int dtok in from i in this.token select new { i, optype = Symbols.Symbols.OPType(i) } into a where a.optype == "XX" select a.i)
                {
                    double pr = GetPremiumPer(dtok);

                    // A premium of exactly zero, which includes the cases where a price is
                    // missing, places the token in neither list.
                    if (pr > 0)
                    {
                        this.FODataBullish.Add(dtok);
                    }
                    else if (pr < 0)
                    {
                        this.FODataBearish.Add(dtok);
                    }
                }

                // The comparer reads live prices again for every comparison, so the order matches
                // prices at sort time and may differ slightly from the values painted afterwards.
                this.st.InsertionSort(this.FODataBullish, SortPremiumPerDesc);

                if (this.FODataBullish.Count > MAXITEM)
                {
                    // The start index works out to MAXITEM; for example, with 14 items it removes
                    // 4 items from index 10, keeping the top 10.
                    this.FODataBullish.RemoveRange(this.FODataBullish.Count - (this.FODataBullish.Count - MAXITEM), this.FODataBullish.Count - MAXITEM);
                }

                this.st.InsertionSort(this.FODataBearish, SortPremiumPerAsc);

                if (this.FODataBearish.Count > MAXITEM)
                {
                    this.FODataBearish.RemoveRange(this.FODataBearish.Count - (this.FODataBearish.Count - MAXITEM), this.FODataBearish.Count - MAXITEM);
                }

                this.CalculateOIchgper();

                // When run on the worker thread, the repaint is marshalled to the UI thread
                // through BeginInvoke. Before the handle exists, it cannot be used, so the repaint
                // is called directly.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        this.TableInvalidate();
                    });
                }
                else
                {
                    this.TableInvalidate();
                }
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e, "MostBullBear.CalculateTok");
            }
        }

        /// <summary>
        /// For each cash token of the market, compares the summed current open interest of its
        /// futures with the end-of-day open interest stored for the cash token.
        /// </summary>
        private void CalculateOIchgper()
        {
            this.DicTokschgperoi.Clear();
            this.OIchangePer.Clear();

            List<int> l = Symbols.Symbols.CashInFO(this.mid);

            foreach (int c in l)
            {
                List<int> f = Symbols.Symbols.UnderlyingFutures(c);
                switch (f)
                {
                    case null:
                    {
                        continue;
                    }

                    default:
                    {
                        if (f.Count >= 0)
                            this.DicTokschgperoi.Add(c, f);

                        break;
                    }
                }
            }

            foreach (int key in this.DicTokschgperoi.Keys)
            {
                List<int> f = this.DicTokschgperoi[key];

                if (f != null)
                {
                    // Example: an end-of-day value pf of 1000 and a summed current value cf of
                    // 1200 give (1200 - 1000) / 1000 * 100 = 20%.
                    double pf = ExData.EODDatas.GetOpenint(key);
                    double cf = GetTotalTradeOi(f);
                    
                    if (cf != 0)
                    {
                        double x = cf - pf;
                        double per = x / pf * 100;

                        this.OIchangePer.Add(key, per);
                    }
                }
            }
        }

        /// <summary>
        /// Sums the open-interest field of every token in the list.
        /// </summary>
        private static double GetTotalTradeOi(IEnumerable<int> t)
        {
            return t.Sum(tk => Data.Symbol.Value(tk, ExData.FO.Open_Int).To_Float());
        }


        /// <summary>
        /// Runs on the UI thread, through BeginInvoke or directly; lkt keeps two calls from
        /// invalidating the tables at the same time.
        /// </summary>
        private void TableInvalidate()
        {
            lock (this.lkt)
            {
                this.tbl1.InvalidateTable();
                this.tbl2.InvalidateTable();
            }
        }

        private static string GetCompany(int tok)
        {
            return Data.Symbol.Value(tok, "ScripName");
        }

        /// <summary>
        /// Last traded price of the futures token; the result is whatever To_Float writes to its
        /// out value.
        /// </summary>
        static double GetFuturePrice(int tok)
        {
            double open;
            Data.Symbol.Value(tok, ExData.FO.LTP).To_Float(out open);

            return open;
        }

        /// <summary>
        /// Gets the underlying token of the futures contract, then returns that token's last traded
        /// price.
        /// </summary>
        static double GetSpotPrice(int tok)
        {
            int stok;
            int.TryParse(Symbols.Symbols.UnderLyingToken(tok), out stok);

            double open;
            Data.Symbol.Value(stok, ExData.FO.LTP).To_Float(out open);

            return open;
        }

        /// <summary>
        /// Premium as a percent of the futures price; for example, a future at 102 and a spot at
        /// 100 give 2 / 102 * 100 ≈ 1.96%.
        /// </summary>
        static double GetPremiumPer(int tok)
        {
            double fp = GetFuturePrice(tok);
            double sp = GetSpotPrice(tok);

            double pre = fp - sp;

            // A missing price on either side returns 0, so the token is kept out of both ranked
            // lists.
            if (pre == 0 || fp == 0 || sp == 0)
            {
                return 0;
            }

            double per = pre / fp * 100;

            return per;
        }

        /// <summary>
        /// Returns 0 for a token that has no entry, so such an underlying shows 0%.
        /// </summary>
        private double GetOpenInterestPer(int tok)
        {
            if (!this.OIchangePer.ContainsKey(tok))
            {
                return 0;
            }
            return this.OIchangePer[tok];
        }

        /// <summary>
        /// Comparison is reversed (yp against xp), so with premiums 2.0 and 0.5 the 2.0 token sorts
        /// first.
        /// </summary>
        private static int SortPremiumPerDesc(int x, int y)
        {
            double xp = GetPremiumPer(x);
            double yp = GetPremiumPer(y);

            int val;
            int c = yp.CompareTo(xp);
            val = 0 + c;

            return val;
        }

        /// <summary>
        /// Normal order, so the most negative premium sorts first.
        /// </summary>
        private static int SortPremiumPerAsc(int x, int y)
        {
            double xp = GetPremiumPer(x);
            double yp = GetPremiumPer(y);

            int val;
            int c = xp.CompareTo(yp);
            val = 0 + c;

            return val;
        }

        void tbl1_PaintCell(PaintCellArgs e)
        {
            lock (this.lk)
            {
                // Rows beyond the list are left blank.
                if (this.FODataBullish == null || this.FODataBullish.Count <= 0 || e.Row >= this.FODataBullish.Count)
                {
                    return;
                }

                this.PaintValue(e, this.FODataBullish[e.Row]);
            }
        }

        void tbl2_PaintCell(PaintCellArgs e)
        {
            lock (this.lk)
            {
                if (this.FODataBearish == null || this.FODataBearish.Count <= 0 || e.Row >= this.FODataBearish.Count)
                {
                    return;
                }

                this.PaintValue(e, this.FODataBearish[e.Row]);
            }
        }

        /// <summary>
        /// Builds one cell's text from the futures token and its underlying token, keyed by the
        /// column ID, then colors the percent columns.
        /// </summary>
        private void PaintValue(PaintCellArgs e, int fo)
        {
            string value = "";
            int fotok = fo;
            // Name and the Underlying column use the underlying token; the price and premium
            // columns use the futures token.
            int stok = Convert.ToInt32(Symbols.Symbols.UnderLyingToken(fotok));

            switch (e.ID)
            {
                case "Name":
                {
                    value = GetCompany(stok);

                    if (Symbols.Symbols.AssetClass(fotok) == "IN")
                    {
                        e.TextColor = System.Drawing.Color.Blue;
                    }
                    else if (Symbols.Symbols.SType(fotok) == "FO")
                    {
                        e.TextColor = System.Drawing.Color.DimGray;
                    }
                    
                    break;
                }
                case "LTP":
                {
                    double ltp = GetFuturePrice(fotok);
                    value = ltp.To_1f_NoE_IN();
                    break;
                }
                case "UnderlyingLTP":
                {
                    double ltp = GetSpotPrice(fotok);
                    value = ltp.To_1f_NoE_IN();
                    break;
                }
                case "OI Change%":
                case "Premium %":
                {
                    double per = GetPremiumPer(fotok);
                    value = per.To_1f_NoE_IN() + "%";
                    break;
                }
                // Shows the open-interest change stored for the underlying token by
                // CalculateOIchgper.
                case "Underlying":
                {
                    double per = this.GetOpenInterestPer(stok);
                    value = per.To_1f_NoE_IN() + "%";
                    break;
                }
            }

            if (e.ID == "Premium %" || e.ID == "OI Change%" || e.ID == "Underlying")
            {
                // A formatted value with a minus sign gets the down color.
                if (value.Contains("-"))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else if (!value.Contains("+") && !value.Contains("0"))
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
            }

            e.CellValue = value;
        }

        /// <summary>
        /// Maps the selected index to a market id and either clears the display or loads that
        /// market's tokens and runs one pass.
        /// </summary>
        private void cboxch_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.mid = Core.UC.GetBrokerMktID(this.cboxch.SelectedIndex);
            string market = Core.UC.GetMarketName(this.mid);

            // For a market that is not active, the user sees a message and both tables are
            // emptied.
            if (!Core.UC.IsActiveMarket(this.mid))
            {
                string message = Strings.Strings.Get("There are no FO Symbols for") + " " + market + " " + Strings.Strings.Get(".");

                ConfirmBox.Show(message);

                this.ClearDatas();

                return;
            }

            // Order matters: the derivative list must be loaded before it is filtered into token,
            // and token must be filled before Process ranks it.
            this.GetDerivativeTokens(this.mid);
            this.GetFutute1Tokens();
            this.Process();
        }

        /// <summary>
        /// Empties the tokens and both ranked lists, so later worker passes also find nothing to
        /// rank until another market is chosen.
        /// </summary>
        private void ClearDatas()
        {
            this.token.Clear();
            this.FODataBullish.Clear();
            this.FODataBearish.Clear();
            this.TableInvalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new CTableLayoutPanel();
            this.lblBullish = new CLabel();
            this.panelBullish = new CPanel();
            this.cboxch = new ComboBox();
            this.lblBearish = new CLabel();
            this.panelBearish = new CPanel();
            this.splitContainer1 = new CSplitContainer();
            this.tableLayoutPanel2 = new CTableLayoutPanel();
            this.lblnote = new CLabel();
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(707, 22);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.splitContainer1);
            this.tableContainer.Font = new System.Drawing.Font("Font.Trebuchet", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tableContainer.Location = new System.Drawing.Point(0, 22);
            this.tableContainer.Margin = new Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(707, 316);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tableLayoutPanel1.Controls.Add(this.lblBullish, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelBullish, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboxch, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(703, 150);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblBullish
            // 
            this.lblBullish.Anchor = AnchorStyles.Left;
            this.lblBullish.AutoSize = true;
            this.lblBullish.Font = new System.Drawing.Font("Font.Trebuchet", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBullish.Location = new System.Drawing.Point(0, 5);
            this.lblBullish.Margin = new Padding(0);
            this.lblBullish.Name = "lblBullish";
            this.lblBullish.Size = new System.Drawing.Size(121, 14);
            this.lblBullish.TabIndex = 0;
            this.lblBullish.Text = "Bullish";
            // 
            // panelBullish
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panelBullish, 2);
            this.panelBullish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBullish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBullish.Location = new System.Drawing.Point(0, 24);
            this.panelBullish.Margin = new Padding(0);
            this.panelBullish.Name = "panelBullish";
            this.panelBullish.Size = new System.Drawing.Size(703, 126);
            this.panelBullish.TabIndex = 2;
            // 
            // cboxch
            // 
            this.cboxch.Anchor = AnchorStyles.Right;
            this.cboxch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboxch.FormattingEnabled = true;
            this.cboxch.Location = new System.Drawing.Point(633, 1);
            this.cboxch.Margin = new Padding(3, 0, 0, 0);
            this.cboxch.Name = "cboxch";
            this.cboxch.Size = new System.Drawing.Size(70, 22);
            this.cboxch.TabIndex = 3;
            this.cboxch.SelectedIndexChanged += this.cboxch_SelectedIndexChanged;
            // 
            // lblBearish
            // 
            this.lblBearish.Anchor = AnchorStyles.Left;
            this.lblBearish.AutoSize = true;
            this.lblBearish.Font = new System.Drawing.Font("Font.Trebuchet", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBearish.Location = new System.Drawing.Point(0, 2);
            this.lblBearish.Margin = new Padding(0);
            this.lblBearish.Name = "lblBearish";
            this.lblBearish.Size = new System.Drawing.Size(126, 14);
            this.lblBearish.TabIndex = 1;
            this.lblBearish.Text = "Bearish";
            // 
            // panelBearish
            // 
            this.panelBearish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBearish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBearish.Location = new System.Drawing.Point(0, 18);
            this.panelBearish.Margin = new Padding(0);
            this.panelBearish.Name = "panelBearish";
            this.panelBearish.Size = new System.Drawing.Size(703, 121);
            this.panelBearish.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 2);
            this.splitContainer1.Margin = new Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Size = new System.Drawing.Size(703, 312);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblnote, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblBearish, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelBearish, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(703, 157);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblnote
            // 
            this.lblnote.Anchor = AnchorStyles.Left;
            this.lblnote.AutoSize = true;
            this.lblnote.Font = new System.Drawing.Font("Font.Trebuchet", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblnote.ForeColor = System.Drawing.Color.DimGray;
            this.lblnote.Location = new System.Drawing.Point(0, 141);
            this.lblnote.Margin = new Padding(0);
            this.lblnote.Name = "lblnote";
            this.lblnote.Size = new System.Drawing.Size(0, 14);
            this.lblnote.TabIndex = 8;
            // 
            // MostBullBear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MostBullBear";
            this.ClientSize = new System.Drawing.Size(707, 338);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;
        private CTableLayoutPanel tableLayoutPanel1;
        private CLabel lblBullish;
        private CLabel lblBearish;
        private CPanel panelBullish;
        private CPanel panelBearish;
        /// <summary>
        /// Market selector; its index is mapped through GetBrokerMktID to the market id used in
        /// every lookup.
        /// </summary>
        private ComboBox cboxch;
        private CSplitContainer splitContainer1;
        private CTableLayoutPanel tableLayoutPanel2;
        private CLabel lblnote;
        #endregion
    }
}
