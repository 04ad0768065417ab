/*
 * Drives the "others" part of the trend scanner and several of its input controls. OthersData
 * picks a token source from the exchange and index selections and hands it to LoadOtTokenList,
 * which fills _wlOtToks. LoadUniqueSymbolList reads the bullish, bearish or OI results of the
 * selected tab into the shared UniToks list for the add-to-watchlist flow. Checkbox handlers
 * switch their matching inputs on and off. The support and resistance period combos set _selResprd
 * and _selSupPrd. _nonNumber carries a decision from the OI text box's KeyDown handler to its
 * KeyPress handler.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppLogs;
using Charting.Graph;
using Controls;
using Core;
using Core.Table;
using Strings;
using Symbols;
using WL;
using Keys = System.Windows.Forms.Keys;
#endregion

namespace Prog
{
    public partial class FrmTrendScanner : WndFrame
    {
        #region EVENTS

        /// <summary>
        /// Teardown unsubscribes the three handlers so EventManager stops calling into this form.
        /// It then passes the four table managers to TableManagers under their ids and calls
        /// TrendProcess.saveinfo, all before the base handler runs.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(EventNames.UpdateLT, UpdateLtDateTime);
            EventManager.Remove(EventNames.TradingStatus, MarketOpen);
            EventManager.Remove(EventNames.PRE_OiExecuted, UpdateOi);

            TableManagers.Set(TableIds.TS_Bearish, _tmBear);
            TableManagers.Set(TableIds.TS_Bullish, _tmBull);
            TableManagers.Set(TableIds.TS_Others, _tmOther);
            TableManagers.Set(TableIds.TS_All, _tmAll);

            TrendProcess.saveinfo();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Refreshes by reusing the tab-change handler with null sender and args, so that handler
        /// must not rely on either argument.
        /// </summary>
        private void MarketOpen(object obj)
        {
            tabCtrlTS_SelectedIndexChanged(null, null);
        }
        #endregion EVENTS
      
      
        #region FUTURES & OPTION

        /// <summary>
        /// Returns true only when the token has a scan entry and the flag for this code already
        /// holds the code. Code 11 reads OIAbove and 12 reads OIBelow. Any other code is compared
        /// against the -2 sentinel. Example: if OIAbove is 11, (token, 11) gives true, while
        /// (token, 12) depends on OIBelow.
        /// </summary>
        private bool CheckOthersSingleevent(int token, int code)
        {
            TrendScannerSingleEvent trendScannerSingleEvent;
            if (!_otherScanData.TryGetValue(token, out trendScannerSingleEvent)) return false;
            int inttret = -2;
            switch (code)
            {
                case 11:
                    inttret = trendScannerSingleEvent.OIAbove;
                    break;
                case 12:
                    inttret = trendScannerSingleEvent.OIBelow;
                    break;


            }

            return (inttret == code);
        }

        /// <summary>
        /// Sets the flag that CheckOthersSingleevent(token, code) tests, so the pair records and
        /// queries one OI event per token. Unknown tokens and codes other than 11 or 12 change
        /// nothing, and no new entry is created.
        /// </summary>
        private void AddOthersSingleScandata(int token, int code)
        {
            TrendScannerSingleEvent trendScannerSingleEvent;
            if (!_otherScanData.TryGetValue(token, out trendScannerSingleEvent)) return;
            switch (code)
            {
                case 11:
                    trendScannerSingleEvent.OIAbove = 11;
                    break;
                case 12:
                    trendScannerSingleEvent.OIBelow = 12;
                    break;


            }

        }
        #endregion FUTURES & OPTION


       

        #region DATA

        /// <summary>
        /// Picks the token source for the others table; every taken branch returns
        /// LoadOtTokenList's result. An exchange index below the broker market count selects market
        /// data. A selection at or above that count, or a disabled exchange combo, means the name
        /// is a watchlist name. Any exception is logged and reported as false.
        /// </summary>
        private bool OthersData()
        {
            try
            {
                List<int> filteredTokens;
                if (cboXch.Enabled)
                {
                    if (_otSelXch < UC.GetBrokerMktCount())
                    {
                        // Cash is matched only at index position 0. Elsewhere a Cash name falls
                        // through to the FNO test and then to the index mapping.
                        if (_otSelInd == 0)
                        {
                            if (_otSelIndName.Equals(Strings.Strings.Get(StIdx.Cash)))
                            {                                //Cash
                                filteredTokens = Symbols.Symbols.CashTokens(_midOt);
                                return LoadOtTokenList(filteredTokens);
                            }
                        }
                        if (_otSelIndName.Equals(Strings.Strings.Get(StIdx.FNO)))
                        {                            //FNO
                            filteredTokens = Symbols.Symbols.CashInFO(_midOt);
                            return LoadOtTokenList(filteredTokens);
                        }
                        // Any other name is treated as an index and resolved through SIMap for the
                        // selected market.
                        filteredTokens = SIMap.MappedTokensList(_midOt, _otSelIndName);    // Index
                        return LoadOtTokenList(filteredTokens);
                    }
                    if (_otSelXch >= UC.GetBrokerMktCount())
                    {                         //Watchlist
                        filteredTokens = WList.GetWLItems(_otSelIndName);
                        return LoadOtTokenList(filteredTokens);
                    }
                }
                else
                {                          //Watchlist
                    filteredTokens = WList.GetWLItems(_otSelIndName);
                    return LoadOtTokenList(filteredTokens);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// Replaces _wlOtToks with the given tokens and returns whether the list was accepted. On
        /// success the table row count is not changed here.
        /// </summary>
        private bool LoadOtTokenList(List<int> t)
        {

            // A null list empties both the token list and the table, then repaints it.
            if (t == null)
            {
                _wlOtToks.Clear();
                _tblOthers.RowCount = 0;
                _tblOthers.InvalidateTable();
                return false;
            }
            // A list larger than FeatureMaster.TotalSymbol is rejected the same way. Only on
            // exchange 0 is the previous index selection restored and the apply handler re-run.
            // Example: with a limit of 500, a 650-token index on exchange 0 empties the table and
            // reverts the combo to _oldotSelInd.
            if (t.Count > FeatureMaster.TotalSymbol)
            {
                _wlOtToks.Clear();
                _tblOthers.RowCount = 0;
                _tblOthers.InvalidateTable();
                if (_otSelXch != 0)
                {
                    return false;
                }
                cboIndices.SelectedIndex = _oldotSelInd;
                btnApply_Click(null, null);
                return false;
            }
            // Clearing and adding element by element keeps the same list instance. Duplicates in
            // the input are copied as they are.
            _wlOtToks.Clear();
            foreach (int tt in t)
            {
                _wlOtToks.Add(tt);
            }

            return true;
        }

        #region Save List

        /// <summary>
        /// Collects tokens before the dialog opens. When the active tab has no results, the message
        /// box appears first and the dialog still opens with an empty list.
        /// </summary>
        private void btnAddtoWatchlist_Click(object sender, EventArgs e)
        {
            List<int> tokens = LoadUniqueSymbolList();

            var diag = new SelectWatchListDialog(true);
            if (diag.ShowDialog() == DialogResult.OK)
            {
                string wlName = diag.SelectedWLName;
                // An empty name closes the flow without opening the symbol selection.
                if (wlName == "")
                    return;

                var m = new SymbolsSelection(tokens, wlName);
                DialogResult r = m.ShowDialog();    // no need to know the result
            }

        }
        #endregion

        #endregion Data


        #region DATA LOADING


        /// <summary>
        /// Fills and returns the shared UniToks instance, so a list returned earlier is emptied by
        /// the next call. Tab 0 reads bullish results, 1 bearish and 2 OI. A count of zero or less
        /// shows a message and returns the empty list.
        /// </summary>
        private List<int> LoadUniqueSymbolList()
        {
            UniToks.Clear();
            int symcount;

            if (tabCtrlTS != null && (tabCtrlTS.SelectedIndex == 0))
            {
                symcount = TrendProcess.GetBullishCount();
                if (symcount <= 0)
                {
                    DialogResult e = ConfirmBox.Show(Strings.Strings.Get(StIdx.NoSymbolsAdd));
                    return UniToks;
                }
                // The loop runs to the TrendProcess count, but the bounds check limits it to
                // entries in _bullish. The index walks _bullish from its last key to its first.
                // Example: with keys [a, b, c] and a count of 5, it visits c, b, a and skips i = 3
                // and 4.
                for (int i = 0; i < symcount; i++)
                {
                    if (_bullish.Count > 0)
                    {
                        if (i < _bullish.Count)
                        {
                            var scnrData = TrendProcess.GetBullishData(_bullish[_bullish.Count - 1 - i]);
                            if (scnrData != null)
                            {
                                // The Contains check drops tokens already collected, keeping
                                // first-seen order from the newest entry backwards.
                                if (!UniToks.Contains(scnrData.token))
                                {
                                    UniToks.Add(scnrData.token);
                                }
                            }
                        }
                    }
                }
            }
            if (tabCtrlTS != null && (tabCtrlTS.SelectedIndex == 1))
            {
                symcount = TrendProcess.GetBearishCount();
                if (symcount <= 0)
                {
                    DialogResult e = ConfirmBox.Show(Strings.Strings.Get(StIdx.NoSymbolsAdd));
                    return UniToks;
                }
                for (int i = 0; i < symcount; i++)
                {
                    if (_bearish.Count > 0)
                    {
                        if (i < _bearish.Count)
                        {
                            // Same newest-first, bounded walk as the bullish tab, over _bearish.
                            var scnrData = TrendProcess.GetBearishData(_bearish[_bearish.Count - 1 - i]);
                            if (scnrData != null)
                            {
                                if (!UniToks.Contains(scnrData.token))
                                {
                                    UniToks.Add(scnrData.token);
                                }
                            }
                        }
                    }
                }
            }
            if (tabCtrlTS != null && (tabCtrlTS.SelectedIndex == 2))
            {
                symcount = TrendProcess.GetOICount();
                if (symcount <= 0)
                {
                    DialogResult e = ConfirmBox.Show(Strings.Strings.Get(StIdx.NoSymbolsAdd));
                    return UniToks;
                }
                for (int i = 0; i < symcount; i++)
                {
                    if (_others.Count > 0)
                    {
                        if (i < _others.Count)
                        {
                            // Same walk over _others, with the data read through GetOIData.
                            var scnrData = TrendProcess.GetOIData(_others[_others.Count - 1 - i]);
                            if (scnrData != null)
                            {
                                if (!UniToks.Contains(scnrData.token))
                                {
                                    UniToks.Add(scnrData.token);
                                }
                            }
                        }
                    }
                }
            }
            return UniToks;
        }



        #endregion DATA LOADING


        /// <summary>
        /// Raises the tab's click event before creating its list window at the scanner's stored
        /// window bounds. Any other tab index does nothing.
        /// </summary>
        private void btnSymList_Click(object sender, EventArgs e)
        {

            if (tabCtrlTS == null)
                return;

            switch (tabCtrlTS.SelectedIndex)
            {
                case 0:
                    EventManager.Invoke(EventNames.ClickBullish, null);
                    WorkSpace.Manager.Create(TrendWindow.BullishId, null, WindowsBound.Get(Wnds.TScanner));
                    break;
                case 1:
                    EventManager.Invoke(EventNames.ClickBearish, null);
                    WorkSpace.Manager.Create(TrendWindow.BearishId, null, WindowsBound.Get(Wnds.TScanner));
                    break;
                case 2:
                    EventManager.Invoke(EventNames.ClickOthers, null);
                    WorkSpace.Manager.Create(TrendWindow.OthersId, null, WindowsBound.Get(Wnds.TScanner));
                    break;
            }

        }

        #region Ind Change Events

        /// <summary>
        /// Each of these checkbox handlers ties a single input's Enabled state to its checkbox.
        /// </summary>
        private void chkOpenHigh_CheckedChanged(object sender, EventArgs e)
        {
            txtOGUP.Enabled = chkOpenHigh.Checked;
        }
        private void chkPDayFPHigh_CheckedChanged(object sender, EventArgs e)
        {
            txtRCAbovePDayClose.Enabled = chkPDayFPHigh.Checked;
        }
        private void chkGreaterper_CheckedChanged(object sender, EventArgs e)
        {
            txtOIHigh.Enabled = chkGreaterper.Checked;
        }
        private void chkLowper_CheckedChanged(object sender, EventArgs e)
        {
            txtOILow.Enabled = chkLowper.Checked;
        }
        /// <summary>
        /// The moving-average price and day count are enabled and disabled together.
        /// </summary>
        private void chkBullMA_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBullMA.Checked)
            {
                txtBullPrice.Enabled = true;
                cboBullDays.Enabled = true;
            }
            else
            {
                txtBullPrice.Enabled = false;
                cboBullDays.Enabled = false;
            }
        }
        private void chkOpenLow_CheckedChanged(object sender, EventArgs e)
        {
            txtOGDown.Enabled = chkOpenLow.Checked;
        }

        private void chkPDayFPLow_CheckedChanged(object sender, EventArgs e)
        {
            txtRCBelowPDClose.Enabled = chkPDayFPLow.Checked;
        }
        private void chkBearMA_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBearMA.Checked)
            {
                txtBearPrice.Enabled = true;
                cboBeardays.Enabled = true;
            }
            else
            {
                txtBearPrice.Enabled = false;
                cboBeardays.Enabled = false;
            }
        }
        /// <summary>
        /// Sets _nonNumber for any key outside the listed digit ranges that is neither Backspace
        /// nor one of the four listed key values. KeyDown fires before KeyPress for the same key,
        /// so the KeyPress handler reads a flag set for the current key. The event is then
        /// forwarded to the form's own key-down handling.
        /// </summary>
        private void txtOIHigh_KeyDown(object sender, KeyEventArgs e)
        {
            _nonNumber = false;
            if ((e.KeyValue < 48 || e.KeyValue > 57))
            {
                if ((e.KeyValue < 96 || e.KeyValue > 105))
                {
                    if (e.KeyCode != System.Windows.Forms.Keys.Back)
                    {
                        if (e.KeyValue != 190 && e.KeyValue != 189 && e.KeyValue != 110 && e.KeyValue != 109)
                        {
                            _nonNumber = true;
                        }
                    }
                }
            }

            base.OnKeyDown(e);
        }

        private void txtOIHigh_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Underscore is suppressed whatever the flag says.
            if (e.KeyChar == '_')
            {
                e.Handled = true;
            }
            // A key flagged in KeyDown has its character suppressed, so it never reaches the text
            // box.
            if (_nonNumber)
            {
                e.Handled = true;

            }
            if ((e.KeyChar == '.'))
            {
                if (e.KeyChar == '-')
                {
                    if (txtOIHigh.Text.IndexOf(Strings.Strings.Get(StIdx.Dot)) == -1)
                    {
                        if (txtOIHigh.Text.IndexOf(Strings.Strings.Get(StIdx.Minus)) == -1)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            base.OnKeyPress(e);
        }
        #endregion Ind Change Events

        #region Support And resistance

        
        /// <summary>
        /// Period and level selections are enabled only while their checkbox is checked.
        /// </summary>
        private void chkResLevel_CheckedChanged(object sender, EventArgs e)
        {
            cboResPrd.Enabled = chkResLevel.Checked;
            cboResLevel.Enabled = chkResLevel.Checked;
        }

        private void chkSupLevel_CheckedChanged(object sender, EventArgs e)
        {
            cboSupPrd.Enabled = chkSupLevel.Checked;
            cboSuplevel.Enabled = chkSupLevel.Checked;
        }

        /// <summary>
        /// Maps the combo position to a period letter: 0 gives D, 1 gives W and 2 gives M. Any
        /// other index, such as -1 after the selection is cleared, keeps the previous letter.
        /// </summary>
        private void cboResPrd_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboResPrd.SelectedIndex)
            {
                case 0:
                    _selResprd = 'D';
                    break;
                case 1:
                    _selResprd = 'W';
                    break;
                case 2:
                    _selResprd = 'M';
                    break;
            }
        }

        /// <summary>
        /// Same mapping for the support period, stored in _selSupPrd.
        /// </summary>
        private void cboSupPrd_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboSupPrd.SelectedIndex)
            {
                case 0:
                    _selSupPrd = 'D';
                    break;
                case 1:
                    _selSupPrd = 'W';
                    break;
                case 2:
                    _selSupPrd = 'M';
                    break;
            }
        }

        #endregion
    }
}
