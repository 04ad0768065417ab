/*
 * Ranks the futures of one chosen market by how far their combined current open interest has moved
 * from the previous end-of-day open interest, and shows up to ten risers and ten fallers in two
 * tables. A background thread repeats the calculation every 15 seconds, and a change in the market
 * combo reloads the futures map and recalculates at once. The pass and the UI handlers share the
 * token lists and dictionaries under one lock; handlers copy what they need inside the lock and do
 * symbol lookups or painting outside it. The constructor builds the tables and thread, OnLoad
 * picks the default market and starts the thread, and handle destruction ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AppLogs;
using Core;
using Core.Table;
using Data;
using ExData;
using Strings;
using Symbols;
using Controls;

namespace Prog
{
    public class Openinterest : WndFrame
    {
        /// <summary>
        /// Sets both the fixed row count of each table and the cap applied to the sorted lists, so
        /// every list index below 10 has a table row.
        /// </summary>
        private const int MAXITEM = 10;

        private readonly SymCMenu cMenuSym = new SymCMenu();
        private readonly bool fillcol;
        /// <summary>
        /// Near-month tokens of the fallers in display order; row i of the losers table shows
        /// laggards[i].
        /// </summary>
        private readonly List<int> laggards;
        /// <summary>
        /// Near-month tokens of the risers in display order, indexed by table row like laggards.
        /// </summary>
        private readonly List<int> leaders;
        // Held while a pass or a market change rebuilds the lists and dictionaries, and while the
        // UI thread reads them, so neither side sees the other half done.
        private readonly object locker = new object();
        /// <summary>
        /// Maps each cash-in-F&amp;O token to the list of its futures tokens; its keys are the only
        /// symbols a pass visits.
        /// </summary>
        private readonly Dictionary<int, List<int>> Derivativetok;
        /// <summary>
        /// Keyed by near-month token, so a row's token from leaders finds its computed figures
        /// here.
        /// </summary>
        private readonly Dictionary<int, Openinterestgainersandlosers> Dicleaders;
        private readonly Dictionary<int, Openinterestgainersandlosers> Diclaggards;
        private readonly Sorter st;
        private readonly Thread threadoi;
        private readonly List<int> token;
        private List<int> CashToks;
        /// <summary>
        /// Market ID taken from the combo; LoadFoTokens reads it, so it must be set before that
        /// call.
        /// </summary>
        private int mid;
        /// <summary>
        /// Loop flag for Start; once cleared, the worker leaves after its current sleep.
        /// </summary>
        private bool proceed = true;
        private Table tblOIGainers;
        private Table tblOILosers;
        private TableManager tm;

        /// <summary>
        /// The first argument of each column is the ID that PaintValue matches against e.ID to pick
        /// what the cell shows.
        /// </summary>
        private readonly TableColumn[] col =
        {
            new TableColumn(Strings.Strings.Get(4697), 150, 0, true, false),
            new TableColumn(Strings.Strings.Get(37714), 95, 1, true, true),
            new TableColumn(Strings.Strings.Get(11054), 62, 2, true, true),
            new TableColumn(Strings.Strings.Get(37729), 62, 3, true, true),
            new TableColumn(Strings.Strings.Get(21232), 75, 4, true, true)
        };

        private System.ComponentModel.IContainer components;
        private CSplitContainer splitContainer1;
        private CTableLayoutPanel tableLayoutPanelGainer;
        private System.Windows.Forms.ComboBox cbmarket;
        private CLabel lblOIGainers;
        private CPanel OIGainerspanel;
        private CTableLayoutPanel tableLayoutPanelLosers;
        private CLabel lblOILosers;
        private CPanel OILoserspanel;
        private CLabel lblnote;

        public Openinterest(bool col, bool bar)
        {
            InitializeComponent();
            token = new List<int>();
            leaders = new List<int>();
            laggards = new List<int>();
            Diclaggards = new Dictionary<int, Openinterestgainersandlosers>();
            Dicleaders = new Dictionary<int, Openinterestgainersandlosers>();
            Derivativetok = new Dictionary<int, List<int>>();
            st = new Sorter();
            fillcol = col;
            ToolBarVisible = bar;
            lblnote.Set(21247);
            CaptionText = Strings.Strings.Get(9016);
            Comboload();
            TableCreation();

            // The thread is only created here; OnLoad starts it after the default market has been
            // selected.
            var threadoi = new Thread(Start);
            threadoi.SetThreadName("OpenInterest ");
            threadoi.SetAsNonblockingThread(true);
            this.threadoi = threadoi;
        }

        /// <summary>
        /// Item i of the combo is the market of broker index i, so a SelectedIndex maps back
        /// through UC.GetBrokerMktID.
        /// </summary>
        private void Comboload()
        {
            cbmarket.Items.Clear();
            for (var i = 0; i < UC.GetBrokerMktCount(); ++i)
                cbmarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
        }

        private void LoadFoTokens()
        {
            CashToks = Symbols.Symbols.CashInFO(mid);

            // If the market has no cash-in-F&O symbols, the previous futures map is dropped, so no
            // pass recalculates the old market.
            if (CashToks == null || CashToks.Count <= 0)
            {
                Derivativetok.Clear();
                return;
            }

            token.Clear();
            Getfuturetok();
        }

        private void TableCreation()
        {
            // Both tables share one TableManager keyed by this type's name and the same column
            // array.
            tm = TableManagers.Get(GetType().Name);

            tblOIGainers = new Table(tm, col)
            {
                RowCount = MAXITEM,
                FillLastColumn = fillcol
            };

            tblOILosers = new Table(tm, col)
            {
                RowCount = MAXITEM,
                FillLastColumn = fillcol
            };

            tblOIGainers.PaintCell += tblOIGainers_PaintCell;
            tblOILosers.PaintCell += tblOILosers_PaintCell;
            tblOIGainers.DoubleClick += tblOIGainers_DoubleClick;
            tblOILosers.DoubleClick += tblOILosers_DoubleClick;
            tblOIGainers.RowSelectionChanged += tblOIGainers_RowSelectionChanged;
            tblOILosers.RowSelectionChanged += tblOILosers_RowSelectionChanged;

            // Each table gets its own menu from cMenuSym, but both share its selectedToken, which
            // whichever table last changed selection sets.
            tblOIGainers.ContextMenuStripRow = cMenuSym.MkMenu();
            tblOILosers.ContextMenuStripRow = cMenuSym.MkMenu();

            OIGainerspanel.Controls.Add(tblOIGainers.Grid);
            OILoserspanel.Controls.Add(tblOILosers.Grid);
        }

        private void tblOIGainers_RowSelectionChanged(int rowIndex)
        {
            int ta;
            lock (locker)
            {
                // Rows beyond the current list length are blank padding, so selecting one does
                // nothing.
                if (rowIndex < 0 || leaders.Count <= rowIndex)
                    return;
                ta = leaders[rowIndex];
            }
            int tok;
            // The stored token is the near-month future; the selection event and menu get its
            // underlying token instead.
            tok = Symbols.Symbols.UnderLyingToken(ta).ToInt();
            cMenuSym.selectedToken = tok;
            tblOIGainers.selectedToken = tok;
            EventManager.Invoke(Strings.Strings.Get(841), tok);
        }

        private void tblOILosers_RowSelectionChanged(int rowIndex)
        {
            int ta;
            lock (locker)
            {
                if (rowIndex < 0 || laggards.Count <= rowIndex)
                    return;
                ta = laggards[rowIndex];
            }

            int tok;
            tok = Symbols.Symbols.UnderLyingToken(ta).ToInt();
            cMenuSym.selectedToken = tok;
            tblOILosers.selectedToken = tok;
            EventManager.Invoke(Strings.Strings.Get(841), tok);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Opens on the default exchange when the combo lists it.
            if (cbmarket.Items.Count > LoginManager.SetDefaultExchangeID)
                cbmarket.SelectedIndex = LoginManager.SetDefaultExchangeID;
            threadoi.Start();
            Logs.WriteFeatureCount(9015);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            proceed = false;
            base.OnHandleDestroyed(e);
        }

        private void Start()
        {
            // One pass runs every 15 seconds; the lock is held only for the pass itself, not for
            // the sleep.
            while (proceed)
            {
                lock (locker)
                    CalulateOi();
                Thread.Sleep(15000);
            }
        }

        private void Getfuturetok()
        {
            token.Clear();
            Derivativetok.Clear();
            foreach (var tk in CashToks)
            {
                var derivativetk = Symbols.Symbols.UnderlyingFutures(tk);
                // Cash tokens without a futures list get no entry and are never ranked.
                if (derivativetk == null)
                    continue;
                if (derivativetk.Count >= 0)
                    Derivativetok.Add(tk, derivativetk);
            }
        }

        private void CalulateOi()
        {
            int t;
            List<int> curtok;
            // The lists are cleared and refilled in place; the callers hold locker, which the
            // paint handlers on the UI thread also take, so a paint never sees a pass half done.
            leaders.Clear();
            laggards.Clear();
            Diclaggards.Clear();
            Dicleaders.Clear();
            try
            {
                foreach (var nopipetok in Derivativetok.Keys)
                {
                    t = nopipetok;
                    curtok = Derivativetok[t];
                    // prvOI is looked up by the cash token, while the current figure is the sum
                    // over all of its futures.
                    if (curtok == null)
                        continue;
                    var prvOI = EODDatas.GetOpenint(t);
                    var totcuroi = GetTotalTradeOi(curtok);
                    // Skips symbols with no current OI (including an empty futures list, whose sum
                    // is 0) and any without a positive previous OI, which also keeps the division
                    // below from dividing by zero.
                    if (totcuroi == 0 || prvOI <= 0)
                        continue;
                    // Only a symbol with a futures token whose FOMonth is 1 is shown; that token
                    // becomes the row's key and display token.
                    var neartok = FindNeartoken(curtok);
                    if (neartok == 0)
                        continue;
                    var chgOi = totcuroi - prvOI;
                    // Percent change against the previous OI, e.g. prvOI 200 and total 250 give
                    // chgOi 50 and chgperoi 25, which puts the symbol among the leaders.
                    var chgperoi = chgOi/prvOI*100;
                    FilterData(neartok, totcuroi, chgOi, chgperoi);
                }
                // Leaders sort by percent change, largest first; the RemoveRange keeps the first
                // MAXITEM, e.g. 14 entries lose the 4 from index 10 on.
                st.InsertionSort(leaders, SortleaderDesc);
                if (leaders.Count > MAXITEM)
                    leaders.RemoveRange(leaders.Count - (leaders.Count - MAXITEM), leaders.Count - MAXITEM);
                // Laggards sort ascending, so the most negative change comes first, then are
                // capped the same way.
                st.InsertionSort(laggards, SortlaggardsAsc);
                if (laggards.Count > MAXITEM)
                    laggards.RemoveRange(laggards.Count - (laggards.Count - MAXITEM), laggards.Count - MAXITEM);
                // This runs on the worker thread as well as from the combo handler, so table
                // invalidation is posted to the UI thread once a handle exists. It is posted, not
                // waited for, because the caller holds locker, which the paint handlers take.
                if (IsHandleCreated)
                    BeginInvoke(new MethodInvoker(() => { Refreshtable(); }));
                else
                    Refreshtable();
            }
            catch (Exception ex)
            {
                // A failure here ends the pass before sorting and refreshing, leaving whatever the
                // lists held so far.
                Logs.Write(ex, 20031);
            }
        }


        /// <summary>
        /// A change of exactly zero goes to neither list, so that symbol is not shown.
        /// </summary>
        private void FilterData(int t, double totcuroi, double chgOi, double chgperoi)
        {
            try
            {
                if (chgperoi > 0)
                {
                    leaders.Add(t);
                    Dicleaders.Add(t, new Openinterestgainersandlosers(t, totcuroi, chgOi, chgperoi));
                }
                else if (chgperoi < 0)
                {
                    laggards.Add(t);
                    Diclaggards.Add(t, new Openinterestgainersandlosers(t, totcuroi, chgOi, chgperoi));
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex, 18065);
            }
        }

        private static int FindNeartoken(List<int> t)
        {
            // Returns the first token whose FOMonth is 1, or 0 when none is, which the caller
            // treats as no match.
            var curtok = (from tk in t select new {tk, d = Symbols.Symbols.FOMonth(tk)})
                .Where(a => a.d == 1)
                .Select(a => a.tk)
                .FirstOrDefault();
            return curtok;
        }

        private static double GetTotalTradeOi(List<int> t)
        {
            var totcuroi = t.Sum(tok => Convert.ToDouble(Data.Symbol.Value(tok, Strings.Strings.Get(8983))));
            return totcuroi;
        }

        private int SortleaderDesc(int x, int y)
        {
            var tokchgper1 = Dicleaders[x].ChgperOi;
            var tokchgper2 = Dicleaders[y].ChgperOi;
            // Comparing y against x reverses the order, giving largest change first; CompareTo(0)
            // then reduces the result to -1, 0 or 1.
            var result = tokchgper2.CompareTo(tokchgper1);
            var results = result.CompareTo(0);
            return results;
        }

        private int SortlaggardsAsc(int x, int y)
        {
            var tokchgper1 = Diclaggards[x].ChgperOi;
            var tokchgper2 = Diclaggards[y].ChgperOi;
            // Compares x against y, giving ascending order, so the biggest fall comes first.
            var result = tokchgper1.CompareTo(tokchgper2);
            var results = result.CompareTo(0);
            return results;
        }

        private void Refreshtable()
        {
            tblOIGainers.InvalidateTable();
            tblOILosers.InvalidateTable();
        }

        private void tblOIGainers_PaintCell(PaintCellArgs e)
        {
            Openinterestgainersandlosers obj;
            lock (locker)
            {
                // Rows past the list end are left blank, since the tables always have MAXITEM
                // rows.
                if (leaders == null || leaders.Count <= 0 || e.Row >= leaders.Count)
                    return;

                var ta = leaders[e.Row];
                // The record is copied out under the lock so formatting and symbol lookups run
                // without holding it.
                obj = Dicleaders[ta];
            }
            PaintValue(e, obj);
        }

        private void tblOILosers_PaintCell(PaintCellArgs e)
        {
            Openinterestgainersandlosers obj;
            lock (locker)
            {
                if (laggards == null || laggards.Count <= 0 || e.Row >= laggards.Count)
                    return;

                var ta = laggards[e.Row];
                obj = Diclaggards[ta];
            }
            PaintValue(e, obj);
        }

        private void tblOIGainers_DoubleClick(int rowIndex)
        {
            int ta;
            lock (locker)
            {
                if (rowIndex < 0 || leaders.Count <= rowIndex)
                    return;
                ta = leaders[rowIndex];
            }

            var tok = Symbols.Symbols.UnderLyingToken(ta).ToInt();
            cMenuSym.DoubleClickEvent(tok);
        }

        private void tblOILosers_DoubleClick(int rowIndex)
        {
            int ta;
            lock (locker)
            {
                // Same row guard as the gainers handler; the underlying token, not the near-month
                // one, is passed to the menu's double-click action.
                if (rowIndex < 0 || laggards == null || laggards.Count <= 0 || rowIndex >= laggards.Count)
                    return;
                ta = laggards[rowIndex];
            }

            var tok = Symbols.Symbols.UnderLyingToken(ta).ToInt();
            cMenuSym.DoubleClickEvent(tok);
        }


        private void PaintValue(PaintCellArgs e, Openinterestgainersandlosers obj)
        {
            var value = "";
            var mtok = obj.Token;
            switch (e.ID)
            {
                case string _ when e.ID == Strings.Strings.Get(4697):
                    // The name column shows the underlying symbol's name, while the colour tests
                    // use the near-month token's asset class and type.
                    var tok = Symbols.Symbols.UnderLyingToken(mtok).ToInt();
                    value = Symbols.Symbols.Name(tok);
                    if (Symbols.Symbols.AssetClass(mtok) == Strings.Strings.Get(4464))
                        e.TextColor = TableDefaults.TitleTextColor;
                    if (Symbols.Symbols.SType(mtok) == Strings.Strings.Get(7057))
                        e.TextColor = TableDefaults.TitleTextColor;
                    break;
                case string _ when e.ID == Strings.Strings.Get(37714):
                    value = FmtConvert.CurrToStr(obj.TotalCurrOi);
                    break;
                case string _ when e.ID == Strings.Strings.Get(11054):
                    // The percent is cut to a whole number by the cast, e.g. 25.7 shows as 25 and
                    // -3.9 as -3.
                    value = FmtConvert.AddComma(FmtConvert.IntToStr((int) obj.ChgperOi), 37739);
                    break;
                case string _ when e.ID == Strings.Strings.Get(37729):
                    // Shows this near-month contract's own value of the field summed in
                    // GetTotalTradeOi, not the total.
                    value = Data.Symbol.Value(mtok, Strings.Strings.Get(8983));
                    break;
                case string _ when e.ID == Strings.Strings.Get(21232):
                    value = FmtConvert.CurrToStr(obj.ChangeOi);
                    break;
            }

            // Only the percent and change columns are coloured: the down colour when the cell text
            // equals one fixed string, and the up colour for any other text except two fixed
            // strings.
            if (e.ID == Strings.Strings.Get(11054) || e.ID == Strings.Strings.Get(21232))
                if (value.EqualsIgnoreCase(38197))
                    e.TextColor = TableDefaults.ChangeDownColor;
                else if (!value.EqualsIgnoreCase(20983) && !value.EqualsIgnoreCase(20992))
                    e.TextColor = TableDefaults.ChangeUpColor;

            e.CellValue = value;
        }


        private void cbmarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // mid is set before any check, so an inactive market still becomes the current one.
            mid = UC.GetBrokerMktID(cbmarket.SelectedIndex);
            var mktname = UC.GetMarketName(mid);
            // An inactive market empties both tables and drops the last market's futures, so the
            // worker does not refill them.
            if (!UC.IsActiveMarket(mid))
            {
                ConfirmBox.Show(string.Concat(new[]
                {
                    Strings.Strings.Get(43740),
                    Environment.NewLine,
                    mktname,
                    Environment.NewLine,
                    Strings.Strings.Get(26247)
                }));
                ClearDatas();
                return;
            }

            // Runs on the UI thread while holding the lock; CalulateOi posts its refresh rather
            // than waiting, so the paint handlers can take the lock afterwards.
            lock (locker)
            {
                LoadFoTokens();
                CalulateOi();
            }
        }

        /// <summary>
        /// Empties the shared state under the lock, then redraws outside it so painting sees the
        /// empty lists.
        /// </summary>
        private void ClearDatas()
        {
            lock (locker)
            {
                token.Clear();
                Derivativetok.Clear();
                leaders.Clear();
                laggards.Clear();
                Diclaggards.Clear();
                Dicleaders.Clear();
            }
            Refreshtable();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();

            base.Dispose(disposing);
        }

        #region

        /// <summary>
        /// Lays out a horizontal split: the top holds the gainers label and market combo in a
        /// header row above the gainers table panel, the bottom holds the losers label, the losers
        /// table panel and the note label.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new CSplitContainer();
            this.tableLayoutPanelGainer = new CTableLayoutPanel();
            this.OIGainerspanel = new CPanel();
            this.cbmarket = new System.Windows.Forms.ComboBox();
            this.lblOIGainers = new CLabel();
            this.tableLayoutPanelLosers = new CTableLayoutPanel();
            this.lblnote = new CLabel();
            this.lblOILosers = new CLabel();
            this.OILoserspanel = new CPanel();
            this.tableContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanelGainer.SuspendLayout();
            this.tableLayoutPanelLosers.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(707, 22);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.splitContainer1);
            this.tableContainer.Font = new System.Drawing.Font(Strings.Strings.Get(11117), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tableContainer.Location = new System.Drawing.Point(0, 22);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(707, 315);
            // 
            // splitContainer1
            // 
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 2);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelGainer);
            this.splitContainer1.Panel1MinSize = 20;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelLosers);
            this.splitContainer1.Size = new System.Drawing.Size(703, 311);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 7;
            // 
            // tableLayoutPanelGainer
            // 
            this.tableLayoutPanelGainer.ColumnCount = 2;
            this.tableLayoutPanelGainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelGainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelGainer.Controls.Add(this.OIGainerspanel, 0, 1);
            this.tableLayoutPanelGainer.Controls.Add(this.cbmarket, 1, 0);
            this.tableLayoutPanelGainer.Controls.Add(this.lblOIGainers, 0, 0);
            this.tableLayoutPanelGainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelGainer.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelGainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelGainer.Name = "tableLayoutPanelGainer";
            this.tableLayoutPanelGainer.RowCount = 2;
            this.tableLayoutPanelGainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelGainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelGainer.Size = new System.Drawing.Size(703, 150);
            this.tableLayoutPanelGainer.TabIndex = 0;
            // 
            // OIGainerspanel
            // 
            this.tableLayoutPanelGainer.SetColumnSpan(this.OIGainerspanel, 2);
            this.OIGainerspanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OIGainerspanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OIGainerspanel.Location = new System.Drawing.Point(0, 23);
            this.OIGainerspanel.Margin = new System.Windows.Forms.Padding(0);
            this.OIGainerspanel.Name = "OIGainerspanel";
            this.OIGainerspanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.OIGainerspanel.Size = new System.Drawing.Size(703, 127);
            this.OIGainerspanel.TabIndex = 0;
            // 
            // cbmarket
            // 
            this.cbmarket.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbmarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmarket.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbmarket.FormattingEnabled = true;
            this.cbmarket.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbmarket.ItemHeight = 14;
            this.cbmarket.Location = new System.Drawing.Point(633, 1);
            this.cbmarket.Margin = new System.Windows.Forms.Padding(0);
            this.cbmarket.Name = "cbmarket";
            this.cbmarket.Size = new System.Drawing.Size(70, 22);
            this.cbmarket.TabIndex = 3;
            this.cbmarket.SelectedIndexChanged += new System.EventHandler(this.cbmarket_SelectedIndexChanged);
            // 
            // lblOIGainers
            // 
            this.lblOIGainers.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOIGainers.AutoSize = true;
            this.lblOIGainers.Font = new System.Drawing.Font(Strings.Strings.Get(11117), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOIGainers.Location = new System.Drawing.Point(0, 4);
            this.lblOIGainers.Margin = new System.Windows.Forms.Padding(0);
            this.lblOIGainers.Name = "lblOIGainers";
            this.lblOIGainers.Size = new System.Drawing.Size(168, 14);
            this.lblOIGainers.TabIndex = 1;
            this.lblOIGainers.Set(26583);
            this.lblOIGainers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelLosers
            // 
            this.tableLayoutPanelLosers.ColumnCount = 1;
            this.tableLayoutPanelLosers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLosers.Controls.Add(this.lblnote, 0, 2);
            this.tableLayoutPanelLosers.Controls.Add(this.lblOILosers, 0, 0);
            this.tableLayoutPanelLosers.Controls.Add(this.OILoserspanel, 0, 1);
            this.tableLayoutPanelLosers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLosers.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelLosers.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelLosers.Name = "tableLayoutPanelLosers";
            this.tableLayoutPanelLosers.RowCount = 3;
            this.tableLayoutPanelLosers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanelLosers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLosers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanelLosers.Size = new System.Drawing.Size(703, 156);
            this.tableLayoutPanelLosers.TabIndex = 0;
            // 
            // lblnote
            // 
            this.lblnote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblnote.AutoSize = true;
            this.lblnote.Font = new System.Drawing.Font(Strings.Strings.Get(11117), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblnote.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (0)))), ((int) (((byte) (192)))));
            this.lblnote.Location = new System.Drawing.Point(0, 140);
            this.lblnote.Margin = new System.Windows.Forms.Padding(0);
            this.lblnote.Name = "lblnote";
            this.lblnote.Size = new System.Drawing.Size(0, 14);
            this.lblnote.TabIndex = 7;
            // 
            // lblOILosers
            // 
            this.lblOILosers.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOILosers.AutoSize = true;
            this.lblOILosers.Font = new System.Drawing.Font(Strings.Strings.Get(11117), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 177);
            this.lblOILosers.Location = new System.Drawing.Point(0, 2);
            this.lblOILosers.Margin = new System.Windows.Forms.Padding(0);
            this.lblOILosers.Name = "lblOILosers";
            this.lblOILosers.Size = new System.Drawing.Size(165, 14);
            this.lblOILosers.TabIndex = 0;
            this.lblOILosers.Set(24822);
            // 
            // OILoserspanel
            // 
            this.OILoserspanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelLosers.SetColumnSpan(this.OILoserspanel, 2);
            this.OILoserspanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OILoserspanel.Location = new System.Drawing.Point(0, 18);
            this.OILoserspanel.Margin = new System.Windows.Forms.Padding(0);
            this.OILoserspanel.Name = "OILoserspanel";
            this.OILoserspanel.Size = new System.Drawing.Size(703, 120);
            this.OILoserspanel.TabIndex = 1;
            // 
            // Openinterest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Openinterest";
            this.Size = new System.Drawing.Size(707, 337);
            this.tableContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanelGainer.ResumeLayout(false);
            this.tableLayoutPanelGainer.PerformLayout();
            this.tableLayoutPanelLosers.ResumeLayout(false);
            this.tableLayoutPanelLosers.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
