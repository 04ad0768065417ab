/*
 * Runs the trend scanner's bullish, bearish and open-interest tabs, plus an All tab, over the rows
 * that TrendProcess produces. Each apply method checks the market and the form's inputs, then
 * stores the selection and thresholds in TrendProcess and in per-tab condition codes, with -1 for
 * an unchecked filter. It then loads that tab's token list and calls the tab's filter. Each filter
 * reads TrendProcess rows incrementally from a saved count and keeps the index of every row whose
 * token is listed and whose condition code is active. When the single-time-event setting is on,
 * per-token records remember codes already shown, so each token and condition is listed once. A
 * tab change sets TrendProcess's tab flags, puts back that tab's saved selection and reruns its
 * apply.
 */
using System;
 using System.Collections.Generic;
 using System.Windows.Forms;
 using System.Drawing.Imaging;

 using AppLogs;
 using Strings;
 using Core;
 using ExData;
 using Prog;
 using WL;
 using Symbols;
 using anns;
 using Controls;
 using Data;

 namespace Prog {
         public partial class FrmTrendScanner : WndFrame {
             #region singleevent check
 /// <summary>
 /// Gives each token of the others list a fresh single-event record, with both values -1 and keyed
 /// by token, which OthersFilterData then marks. BtnOthers clears _otherScanData and loads
 /// _wlOtToks before calling this. Nothing is added when the single-time-event setting is off.
 /// </summary>
 private void CheckOthersingleEvent() {
     if (!_firstsingleevent) {
         return;
     }
     _wlOtToks.ForEach(tok => {
         TrendScannerSingleEvent trendscannerOsingle = new TrendScannerSingleEvent(-1, -1);
         _otherScanData.Add(tok, trendscannerOsingle);
     });
 }
 /// <summary>
 /// Reads keys 1 to 3 of _wlAllTokDictionary, which AllData fills just before BtnAllTrend calls
 /// this.
 /// </summary>
 private void CheckAllsingleEvent() {
     if (!_firstsingleevent) {
         return;
     }
     for (int i = 1; i <= 3; i++) {
         _wlAllTokDictionary[i].ForEach(tok => {
         });
     }
 }
             #endregion
             #region token list

 /// <summary>
 /// Load bullish token in memory for calculation.
 /// called only at the time of loading Ok button
 /// </summary>
 private bool LoadBullTokenList(List<int> t) {
     // A null list empties the bullish tokens and table and reports failure.
     if (t == null) {
        _wlBullToks.Clear();
         _tblBullish.RowCount = 0;
         _tblBullish.InvalidateTable();
         return false;
     }
     // A list longer than FeatureMaster.TotalSymbol is refused and the tokens and table are
     // emptied. The message shows only once a list has loaded before, as _isbullMsg records. If
     // the exchange is still the one last loaded, the index combo returns to the last good index
     // and Apply reruns through btnApply_Click.
     if (t.Count > FeatureMaster.TotalSymbol) {
         if (_isbullMsg) {
             DialogResult dr = ConfirmBox.Show(Strings.Strings.Get(8182));
         }
        _wlBullToks.Clear();
         _tblBullish.RowCount = 0;
         _tblBullish.InvalidateTable();
         if (_isbullMsg && _bullSelXch == _oldbullSelXch) {
             cboIndices.SelectedIndex = _oldBullSelInd;
             btnApply_Click(null, null);
         }
         return false;
     }
    // The existing list is refilled in place rather than replaced, so _wlAllTokDictionary, which
    // holds this same list, sees the new tokens.
    _wlBullToks.Clear();
     foreach (int tok in t) {
        _wlBullToks.Add(tok);
     }
     // From here on an oversized list shows the message and may trigger the restore above.
     _isbullMsg = true;
     return true;
 }
 /// <summary>
 /// token selected in the list.
 /// </summary>
 private bool AllData() {
     // Rebuilds the All-tab map with fixed keys: 1 bullish, 2 bearish, 3 others. Each value is the
     // tab's own list, not a copy. A thrown exception is logged and returns false.
     try {
         _wlAllTokDictionary.Clear();
         _wlAllTokDictionary.Add(1, _wlBullToks);
         _wlAllTokDictionary.Add(2, _wlBearToks);
         _wlAllTokDictionary.Add(3, _wlOtToks);
     } catch (Exception e) {
         AppLogs.Logs.Write(e);
         return false;
     }
     return true;
 }

 /// <summary>
 /// Resets the All tab's read count, matched items and single-event records, and rereads the
 /// single-event setting. It then rebuilds the map from the three stored lists before AllFilterData
 /// reads rows.
 /// </summary>
 private void BtnAllTrend() {
     _allCount = 0;
     _allitems.Clear();

     _allScanData.Clear();

     _firstsingleevent = LoginManager.IsSingleTimeeventTSScanner;


     bool t = AllData();
     CheckAllsingleEvent();

     AllFilterData();
 }

             #endregion
             #region BULLISH

 /// <summary>
 /// Get Bullish data and check match, and add to list.
 /// </summary>
 private void BullishFilterData() {
     try {
         // With no list the table is left as it was.
         if (_wlBullToks == null) {
             return;
         }
         // _bullCount is how many TrendProcess bullish rows have been examined, so each call reads
         // only rows from there up to n. Example: _bullCount 5 and n 8 reads rows 5, 6 and 7 and
         // leaves _bullCount at 8.
         int n = TrendProcess.GetBullishCount();
         // An empty TrendProcess list blanks the table. When _bullCount is also 0, the next check
         // returns.
         if (n == 0) {
             _tblBullish.RowCount = 0;
             _tblBullish.InvalidateTable();
         }
         if (n == _bullCount) {
             return;
         }
         
         // The counter advances in the loop header, so rows skipped by continue are counted too
         // and never read again.
         for (int i = _bullCount; i < n; i++, _bullCount++) {
             TrendData td = TrendProcess.GetBullishData(i);
             if (td == null) {
                 continue;
             }

             if (_wlBullToks.Contains(td.token)) {
                 // With single events on, a token whose condition code is already recorded is
                 // skipped.
                 if (_firstsingleevent) {
                     if (CheckBullSingleevent(td.token, td.con)) {
                         continue;
                     }
                 }
                 // The row's condition code must equal one of the codes held by the bullish filter
                 // fields.
                 if (td.con == _oh || td.con == _rch || td.con == _fph || td.con == _maBull ||
                     td.con == _resBullD || td.con == _bualtpao || td.con == _resBullW || td.con == _resBullM) {
                     if (_firstsingleevent) {
                         // The code is recorded only for a row that matched, so a later row with
                         // the same token and code is caught by the check above.
                         AddBullSingleScandata(td.token, td.con);
                     }
                     // Stores the TrendProcess row index i, not the token.
                     _bullish.Add(i);
                 }
             }
         }
         // _bullish is not cleared here, so the row count includes matches from earlier calls.
         _tblBullish.RowCount = _bullish.Count;
         _tblBullish.InvalidateTable();
     } catch (Exception e) {
         AppLogs.Logs.Write(e);
     }
 }

 /// <summary>
 /// Returns true when the token's record already holds this code in that condition's field. Codes
 /// 1, 3, 5, 7, 9, 13, 15 and 17 each read one field. Any other code leaves GetVal at -2, so the
 /// row is not suppressed, and a token with no record also returns false. Example: BullPDHigh 3
 /// with code 3 gives true.
 /// </summary>
 private bool CheckBullSingleevent (int token, int code) {
     TrendScannerSingleEvent trendscannerBsingle;
     if (!_bullScanData.TryGetValue(token, out trendscannerBsingle)) {
         return false;
     }
     int GetVal = -2;
     switch (code) {
         case 1: GetVal = trendscannerBsingle.BullOpenGapUp; break;
         case 3: GetVal = trendscannerBsingle.BullPDHigh; break;
         case 5: GetVal = trendscannerBsingle.BullAbovePDClose; break;
         case 7: GetVal = trendscannerBsingle.BullTradeAboveDMA; break;
         case 9: GetVal = trendscannerBsingle.BullResLevelDaily; break;
         case 15: GetVal = trendscannerBsingle.BullResLevelweekly; break;
         case 17: GetVal = trendscannerBsingle.BullResLevelMontly; break;
         case 13: GetVal = trendscannerBsingle.BullAboveAverage; break;
         case 2: case 4: case 6: case 8: case 14: case 16: break;
         default: break;
     }
     if (GetVal == code) {
         return true;
     }
     return false;
 }

 /// <summary>
 /// Marks a condition as shown by writing the code itself into its field, which is the value
 /// CheckBullSingleevent compares against. Tokens without a record and codes outside the bullish
 /// set change nothing.
 /// </summary>
 private void AddBullSingleScandata(int token, int code) {
     TrendScannerSingleEvent trendscannerBsingle;
     if (!_bullScanData.TryGetValue(token, out trendscannerBsingle)) {
         return;
     }
     switch (code) {
         case 1:
             trendscannerBsingle.BullOpenGapUp = 1;
             break;
         case 3:
             trendscannerBsingle.BullPDHigh = 3;
             break;
         case 5:
             trendscannerBsingle.BullAbovePDClose = 5;
             break;
         case 7:
             trendscannerBsingle.BullTradeAboveDMA = 7;
             break;
         case 9:
             trendscannerBsingle.BullResLevelDaily = 9;
             break;
         case 15:
             trendscannerBsingle.BullResLevelweekly = 15;
             break;
         case 17:
             trendscannerBsingle.BullResLevelMontly = 17;
             break;
         case 13:
             trendscannerBsingle.BullAboveAverage = 13;
             break;
         case 2: case 4: case 6: case 8: case 14: case 16: break;
         default: break;
     }
 }

             #endregion
             #region BEARISH

 private void BtnBear() {
     // Clears earlier validation marks so only this apply's errors show.
     epBearish.Clear();

     // With entitlement above UserDiamond and a broker market selected, an inactive market empties
     // the table, shows a message and returns without saving the selection.
     if (LoginManager.Entitlement > FeatureMaster.UserDiamond && _selXch < UC.GetBrokerMktCount()) {
         int mid = UC.GetMarketID(_selXchName);
         if (!UC.IsActiveMarket(mid)) {
             _tblBearish.RowCount = 0;
             _isBearActiveMarket = false;
             string str = Strings.Strings.Get(11054) + " " + _selXchName + " " + Strings.Strings.Get(11075);
             DialogResult q = ConfirmBox.Show(str);
             return;
         } else {
             _midbear = UC.GetBrokerMktID(_selXch);
             _bearSelXch = _selXch; _bearSelInd = _selInd;
             _bearSelIndName = _selIndName;
             _isBearActiveMarket = true;
         }
     } else if (LoginManager.Entitlement <= FeatureMaster.UserDiamond || _selXch >= UC.GetActiveMktCount()) {
         _midbear = UC.GetBrokerMktID(_selXch);
         _bearSelXch = _selXch; _bearSelInd = _selInd;
         _bearSelIndName = _selIndName;
         _isBearActiveMarket = true;
     } else {
         _midbear = 0;
     }
     // Each checked filter sets its fixed condition code and any threshold TrendProcess needs, and
     // an unchecked one sets -1. A failed check marks the box and returns, keeping values already
     // written above it, and the scan is not rerun.
     if (chkOpenLow.Checked) {
         // The gap-down value may be 0, but the price boxes below must be above 0.
         if (txtOGDown.Text.Trim() == "" || txtOGDown.Price < 0) {
             epBearish.SetError(txtOGDown, Strings.Strings.Get(78193));
             return;
         }
         TrendProcess.BEGapDown = txtOGDown.Price;
         _ol = 2;
     } else { _ol = -1; }

     if (chkRCPDLow.Checked) {
         _rcl = 4;
     } else { _rcl = -1; }

     if (chkLtpBopavg.Checked) {
         _bebltpao = 14;
     } else { _bebltpao = -1; }

     if (chkPDayFPLow.Checked) {
         if (txtRCBelowPDClose.Text.Trim() == "" ||
             txtRCBelowPDClose.Price <= 0) {
             epBearish.SetError(txtRCBelowPDClose, Strings.Strings.Get(78193));
             return;
         }
         TrendProcess.BERCPClose = txtRCBelowPDClose.Price;
         _fpl = 6;
     } else { _fpl = -1; }

     if (chkBearMA.Checked) {
         if (txtBearPrice.Text.Trim() == "" ||
             txtBearPrice.Price <= 0) {
             epBearish.SetError(txtBearPrice, Strings.Strings.Get(78193));
             return;
         }
         TrendProcess.BEMAPrice = txtBearPrice.Price;
         // TryParse writes straight into TrendProcess.BEMADay, which becomes 0 if the selected
         // item is not a whole number.
         bool b = int.TryParse(cboBeardays.SelectedItem.ToString(), out TrendProcess.BEMADay);
         _maBear = 8;
     } else { _maBear = -1; }

     if (chkSupLevel.Checked) {
         TrendProcess.BESUPLevel = cboSuplevel.Text;
         TrendProcess.BESUPPeriod = _selSupPrd;
         // The period picks the code stored in _supBearD: daily 10, weekly 16, monthly 18. Any
         // other period leaves _supBearD unchanged.
         switch ((char)_selSupPrd) {//'D','W','M'
             case 'D': _supBearD = 10; break;
             case 'W': _supBearD = 16; break;
             case 'M': _supBearD = 18; break;
             default: break;
         }
     } else {
         _supBearD = -1; _supBearW = -1; _supBearM = -1;
     }

     // Copies the checkbox states and the saved bearish index into TrendProcess before
     // SetFilterValue.
     TrendProcess.BEOPGAP = chkOpenLow.Checked;
     TrendProcess.BERCPDAYLOW = chkRCPDLow.Checked;
     TrendProcess.BERCPDAYCLOSE = chkPDayFPLow.Checked;
     TrendProcess.BESUP = chkSupLevel.Checked;
     TrendProcess.BESelWL = _selXch;
     TrendProcess.BESelInd = _bearSelInd;
     TrendProcess.BESelIndName = _bearSelIndName;
     TrendProcess.BEMA = chkBearMA.Checked;
     TrendProcess.BEBLOAVG = chkLtpBopavg.Checked;
     TrendProcess.Hide = chkHide.Checked;
     TrendProcess.SetFilterValue();
     // Restarts the read at row 0 with no matches and no single-event records, so the whole
     // bearish list is filtered afresh.
     _bearCount = 0;
     _bearish.Clear();
     _bearScanData.Clear();

     _firstsingleevent = LoginManager.IsSingleTimeeventTSScanner;

     // Only a successful load becomes the selection that LoadBearTokenList restores after an
     // oversized list.
     if (BearishData()) {
         _oldbearSelXch = _bearSelXch;
         _oldBearSelInd = _bearSelInd;
     }
     // Runs after the token list is loaded and the records are cleared, and before filtering.
     CheckBearishsingleEvent();
     BearishFilterData();
 }

 /// <summary>
 /// Chooses the bearish token source from the saved selection and loads it through
 /// LoadBearTokenList, returning that result. Exceptions are logged and return false.
 /// </summary>
 private bool BearishData() {
     try {
         // When the exchange combo is disabled, as on the All tab, the saved name is read as a
         // watchlist.
         if (cboXch.Enabled == true) {
             List<int> scalar = new List<int>();
             #region new
             if (_bearSelXch < UC.GetBrokerMktCount()) {
                 // The all-cash list needs both index 0 and the matching name. The all-fno name
                 // matches at any index, and any other name is mapped through SIMap for the market
                 // id.
                 if (_bearSelInd == 0) {//all
                     if (_bearSelIndName == Strings.Strings.Get(10896)) {//all-cash
                         scalar = Symbols.Symbols.CashTokens(_midbear);
                         return LoadBearTokenList(scalar);
                     }
                 }
                 if (_bearSelIndName == Strings.Strings.Get(10919)) {//all-fno
                     scalar = Symbols.Symbols.CashInFO(_midbear);
                     return LoadBearTokenList(scalar);
                 }
                 scalar = SIMap.MappedTokensList(_midbear, _bearSelIndName);
                 return LoadBearTokenList(scalar);
             } else {
                 // Indices past the broker markets are watchlists read by name.
                 if (_bearSelXch >= UC.GetBrokerMktCount()) {
                     string idx = _bearSelIndName;
                     scalar = WList.GetWLItems(idx);
                     return LoadBearTokenList(scalar);
                 }
             }
             #endregion
         } else {
             string idx = _bearSelIndName;
             List<int> scalar = WList.GetWLItems(idx);
             return LoadBearTokenList(scalar);
         }
         return true;
     } catch (Exception e) {
         AppLogs.Logs.Write(e);
         return false;
     }
 }

 /// <summary>
 /// Follows the same rules as LoadBullTokenList, applied to the bearish list, table, message flag
 /// and saved selection.
 /// </summary>
 private bool LoadBearTokenList(List<int> t) {
     if (t == null) {
         _wlBearToks.Clear();
         _tblBearish.RowCount = 0;
         _tblBearish.InvalidateTable();
         return false;
     }
     if (t.Count > FeatureMaster.TotalSymbol) {
         if (_isbearMsg) {
             DialogResult dr = ConfirmBox.Show(Strings.Strings.Get(8182));
         }
         _wlBearToks.Clear();
         _tblBearish.RowCount = 0;
         _tblBearish.InvalidateTable();
         if (_isbearMsg && _bearSelXch == _oldbearSelXch) {
             cboIndices.SelectedIndex = _oldBearSelInd;
             btnApply_Click(null, null);
         }
         return false;
     }
     _wlBearToks.Clear();
     foreach (int tok in t) {
         _wlBearToks.Add(tok);
     }
     _isbearMsg = true;
     return true;
 }

 /// <summary>
 /// Get Bearish data and check match, and add to list.
 /// </summary>
 private void BearishFilterData() {
     try {
         if (_wlBearToks == null) {
             return;
         }
         // Reads only the bearish rows added since _bearCount, which BtnBear resets to 0. A call
         // with no new rows returns without touching the table.
         int n = TrendProcess.GetBearishCount();
         if (n == 0) {
             _tblBearish.RowCount = 0;
             _tblBearish.InvalidateTable();
         }
         if (n == _bearCount) {
             return;
         }

         // continue still runs the header's increment, so _bearCount also moves past skipped rows.
         for (int i = _bearCount; i < n; i++, _bearCount++) {
             TrendData td = TrendProcess.GetBearishData(i);
             if (td == null) {
                 continue;
             }
             if (_wlBearToks.Contains(td.token)) {
                 if (_firstsingleevent) {
                     if (CheckBearSingleevent(td.token, td.con)) {
                         continue;
                     }
                 }
                 // BtnBear sets these codes to 2, 4, 6, 8 and 14, and to 10, 16 or 18 for support,
                 // with -1 for an unchecked filter.
                 if (td.con == _ol || td.con == _rcl || td.con == _fpl ||
                     td.con == _maBear || td.con == _supBearD || td.con == _bebltpao ||
                     td.con == _supBearW || td.con == _supBearM) {
                     if (_firstsingleevent) {
                         AddBearSingleScandata(td.token, td.con);
                     }
                     // Keeps the row index, not the token.
                     _bearish.Add(i);
                 }
             }
         }
         _tblBearish.RowCount = _bearish.Count;
         _tblBearish.InvalidateTable();
     } catch (Exception e) {
         AppLogs.Logs.Write(e);
     }
 }
             #endregion

 /// <summary>
 /// Bearish counterpart of CheckBullSingleevent. Codes 2, 4, 6, 8, 10, 14, 16 and 18 each read one
 /// field. Other codes keep -2 and return false, as does a token without a record.
 /// </summary>
 private bool CheckBearSingleevent(int token, int code) {
     Trendscannerbearishsingle trendscannerBSingle;
     if (!_bearScanData.TryGetValue(token, out trendscannerBSingle)) {
         return false;
     }
     int GetVal = -2;
     switch (code) {
         case 2: GetVal = trendscannerBSingle.BearOpenGapDown; break;
         case 4: GetVal = trendscannerBSingle.BearPDLow; break;
         case 6: GetVal = trendscannerBSingle.BearBelowPDClose; break;
         case 8: GetVal = trendscannerBSingle.BearTradeBelowDMA; break;
         case 10: GetVal = trendscannerBSingle.BearSupLevelDaily; break;
         case 16: GetVal = trendscannerBSingle.BearSupLevelweekly; break;
         case 18: GetVal = trendscannerBSingle.BearSupLevelMontly; break;
         case 14: GetVal = trendscannerBSingle.BearBelowAverage; break;
         case 3: case 5: case 7: case 9: case 15: case 17: break;
         default: break;
     }
     if (GetVal == code) {
         return true;
     }
     return false;
 }

 /// <summary>
 /// Writing the code into its field makes CheckBearSingleevent return true for that token and code
 /// from then on.
 /// </summary>
 private void AddBearSingleScandata(int token, int code) {
     Trendscannerbearishsingle trendscannerBSingle;
     if (!_bearScanData.TryGetValue(token, out trendscannerBSingle)) {
         return;
     }
     switch (code) {
         case 2:
             trendscannerBSingle.BearOpenGapDown = 2;
             break;
         case 4:
             trendscannerBSingle.BearPDLow = 4;
             break;
         case 6:
             trendscannerBSingle.BearBelowPDClose = 6;
             break;
         case 8:
             trendscannerBSingle.BearTradeBelowDMA = 8;
             break;
         case 10:
             trendscannerBSingle.BearSupLevelDaily = 10;
             break;
         case 16:
             trendscannerBSingle.BearSupLevelweekly = 16;
             break;
         case 18:
             trendscannerBSingle.BearSupLevelMontly = 18;
             break;
         case 14:
             trendscannerBSingle.BearBelowAverage = 14;
             break;
         case 3: case 5: case 7: case 9: case 15: case 17: break;
         default: break;
     }
 }

             #region tabCtrlTS_SelectedIndexChanged
 /// <summary>
 /// Tabs 0 to 3 each set exactly one of TrendProcess's four tab flags, and SelectTab then reruns
 /// the chosen tab.
 /// </summary>
 private void tabCtrlTS_SelectedIndexChanged(object sender, EventArgs e) {
     switch (tabCtrlTS.SelectedIndex) {
         case 0://Bullish
             TrendProcess.TabBullish = true;
             TrendProcess.TabBearish = false;
             TrendProcess.TabOthers = false;
             TrendProcess.TabAll = false;
             ComboEnable(true);
             break;
         case 1://Bearish
             TrendProcess.TabBullish = false;
             TrendProcess.TabBearish = true;
             TrendProcess.TabOthers = false;
             TrendProcess.TabAll = false;
             ComboEnable(true);
             break;
         case 2://Others
             TrendProcess.TabBullish = false; 
             TrendProcess.TabBearish = false;
             TrendProcess.TabOthers = true;
             TrendProcess.TabAll = false;
             ComboEnable(true);
             break;
         case 3://All
             TrendProcess.TabBullish = false; 
             TrendProcess.TabBearish = false;
             TrendProcess.TabOthers = false;
             TrendProcess.TabAll = true; 
             
             // On the first visit only, the three tabs are applied in turn, each with its own
             // saved exchange and index put back into the combos. This loads all three token lists
             // before SelectTab's BtnAllTrend builds the map.
             if (_isallselfirst) {
                 if (cboXch.Items.Count > 0)
                     cboXch.SelectedIndex = _bullSelXch;
                 // The index is put back only when TrendProcess has a saved index and the combo
                 // has more items than it.
                 if (TrendProcess.BUSelInd >= 0) {
                     if (cboIndices.Items.Count > _bullSelInd)
                         cboIndices.SelectedIndex = _bullSelInd;
                 }

                 BullApply();

                 if (cboXch.Items.Count > 0)
                     cboXch.SelectedIndex = _bearSelXch;
                 if (TrendProcess.BESelInd >= 0) {
                     if (cboIndices.Items.Count > _bearSelInd)
                         cboIndices.SelectedIndex = _bearSelInd;
                 }
                 BtnBear();

                 if (cboXch.Items.Count > 0)
                     cboXch.SelectedIndex = _otSelXch;
                 if (TrendProcess.OTSelInd >= 0) {
                     if (cboIndices.Items.Count > _otSelInd)
                         cboIndices.SelectedIndex = _otSelInd;
                 }
                 BtnOthers();
                 _isallselfirst = false;
             }
             // The All tab works from the lists the other tabs saved, so the selection controls
             // are disabled.
             ComboEnable(false);
             break;
         default://Bullish and bearish
             // Any other index swaps the bullish and bearish flags: bullish takes the old bearish
             // value and bearish becomes its opposite. For example, true and false become false
             // and true.
             TrendProcess.TabBullish = TrendProcess.TabBearish;
             TrendProcess.TabBearish = TrendProcess.TabBullish ? false : true;
             ComboEnable(true);
             break;
     }
     SelectTab();
 }

 /// <summary>
 /// The two combos and the buttons and checkbox that act on the selection are always switched
 /// together.
 /// </summary>
 private void ComboEnable(bool isenable) {
     cboIndices.Enabled = isenable;
     cboXch.Enabled = isenable;
     btnApply.Enabled = isenable;
     btnAddtoWatchlist.Enabled = isenable;
     btnSymList.Enabled = isenable;
     chkHide.Enabled = isenable;
 }

 /// <summary>
 /// Puts the selected tab's saved exchange and index back into the combos, then reruns its apply.
 /// The All tab instead rebuilds from the stored lists. cboXch is set whenever it has items, while
 /// the index also needs more items than its saved value.
 /// </summary>
 private void SelectTab() {
     switch (tabCtrlTS.SelectedIndex) {
         case 0: //bull
             if (cboXch.Items.Count > 0)
                 cboXch.SelectedIndex = _bullSelXch;
             if (TrendProcess.BUSelInd >= 0) {
                 if (cboIndices.Items.Count > _bullSelInd)
                     cboIndices.SelectedIndex = _bullSelInd;
             }
             BullApply();
             break;
         case 1: //Bear
             if (cboXch.Items.Count > 0)
                 cboXch.SelectedIndex = _bearSelXch;
             if (TrendProcess.BESelInd >= 0) {
             if (cboIndices.Items.Count > _bearSelInd)
                 cboIndices.SelectedIndex = _bearSelInd;
             }
             BtnBear();
             break;
         case 2: //Others
             if (cboXch.Items.Count > 0)
                 cboXch.SelectedIndex = _otSelXch;
             if (TrendProcess.OTSelInd >= 0) {
                 if (cboIndices.Items.Count > _otSelInd)
                     cboIndices.SelectedIndex = _otSelInd;
             }
             BtnOthers();
             break;
         case 3: //all
             BtnAllTrend();
             break;
     }
 }
             #endregion
             #region BtnOthers-Open Interest
 /// <summary>
 /// Open interest.
 /// </summary>
 private void BtnOthers() {
     // Uses the same entitlement and active-market rules as BtnBear, for the others tab's fields.
     if (LoginManager.Entitlement > FeatureMaster.UserDiamond && _selXch < UC.GetBrokerMktCount()) {
         int mid = UC.GetMarketID(_selXchName);
         if (!UC.IsActiveMarket(mid)) {
             _isOtActiveMarket = false;
             _tblOthers.RowCount = 0;
             string str = Strings.Strings.Get(11054) + " " + _selXchName + " " + Strings.Strings.Get(11075);
             DialogResult q = ConfirmBox.Show(str);
             return;
         } else {
             _midOt = UC.GetBrokerMktID(_selXch);
             _otSelXch = _selXch; _otSelInd = _selInd;
             _otSelIndName = _selIndName;
             _isOtActiveMarket = true;
         }
     } else if ((LoginManager.Entitlement > FeatureMaster.UserDiamond && _selXch >= UC.GetActiveMktCount()) ||
         LoginManager.Entitlement <= FeatureMaster.UserDiamond) {
         _midOt = UC.GetBrokerMktID(_selXch);
         _otSelXch = _selXch; _otSelInd = _selInd;
         _otSelIndName = _selIndName;
         _isOtActiveMarket = true;
     } else {
         _midOt = 0;
     }

     // An empty threshold box keeps the previous TrendProcess value. Code 11 is used for the
     // higher box and 12 for the lower one.
     if (chkGreaterper.Checked) {
         bool b = txtOIHigh.Text.Trim() == "";
         if (!b) {
             TrendProcess.OTOIUp = Convert.ToDouble(txtOIHigh.Text.Trim());
         }
         _oih = 11;
     } else { _oih = -1; }

     if (chkLowper.Checked) {
         bool b1 = txtOILow.Text.Trim() == "";
         if (!b1) {
             TrendProcess.OTOIDown = Convert.ToDouble(txtOILow.Text.Trim());
         }
         _oil = 12;
     } else { _oil = -1; }

     TrendProcess.OTOIHigh = chkGreaterper.Checked;
     TrendProcess.OTOILow = chkLowper.Checked;
     TrendProcess.OTSelWL = _selXch;
     TrendProcess.OTSelInd = _otSelInd;
     TrendProcess.OTSelIndName = _otSelIndName;
     TrendProcess.Hide = chkHide.Checked;
     // Restarts the OI read at row 0 with no matches or records. CheckOthersingleEvent then makes
     // one record per listed token.
     _otcount = 0;
     _others.Clear();
     _otherScanData.Clear();
     
     _firstsingleevent = LoginManager.IsSingleTimeeventTSScanner;

     if (OthersData()) {
         _oldbullSelXch = _otSelXch;
         _oldotSelInd = _otSelInd;
     }
     
     CheckOthersingleEvent();

     OthersFilterData();
 }

 /// <summary>
 /// Get others data and check match, and add to list.
 /// </summary>
 private void OthersFilterData() {
     try {
         if (_wlOtToks == null) {
             return;
         }
         // Reads only OI rows added since _otcount, just as the bullish filter does.
         int n = TrendProcess.GetOICount();
         if (n == 0) {
             _tblOthers.RowCount = 0;
             _tblOthers.InvalidateTable();
         }
         if (n == _otcount) {
             return;
         }
         for (int i = _otcount; i < n; i++, _otcount++) {
             TrendData td = TrendProcess.GetOIData(i);
             if (td == null) {
                 continue;
             }
             // Rows whose OI change percent is at or above OTOIDown and below OTOIUp are dropped.
             // Example: with OTOIUp 5 and OTOIDown -5, changes of 3 and -5 are dropped while 5 and
             // -6 are kept.
             double dlt = Convert.ToDouble(td.oichgPer);
             if (dlt < TrendProcess.OTOIUp && dlt >= TrendProcess.OTOIDown) {
                 continue;
             }
             #region token check to add list

             // A row matches the list by its underlying token t1 or by its own token. In the
             // selected exchange, only instruments whose type equals string 25464 are checked and
             // other types pass. In other markets the row is dropped unless one of the two tokens
             // is listed.
             int t1 = Convert.ToInt32(Symbols.Symbols.UnderLyingToken(td.token));
             string xn = Symbols.Symbols.MarketName(td.token);
             string st = Symbols.Symbols.SType(td.token);
             if (xn == _selXchName) {
                 if (st == Strings.Strings.Get(25464)) {
                     if (!_wlOtToks.Contains(t1) &&
                         !_wlOtToks.Contains(td.token)) {
                         continue;
                     }
                 }
             } else {
                 if (!_wlOtToks.Contains(t1)) {
                     if (!_wlOtToks.Contains(td.token)) {
                         continue;
                     }
                 }
             }
             #endregion
             // Single-event records are keyed by the underlying token t1, so contracts sharing an
             // underlying share one record.
             if (_firstsingleevent) {
                 if (CheckOthersSingleevent(t1, td.con)) {
                     continue;
                 }
             }
             if (td.con == _oih || td.con == _oil) {
                 if (_firstsingleevent) {
                     AddOthersSingleScandata(t1, td.con);
                 }
                 // Keeps the OI row index, and the table is then sized to all matches so far.
                 _others.Add(i);
             }
         }
         _tblOthers.RowCount = _others.Count;
         _tblOthers.InvalidateTable();
     } catch (Exception e) {
         AppLogs.Logs.Write(e);
     }
 }
             #endregion
         }
 }
