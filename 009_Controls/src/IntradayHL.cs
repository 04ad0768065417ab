/*
 * Ranks the symbols of a chosen market index or watchlist by how far their last price sits from
 * the day's high and low, and shows the top entries in two grids. The constructor builds the
 * tables and fills the market combo. OnLoad then selects a market, which fills the index combo,
 * whose handler turns the chosen entry into a token list in cashtok through isallowed. A
 * background thread calls Process every 15 seconds, which runs Procesdata on the UI thread to
 * rebuild the hi and low percentage lists and their percentage-to-token dictionaries. Paint,
 * selection and double-click handlers map a row to a percentage and then to a token, and both
 * combo selections are saved to Store on handle destroy and restored on load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AppLogs;
using Core;
using Core.Table;
using Data;
using Strings;
using Symbols;
using WL;

namespace Controls
{
    public partial class IntradayHL : WndFrame
    {
        /// <summary>
        /// tm and tm2 are loaded from TableManagers in TableCreation and written back under the
        /// same keys in OnHandleDestroyed, so grid settings carry over between instances.
        /// </summary>
        private TableManager tm,tm2;
        /// <summary>
        /// tbllow is fed from the low list and sits in the upper panel; tblHigh is fed from hi and
        /// sits in the lower panel.
        /// </summary>
        private Table tblHigh,tbllow;
        /// <summary>
        /// Columns for tbllow. PaintValue matches cells by the header key passed first; index 6
        /// shows the day's low on a red background and index 8 the Getintralow percentage on green.
        /// </summary>
        private TableColumn[] col = {
            new TableColumn (ViewProvider.QuoteMenuItem(1825), 150, 0, true, false),
            new TableColumn (ViewProvider.QuoteMenuItem(6048), 25, 1, true, false),
            new TableColumn (ViewProvider.QuoteMenuItem(1785), 65, 2, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn (ViewProvider.QuoteMenuItem(18903), 20, 3, true, true),
            new TableColumn (ViewProvider.QuoteMenuItem(7397), 55, 4, true, true),
            new TableColumn (ViewProvider.QuoteMenuItem(7431), 55, 5, true, true),
            new TableColumn (ViewProvider.QuoteMenuItem(38168), 65, 6, true, true,Color.FromArgb(255,70,70),Color.FromArgb(255,100,100)),
            new TableColumn (ViewProvider.QuoteMenuItem(18936), 65, 7, true, true),
            new TableColumn (ViewProvider.QuoteMenuItem(38220), 65, 8, true, true,Color.FromArgb(0,172,0),Color.FromArgb(0,192,0)),
            new TableColumn (ViewProvider.QuoteMenuItem(396), 75, 9, true, true, TableDefaults.VolumeLight, TableDefaults.VolumeDark),
       };
        /// <summary>
        /// Columns for tblHigh, identical to col except indexes 6 to 8: 6 shows the day's high on
        /// green, 7 the day's low, and 8 the Getintrahi percentage on red.
        /// </summary>
        private TableColumn[] col2 = {
            new TableColumn (ViewProvider.QuoteMenuItem(1825), 150, 0, true, false),
            new TableColumn (ViewProvider.QuoteMenuItem(6048), 25, 1, true, false),
            new TableColumn (ViewProvider.QuoteMenuItem(1785), 65, 2, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn (ViewProvider.QuoteMenuItem(18903), 20, 3, true, true),
            new TableColumn (ViewProvider.QuoteMenuItem(7397), 55, 4, true, true),
            new TableColumn (ViewProvider.QuoteMenuItem(7431), 55, 5, true, true),
            new TableColumn (ViewProvider.QuoteMenuItem(38193), 65, 6, true, true,Color.FromArgb(0,172,0),Color.FromArgb(0,192,0)),
            new TableColumn (ViewProvider.QuoteMenuItem(18959), 65, 7, true, true),
            new TableColumn (ViewProvider.QuoteMenuItem(38249), 65, 8, true, true,Color.FromArgb(255,70,70),Color.FromArgb(255,100,100)),
            new TableColumn (ViewProvider.QuoteMenuItem(396), 75, 9, true, true, TableDefaults.VolumeLight, TableDefaults.VolumeDark),
       };
        /// <summary>
        /// cMenuSym supplies the row menus for both tables and receives the selected token;
        /// cMenuInd is used only for its unusual-volume check in PaintValue.
        /// </summary>
        private SymCMenu cMenuSym = new SymCMenu();
        private SecCmenu cMenuInd = new SecCmenu();

        /// <summary>
        /// Order matters: TableCreation adds grids to panels made by InitializeComponent, and
        /// LoadCombo creates the polling thread that OnLoad starts later.
        /// </summary>
        public IntradayHL()
        {
            InitializeComponent();
            TableCreation();
            LoadCombo();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Falls back to the first market when the default exchange ID is not a valid index:
            // with three items an ID of 3 picks the first item, an ID of 1 the second. Setting
            // SelectedIndex raises cbmarket_SelectedIndexChanged, which fills the index combo.
            cbmarket.SelectedIndex = (cbmarket.Items.Count <= LoginManager.SetDefaultExchangeID) ? 0 : LoginManager.SetDefaultExchangeID;
            // Runs after the default market is set so that a saved market and index pair can
            // override it.
            SetControls();
            // The thread starts only after the combos have produced a token list, so its first
            // pass has something to rank.
            t.Start();
            AppLogs.Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem(24128));
        }

        private void SetControls()
        {
            // The stored value is the market name and index name joined by a separator, as written
            // in SaveControls; fewer than two parts leaves the defaults in place.
            string data = Store.Get(ViewProvider.QuoteMenuItem(37936));
            if (string.IsNullOrEmpty(data)) return;
            string[] sp = data.Split(new string[] { ViewProvider.QuoteMenuItem(7878) }, StringSplitOptions.RemoveEmptyEntries);
            if (sp.Length < 2) return;
            // Assigning the market first repopulates cboindices, so the saved index is looked up
            // in the new list and skipped if it is no longer offered.
            cbmarket.SelectedItem = sp[0];
            if (cboindices.Items.Contains(sp[1])) cboindices.SelectedItem = sp[1];
        }

        /// <summary>
        /// Mirrors cbmarket's selected index: positions below the broker market count are broker
        /// markets, the position after them is the watchlist entry.
        /// </summary>
        private int si = -1;
        /// <summary>
        /// Row limit for each table; Procesdata trims each sorted list to this length.
        /// </summary>
        private int MAX_ITEM = 20;
        /// <summary>
        /// Tokens scanned on each pass; filled by isallowed and read by Procesdata.
        /// </summary>
        private List<int> cashtok = new List<int>();

        private void LoadCombo()
        {
            
            cbmarket.Items.Clear();
            // Broker markets are listed only above the UserDiamond entitlement; below it the combo
            // holds only the single entry appended next, which leads to watchlists.
            if (LoginManager.Entitlement > FeatureMaster.UserDiamond)
            {
                for (int i = 0; i < UC.GetBrokerMktCount(); i++)
                    cbmarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)).ToString());
            }
            cbmarket.Items.Add(Strings.Strings.Get(ViewProvider.QuoteMenuItem(36731)));
            label1.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(34646));
            // Created here but started in OnLoad; as a background thread it does not keep the
            // process alive on exit.
            t = new System.Threading.Thread(Start);
            t.IsBackground = true;
            t.Name = ViewProvider.QuoteMenuItem(37953);
        }
        /// <summary>
        /// Cleared in OnHandleDestroyed to end the polling loop, which only notices after its
        /// current sleep, so one more pass can follow up to 15 seconds later.
        /// </summary>
        private bool proceed = true;
        System.Threading.Thread t;

        private void Start()
        {
            while (proceed)
            {
                // One refresh every 15000 ms.
                Process();
                System.Threading.Thread.Sleep(15000);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Stops the polling loop before the table managers and selections are saved.
            proceed = false;
            TableManagers.Set(ViewProvider.QuoteMenuItem(37988), tm);
            TableManagers.Set(ViewProvider.QuoteMenuItem(38007), tm2);
            SaveControls();
            base.OnHandleDestroyed(e);
        }

        private void SaveControls()
        {
            // Nothing is written unless both combos have a selection, so an earlier stored pair
            // remains.
            if (cbmarket.SelectedItem == null || cboindices.SelectedItem == null) return;
            Store.Insert(ViewProvider.QuoteMenuItem(37936), cbmarket.SelectedItem.ToString() + ViewProvider.QuoteMenuItem(7878) + cboindices.SelectedItem.ToString());
        }
       

        private void Process()
        {
            // Called from the polling thread; Invoke blocks it until Procesdata has run on the UI
            // thread, so hi, low and the dictionaries are only replaced on the thread that paints
            // them.
            if (InvokeRequired)
            {
                MethodInvoker mi = delegate { Procesdata(); };
                object r = Invoke(mi);
            }
            else
            {
                Procesdata();
            }
        }

        private void TableCreation()
        {
            // Table state is loaded by key; OnHandleDestroyed saves it back under the same keys.
            tm = TableManagers.Get(ViewProvider.QuoteMenuItem(37988));
            tm2 = TableManagers.Get(ViewProvider.QuoteMenuItem(38007));
            tbllow = new Table(tm, col) { IsDragDropEnable = true };
            tblHigh = new Table(tm2, col2) { IsDragDropEnable = true };
            tbllow.PaintCell += tbllow_PaintCell;
            tblHigh.PaintCell += tblHigh_Paintcell;
            tbllow.DoubleClick += tbllow_DoubleClick;
            tblHigh.DoubleClick += tblHigh_DoubleClick;
            tbllow.RowSelectionChanged += tbllow_RowSelectionChanged;
            tblHigh.RowSelectionChanged += tblHigh_RowSelectionChanged;
            // Each grid gets its own menu from the same SymCMenu, whose selectedToken is set by
            // either grid's row selection handler.
            tbllow.ContextMenuStripRow = cMenuSym.MkMenu();
            tblHigh.ContextMenuStripRow = cMenuSym.MkMenu();
            IntraHipanel.Controls.Add(tblHigh.Grid);
            Intralowpanel.Controls.Add(tbllow.Grid);
        }

        void tblHigh_RowSelectionChanged(int rowIndex)
        {
            // Maps row index to a percentage in hi, then to a token through Intrahidic; the token
            // is passed to the context menu, the table and LoginManager as the last selected
            // symbol.
            if (rowIndex < 0 || rowIndex >= Intrahidic.Count)
                return;
            int t = Intrahidic[hi[rowIndex]];
            cMenuSym.selectedToken = t;
            tblHigh.selectedToken = t;
            LoginManager.LastTokenSelected = t;
        }

        void tbllow_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= Intralwdic.Count)
                return;
            // Same mapping as the high table, through low and Intralwdic.
            int t = Intralwdic[low[rowIndex]];
            cMenuSym.selectedToken = t;
            tbllow.selectedToken = t;
            LoginManager.LastTokenSelected = t;
        }

        void tblHigh_DoubleClick(int rowIndex)
        {
            // Guards against an empty list or a row past its end before mapping the row to a
            // token.
            if (rowIndex < 0 || hi == null || hi.Count <= 0 || rowIndex >= hi.Count || rowIndex >= Intrahidic.Count) return;
            int t = Intrahidic[hi[rowIndex]];
            ShowDetailQuote(t);
        }

        void tbllow_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || low == null || low.Count <= 0 || rowIndex >= low.Count || rowIndex >= Intralwdic.Count) return;
            int t = Intralwdic[low[rowIndex]];
            ShowDetailQuote(t);
        }
        private void ShowDetailQuote(int t)
        {
            // The detail window opens only when the feature is accepted; it is created for the
            // token with the saved bounds for that window type.
            if (!FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2315))) return;
            WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(2342), t, WindowsBound.Get(ViewProvider.QuoteMenuItem(2342)));
        }

        /// <summary>
        /// Market ID of the current market selection, 0 while watchlists are shown;
        /// PopulateSectors, isallowed and the default index choice branch on it.
        /// </summary>
        private int mid = 0;
        private void cbmarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            si = cbmarket.SelectedIndex;
            if (si < 0) return;
            if (LoginManager.Entitlement > FeatureMaster.UserDiamond && si >= 0)
            {
                if (si < UC.GetBrokerMktCount())
                {
                    mid = UC.GetBrokerMktID(si);
                    string marketName = UC.GetMarketName(mid);
                    // An inactive market only shows a message and returns: mid already holds the
                    // new market, but the index list, cashtok and tables keep their previous
                    // content.
                    if (!UC.IsActiveMarket(mid))
                    {
                        string caption = Strings.Strings.Get(ViewProvider.QuoteMenuItem(7881)) + ViewProvider.QuoteMenuItem(6686) + marketName + ViewProvider.QuoteMenuItem(6686) + Strings.Strings.Get(ViewProvider.QuoteMenuItem(7902));
                        var result = ConfirmBox.Show(caption);
                        return;
                    }
                    PopulateSectors();
                }
            }
            // Reached for lower entitlements or for the entry after the broker markets; the index
            // combo then lists watchlists and selects the first, which runs
            // cboindices_SelectedIndexChanged.
            if (LoginManager.Entitlement <= FeatureMaster.UserDiamond || si >= UC.GetBrokerMktCount())
            {
                mid = 0;
                cboindices.Items.Clear();
                cboindices.Items.AddRange(WList.GetWL());
                if (cboindices.Items.Count > 0)
                    cboindices.SelectedIndex = 0;
            }
        }

        private void PopulateSectors()
        {
            cboindices.Items.Clear();
            // Two groups of names for the market: str feeds the first group and watch a second,
            // sorted group. Each entry is added only if its token list fits within
            // FeatureMaster.TotalSymbol.
            string[] str = SIMap.Indices(mid, ViewProvider.QuoteMenuItem(26066));
            string[] watch = SIMap.Indices(mid, ViewProvider.QuoteMenuItem(7949));
            List<int> tokens;
            if (str != null && str.Length > 0)
            {
                tokens = Symbols.Symbols.CashTokens(mid);
                if (tokens != null)
                {
                    if (tokens.Count <= FeatureMaster.TotalSymbol)
                        cboindices.Items.Add(ViewProvider.QuoteMenuItem(26069));
                }
                foreach (String x in str)
                {
                    tokens = SIMap.MappedTokensList(mid, x);
                    if (tokens != null)
                    {
                        if (tokens.Count <= FeatureMaster.TotalSymbol)
                            cboindices.Items.Add(x);
                    }
                }
                tokens = Symbols.Symbols.CashInFO(mid);
                if (tokens != null)
                {
                    if (tokens.Count <= FeatureMaster.TotalSymbol)
                        cboindices.Items.Add(ViewProvider.QuoteMenuItem(26092));
                }
            }
            // Market 3 adds the same special entry backed by FODerivative, matching the list
            // isallowed chooses for that market.
            if (mid == 3)
            {
                var f = Symbols.Symbols.FODerivative(mid);
                if (f != null)
                {
                    if (f.Count <= FeatureMaster.TotalSymbol)
                        cboindices.Items.Add(ViewProvider.QuoteMenuItem(26069));
                }
            }
           

            if (watch != null && watch.Length > 0)
            {
                // The divider item is added only when more than one entry already precedes the
                // second group.
                if (cboindices.Items.Count > 1) cboindices.Items.Add(ViewProvider.QuoteMenuItem(26135));
                Array.Sort(watch);
                foreach (String x in watch)
                {
                    tokens = SIMap.MappedTokensList(mid, x);
                    if (tokens != null)
                    {
                        if (tokens.Count <= FeatureMaster.TotalSymbol)
                            cboindices.Items.Add(x);
                    }
                }
            }
            if (cboindices.Items.Count > 0)
            {
                // Markets 1 and 2 preselect a named entry; IndexOf returns -1 if it is absent,
                // which leaves nothing selected and the index handler returns at once. Other
                // markets select the first entry.
                switch (mid)
                {
                    case 1: cboindices.SelectedIndex = cboindices.Items.IndexOf(ViewProvider.QuoteMenuItem(9155));
                        break;
                    case 2: cboindices.SelectedIndex = cboindices.Items.IndexOf(ViewProvider.QuoteMenuItem(9172));
                        break;
                    default: cboindices.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Last selected index position and name; isallowed reads both to choose a token list.
        /// </summary>
        private int indxcbo = 0;
        private String indxname = "";
        private void cboindices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboindices.SelectedIndex < 0) return;
            indxcbo = cboindices.SelectedIndex;
            indxname = cboindices.SelectedItem.ToString();
            // Only a successful lookup records the selection as the fallback and rebuilds the
            // tables at once instead of waiting for the next poll.
            if (isallowed())
            {
                oldselXch = mid;
                oldselInd = indxcbo;
                Procesdata();
            }
            // Items with this prefix are not kept selected: the selection moves to the previous
            // item, which raises this handler again for that item.
            if (indxname.StartsWith(ViewProvider.QuoteMenuItem(28599)))
            {
                cboindices.SelectedIndex = (indxcbo - 1);
            }
        }

        /// <summary>
        /// Market ID and index position of the last accepted selection; isallowed restores
        /// oldselInd when a list is too large and the market is unchanged.
        /// </summary>
        private int oldselXch,oldselInd;
        private bool isallowed()
        {
            // For broker markets the special entry at position 0 uses FODerivative on market 3 and
            // CashTokens elsewhere, the entry added after the index names uses CashInFO, and any
            // other name maps through SIMap; watchlist entries use WList.GetWLItems.
            List<int> tok = new List<int>();
            if (LoginManager.Entitlement > FeatureMaster.UserDiamond)
            {
                if (si >= 0)
                {
                    if (si < UC.GetBrokerMktCount())
                    {
                        if (indxcbo == 0 && indxname == ViewProvider.QuoteMenuItem(26069))
                        {
                            if (mid == 3)
                            {
                                tok = Symbols.Symbols.FODerivative(mid);
                            }
                            else
                            {
                                tok = Symbols.Symbols.CashTokens(mid);
                            }
                        }
                        else if (indxname == ViewProvider.QuoteMenuItem(26092))
                        {
                            tok = Symbols.Symbols.CashInFO(mid);
                        }
                        else
                        {
                            tok = SIMap.MappedTokensList(mid, indxname);
                        }
                    }
                }
            }
            if (LoginManager.Entitlement <= FeatureMaster.UserDiamond || si >= UC.GetBrokerMktCount())
            {
                tok = WList.GetWLItems(indxname);
               
            }
            // No list clears both tables and returns false, so Procesdata is not called and the
            // fallback selection is not updated.
            if (tok == null)
            {
                cashtok.Clear();
                hi.Clear();
                low.Clear();
                RefreshTable();
                return false;
            }
            // A list over the symbol limit shows a message and empties the tables; within the same
            // market the last accepted index is reselected, which runs this check again for it.
            if (tok.Count > FeatureMaster.TotalSymbol)
            {
                var result = ConfirmBox.Show(ViewProvider.QuoteMenuItem(38024));
                cashtok.Clear();
                hi.Clear();
                low.Clear();
                RefreshTable();
                if (mid == oldselXch)
                {
                    cboindices.SelectedIndex = oldselInd;
                }
                return false;
            }
            // The tokens are copied element by element, so cashtok stays separate from the
            // returned list.
            cashtok.Clear();
            foreach (int i in tok)
                cashtok.Add(i);
            return true;
        }

        /// <summary>
        /// Keys are the percentages held in hi and low, values the token; when two tokens have an
        /// identical percentage only the first one found is kept.
        /// </summary>
        private Dictionary<double, int> Intrahidic = new Dictionary<double, int>();
        private Dictionary<double, int> Intralwdic = new Dictionary<double, int>();

        private void Procesdata()
        {
            try
            {
                // hi and low start empty and are replaced on each pass. The paint and double-click handlers
                // test for null before using them.
                hi = new List<double>();
                low = new List<double>();
                Intrahidic = new Dictionary<double, int>();
                Intralwdic = new Dictionary<double, int>();
                // An empty token list just clears both grids.
                if (cashtok == null || cashtok.Count <= 0)
                {
                    tblHigh.RowCount = 0;
                    tbllow.RowCount = 0;
                    tblHigh.InvalidateTable();
                    tbllow.InvalidateTable();
                    return;
                }
                for (var i = 0; i < cashtok.Count; i++)
                {
                    double p = 0.00;
                    // A failed parse leaves 0, so a symbol without a price fails the p > 0 test
                    // and is skipped.
                    double.TryParse(Data.Symbol.Value(cashtok[i], ViewProvider.QuoteMenuItem(1785)), out p);
                    double highprice = 0.00;
                    double.TryParse(Data.Symbol.Value(cashtok[i], ViewProvider.QuoteMenuItem(18936)), out highprice);
                    double lowprice = 0.00;
                    double.TryParse(Data.Symbol.Value(cashtok[i], ViewProvider.QuoteMenuItem(18959)), out lowprice);
                    float chan = 0f;
                    float.TryParse(Data.Symbol.Value(cashtok[i], ViewProvider.QuoteMenuItem(7397)), out chan);
                    if (p > 0)
                    {
                        // A falling symbol below its high goes to hi and a rising one above its
                        // low goes to low; a symbol with zero change is left out. Here p is
                        // positive and below highprice, so Getintrahi divides by a positive value.
                        if (chan < 0 && p < highprice)
                        {
                            double ih = Getintrahi(cashtok[i]);
                            // Skips a token whose percentage is already a key.
                            if (!Intrahidic.ContainsKey(ih))
                            {
                                hi.Add(ih);
                                Intrahidic.Add(ih, cashtok[i]);
                            }
                        }
                        else if (chan > 0 && p > lowprice)
                        {
                            double il = Getintralow(cashtok[i]);
                            if (!Intralwdic.ContainsKey(il))
                            {
                                low.Add(il);
                                Intralwdic.Add(il, cashtok[i]);
                            }
                        }
                    }
                }
                // Sort followed by Reverse gives descending order, largest distance first.
                hi.Sort();
                low.Sort();
                hi.Reverse();
                low.Reverse();
                if (hi.Count > MAX_ITEM)
                {
                    // The start index works out to MAX_ITEM, so everything after the first 20
                    // goes; with 25 entries this is RemoveRange(20, 5).
                    hi.RemoveRange(hi.Count - (hi.Count - MAX_ITEM), hi.Count - MAX_ITEM);
                }
                if (low.Count > MAX_ITEM)
                {
                    low.RemoveRange(low.Count - (low.Count - MAX_ITEM), low.Count - MAX_ITEM);
                }
                RefreshTable();
            }
            catch (Exception l)
            {
                // Any error is logged and the grids keep their previous row counts.
                Logs.Write(l,ViewProvider.QuoteMenuItem(38145));
            }
        }

        /// <summary>
        /// Percentage the last price sits below the day's high: high 200 and price 190 give (200 -
        /// 190) / 200 * 100 = 5. The result is round-tripped through a string, leaving 0 if that
        /// parse fails.
        /// </summary>
        private double Getintrahi(int x)
        {
            double highprice = 0.00;
            double.TryParse(Data.Symbol.Value(x, ViewProvider.QuoteMenuItem(18936)), out highprice);
            double p = 0.00;
            double.TryParse(Data.Symbol.Value(x, ViewProvider.QuoteMenuItem(1785)), out p);
            double ih = 0.00;
            double.TryParse((((highprice - p) / highprice) * 100).ToString(), out ih);
            return ih;
        }


        /// <summary>
        /// Percentage the last price sits above the day's low: low 100 and price 104 give (104 -
        /// 100) / 100 * 100 = 4. PaintValue calls this and Getintrahi again, so shown percentages
        /// use the current quote, not the one that was ranked.
        /// </summary>
        private double Getintralow(int x)
        {
            double lowprice = 0.00;
            double.TryParse(Data.Symbol.Value(x, ViewProvider.QuoteMenuItem(18959)), out lowprice);
            double p = 0.00;
            double.TryParse(Data.Symbol.Value(x, ViewProvider.QuoteMenuItem(1785)), out p);
            double il = 0.00;
            double.TryParse(((p - lowprice) / lowprice * 100).ToString(), out il);
            return il;
        }
        private void RefreshTable()
        {
            // Row counts follow the trimmed lists, and invalidation makes each grid repaint
            // through its PaintCell handler.
            tblHigh.RowCount = hi.Count;
            tbllow.RowCount = low.Count;
            tblHigh.InvalidateTable();
            tbllow.InvalidateTable();
        }
        /// <summary>
        /// Percentages in display order for each table; each value is a key into Intrahidic or
        /// Intralwdic.
        /// </summary>
        private List<double> hi = new List<double>(), low = new List<double>();

        private void tblHigh_Paintcell(PaintCellArgs e)
        {
            // Rows past the current list are left blank, which covers paints arriving before
            // RowCount catches up with a new list.
            if (hi == null || hi.Count <= 0 || e.Row >= hi.Count) return;
            PaintValue(e, Intrahidic[hi[e.Row]]);
        }
        private void tbllow_PaintCell(PaintCellArgs e)
        {
            if (low == null || low.Count <= 0 || e.Row >= low.Count) return;
            PaintValue(e, Intralwdic[low[e.Row]]);
        }
        /// <summary>
        /// Picks the cell text by column ID; the name column shows the full name when the symbol's
        /// value under the second column's key matches a fixed key, and the ticker otherwise.
        /// </summary>
        private void PaintValue(PaintCellArgs e, int tok)
        {
            string val = "";
            if (e.ID == ViewProvider.QuoteMenuItem(1825)) { val = Data.Symbol.Value(tok,ViewProvider.QuoteMenuItem(6048)) == ViewProvider.QuoteMenuItem(7924) ? Symbols.Symbols.Name(tok) : Symbols.Symbols.Ticker(tok); }
            else if (e.ID == ViewProvider.QuoteMenuItem(6048)) { val = Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(6048)); }
            else if (e.ID == ViewProvider.QuoteMenuItem(1785)) { val = Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(1785)); }
            // A second chain starts here; the IDs are distinct, so at most one branch of either
            // chain sets val.
            if (e.ID == ViewProvider.QuoteMenuItem(18903)) { val = Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(18903)); }
            else if (e.ID == ViewProvider.QuoteMenuItem(7397)) { val = Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(7397)); }
            else if (e.ID == ViewProvider.QuoteMenuItem(7431)) { val = Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(7431)); }
            else if (e.ID == ViewProvider.QuoteMenuItem(18959)) { val = Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(18959)); }
            else if (e.ID == ViewProvider.QuoteMenuItem(38168)) { val = Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(18959)); }
            else if (e.ID == ViewProvider.QuoteMenuItem(18936)) { val = Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(18936)); }
            else if (e.ID == ViewProvider.QuoteMenuItem(38193)) { val = Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(18936)); }
            else if (e.ID == ViewProvider.QuoteMenuItem(38220))
            {
                // The percentage columns are recomputed from current values and formatted with a
                // fixed format string plus a suffix.
                double il = Getintralow(tok);
                val = il.ToString(ViewProvider.QuoteMenuItem(9336)) + ViewProvider.QuoteMenuItem(1649);
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(38249))
            {
                double ih = Getintrahi(tok);
                val = ih.ToString(ViewProvider.QuoteMenuItem(9336)) + ViewProvider.QuoteMenuItem(1649);
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(396))
            {
                double v=0.00;
                double.TryParse(Data.Symbol.Value(tok,ViewProvider.QuoteMenuItem(396)),out v);
                val = v.ToString(ViewProvider.QuoteMenuItem(2291));
                // Volume text turns blue when cMenuInd flags the token as unusual.
                bool b = cMenuInd.isunusual(tok);
                if (b)
                {
                    e.TextColor = Color.Blue;
                }
            }

            // The change column is coloured by the leading text of val: one prefix gives the down
            // colour, two others leave the default, anything else is green.
            if (e.ID.StartsWith(ViewProvider.QuoteMenuItem(7397)))
            {
                if (val.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                    e.TextColor = TableDefaults.ChangeDownColor;
                else if (!val.StartsWith(ViewProvider.QuoteMenuItem(2264)) && !val.StartsWith(ViewProvider.QuoteMenuItem(2305)))
                    e.TextColor = Color.ForestGreen;
            }

            // The four columns with coloured backgrounds get white text, overriding any colour set
            // above.
            if (e.ID == ViewProvider.QuoteMenuItem(38193) || e.ID == ViewProvider.QuoteMenuItem(38168) || e.ID == ViewProvider.QuoteMenuItem(38220) || e.ID == ViewProvider.QuoteMenuItem(38249)) e.TextColor = Color.White;
            e.CellValue = val;
        }
    }
}
