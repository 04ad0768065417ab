/*
 * Handles the trend scanner's exchange and index pickers, and the four result tables: bullish,
 * bearish, others (open interest) and all. Each table's list (_bullish, _bearish, _others,
 * _allitems) holds keys that TrendProcess turns into TrendData rows. Every table shows its list in
 * reverse order, so row 0 is the last list element. Selecting a row stores that list index,
 * publishes the token through EventManager, and the paint handlers use the stored index to
 * highlight the row. UpdateLtDateTime and UpdateOi share the _uCount throttle and re-run the
 * filter methods on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core;
using Symbols;
using System.Windows.Forms;
using Core.Table;
using Controls;

namespace Prog
{
    public partial class FrmTrendScanner : WndFrame
    {
        /// <summary>
        /// Refills cboIndices for the chosen exchange. At or below the watchlist entitlement the
        /// second combo only ever holds watchlists. Otherwise, positions below the broker market
        /// count are markets, and positions at or past it list watchlists; for example, with 3
        /// broker markets, position 3 lists watchlists.
        /// </summary>
        private void cboXch_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selXch = cboXch.SelectedIndex;
            _selXchName = cboXch.SelectedItem.ToString();
            // Cleared first so entries from the previous exchange never mix with the new ones.
            cboIndices.Items.Clear();
            // Up to this entitlement the exchange combo is hidden and the second combo lists
            // watchlists instead of indices.
            if (LoginManager.Entitlement <= FeatureMaster.UserDiamond)
            {
                cboXch.Visible = false;
                cboIndices.Visible = true;
                String[] wlList = WL.WList.GetWL();
                // With no watchlists the combo stays empty and no selection is made.
                if (wlList.Length != 0)
                {
                    cboIndices.Items.AddRange(wlList);
                    cboIndices.SelectedIndex = 0;
                    return;
                }
            }
            else
            {
                // _mid only changes for market positions, so a watchlist position keeps the
                // previous market id.
                if (_selXch < UC.GetBrokerMktCount())
                {
                    _mid = UC.GetBrokerMktID(_selXch);
                    // An inactive market leaves the combo empty, because the Clear above has
                    // already run.
                    if (UC.IsActiveMarket(_mid))
                    {
                        PopulateIndices();
                    }
                }
                if (_selXch >= UC.GetBrokerMktCount())
                {
                    cboIndices.Items.AddRange(WL.WList.GetWL());
                    if (cboIndices.Items.Count > 0)
                    {
                        cboIndices.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the index combo for market _mid in a fixed order. First come, only when plain
        /// indices exist, an EQ entry for the whole cash segment, then each index, then the NFO
        /// entry. Next comes an EQ entry for market 3, then an IList header and the sorted lists.
        /// Every entry except the market-3 EQ entry and the header is added only if its token list
        /// is non-null and holds at most FeatureMaster.TotalSymbol tokens. The method ends by
        /// picking a default entry.
        /// </summary>
        private void PopulateIndices()
        {
            if (cboIndices == null)
            {
                return;
            }
            cboIndices.Items.Clear();
            // Both lookups use the same market id and differ only in the symbol type asked for.
            String[] indices = SIMap.Indices(_mid, SType.INDEX);
            String[] indicesList = SIMap.Indices(_mid, SType.IList);
            if (indices != null && indices.Length > 0)
            {
                // The same size cap applies to the whole cash segment as to a single index.
                List<int> tokCash = Symbols.Symbols.CashTokens(_mid);
                if (tokCash != null)
                {
                    if (tokCash.Count <= FeatureMaster.TotalSymbol)
                    {
                        int idx = cboIndices.Items.Add(SearchWindowString.strEQ);
                    }
                }
                foreach (String i in indices)
                {
                    // tokCash is reused for each index's mapped tokens; a null result skips that
                    // index.
                    tokCash = SIMap.MappedTokensList(_mid, i);
                    if (tokCash != null)
                    {
                        if (tokCash.Count <= FeatureMaster.TotalSymbol)
                        {
                            int idx = cboIndices.Items.Add(i);
                        }
                    }
                }
                // The NFO entry sits after the indices; cboIndices_SelectedIndexChanged relies on
                // this when it steps the selection back from it.
                tokCash = Symbols.Symbols.CashInFO(_mid);
                if (tokCash != null)
                {
                    if (tokCash.Count <= FeatureMaster.TotalSymbol)
                    {
                        int idx = cboIndices.Items.Add(SearchWindowString.strNFO);
                    }
                }
            }

            // For market 3 the EQ entry depends only on FODerivative being non-null; no size cap
            // is applied.
            if (_mid == 3)
            {
                List<int> tokFo;
                tokFo = Symbols.Symbols.FODerivative(_mid);
                if (tokFo != null)
                {
                    int idx = cboIndices.Items.Add(SearchWindowString.strEQ);
                }
            }
            if (indicesList != null && indicesList.Length > 0)
            {
                // The list names are sorted in place, so they appear alphabetically after the
                // header.
                Array.Sort(indicesList);                
                    // The header is added only when more than one entry already exists; with zero
                    // or one earlier entry the lists follow without a header.
                    if(cboIndices.Items.Count > 1)
                {
                    int idx = cboIndices.Items.Add(SearchWindowString.strIList);
                }
                // Deferred query: MappedTokensList runs once per name only when the foreach below
                // enumerates validListLinq.
                var listMappedTokens = from index in indicesList
                                       select new { index = index, val32 = SIMap.MappedTokensList(_mid, index) };
                // Each list's token collection is read for its Count; names for which
                // MappedTokensList returns null are left out.
                var validListLinq = from a in listMappedTokens
                                    where a.val32 != null && a.val32.Count <= FeatureMaster.TotalSymbol
                                    select a.index;
                foreach (String i in validListLinq)
                {
                    int idx = cboIndices.Items.Add(i);
                }
            }
            // The default selection is chosen per market id.
            if (cboIndices.Items.Count > 0)
            {
                switch (_mid)
                {
                    case 1:
                        // IndexOf gives -1 when the entry is absent, which leaves the combo with
                        // no selection.
                        cboIndices.SelectedIndex = cboIndices.Items.IndexOf(SearchWindowString.strNifty50);
                        break;
                    case 2:
                        cboIndices.SelectedIndex = cboIndices.Items.IndexOf(SIndicesName.sBSE30);
                        break;
                    default:
                        // Any other market falls back to the first entry.
                        cboIndices.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Records the chosen entry. The NFO entry is treated as not selectable: choosing it moves
        /// the selection to the entry just above. Setting SelectedIndex raises this handler again,
        /// which then records that entry instead.
        /// </summary>
        private void cboIndices_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selInd = cboIndices.SelectedIndex;
            _selIndName = cboIndices.SelectedItem.ToString();
            if (StrLib.IsSame(_selIndName, SearchWindowString.strNFO))
            {
                cboIndices.SelectedIndex = _selInd - 1;
            }
        }

        /// <summary>
        /// Maps the visible row to a list index by reversing the row order. For example, with 5
        /// items row 0 maps to index 4 and row 4 maps to index 0. Out-of-range rows and an empty or
        /// null list are ignored.
        /// </summary>
        private void tblBullish_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || _bullish == null || _bullish.Count <= 0 || rowIndex >= _bullish.Count)
            {
                return;
            }
            // The list index, not the row, is stored, because tblBullish_PaintCell compares
            // against the list index when it highlights.
            _rowselectionbull = (_bullish.Count - 1) - rowIndex;
            var tsdataObj = TrendProcess.GetBullishData(_bullish[_rowselectionbull]);
            if (tsdataObj == null)
            {
                return;
            }
            int token = tsdataObj.token;
            // The token is pushed to the context menu, the table and the login state before the
            // events fire, so handlers of SearchSymbolSelected see it already stored.
            _cMenuSym.selectedToken = token;
            _tblBullish.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke(EventType.SearchSymbolSelected, token);
            // IndexWindowChange is raised only when _fireIndexChange is set; SearchSymbolSelected
            // is always raised.
            if (_fireIndexChange)
            {
                EventManager.Invoke(EventType.IndexWindowChange, token);
            }
        }

        /// <summary>
        /// Same mapping and notifications as the bullish handler, applied to _bearish and
        /// _rowselectionbear.
        /// </summary>
        private void tblBearish_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || _bearish == null || _bearish.Count <= 0 || rowIndex >= _bearish.Count)
            {
                return;
            }
            _rowselectionbear = (_bearish.Count - 1) - rowIndex;
            var tsdataObj = TrendProcess.GetBearishData(_bearish[_rowselectionbear]);
            if (tsdataObj == null)
            {
                return;
            }
            int token = tsdataObj.token;
            _cMenuSym.selectedToken = token;
            _tblBearish.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke(EventType.SearchSymbolSelected, token);
            if (_fireIndexChange)
            {
                EventManager.Invoke(EventType.IndexWindowChange, token);
            }
        }

        /// <summary>
        /// Runs only while the third tab (index 2) is shown; after that it works like the bullish
        /// handler, using _others and GetOIData.
        /// </summary>
        private void tblOthers_RowSelectionChanged(int rowIndex)
        {
            if (tabCtrlTS.SelectedIndex != 2)
            {
                return;
            }
            if (rowIndex < 0 || _others == null || _others.Count <= 0 || rowIndex >= _others.Count)
            {
                return;
            }
            _rowselectionOi = (_others.Count - 1) - rowIndex;
            var tsdataObj = TrendProcess.GetOIData(_others[_rowselectionOi]);
            if (tsdataObj == null)
            {
                return;
            }
            int token = tsdataObj.token;
            _cMenuSym.selectedToken = token;
            _tblOthers.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke(EventType.SearchSymbolSelected, token);
            if (_fireIndexChange)
            {
                EventManager.Invoke(EventType.IndexWindowChange, token);
            }
        }

        /// <summary>
        /// Runs only while the fourth tab (index 3) is shown, using _allitems and GetAllTrendData.
        /// </summary>
        private void tblAll_RowSelectionChanged(int rowIndex)
        {
            if (tabCtrlTS.SelectedIndex != 3)
            {
                return;
            }
            if (rowIndex < 0 || _allitems == null || _allitems.Count <= 0 || rowIndex >= _allitems.Count)
            {
                return;
            }
            _rowselectionall = (_allitems.Count - 1) - rowIndex;
            var tsdataObj = TrendProcess.GetAllTrendData(_allitems[_rowselectionall]);
            if (tsdataObj == null)
            {
                return;
            }
            int token = tsdataObj.token;
            _cMenuSym.selectedToken = token;
            _tblAll.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke(EventType.SearchSymbolSelected, token);
            if (_fireIndexChange)
            {
                EventManager.Invoke(EventType.IndexWindowChange, token);
            }
        }

        /// <summary>
        /// Uses the same reversed row mapping but leaves the stored selection unchanged; the token
        /// goes only to the context menu's DoubleClickEvent.
        /// </summary>
        private void tblBullish_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _bullish == null || _bullish.Count <= 0 || rowIndex >= _bullish.Count)
            {
                return;
            }
            var tsdataObj = TrendProcess.GetBullishData(_bullish[(_bullish.Count - 1) - rowIndex]);
            if (tsdataObj == null)
            {
                return;
            }
            int token = tsdataObj.token;
            _cMenuSym.DoubleClickEvent(token);
        }

        private void tblBearish_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _bearish == null || _bearish.Count <= 0 || rowIndex >= _bearish.Count)
            {
                return;
            }
            var tsdataObj = TrendProcess.GetBearishData(_bearish[(_bearish.Count - 1) - rowIndex]);
            if (tsdataObj == null)
            {
                return;
            }
            int token = tsdataObj.token;
            _cMenuSym.DoubleClickEvent(token);
        }

        private void tblOthers_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _others == null || _others.Count <= 0 || rowIndex >= _others.Count)
            {
                return;
            }
            var tsdataObj = TrendProcess.GetOIData(_others[(_others.Count - 1) - rowIndex]);
            if (tsdataObj == null)
            {
                return;
            }
            int token = tsdataObj.token;
            _cMenuSym.DoubleClickEvent(token);
        }

        private void tblAll_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _allitems == null || _allitems.Count <= 0 || rowIndex >= _allitems.Count)
            {
                return;
            }
            var tsdataObj = TrendProcess.GetAllTrendData(_allitems[(_allitems.Count - 1) - rowIndex]);
            if (tsdataObj == null)
            {
                return;
            }
            int token = tsdataObj.token;
            _cMenuSym.DoubleClickEvent(token);
        }

        /// <summary>
        /// Timer-style callback; obj is not read. _uCount moves from 0 to 1 on one call and resets
        /// on the next, so the filters run on every second call. The counter is shared with
        /// UpdateOi, so calls to both methods count together.
        /// </summary>
        private void UpdateLtDateTime(object obj)
        {
            if (_uCount != 1)
            {
                _uCount++;
            }
            else
            {
                // The reset happens before the CheckAssembly check, so an aborted pass still
                // restarts the two-call cycle.
                _uCount = 0;
                if (this.CheckAssembly())
                {
                    return;
                }
                // From a worker thread the filtering is posted to the UI thread without waiting.
                // The _is*ActiveMarket flags are read only when the posted delegate runs.
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        if (_isBullActiveMarket)
                        {
                            BullishFilterData();
                        }
                        if (_isBearActiveMarket)
                        {
                            BearishFilterData();
                        }
                        if (_isAllActiveMarket)
                        {
                            AllFilterData();
                        }
                    }));
                    return;
                }
                if (_isBullActiveMarket)
                {
                    BullishFilterData();
                }
                if (_isBearActiveMarket)
                {
                    BearishFilterData();
                }
                if (_isAllActiveMarket)
                {
                    AllFilterData();
                }
            }
        }

        /// <summary>
        /// Same throttle as UpdateLtDateTime, using the same _uCount; this one refreshes the others
        /// table and the all table.
        /// </summary>
        private void UpdateOi(object obj)
        {
            if (_uCount != 1)
            {
                _uCount++;
            }
            else
            {
                _uCount = 0;
                if (this.CheckAssembly())
                {
                    return;
                }
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        if (_isOtActiveMarket)
                        {
                            OthersFilterData();
                        }
                        if (_isAllActiveMarket)
                        {
                            AllFilterData();
                        }
                    }));
                    return;
                }
                if (_isOtActiveMarket)
                {
                    OthersFilterData();
                }
                if (_isAllActiveMarket)
                {
                    AllFilterData();
                }
            }
        }

        /// <summary>
        /// Fills one cell of any of the four result tables from a trend row: symbol, last price,
        /// change (down or up colour), open-interest change, value, the criterion met and the time
        /// it was met. Column ids are the texts the column sets (_col, _col1) were made with.
        /// </summary>
        private void CommonPaint(PaintCellArgs e, TrendData td)
        {
            string id = e.ID;
            string txt = "";
            // Column ids are compared with string-table texts; two different texts lead to the
            // symbol column, and two to the price column.
            if (id == Strings.Strings.Get(131) || id == Strings.Strings.Get(151))
            {
                txt = Symbols.Symbols.DisplayName(td.token);
            }
            else if (id == Strings.Strings.Get(118) || id == Strings.Strings.Get(159))
            {
                txt = td.ltPrice;
            }
            else if (id == Strings.Strings.Get(126))
            {
                txt = td.chgPer ?? "";
                // A minus sign anywhere in the change text colours it as down; any other non-empty
                // text is up, and empty text keeps the default colour.
                if (txt.Contains("-"))
                    e.TextColor = TableDefaults.ChangeDownColor;
                else if (txt.Length > 0)
                    e.TextColor = TableDefaults.ChangeUpColor;
            }
            else if (id == Strings.Strings.Get(362))
            {
                txt = td.oichgPer;
            }
            else if (id == Strings.Strings.Get(133))
            {
                // Group separators and at most two decimals; for example, 1234567.891 shows as
                // "1,234,567.89" and 1000 as "1,000".
                txt = td.totalvalue.ToString("#,##0.##");
            }
            else if (id == Strings.Strings.Get(397))
            {
                // Criteria without a text of their own in _trend show none.
                txt = td.con >= 0 && td.con < _trend.Length ? _trend[td.con] : "";
            }
            else if (id == Strings.Strings.Get(127))
            {
                txt = td.time;
            }
            // A column id that matches none of the cases gets an empty cell.
            e.CellValue = txt;
        }

        /// <summary>
        /// Paints one bullish cell after mapping the row to a list index the same way as the
        /// selection handler.
        /// </summary>
        private void tblBullish_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || _bullish == null || _bullish.Count <= 0 || e.Row >= _bullish.Count)
            {
                return;
            }
            int index = (_bullish.Count - 1) - e.Row;
            int count = TrendProcess.GetBullishCount();
            // When TrendProcess now reports fewer bullish entries than _bullish holds, the list is
            // emptied and the table redrawn instead of painting this cell. Only the bullish table
            // makes this check.
            if (count < _bullish.Count)
            {
                _bullish.Clear();
                tbBullish.Refresh();
                return;
            }
            // Reached only when the Clear above has not run, so index still matches the list's
            // count.
            var tsdataObj = TrendProcess.GetBullishData(_bullish[index]);
            if (tsdataObj == null)
            {
                return;
            }
            // The highlight follows the list index stored by tblBullish_RowSelectionChanged, so it
            // stays on the same item while rows shift.
            e.Selected = _rowselectionbull == index;
            CommonPaint(e, tsdataObj);
        }

        /// <summary>
        /// Same reversed mapping and highlight as the bullish painter, without the count check.
        /// </summary>
        private void tblBearish_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || _bearish == null || _bearish.Count <= 0 || e.Row >= _bearish.Count)
            {
                return;
            }
            int index = (_bearish.Count - 1) - e.Row;
            var tsdataObj = TrendProcess.GetBearishData(_bearish[index]);
            if (tsdataObj == null)
            {
                return;
            }
            e.Selected = _rowselectionbear == index;
            CommonPaint(e, tsdataObj);
        }

        /// <summary>
        /// Paints the others table from GetOIData, highlighting against _rowselectionOi.
        /// </summary>
        private void tblOthers_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || _others == null || _others.Count <= 0 || e.Row >= _others.Count)
            {
                return;
            }
            int index = (_others.Count - 1) - e.Row;
            var tsdataObj = TrendProcess.GetOIData(_others[index]);
            if (tsdataObj == null)
            {
                return;
            }
            e.Selected = _rowselectionOi == index;
            CommonPaint(e, tsdataObj);
        }

        /// <summary>
        /// Paints the all table from GetAllTrendData, highlighting against _rowselectionall.
        /// </summary>
        private void tblAll_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || _allitems == null || _allitems.Count <= 0 || e.Row >= _allitems.Count)
            {
                return;
            }
            int index = (_allitems.Count - 1) - e.Row;
            var tsdataObj = TrendProcess.GetAllTrendData(_allitems[index]);
            if (tsdataObj == null)
            {
                return;
            }
            e.Selected = _rowselectionall == index;
            CommonPaint(e, tsdataObj);
        }
    }
}
