/*
 * Applies the trend scanner's filter settings: it collects the bullish conditions from the form,
 * publishes them to TrendProcess, reloads the bullish token list, and merges the shared trend
 * store into the combined table. Each condition field holds its code (1 to 18) when enabled and -1
 * when disabled. These codes match the fields that CheckAllSingleEvent and AddAllSingleEvent map
 * them to. In single-event mode a token and condition pair is checked against its per-token record
 * before it is added, and marked afterwards, so a pair already marked is skipped. btnApply_Click
 * picks which of these paths runs from the selected tab, then raises the matching filter events.
 */
namespace Prog
{
    using AppLogs;
    using Charting.ChartData;
    using Core;
    using Core.Table;
    using Strings;
    using Symbols;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WL;

    public partial class FrmTrendScanner : WndFrame
    {
        /// <summary>
        /// Collapses the bull, bear and other condition panels to one row while hidden, and mirrors
        /// the checkbox into TrendProcess.Hide straight away.
        /// </summary>
        private void chkHide_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkHide.Checked)
            {
                this.tblLayPnlBullCond.RowCount = this.tblLayPnlBearCond.RowCount = this.tblLayPnlOTcond.RowCount = 1;
            }
            else
            {
                // Unchecking sets fixed row counts: 46 for the bull and bear panels and 27 for the
                // other panel.
                this.tblLayPnlBearCond.RowCount = this.tblLayPnlBullCond.RowCount = 0x2e;
                this.tblLayPnlOTcond.RowCount = 0x1b;
            }
            TrendProcess.Hide = this.chkHide.Checked;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.tabCtrlTS != null)
            {
                // Tabs 0 to 2 apply one group and raise that group's filter event. Any index
                // outside 0 to 3 does nothing.
                switch (this.tabCtrlTS.SelectedIndex)
                {
                    case 0:
                        this.BullApply();
                        EventManager.Invoke("FilterBullTS", null);
                        break;

                    case 1:
                        this.BtnBear();
                        EventManager.Invoke("FilterBearTS", null);
                        break;

                    case 2:
                        this.BtnOthers();
                        EventManager.Invoke("FilterOthersTS", null);
                        break;

                    case 3:
                        // The combined tab only re-merges the store here, but it raises all three
                        // events so every group's view refreshes.
                        this.AllFilterData();
                        EventManager.Invoke("FilterBullTS", null);
                        EventManager.Invoke("FilterBearTS", null);
                        EventManager.Invoke("FilterOthersTS", null);
                        break;
                }
            }
        }

        /// <summary>
        /// Merges the shared trend store into _allitems a step at a time. _allCount records how
        /// many store entries were already examined, so each call reads only the entries added
        /// since the last one. Exceptions are logged and not rethrown.
        /// </summary>
        private void AllFilterData()
        {
            try
            {
                // With no membership dictionary, no entry can be tested, so nothing is merged and
                // _allCount is left unchanged.
                if (this._wlAllTokDictionary == null)
                {
                    return;
                }
                int allTrendCount = TrendProcess.GetAllTrendCount();
                // An empty trend store clears the table, the combined list and _allCount, so a
                // store that later refills from zero is merged again from its first entry.
                if (allTrendCount == 0)
                {
                    this._allitems.Clear();
                    this._allCount = 0;
                    this._tblAll.RowCount = 0;
                    this._tblAll.InvalidateTable();
                }
                // If the store shrank but is not empty, the loop below does not run and only the
                // table row count is reset and redrawn.
                if (allTrendCount != this._allCount)
                {
                    // Resumes at the first entry not yet examined. For example, with _allCount 5
                    // and a store count of 8, entries 5, 6 and 7 are read.
                    int allCount = this._allCount;
                    while (allCount < allTrendCount)
                    {
                        TrendData allTrendData = TrendProcess.GetAllTrendData(allCount);
                        // Null entries and entries with a token of 0 or less still advance both
                        // counters, so they are never read again.
                        if ((allTrendData != null) && (allTrendData.token > 0))
                        {
                            string str = Symbols.SType(allTrendData.token);
                            string str2 = Symbols.MarketName(allTrendData.token);
                            bool listed;
                            // OPTIDX entries whose code is _oih or _oil are tested against group
                            // 3. All other entries go through the parity test below.
                            if ((Symbols.Series(allTrendData.token) == "OPTIDX") && ((allTrendData.con == this._oih) || (allTrendData.con == this._oil)))
                            {
                                int token = Convert.ToInt32(Symbols.UnderLyingToken(allTrendData.token));
                                if (!this._wlAllTokDictionary.ContainsKey(3))
                                {
                                    // If the dictionary has no group 3, every such option entry is
                                    // accepted.
                                    listed = true;
                                }
                                else if ((str2 == this._selXchName) && (str != "OPTIDXF"))
                                {
                                    // Entries from the selected exchange are accepted without a
                                    // group 3 lookup, unless their SType is OPTIDXF.
                                    listed = true;
                                }
                                else
                                {
                                    // The entry passes if group 3 holds either its underlying
                                    // token or its own token.
                                    listed = this._wlAllTokDictionary[3].ContainsKey(token) || this._wlAllTokDictionary[3].ContainsKey(allTrendData.token);
                                }
                            }
                            else
                            {
                                // Odd codes are checked against group 1 and even codes against
                                // group 2. For example, code 9 uses group 1 and code 10 uses group
                                // 2. A missing group accepts every token.
                                int group = ((allTrendData.con % 2) == 0) ? 2 : 1;
                                listed = !this._wlAllTokDictionary.ContainsKey(group) || this._wlAllTokDictionary[group].ContainsKey(allTrendData.token);
                            }
                            // In single-event mode, a token whose record already holds this code
                            // is dropped here, before it is added again.
                            if (listed && !(this._firstsingleevent && this.CheckAllSingleEvent(allTrendData.token, allTrendData.con)))
                            {
                                // Only codes that match a currently enabled condition field are
                                // kept.
                                if ((allTrendData.con == this._oh) || (allTrendData.con == this._rch) || (allTrendData.con == this._fph) || (allTrendData.con == this._maBull) || (allTrendData.con == this._resBullD) || (allTrendData.con == this._bualtpao) || (allTrendData.con == this._resBullW) || (allTrendData.con == this._resBullM) || (allTrendData.con == this._ol) || (allTrendData.con == this._rcl) || (allTrendData.con == this._fpl) || (allTrendData.con == this._maBear) || (allTrendData.con == this._supBearD) || (allTrendData.con == this._bebltpao) || (allTrendData.con == this._supBearW) || (allTrendData.con == this._supBearM) || (allTrendData.con == this._oih) || (allTrendData.con == this._oil))
                                {
                                    if (this._firstsingleevent)
                                    {
                                        this.AddAllSingleEvent(allTrendData.token, allTrendData.con);
                                    }
                                    // Stores the store index, not the token, so the table maps
                                    // each row back to a trend store entry.
                                    this._allitems.Add(allCount);
                                }
                            }
                        }
                        // If an exception stops the loop, _allCount stops at the entry that threw.
                        // The next call reads that entry again.
                        allCount++;
                        this._allCount++;
                    }
                    // The row count follows the matched list, not the number of store entries
                    // read.
                    this._tblAll.RowCount = this._allitems.Count;
                    this._tblAll.InvalidateTable();
                }
            }
            catch (Exception exception)
            {
                Logs.Write(exception);
            }
        }

        /// <summary>
        /// Looks up the token's single-event record and reports whether the field for this code
        /// already holds the code itself. A token with no record returns false.
        /// </summary>
        private bool CheckAllSingleEvent(int token, int code)
        {
            TrendScannerSingleEvent event2; if (!this._allScanData.TryGetValue(token, out event2))
            {
                return false;
            }
            // A code outside 1 to 18 matches no case and is compared against -1.
            int num = -1;
            switch (code)
            {
                case 1:
                    num = event2.BullOpenGapUp;
                    break;

                case 2:
                    num = event2.BearOpenGapDown;
                    break;

                case 3:
                    num = event2.BullPDHigh;
                    break;

                case 4:
                    num = event2.BearPDLow;
                    break;

                case 5:
                    num = event2.BullAbovePDClose;
                    break;

                case 6:
                    num = event2.BearBelowPDClose;
                    break;

                case 7:
                    num = event2.BullTradeAboveDMA;
                    break;

                case 8:
                    num = event2.BearTradeBelowDMA;
                    break;

                case 9:
                    num = event2.BullResLevelDaily;
                    break;

                case 10:
                    num = event2.BearSupLevelDaily;
                    break;

                case 11:
                    num = event2.OIAbove;
                    break;

                case 12:
                    num = event2.OIBelow;
                    break;

                case 13:
                    num = event2.BullAboveAverage;
                    break;

                case 14:
                    num = event2.BearBelowAverage;
                    break;

                case 15:
                    num = event2.BullResLevelweekly;
                    break;

                case 0x10:
                    num = event2.BearSupLevelweekly;
                    break;

                case 0x11:
                    num = event2.BullResLevelMontly;
                    break;

                case 0x12:
                    num = event2.BearSupLevelMontly;
                    break;
            }
            // For example, code 9 reads BullResLevelDaily. The result is true only once that field
            // is 9, as AddAllSingleEvent writes it.
            return (num == code);
        }

        /// <summary>
        /// Writes the code into the record field for that code, which is the value
        /// CheckAllSingleEvent compares against. A token with no record, or a code outside 1 to 18,
        /// changes nothing.
        /// </summary>
        private void AddAllSingleEvent(int token, int code)
        {
            TrendScannerSingleEvent event2; if (!this._allScanData.TryGetValue(token, out event2))
            {
                return;
            }
            switch (code)
            {
                case 1:
                    event2.BullOpenGapUp = 1;
                    return;

                case 2:
                    event2.BearOpenGapDown = 2;
                    return;

                case 3:
                    event2.BullPDHigh = 3;
                    return;

                case 4:
                    event2.BearPDLow = 4;
                    return;

                case 5:
                    event2.BullAbovePDClose = 5;
                    return;

                case 6:
                    event2.BearBelowPDClose = 6;
                    return;

                case 7:
                    event2.BullTradeAboveDMA = 7;
                    return;

                case 8:
                    event2.BearTradeBelowDMA = 8;
                    return;

                case 9:
                    event2.BullResLevelDaily = 9;
                    return;

                case 10:
                    event2.BearSupLevelDaily = 10;
                    return;

                case 11:
                    event2.OIAbove = 11;
                    return;

                case 12:
                    event2.OIBelow = 12;
                    return;

                case 13:
                    event2.BullAboveAverage = 13;
                    return;

                case 14:
                    event2.BearBelowAverage = 14;
                    return;

                case 15:
                    event2.BullResLevelweekly = 15;
                    return;

                case 0x10:
                    event2.BearSupLevelweekly = 0x10;
                    return;

                case 0x11:
                    event2.BullResLevelMontly = 0x11;
                    return;

                case 0x12:
                    event2.BearSupLevelMontly = 0x12;
                    return;
            }
        }

        /// <summary>
        /// Validates the bullish inputs, sets each condition code or -1, copies the settings to
        /// TrendProcess, resets the bullish results, reloads tokens and refilters.
        /// </summary>
        private void BullApply()
        {
            this.epBullish.Clear();
            // High entitlements on a broker market first check that the market is active. Lower
            // entitlements, and indexes at or past the active market count, take the selection
            // without that check.
            if ((LoginManager.Entitlement > FeatureMaster.UserDiamond) && (this._selXch < UC.GetBrokerMktCount()))
            {
                int marketID = UC.GetMarketID(this._selXchName);
                // An inactive market empties the bullish table and stops before any condition or
                // TrendProcess setting changes.
                if (!UC.IsActiveMarket(marketID))
                {
                    this._isBullActiveMarket = false;
                    this._tblBullish.RowCount = 0;
                    DialogResult result = ConfirmBox.Show(Strings.Get(0x2b06) + "\r\n\r\n" + this._selXchName + "\r\n\r\n" + Strings.Get(0x2b4b));
                    return;
                }
                this._midBull = UC.GetBrokerMktID(this._selXch);
                this._bullSelXch = this._selXch;
                this._bullSelInd = this._selInd;
                this._bullSelIndName = this._selIndName;
                this._isBullActiveMarket = true;
            }
            else if ((LoginManager.Entitlement <= FeatureMaster.UserDiamond) || (this._selXch >= UC.GetActiveMktCount()))
            {
                // Same selection copy as above, without the active market check.
                this._midBull = UC.GetBrokerMktID(this._selXch);
                this._bullSelXch = this._selXch;
                this._bullSelInd = this._selInd;
                this._bullSelIndName = this._selIndName;
                this._isBullActiveMarket = true;
            }
            else
            {
                // Reached only with a high entitlement and an index at or past the broker count
                // but below the active count. The previous bull selection fields are left as they
                // were.
                this._midBull = 0;
            }
            if (this.chkOpenHigh.Checked)
            {
                // An empty box or a negative price marks the field and returns. Codes and
                // TrendProcess values set by earlier steps stay changed, and no reload runs.
                if (!(this.txtOGUP.Text != "") || (this.txtOGUP.Price < 0.0))
                {
                    this.epBullish.SetError(this.txtOGUP, Strings.Get(0x2fee));
                    return;
                }
                TrendProcess.BUGapUp = this.txtOGUP.Price;
                this._oh = 1;
            }
            else
            {
                this._oh = -1;
            }
            // Codes 3 and 13 match BullPDHigh and BullAboveAverage in the single-event mapping.
            this._rch = this.chkRCPDHigh.Checked ? 3 : -1;
            this._bualtpao = this.chkLtpAopavg.Checked ? 13 : -1;
            if (this.chkPDayFPHigh.Checked)
            {
                if (!(this.txtRCAbovePDayClose.Text != "") || (this.txtRCAbovePDayClose.Price < 0.0))
                {
                    this.epBullish.SetError(this.txtRCAbovePDayClose, Strings.Get(0x2fee));
                    return;
                }
                TrendProcess.BURCPClose = this.txtRCAbovePDayClose.Price;
                this._fph = 5;
            }
            else
            {
                this._fph = -1;
            }
            if (this.chkBullMA.Checked)
            {
                if (!(this.txtBullPrice.Text != "") || (this.txtBullPrice.Price < 0.0))
                {
                    this.epBullish.SetError(this.txtBullPrice, Strings.Get(0x2fee));
                    return;
                }
                TrendProcess.BUMAPrice = this.txtBullPrice.Price;
                // The chosen day list index is converted directly into TrendProcess.BUMADay.
                Validators.DaySelect(this.cboBullDays.SelectedIndex, out TrendProcess.BUMADay);
                this._maBull = 7;
            }
            else
            {
                this._maBull = -1;
            }
            if (this.chkResLevel.Checked)
            {
                TrendProcess.BURESLevel = this.cboResLevel.Text;
                TrendProcess.BURESPeriod = this._selResprd;
                // Only the chosen period's code is set. The other two are disabled first, so
                // switching from D to W does not leave the daily resistance code enabled.
                this._resBullD = this._resBullW = this._resBullM = -1;
                switch (this._selResprd)
                {
                    case 'D':
                        this._resBullD = 9;
                        break;

                    case 'W':
                        this._resBullW = 15;
                        break;

                    case 'M':
                        this._resBullM = 0x11;
                        break;
                }
            }
            else
            {
                // With resistance off, all three period codes are disabled together.
                this._resBullD = this._resBullW = this._resBullM = -1;
            }
            // The flags are copied only after every check has passed, so a rejected input leaves
            // these TrendProcess flags as they were.
            TrendProcess.BUOPGAP = this.chkOpenHigh.Checked;
            TrendProcess.BURCPDAYHIGH = this.chkRCPDHigh.Checked;
            TrendProcess.BURCPDAYCLOSE = this.chkPDayFPHigh.Checked;
            TrendProcess.BURES = this.chkResLevel.Checked;
            TrendProcess.BUSelWL = this._selXch;
            TrendProcess.BUSelInd = this._bullSelInd;
            TrendProcess.BUSelIndname = this._bullSelIndName;
            TrendProcess.BUMA = this.chkBullMA.Checked;
            TrendProcess.BUALOAVG = this.chkLtpAopavg.Checked;
            TrendProcess.Hide = this.chkHide.Checked;
            // Called after all bullish fields are assigned, so it sees the complete new settings.
            TrendProcess.SetFilterValue();
            // Clears the previous results and single-event records, so the filter starts again
            // from an empty list.
            this._bullCount = 0;
            this._bullish.Clear();
            this._bullScanData.Clear();
            // Single-event mode is read again on each apply from the login state.
            this._firstsingleevent = LoginManager.IsSingleTimeeventTSScanner;
            // The old selection is remembered only when the token load did not fail.
            if (this.BullishData())
            {
                this._oldbullSelXch = this._bullSelXch;
                this._oldBullSelInd = this._bullSelInd;
            }
            // Seeding runs after the token load and after _bullScanData has been cleared, so each
            // apply starts from a fresh map.
            this.CheckBullishsingleEvent();
            this.BullishFilterData();
        }

        /// <summary>
        /// Picks the bullish token source from the selection and passes it to LoadBullTokenList.
        /// Any exception is logged and returns false.
        /// </summary>
        private bool BullishData()
        {
            try
            {
                // When the exchange box is hidden, the selection name is always read as a
                // watchlist.
                List<int> list; if (!this.cboXch.Visible)
                {
                    list = WList.GetWLItems(this._bullSelIndName);
                    return this.LoadBullTokenList(list);
                }
                if (this._bullSelXch < UC.GetBrokerMktCount())
                {
                    // The cash token list is used only for index 0 with the name of string 0x2a10.
                    // Other cases fall through to the checks below.
                    if (this._bullSelInd == 0)
                    {
                        if (this._bullSelIndName == Strings.Get(0x2a10))
                        {
                            list = Symbols.CashTokens(this._midBull);
                            return this.LoadBullTokenList(list);
                        }
                    }
                    // A name equal to string 0x2a17 loads CashInFO for the bullish market id.
                    if (this._bullSelIndName == Strings.Get(0x2a17))
                    {
                        list = Symbols.CashInFO(this._midBull);
                        return this.LoadBullTokenList(list);
                    }
                    // Any other name on a broker market loads the tokens mapped to that market and
                    // name.
                    list = SIMap.MappedTokensList(this._midBull, this._bullSelIndName);
                    return this.LoadBullTokenList(list);
                }
                // Indexes at or past the broker count are read as watchlists.
                if (this._bullSelXch >= UC.GetBrokerMktCount())
                {
                    list = WList.GetWLItems(this._bullSelIndName);
                    return this.LoadBullTokenList(list);
                }
                return true;
            }
            catch (Exception exception)
            {
                // Returning false keeps BullApply from recording this selection as the old one.
                Logs.Write(exception);
                return false;
            }
        }

        /// <summary>
        /// In single-event mode, gives every bullish token a record with all fields at -1, so
        /// CheckAllSingleEvent-style checks find no code marked yet.
        /// </summary>
        private void CheckBullishsingleEvent()
        {
            if (this._firstsingleevent)
            {
                this._wlBullToks.ForEach(tok => this._bullScanData.Add(tok, new TrendScannerSingleEvent(-1, -1, -1, -1, -1, -1, -1, -1)));
            }
        }

        /// <summary>
        /// The bearish counterpart: it seeds _bearScanData with all fields at -1 for each bearish
        /// token, only in single-event mode.
        /// </summary>
        private void CheckBearishsingleEvent()
        {
            if (this._firstsingleevent)
            {
                this._wlBearToks.ForEach(tok => this._bearScanData.Add(tok, new Trendscannerbearishsingle(-1, -1, -1, -1, -1, -1, -1, -1)));
            }
        }
    }
}
