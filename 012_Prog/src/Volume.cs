/*
 * Shows a grid of per-symbol volume, open-interest and pivot figures for a chosen market index or
 * watchlist. The constructor builds the grid and fills both combos. Process runs Getdata, which
 * builds DicVol (token to WorkSheet). It then runs FilterData, which narrows the selection's
 * tokens to DicVol keys in filtertok, and finally sorts and refreshes. The grid pulls each cell
 * through tbl_PaintCell, mapping row to filtertok to DicVol. Every fourth On_Update_Show event
 * repeats Process while Go is disabled. The fields pp and rslevel carry GetpivotVal's results into
 * the WorkSheet that Getdata builds right after.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Core.Table;
using Symbols;
using ExData;
using WL;
using Strings;
using Core;
using Charting.Graph;
using Data;
using AppLogs;
using Controls;

namespace Prog
{
    public class Volume : WndFrame
    {
        
        private TableManager tm;
        private Table tbl;
        /// <summary>
        /// Tokens of the current combo selection, rebuilt by GetTokens on every call.
        /// </summary>
        private List<int> ftoken;
        /// <summary>
        /// Displayed rows: entry i is the token of grid row i, and sorting reorders this list in
        /// place.
        /// </summary>
        private List<int> filtertok;
        private List<int> wltok;
        /// <summary>
        /// Pivot value from the latest GetpivotVal call, read by Getdata for the same token
        /// straight afterwards.
        /// </summary>
        private double pp;
        private string tok;
        /// <summary>
        /// Band from GetpivotVal: 0 none, 1 or 2 at or below a support level, 3 or 4 at or above a
        /// resistance level.
        /// </summary>
        private int rslevel;
        private Dictionary<int, WorkSheet> DicVol;
        private Sorter st;
        /// <summary>
        /// Market id of the selection; set to 0 when the watchlist entry is chosen.
        /// </summary>
        private int mid;
        /// <summary>
        /// selxch is the cboXcg index; values at or past GetBrokerMktCount mean the extra entry
        /// appended after the markets in Comboload.
        /// </summary>
        private int selxch, siInd;
        private readonly SymCMenu cMenuSym = new SymCMenu();
        private string selxchName, selidxname;
        /// <summary>
        /// Set when the exchange changes and cleared only after a Process that yields rows.
        /// </summary>
        private bool isXchChg;
        /// <summary>
        /// Counts update events so UpdateTick reloads on every fourth one.
        /// </summary>
        private int count;

        private IContainer components;
        private CTableLayoutPanel tableLayoutPanel1;
        private Button btnGo;
        private CPanel PnlRpt;
        private ComboBox cboIdx;
        private ComboBox cboXcg;
        private Button btnHis;

        /// <summary>
        /// Each id is matched by string in tbl_PaintCell and SortDerivative, so renaming or adding
        /// a column needs both switches changed.
        /// </summary>
        private readonly TableColumn[] col = {
            new TableColumn("sno", 15, 0, true, false),
            new TableColumn("symbol", 90, 1, true, false),
            new TableColumn("v_fpri", 65, 2, true, true),
            new TableColumn("v_prsv", 55, 3, true, true),
            new TableColumn("v_pper", 55, 4, true, true),
            new TableColumn("v_vgap", 65, 5, true, true),
            new TableColumn("volume", 75, 6, true, true),
            new TableColumn("v_wktv", 75, 7, true, true),
            new TableColumn("v_mktv", 75, 8, true, true),
            new TableColumn("v_vplw", 60, 9, true, true),
            new TableColumn("v_vplm", 60, 10, true, true),
            new TableColumn("v_oint", 75, 11, true, true),
            new TableColumn("v_crin", 75, 12, true, true),
            new TableColumn("v_iper", 60, 13, true, true),
            new TableColumn("v_ioiper", 60, 14, true, true), 
            new TableColumn("v_pivotval", 65, 15, true, true)
        };

        /// <summary>
        /// Initial sort is on v_ioiper with SortOrder 1, which SortDerivative treats as descending.
        /// </summary>
        private string FieldID = "v_ioiper";
        private int SortOrder = 1;

        public Volume()
        {
            InitializeComponent();

            TableCreation();

            Comboload();

            // Setting SelectedIndex raises cboXcg_SelectedIndexChanged, which sets selxch, mid and
            // isXchChg; the guard avoids an out-of-range index when the default exceeds the list.
            if (cboXcg.Items.Count > LoginManager.SetDefaultExchangeID)
                cboXcg.SelectedIndex = LoginManager.SetDefaultExchangeID;

            // mid is then recomputed from the selected index and the index list rebuilt for it.
            mid = UC.GetAciveMktID(cboXcg.SelectedIndex);

            PopulateSectors(mid);

            base.ToolBarVisible = false;
            ToolBarContainer.Visible = false;
        }

        /// <summary>
        /// Shared by all instances of this window.
        /// </summary>
        private static readonly CalOpenInterest oi = new CalOpenInterest();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // With no exchanges, nothing loads and no update event is subscribed.
            if (cboXcg == null || cboXcg.Items.Count <= 0) return;

            Process();
            // Disabling Go here also allows UpdateTick's automatic reloads.
            btnGo.Enabled = false;
            
            // Removed again in OnHandleDestroyed.
            EventManager.Add("On_Update_Show", UpdateSymbol);
            
            Logs.WriteFeatureCount("feature_500");
        }

        private void UpdateSymbol(object obj)
        {
            // Updates are ignored until FilterData has built the rows at least once; Invoke then
            // runs UpdateTick on the UI thread and waits for it.
            if (filtertok == null) return;

            Invoke(new MethodInvoker(UpdateTick));
        }

        /// <summary>
        /// count runs 0,1,2,3, and the call that finds 3 resets it and reloads, so one reload per
        /// four events. While Go is enabled (a combo changed but not applied), the reload is
        /// skipped even though count resets.
        /// </summary>
        private void UpdateTick()
        {
            if (count == 3)
            {
                count = 0;
                if (!btnGo.Enabled) Process();
            }
            else
            {
                count++;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove("On_Update_Show", UpdateSymbol);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// For a market, "Cash" and "CashinFO" return their own lists. Any other name yields the
        /// index members plus the index's own token once, if it is non-zero. For the watchlist
        /// entry, mid becomes 0 and ftoken comes from the watchlist's futures-bearing tokens.
        /// </summary>
        private void GetTokens()
        {
            ftoken = new List<int>();

            if (selxch < UC.GetBrokerMktCount())
            {
                if (string.Equals(selidxname, "Cash"))
                {
                    ftoken = Symbols.Symbols.CashTokens(mid);
                    return;
                }

                if (string.Equals(selidxname, "CashinFO"))
                {
                    ftoken = Symbols.Symbols.CashInFO(mid);
                    return;
                }

                ftoken = SIMap.MappedTokensList(mid, selidxname);
                // For market 3 the first lookup is replaced by the "FU" variant.
                if (mid == 3) ftoken = SIMap.MappedTokensList(mid, selidxname, "FU");

                var itok = IndexTokenList.GetIdxToken(selidxname);
                if (itok != 0 && !ftoken.Contains(itok)) ftoken.Add(itok);
            }
            else if (selxch >= UC.GetBrokerMktCount())
            {
                mid = 0;
                wltok = WList.GetWLItems(selidxname);
                GetWlUnderlyingtokwithfut();
            }

        }

        /// <summary>
        /// Market entries follow broker market order, so combo index i matches broker market i; one
        /// extra entry is appended last.
        /// </summary>
        private void Comboload()
        {
            cboXcg.Items.Clear();

            for (var i = 0; i < UC.GetBrokerMktCount(); i++)
                cboXcg.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));

            cboXcg.Items.Add(Strings.Strings.Get("m_mm"));
        }

        /// <summary>
        /// A list is offered only when its token list exists and holds at most
        /// FeatureMaster.TotalSymbol tokens. The order is Cash, the "idx" names, CashinFO, a blank
        /// separator, then the sorted "idxms" names, with Cash repeated there for market 3.
        /// </summary>
        private void PopulateSectors(int mid)
        {
            cboIdx.Items.Clear();
            var idxs = SIMap.Indices(mid, "idx");
            var idxs2 = SIMap.Indices(mid, "idxms");

            List<int> tok2;

            if (idxs != null && idxs.Length > 0)
            {
                tok2 = Symbols.Symbols.CashTokens(mid);
                if (tok2 != null)
                {
                    if (tok2.Count <= FeatureMaster.TotalSymbol)
                        cboIdx.Items.Add("Cash");
                }

                foreach (var s in idxs)
                {
                    tok2 = SIMap.MappedTokensList(mid, s);
                    if (tok2 != null)
                    {
                        if (tok2.Count <= FeatureMaster.TotalSymbol)
                            cboIdx.Items.Add(s);
                    }
                }

                tok2 = Symbols.Symbols.CashInFO(mid);
                if (tok2 != null)
                {
                    if (tok2.Count <= FeatureMaster.TotalSymbol)
                        cboIdx.Items.Add("CashinFO");
                }
            }

            if (idxs2 != null && idxs2.Length > 0)
            {
                Array.Sort(idxs2);
                // The blank separator is added only when something precedes it;
                // cboIdx_SelectedIndexChanged steps off it.
                if (cboIdx.Items.Count > 0) cboIdx.Items.Add(" ");
                if (mid == 3) cboIdx.Items.Add("Cash");

                foreach (var s in idxs2)
                {
                    var tok1 = SIMap.MappedTokensList(mid, s);
                    if (tok1 != null)
                    {
                        if (tok1.Count <= FeatureMaster.TotalSymbol)
                            cboIdx.Items.Add(s);
                    }
                }
            }

            if (cboIdx.Items.Count <= 0) return;
            // CashinFO is preferred as the default, otherwise the first entry; setting
            // SelectedIndex raises cboIdx_SelectedIndexChanged, which enables Go.
            cboIdx.SelectedIndex = cboIdx.Items.Contains("CashinFO") ? cboIdx.Items.IndexOf("CashinFO") : 0;
            selidxname = cboIdx.Text;
        }

        private void TableCreation()
        {
            st = new Sorter();
            // The table manager is looked up by this class's name.
            tm = TableManagers.Get(GetType().Name);

            tbl = new Table(tm, col) { FillLastColumn = true };

            tbl.PaintCell += tbl_PaintCell;
            tbl.SortColumn += tbl_SortColumn;
            tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            tbl.DoubleClick += tbl_DoubleClick;
            tbl.ContextMenuStripRow = cMenuSym.MkMenu();

            // The grid draws on demand: tbl_PaintCell supplies each cell, and Refreshtable sets
            // the row count.
            PnlRpt.Controls.Add(tbl.Grid);
        }

        private void tbl_DoubleClick(int rowIndex)
        {
            // Opens the detail window for the row's token, but only if the f_cwin feature is
            // accepted.
            if (rowIndex < 0 || filtertok == null || filtertok.Count <= 0) return;

            var itok = filtertok[rowIndex];
            if (itok > 0) ShowDetailQuote(itok);
        }

        private void ShowDetailQuote(int t)
        {
            if (!FeatureMaster.Accepted("f_cwin")) return;
            WorkSpace.Manager.Create("DataWin", t, WindowsBound.Get("DataWin"));
        }

        /// <summary>
        /// The selected token is stored for the context menu, the table and, as a string, for
        /// btnHis_Click.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || filtertok == null || filtertok.Count <= 0 || rowIndex >= filtertok.Count)
                return;

            var itok = filtertok[rowIndex];
            if (itok <= 0) return;

            cMenuSym.selectedToken = itok;
            tbl.selectedToken = itok;
            tok = itok.ToString();
        }

        /// <summary>
        /// Clicking "sno" leaves the current order; any other column becomes the sort key, and the
        /// header's order is sorted into filtertok in place.
        /// </summary>
        private void tbl_SortColumn()
        {
            var sorter = new Sorter();

            FieldID = tbl.SortColumnId;

            if (FieldID == null || FieldID.Equals("sno")) return;
            SortOrder = tbl.SortOrderColumn;
            sorter.InsertionSort(filtertok, SortDerivative);
        }

        private void DefaultSort()
        {
            st.InsertionSort(filtertok, SortDerivative);
            tbl.InvalidateTable();
        }

        /// <summary>
        /// Compares two tokens for the sorts. With SortOrder &gt; 0 it compares y to x, giving
        /// descending order. Example on v_fpri with values 100 for x and 120 for y:
        /// 120.CompareTo(100) is 1, so x goes after y. An id not listed leaves both values 0 and
        /// returns 0. Every token must be a DicVol key, which FilterData ensures.
        /// </summary>
        private int SortDerivative(int x, int y)
        {
            if (FieldID == null) return 0;

            double rX = 0, rY = 0;
            string sx, sy;

            switch (FieldID)
            {
                case "symbol":
                    sx = Symbols.Symbols.Ticker(x);
                    sy = Symbols.Symbols.Ticker(y);
                    // Tickers use ordinal comparison, reversed by SortOrder the same way as the
                    // numbers.
                    return SortOrder > 0 ? String.CompareOrdinal(sy, sx) : String.CompareOrdinal(sx, sy);
                case "v_fpri":
                    rX = DicVol[x].NrFutPri;
                    rY = DicVol[y].NrFutPri;
                    break;
                case "v_prsv":
                    rX = DicVol[x].NrPriChg;
                    rY = DicVol[y].NrPriChg;
                    break;
                case "v_pper":
                    rX = DicVol[x].NrPriChgPer;
                    rY = DicVol[y].NrPriChgPer;
                    break;
                case "v_vgap":
                    rX = DicVol[x].Gddper;
                    rY = DicVol[y].Gddper;
                    break;
                case "volume":
                    rX = DicVol[x].Volume;
                    rY = DicVol[y].Volume;
                    break;
                case "v_wktv":
                    rX = DicVol[x].Wkvol;
                    rY = DicVol[y].Wkvol;
                    break;
                case "v_mktv":
                    rX = DicVol[x].Monvol;
                    rY = DicVol[y].Monvol;
                    break;
                case "v_vplw":
                    rX = DicVol[x].Wkvolper;
                    rY = DicVol[y].Wkvolper;
                    break;
                case "v_vplm":
                    rX = DicVol[x].Monvolper;
                    rY = DicVol[y].Monvolper;
                    break;
                case "v_oint":
                    rX = DicVol[x].NrOi;
                    rY = DicVol[y].NrOi;
                    break;
                case "v_crin":
                    rX = DicVol[x].CombineOi;
                    rY = DicVol[y].CombineOi;
                    break;
                case "v_iper":
                    rX = DicVol[x].ChgOIper;
                    rY = DicVol[y].ChgOIper;
                    break;
                case "v_ioiper":
                    rX = DicVol[x].ChgCombineOIper;
                    rY = DicVol[y].ChgCombineOIper;
                    break;
                case "v_pivotval":
                    rX = DicVol[x].NrPivotVal;
                    rY = DicVol[y].NrPivotVal;
                    break;
            }

            return SortOrder > 0 ? rY.CompareTo(rX) : rX.CompareTo(rY);
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            // Rows past DicVol.Count or with no filtered tokens draw nothing.
            if (filtertok == null || filtertok.Count <= 0 || e.Row >= DicVol.Count || filtertok.Count <= 0)
                return;

            var itok = filtertok[e.Row];

            switch (e.ID)
            {
                case "sno":
                    // The "sno" column shows the market name of the token.
                    e.CellValue = Symbols.Symbols.MarketName(itok);
                    break;

                case "symbol":
                    e.CellValue = Symbols.Symbols.Ticker(itok);
                    // Only tokens of type "CA" get the highlighted ticker colour; others return
                    // with default colours.
                    if (!string.Equals(Symbols.Symbols.SType(itok), "CA")) return;
                    e.TextColor = (ThemeProperties.IsWindowsStyle) ? Color.YellowGreen : Color.Teal;
                    break;

                case "v_fpri":
                    e.CellValue = DicVol[itok].NrFutPri.ToString(Symbols.Symbols.PriceFormatString(itok));
                    break;

                case "v_prsv":
                    e.CellValue = DicVol[itok].NrPriChg.ToString(Symbols.Symbols.PriceFormatString(itok));
                    break;

                case "v_pper":
                    e.CellValue = DicVol[itok].NrPriChgPer.ToString(Symbols.Symbols.PriceFormatString(itok)) + "%";
                    break;

                case "v_vgap":
                    e.CellValue = DicVol[itok].Gddper.ToString("0.0") + "%";
                    if (e.CellValue.Equals("∞") || e.CellValue.Equals("%")) e.CellValue = "--";
                    break;

                case "volume":
                    // Commas in the pattern only switch grouping on; group sizes come from the
                    // current culture, e.g. 1234567 gives "1,234,567" with three-digit groups.
                    e.CellValue = DicVol[itok].Volume.ToString("#,##,##0");
                    if (e.CellValue.Equals(""))
                        e.CellValue = "--";
                    break;

                case "v_wktv":
                    e.CellValue = DicVol[itok].Wkvol.ToString("#,##,##0");
                    if (e.CellValue.Equals(""))
                        e.CellValue = "--";
                    break;

                case "v_mktv":
                    e.CellValue = DicVol[itok].Monvol.ToString("#,##,##0");
                    if (e.CellValue.Equals(""))
                        e.CellValue = "--";
                    break;

                case "v_vplw":
                    e.CellValue = DicVol[itok].Wkvolper.ToString("#,##,##0") + "%";
                    if (e.CellValue.Equals("∞") || e.CellValue.Equals("%"))
                        e.CellValue = "--";
                    break;

                case "v_vplm":
                    e.CellValue = DicVol[itok].Monvolper.ToString("#,##,##0") + "%";
                    if (e.CellValue.Equals("∞") || e.CellValue.Equals("%"))
                        e.CellValue = "--";
                    break;

                case "v_oint":
                    e.CellValue = DicVol[itok].NrOi.ToString("#,##,##0");
                    break;

                case "v_crin":
                    e.CellValue = DicVol[itok].CombineOi.ToString("#,##,##0");
                    break;

                case "v_iper":
                    // "##0" rounds to whole numbers, e.g. 12.6 shows as "13%".
                    e.CellValue = DicVol[itok].ChgOIper.ToString("##0") + "%";
                    break;

                case "v_ioiper":
                    e.CellValue = DicVol[itok].ChgCombineOIper.ToString("##0") + "%";
                    break;

                case "v_pivotval":
                    e.CellValue = DicVol[itok].NrPivotVal.ToString("#,##,##0.00");
                    // A non-zero band from GetpivotVal fills the cell with GetColor's colour.
                    if (DicVol[itok].RsLevel > 0)
                    {
                        e.FillColor = GetColor(DicVol[itok].RsLevel);
                        e.TextColor = ThemeProperties.FieldForeColor;
                    }

                    break;
            }

            // Only the four change columns are coloured by sign: a value such as "-1.25%" gets the
            // down colour, anything else including "0.00%" the up colour.
            if (!(e.ID.Equals("v_prsv") || e.ID.Equals("v_pper") || e.ID.Equals("v_iper") || e.ID.Equals("v_ioiper")))
                return;

            e.TextColor = e.CellValue.StartsWith("-") ? TableDefaults.ChangeDownColor : TableDefaults.ChangeUpColor;

        }

        /// <summary>
        /// Bands 1 and 2 (at or below support) give light and dark red, 3 and 4 (at or above
        /// resistance) green and teal; 0 or any other value uses the row colour.
        /// </summary>
        private static Color GetColor(int p)
        {
            switch(p)
            {
                case 1:
                    return Color.FromArgb(255, 128, 128);
                case 2:
                    return Color.FromArgb(192, 0, 0);
                case 3:
                    return Color.FromArgb(0, 192, 0);
                case 4:
                    return Color.FromArgb(0, 128, 128);
                default:
                    return TableDefaults.RowColor;
            }
        }

        private void Getdata()
        {
            try
            {
                List<int> tok;
                
                // The watchlist takes its tokens from GetTokens; a market uses CashInFOwithIndex,
                // and FilterData later narrows those rows to the chosen index.
                if (selxch >= UC.GetBrokerMktCount())
                {
                    GetTokens();
                    tok = ftoken;
                }
                else
                {
                    tok = Symbols.Symbols.CashInFOwithIndex(mid);
                }

                // With no tokens, DicVol keeps its previous contents.
                if (tok == null || tok.Count <= 0) return;

                DicVol = new Dictionary<int, WorkSheet>();
                    
                foreach (var t in tok)
                {
                    if (t <= 0) continue;
                    try
                    {

                    double v = 0;
                    double v5d = 0;
                    double v30d = 0;
                    double vp5d = 0;
                    double vp30d = 0;
                    double i = 0;
                    double iCombine = 0;
                    double iper = 0;
                    double iCombineP = 0;
                    double oiChg = 0, curOi = 0, oiG = 0, oiS = 0, oiO = 0;
                    
                    i = ExData.EODDatas.GetOpenint(t);
                    iCombine = oi.GetCurCombinedFutOI(t);

                    if (iCombine <= 0 || i <= 0) continue;

                    // The future whose FOMonth is 1 is used; tokens without one are skipped.
                    var ftoken = Symbols.Symbols.UnderlyingFutures(t).Where(x => Symbols.Symbols.FOMonth(x) == 1).ToList();
                    if (ftoken.Count <= 0) continue;

                    var fut = Convert.ToInt32(ftoken[0]);
                    // Must run before the WorkSheet is built, since it sets the pp and rslevel
                    // fields passed below.
                    GetpivotVal(fut);

                    // Market 3 reads volume from the future, others from the token itself.
                    if (mid == 3)
                        double.TryParse(Data.Symbol.Value(fut, "VOL"), out v);
                    else
                        double.TryParse(Data.Symbol.Value(t, "VOL"), out v);

                    // Index tokens keep all volume figures at 0 and bypass the zero-volume check,
                    // so they stay in the table.
                    if (IndexTokenList.IsIndexAvailable(t))
                    {
                        v5d = 0;
                        v30d = 0;
                        v = 0;
                        vp30d = 0;
                        vp5d = 0;
                    }
                    else
                    {
                        v5d = LiveScannerData.GetAvgDailyVol5(t);
                        v30d = LiveScannerData.GetAvgDailyVol30(t);

                        // Other tokens need non-zero volume and both averages, which also guards
                        // the divisions below.
                        if (v == 0 || v5d == 0 || v30d == 0) continue;

                        // Example: v 150000 with a 5-day average of 100000 gives 150, and with a
                        // 30-day average of 200000 gives 75.
                        vp5d = ((v / v5d) * 100);
                        vp30d = ((v / v30d) * 100);
                    }
                    
                    iper = oi.GetOIChgPer(fut);

                    // Example: combined OI 1200000 against stored OI 1000000 gives a change of
                    // 200000 and iCombineP of 20.
                    oiChg = iCombine - i;

                    iCombineP = (oiChg / i) * 100;

                    oiG = Convert.ToDouble(Data.Symbol.Value(fut, "PRICE"));
                    oiS = Convert.ToDouble(Data.Symbol.Value(fut, "NC"));
                    oiO = oiS / Convert.ToDouble(Data.Symbol.Value(fut, "CLOSE")) * 100;

                    var oiChgCombinedPercentage = oi.Grossdata(t);

                    curOi = oi.GetCurrOI(fut);

                    // A token listed twice keeps only its last WorkSheet.
                    if (DicVol.ContainsKey(t))
                        DicVol[t] = new WorkSheet(t, v, v5d, v30d, vp5d, vp30d, curOi, iCombine, iper, iCombineP, oiG, oiS,
                                                 oiO, pp, rslevel, oiChgCombinedPercentage);
                    else
                        DicVol.Add(t,
                                   new WorkSheet(t, v, v5d, v30d, vp5d, vp30d, curOi, iCombine, iper, iCombineP, oiG, oiS,
                                                 oiO, pp, rslevel, oiChgCombinedPercentage));
                    }
                    catch (Exception ex)
                    {
                        // A token that fails is skipped; the remaining tokens are still loaded.
                        Logs.Write(ex);
                    }

                }
            }
            catch (Exception e) {
                // Any exception outside the per-token work ends the loop here; tokens handled before it stay in DicVol.
                Logs.Write(e);
            }

        }

        /// <summary>
        /// The lookup key is the symbol name for series "OI", else the ticker, followed by the
        /// series.
        /// </summary>
        private void GetpivotVal(int tok)
        {
            // Reset first, so a token without usable levels does not inherit the previous token's
            // band.
            rslevel = 0;

            var sr = Symbols.Symbols.Series(tok);
            var eqsym = string.Equals(sr, "OI") ? Symbols.Symbols.Name(tok) : Symbols.Symbols.Ticker(tok);
            var sym = eqsym + sr;

            var mrsData = EODDatas.GetMRSdata(Symbols.Symbols.MarketID(tok), sym);

            // A failed TryParse leaves pp at 0.
            if (mrsData.pp != null)
                double.TryParse(mrsData.pp, out pp);
            else
                pp = 0;
                       
            float lp = Convert.ToSingle(Data.Symbol.Value(tok, "PRICE"));
            float sl1 = Convert.ToSingle(mrsData.sl1);
            float sl2 = Convert.ToSingle(mrsData.sl2);
            float rl1 = Convert.ToSingle(mrsData.rl1);
            float rl2 = Convert.ToSingle(mrsData.rl2);

            // All four levels and the last price must be positive, otherwise the band stays 0.
            if (sl1 > 0 && sl2 > 0 && rl1 > 0 && rl2 > 0 && lp > 0)
            {
                // Support is tested before resistance. Example with sl1 95 and sl2 90: a price of
                // 92 gives 1 and 89 gives 2. With rl1 105 and rl2 110, a price of 107 gives 3 and
                // 111 gives 4.
                if (lp <= sl2 || lp <= sl1)
                {
                    if (lp <= sl2) rslevel = 2;
                    else if (lp <= sl1) rslevel = 1;
                }
                else if (lp >= rl2 || lp >= rl1)
                {
                    if (lp >= rl2) rslevel = 4;
                    else if (lp >= rl1) rslevel = 3;
                }
                else
                    rslevel = 0;
            }
        }

        /// <summary>
        /// Keeps each watchlist token that has underlying futures, adding the watchlist token
        /// itself rather than its futures, and the Contains check leaves one copy.
        /// </summary>
        private void GetWlUnderlyingtokwithfut()
        {
            if (wltok == null) return;

            ftoken = new List<int>();

            foreach (var t in wltok)
            {
                if (!Symbols.Symbols.IsUnderlyingFutures(t)) continue;

                var tok = Symbols.Symbols.UnderlyingFutures(t);
                if (tok == null || tok.Count == 0) continue;

                for (var i = 0; i < tok.Count; i++)
                {
                    if (ftoken.Contains(t))
                        continue;
                    ftoken.Add(t);
                }
            }
        }

        private void Refreshtable()
        {
            // Only the row count changes here; cell text comes from tbl_PaintCell on redraw.
            tbl.RowCount = filtertok.Count;
            tbl.InvalidateTable();
        }

        private void FilterData()
        {
            filtertok = new List<int>();

            GetTokens();

            // Rows keep ftoken's order and include only positive tokens that have a DicVol entry;
            // DefaultSort then reorders them.
            var data = ftoken.Where(tok => tok > 0).Where(tok => DicVol.ContainsKey(tok)).GetEnumerator();

            while (data.MoveNext())
            {
                var t = data.Current;
                filtertok.Add(t);
            }

            DefaultSort();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            // After an exchange change, Process rebuilds DicVol for the new market first; the
            // index filter is then applied either way.
            if (isXchChg) Process();
            FilterData();
            Refreshtable();
            btnGo.Enabled = false;
        }

        private void cboIdx_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnGo.Enabled = true;

            siInd = cboIdx.SelectedIndex;
            selidxname = cboIdx.Text;

            cboIdx.Enabled = true;

            // Landing on the blank separator moves the selection up one, which re-enters this
            // handler with the entry above.
            if (siInd > 0 && string.IsNullOrWhiteSpace(selidxname))
                cboIdx.SelectedIndex = siInd - 1;
        }

        /// <summary>
        /// Getdata runs first so DicVol is current before filtering. The rows are then refiltered
        /// against the rebuilt DicVol and re-sorted.
        /// </summary>
        private void Process()
        {
            try
            {
                // Getdata runs first so DicVol is current before filtering.
                Getdata();
                if (isXchChg || DicVol != null)
                {
                    FilterData();
                }

                // An empty result leaves the grid unchanged and isXchChg still set.
                if (filtertok == null || filtertok.Count <= 0) return;

                DefaultSort();
                Refreshtable();
                isXchChg = false;
            }
            catch(Exception e)
            {
                Logs.Write(e);
            }
        }

        private void cboXcg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboXcg.SelectedIndex < 0) return;
            isXchChg = true;
            btnGo.Enabled = true;

            selxch = cboXcg.SelectedIndex;
            selxchName = cboXcg.Text;

            cboIdx.Enabled = true;

            if (selxch < UC.GetBrokerMktCount())
            {
                    // Market selected
                    mid = UC.GetMarketID(selxchName);
                    // An inactive market shows a notice and empties and disables the index list;
                    // mid keeps the inactive market's id.
                    if (!UC.IsActiveMarket(mid))
                    {
                        ConfirmBox.Show(Strings.Strings.Get("tip_nots") + selxchName + Strings.Strings.Get("tip_plse"));
                        cboIdx.Items.Clear();
                        cboIdx.Enabled = false;
                        return;
                    }
                    PopulateSectors(mid);
            }


            // Markets stop here; the appended entry lists watchlists, and selecting the first
            // raises cboIdx_SelectedIndexChanged.
            if (selxch < UC.GetBrokerMktCount()) return;

            mid = 0;

            cboIdx.Items.Clear();
            cboIdx.Items.AddRange(WL.WList.GetWL());
            if (cboIdx.Items.Count > 0)
                cboIdx.SelectedIndex = 0;
        }

        private void btnHis_Click(object sender, EventArgs e)
        {
            // Passes the last selected row's token as a string in an object array; tok is null
            // until a row has been selected.
            WorkSpace.Manager.Create("DataWin", new object[] { tok }, WindowsBound.Get("DataWin"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 holds the exchange combo, index combo, Go and History; row 1 holds PnlRpt across
        /// all four columns, into which TableCreation adds the grid.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new CTableLayoutPanel();
            btnGo = new Button();
            PnlRpt = new CPanel();
            cboIdx = new ComboBox();
            cboXcg = new ComboBox();
            btnHis = new Button();
            tableContainer.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // ToolBarContainer
            // 
            ToolBarContainer.Size = new Size(921, 24);
            // 
            // tableContainer
            // 
            tableContainer.Controls.Add(tableLayoutPanel1);
            tableContainer.Size = new Size(921, 302);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 71F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 174F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tableLayoutPanel1.Controls.Add(btnHis, 3, 0);
            tableLayoutPanel1.Controls.Add(btnGo, 2, 0);
            tableLayoutPanel1.Controls.Add(PnlRpt, 0, 1);
            tableLayoutPanel1.Controls.Add(cboIdx, 1, 0);
            tableLayoutPanel1.Controls.Add(cboXcg, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tableLayoutPanel1.Location = new Point(2, 2);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(917, 298);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // btnGo
            // 
            btnGo.Anchor = AnchorStyles.Left;
            btnGo.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnGo.Location = new Point(248, 1);
            btnGo.Margin = new Padding(3, 0, 0, 0);
            btnGo.Name = "btnGo";
            btnGo.Size = new Size(40, 22);
            btnGo.TabIndex = 3;
            btnGo.Text = "Go";
            btnGo.UseVisualStyleBackColor = true;
            btnGo.Click += btnGo_Click;
            // 
            // PnlRpt
            // 
            PnlRpt.BorderStyle = BorderStyle.FixedSingle;
            tableLayoutPanel1.SetColumnSpan(PnlRpt, 4);
            PnlRpt.Dock = DockStyle.Fill;
            PnlRpt.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            PnlRpt.Location = new Point(0, 25);
            PnlRpt.Margin = new Padding(0);
            PnlRpt.Name = "PnlRpt";
            PnlRpt.Size = new Size(917, 273);
            PnlRpt.TabIndex = 5;
            // 
            // cboIdx
            // 
            cboIdx.Anchor = AnchorStyles.Left;
            cboIdx.DropDownStyle = ComboBoxStyle.DropDownList;
            cboIdx.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cboIdx.FormattingEnabled = true;
            cboIdx.Location = new Point(71, 1);
            cboIdx.Margin = new Padding(0);
            cboIdx.Name = "cboIdx";
            cboIdx.Size = new Size(173, 22);
            cboIdx.TabIndex = 1;
            cboIdx.SelectedIndexChanged += cboIdx_SelectedIndexChanged;
            // 
            // cboXcg
            // 
            cboXcg.Anchor = AnchorStyles.Left;
            cboXcg.DropDownStyle = ComboBoxStyle.DropDownList;
            cboXcg.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cboXcg.FormattingEnabled = true;
            cboXcg.Location = new Point(0, 1);
            cboXcg.Margin = new Padding(0);
            cboXcg.Name = "cboXcg";
            cboXcg.Size = new Size(70, 22);
            cboXcg.TabIndex = 6;
            cboXcg.SelectedIndexChanged += cboXcg_SelectedIndexChanged;
            // 
            // btnHis
            // 
            btnHis.Anchor = AnchorStyles.Right;
            btnHis.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnHis.Location = new Point(853, 1);
            btnHis.Margin = new Padding(0);
            btnHis.Name = "btnHis";
            btnHis.Size = new Size(64, 23);
            btnHis.TabIndex = 8;
            btnHis.Text = "History";
            btnHis.UseVisualStyleBackColor = true;
            btnHis.Click += btnHis_Click;
            // 
            // Volume
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "Volume";
            Size = new Size(921, 326);
            tableContainer.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
