/*
 * Lets the user pick instruments from the symbol table, either one row whose cells the caller
 * reads from the result fields, or several tokens handed to a watch-list callback. A single shared
 * instance is built on first use, and each Instance overload reconfigures it before it is shown.
 * Every change to a filter checkbox or text box starts Search on a worker task. Search reads the
 * controls through Invoke, turns the checked boxes into regex alternations, filters the rows and
 * pushes the result back to the grid on the UI thread. An optional Advanced panel lists index and
 * group members, and their checked tokens join the multi-selection. The checkbox states are saved
 * when the window handle is destroyed and restored on each show.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Core;
using WL;
using AppLogs;

namespace SDlg {
    public partial class SymbolsSelectionDialog : Form {
        /// <summary>
        /// The fields from ExType to Token are filled from the selected row's cells only in
        /// single-scrip mode, and they keep their previous values when no row is selected.
        /// </summary>
        public string ExType;
        public string ExpDate;
        public string OPType;
        public string FOMonth;
        public string Ticker;
        public string TickerName;
        /// <summary>
        /// Set to -1 when the chosen row's token does not parse to a non-zero number.
        /// </summary>
        public int Token;
        /// <summary>
        /// Multi mode result: the tokens of the checked rows, plus the Advanced panel's checked
        /// tokens while that panel is open.
        /// </summary>
        public List<int> Tokens;

        /// <summary>
        /// One shared dialog. The Close button only hides it, so filter state, grid contents and
        /// result fields carry over between uses.
        /// </summary>
        static SymbolsSelectionDialog _ins;

        /// <summary>
        /// Private, so instances come only through CreateInstance.
        /// </summary>
        SymbolsSelectionDialog() {
            InitializeComponent();
            // No theme in this code carries an icon of its own, so the dialog takes the
            // application icon, as the other windows do.
            this.Icon = Core.Res.Images.AppIcon;
            dgvScrip.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The grid and its Sel column are read-only, so this handler is what toggles a row's
            // Sel checkbox.
            dgvScrip.CellClick += dgvScrip_CellClick;
            this.FormClosing += SymbolsSelectionDialog_FormClosing;
            this.txtSearch.EnableEnterKey();
        }
        /// <summary>
        /// Forcing _isGrpStat to false sends btnMore_Click down its collapse branch. The Advanced
        /// panel is hidden, the form shrinks back and the chosen index tokens are cleared before
        /// the next show.
        /// </summary>
        private void SymbolsSelectionDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            _isGrpStat = false;
            btnMore_Click(null, null);
        }
        bool _isSingleScrip;
        /// <summary>
        /// Shared watch-list name. When it is empty, multi mode fills Tokens but neither checks the
        /// size limit nor calls OnScripSelectionDone.
        /// </summary>
        static string _watchList = "";
        public static SymbolsSelectionDialog Instance() {
            CreateInstance();
            _watchList = "";
            return _ins;
        }
        /// <summary>
        /// Used for watch lists. It shows Select all, and the name given here is checked against
        /// FeatureMaster.TotalSymbol when OK is pressed.
        /// </summary>
        public static SymbolsSelectionDialog Instance(string wl) {
            CreateInstance();
            _watchList = wl;
            _ins.chkSelectAll.Visible = true;
            return _ins;
        }
        /// <summary>
        /// Single mode hides the Sel column, disables Advanced and hides Select all, and the caller
        /// then reads Token and the other result fields. Passing false applies only
        /// CreateInstance's reset.
        /// </summary>
        public static SymbolsSelectionDialog Instance(bool isSingle) {
            CreateInstance();
            if (isSingle) {
                _ins._isSingleScrip = true;
                _ins.dgvScrip.Columns[0].Visible = false;
                _ins.btnMore.Enabled = false;
                _ins.chkSelectAll.Visible = false;
            }
            return _ins;
        }

        /// <summary>
        /// Runs before every Instance overload and clears the single-mode settings, so an earlier
        /// single-scrip call does not carry into a multi-select use. Select-all visibility is not
        /// touched here and keeps whatever the last overload set.
        /// </summary>
        static void CreateInstance() {
            if(_ins == null)
                _ins = new SymbolsSelectionDialog();
            _ins._isSingleScrip = false;
            _ins.dgvScrip.Columns[0].Visible = true;
            _ins.btnMore.Enabled = true;
        }

        /// <summary>
        /// Tokens shown in clstItems for the tree node last selected, in the same order as its
        /// items.
        /// </summary>
        List<int> _idxTokens;
        /// <summary>
        /// True while the Advanced panel is open. Together with _isGrpStat being false, it lets
        /// checked index tokens join Tokens.
        /// </summary>
        bool _incIdx = false;
        /// <summary>
        /// Tokens of the checked clstItems entries, kept free of duplicates by clstItems_ItemCheck.
        /// </summary>
        List<int> _selIdxTokens;
        /// <summary>
        /// Row source for Search, set on the worker task in OnShown. Until it is set, Search finds
        /// no rows and clears the grid.
        /// </summary>
        IEnumerable<DataRow> _table;

        /// <summary>
        /// Saved checkbox states are restored first, and setting them can start searches of their
        /// own. The table is fetched and searched on a worker task, so the form stays responsive
        /// while the grid fills. Clearing and enabling the expiry and strike boxes can raise
        /// txt_EnabledChanged and TextChanged, and each of these may start another search.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            _selectedRows.Clear();
            LoadLocaldata();
            var task = Task.Factory.StartNew(() => {
                _table = Symbols.Symbols.ScripTable.AsEnumerable();
                Search();
            });
            txtExpiry.Clear();
            txtStPrice.Clear();
            txtExpiry.Enabled =
            txtStPrice.Enabled = true;
            txtSearch.Text = "";
            this.txtSearch.EnableEnterKey();
        }
        /// <summary>
        /// Column 0 is the Sel checkbox column. A null cell counts as unchecked, so the first click
        /// sets it to true and each later click flips it. The row index is then added to or removed
        /// from _selectedRows to match. Header clicks (row -1) are ignored.
        /// </summary>
        private void dgvScrip_CellClick(object sender, DataGridViewCellEventArgs e) {
            try {
                if(e.RowIndex > -1) {
                    if(e.ColumnIndex == 0) {
                        if(dgvScrip[0, e.RowIndex].Value == null)
                            dgvScrip[0, e.RowIndex].Value = true;
                        else
                            dgvScrip[0, e.RowIndex].Value = !(bool)dgvScrip[0, e.RowIndex].Value;

                        if((bool)dgvScrip[0, e.RowIndex].Value)
                            _selectedRows.Add(e.RowIndex);
                        else
                            _selectedRows.Remove(e.RowIndex);
                    }
                }
            }
            catch(Exception ex) {
                Logs.Write(ex);
            }
        }

        /// <summary>
        /// Walks back from the last day of month m in year y until it reaches a Thursday. For
        /// example, in a 31-day month whose last day is a Saturday, two steps back give the 29th.
        /// </summary>
        DateTime GetLastThrusday(int d, int m, int y) {
            int lastDay = DateTime.DaysInMonth(y, m);
            DateTime lastDate = new DateTime(y, m, lastDay);
            while(lastDate.DayOfWeek != DayOfWeek.Thursday)
                lastDate = lastDate.AddDays(-1);
            return lastDate;
        }

        /// <summary>
        /// Hides rather than disposes, so the shared instance stays usable.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            Hide();
        }
        /// <summary>
        /// Runs on a worker task. Each checkbox group becomes a regex alternation; for example,
        /// with NSE and MCX checked the exchange pattern is "NSE|MCX". With no exchange, or with
        /// neither equities nor any derivative type checked, the grid is cleared. Every other
        /// filter is skipped when its string is empty.
        /// </summary>
        void Search() {
            var txt = this.GetControlValue(txtSearch);
            var xchg = GetSelectedExchangeFilter();
            var fo = GetFoFileter();
            var ext = GetExTypeFilter();
            var fom = GetFoMonthFilter();
            var expiry = this.GetControlValue(txtExpiry);
            var stp = this.GetControlValue(txtStPrice);
            // Dots are removed before matching, so typing 105.5 is matched as 1055.
            if(stp.Contains('.'))
                stp = stp.Replace(".", "");
            if(xchg.Length < 1 || ext.Length < 1) {
                GridUpdate(null);
                return;// No filter to apply
            }
            IEnumerable<DataRow> dr = null;
            // Anchored, so a month name must match the whole FoMonth value. With Equities and Near
            // checked this is "^( |Near)$"; the space entry comes from the Equities box.
            string fomexp = "^(" + fom + ")$";
            if(!string.IsNullOrEmpty(xchg))
                if(xchg.Length > 0) {
                    // The exchange pattern is not anchored, so it can match anywhere in Exch, and
                    // every comparison below ignores case.
                    if(_table != null)
                        dr = _table
                            .Where(match => Regex.IsMatch(match["Exch"].ToNString(), xchg, RegexOptions.IgnoreCase))
                            .Where(match => {
                                if(ext.Length > 0) {
                                    return Regex.IsMatch(match["ExTyp"].ToNString(), ext, RegexOptions.IgnoreCase);
                                }
                                else return true;// do not apply filter
                            })
                            .Where(match => {
                                if(fo.Length > 0) {
                                    return Regex.IsMatch(match["OptTyp"].ToNString(), fo, RegexOptions.IgnoreCase);
                                }
                                else return true; // do not apply filter
                            })
                            .Where(match => {
                                if (txt.Length > 0)
                                {
                                    // The search text must match at the start of InstrName or
                                    // right after a '-' or '|' in it, or at the start of Scrip or
                                    // right after a '|' in it.
                                    if (Regex.IsMatch(match["InstrName"].ToNString(), @"(-|^|\|)" + txt.WildCard(), RegexOptions.IgnoreCase) ||
                                    Regex.IsMatch(match["Scrip"].ToNString(), @"(^|\|)" + txt.WildCard(), RegexOptions.IgnoreCase))
                                        return true;
                                    return false;
                                }
                                else return true;
                            })
                            .Where(match => {
                                if (expiry.Length > 0)
                                {
                                    // The expiry text must match from the start of ExpDate.
                                    return Regex.IsMatch(match["ExpDate"].ToNString(), "^" + expiry.WildCard(), RegexOptions.IgnoreCase);
                                }
                                else return true; // do not apply filter
                            })
                            .Where(match => {
                                if (stp.Length > 0) {
                                    return Regex.IsMatch(match["StrkPx"].ToNString(), @"(^|\|)" + stp.WildCard(), RegexOptions.IgnoreCase);
                                }
                                else return true; // do not apply filter
                            })
                            .Where(match => {
                                if (fom.Length > 0) {
                                    return Core.StaticMethods.CommonFilter(match["FoMonth"].ToNString(), fomexp);
                                }
                                else return true; // do not apply filter
                            });
                }

            if(dr != null) {
                try {
                    // CopyToDataTable throws InvalidOperationException when the sequence has no
                    // rows, so an empty result clears the grid through the catch.
                    var dt = dr.CopyToDataTable();
                    GridUpdate(dt);
                }
                catch(InvalidOperationException) {
                    GridUpdate(null);
                }
            }
            else
                GridUpdate(null);
        }
        /// <summary>
        /// Search runs off the UI thread, so Text is read through Invoke when needed. Invoke blocks
        /// until the UI thread has run the lambda.
        /// </summary>
        string GetControlValue(Control control) {
            string stp = "";
            if(control.InvokeRequired)
                control.Invoke(new MethodInvoker(() => {
                    stp = control.Text;
                }));
            else stp = control.Text;
            return stp;
        }
        /// <summary>
        /// Called from the worker task, the update is marshalled to the UI thread, where helper
        /// columns are hidden and column widths refit. Unchecking Select all raises its
        /// CheckedChanged if it was checked, which clears _selectedRows for the new rows.
        /// </summary>
        void GridUpdate(object data) {
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(() => {
                    dgvScrip.DataSource = data;
                    HideColumns();
                    dgvScrip.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader);
                    chkSelectAll.Checked = false;
                }));
            else {
                dgvScrip.DataSource = data;
                chkSelectAll.Checked = false;
            }
        }
        /// <summary>
        /// Columns missing from the current data source come back null from the indexer and are
        /// skipped, so a cleared grid does not throw.
        /// </summary>
        void HideColumns() {
            var columns = new[] {
                "Token",
                "ExTyp",
                "OptTyp",
                "ExpDate",
                "StrkPx",
                "Precision",
                "LotSize",
                "FoMonth"
            };
            var visibleColumns = columns
                .Select(s => dgvScrip.Columns[s])
                .Where(column => column != null);
            foreach (DataGridViewColumn column in visibleColumns)
                column.Visible = false;
        }
        /// <summary>
        /// Gives "EQ" when Equities is checked and "FO" when any of Futures, Call or Put is
        /// checked. With both it gives "EQ|FO", after the trailing '|' is trimmed.
        /// </summary>
        string GetExTypeFilter()
        {
            var exType = "";
            if (chkEQ.Checked)
                exType = exType + "EQ|";
            if (chkFutures.Checked || chkCall.Checked || chkPut.Checked)
                exType = exType + "FO|";
            var f2 = exType.TrimEnd('|');
            return f2;
        }
        /// <summary>
        /// Builds the OptTyp alternation from the derivative boxes; for example, Futures and Put
        /// give "XX|PA".
        /// </summary>
        string GetFoFileter()
        {
            var fo = "";
            if (chkFutures.Checked)
                fo = fo + "XX|";
            if (chkCall.Checked)
                fo = fo + "CA|";
            if (chkPut.Checked)
                fo = fo + "PA|";
            var f2 = fo.TrimEnd('|');
            return f2;
        }
        /// <summary>
        /// Exchange alternation in BSE, NSE, MCX order. It is empty when none is checked, which
        /// makes Search clear the grid.
        /// </summary>
        string GetSelectedExchangeFilter() {
            var xchg = "";
            if(chkXBSE.Checked)
                xchg = xchg + "BSE|";
            if(chkXNSE.Checked)
                xchg = xchg + "NSE|";
            if(chkMcx.Checked)
                xchg = xchg + "MCX|";
            var f2 = xchg.TrimEnd('|');
            return f2;
        }
        /// <summary>
        /// Month alternation; with all four boxes checked it is " |Near|Next|Far". When it is
        /// empty, Search applies no month filter.
        /// </summary>
        string GetFoMonthFilter()
        {
            var fom = "";
            if (chkEQ.Checked)
                fom = fom + " |";
            if (chkNear.Checked)
                fom = fom + "Near|";
            if (chkNext.Checked)
                fom = fom + "Next|";
            if (chkFar.Checked)
                fom = fom + "Far|";
            var f2 = fom.TrimEnd('|');
            return f2;
        }
        /// <summary>
        /// Shared by the search, expiry and strike boxes. Row indices in _selectedRows belong to
        /// the old result, so they are dropped before the grid is refilled.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e) {
            _selectedRows.Clear();
            PerformSearch(null, null);
        }
        /// <summary>
        /// Sets every row's Sel cell to the box's state, and rebuilds _selectedRows to hold either
        /// all row indices or none.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e) {
            _selectedRows.Clear();
            foreach(DataGridViewRow row in dgvScrip.Rows) {
                row.Cells[0].Value = this.chkSelectAll.Checked;
                if(this.chkSelectAll.Checked)
                    _selectedRows.Add(row.Index);
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            ScripSelectedDone();
        }
        /// <summary>
        /// Single mode copies the selected row's cells into the result fields and sets DialogResult
        /// to OK, which ends a modal ShowDialog even when no row is selected. Multi mode gathers
        /// tokens from the checked rows and adds the Advanced panel's tokens while it is open. For
        /// a watch list it then checks the size limit before calling OnScripSelectionDone. Errors,
        /// including an unset callback, are logged and swallowed.
        /// </summary>
        void ScripSelectedDone() {
            try {
                if(_isSingleScrip) {
                    if(dgvScrip.SelectedRows.Count > 0) {
                        var token = dgvScrip.SelectedRows[0].Cells["Token"].Value.ToNString();
                        int res;
                        // When the cell does not parse, res stays 0 and Token becomes -1.
                        bool ok = int.TryParse(token ?? "", out res);
                        if(res != 0) {
                            this.Token = res;
                            this.Ticker = dgvScrip.SelectedRows[0].Cells["Scrip"].Value.ToNString();
                            this.TickerName = dgvScrip.SelectedRows[0].Cells["InstrName"].Value.ToNString();
                            this.ExType = dgvScrip.SelectedRows[0].Cells["ExTyp"].Value.ToNString();
                            this.OPType = dgvScrip.SelectedRows[0].Cells["OptTyp"].Value.ToNString();
                            this.ExpDate = dgvScrip.SelectedRows[0].Cells["ExpDate"].Value.ToNString();
                            this.FOMonth = dgvScrip.SelectedRows[0].Cells["FoMonth"].Value.ToNString();
                        }
                        else this.Token = -1;
                    }
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else {

                    var ls = new List<int>();
                    _selectedRows.ForEach(row => {
                        int res;
                        // Rows whose token is not a non-zero number are skipped.
                        bool ok = int.TryParse(dgvScrip.Rows[row].Cells["Token"].Value.ToNString(), out res);
                        if(res != 0)
                            ls.Add(res);
                    });
                    // _isGrpStat is false and _incIdx is true together only while the Advanced
                    // panel is open.
                    if(!_isGrpStat && _incIdx)
                        if(_selIdxTokens != null)
                            if(_selIdxTokens.Count > 0)
                                ls.AddRange(_selIdxTokens);
                    Tokens = ls;

                    var wlname = _watchList;
                    if(wlname != "") {
                        var olditems = WL.WList.GetWLItemsCount(wlname);
                        // Example: with a limit of 50, 45 items already listed and 6 new tokens,
                        // the total is 51. The message is shown, the callback is not called, and
                        // the checked rows stay recorded.
                        if(Core.FeatureMaster.TotalSymbol < olditems + Tokens.Count) {
                            var res = ConfirmBox.Show("Max. Watch-list limit reached!\nPlease remove some symbols from the Watch-list.");
                            return;
                        }
                        OnScripSelectionDone();
                        _selectedRows.Clear();

                    }
                }
            }
            catch(Exception ex) {
                Logs.Write(ex);
            }
        }
        /// <summary>
        /// Invoked after Tokens has been set, so the callback can read it.
        /// </summary>
        public Action OnScripSelectionDone;
        /// <summary>
        /// Toggles the Advanced panel. When _isGrpStat is true the panel opens: the form widens by
        /// the panel's width, index tokens are included and the tree is rebuilt. Otherwise the
        /// panel closes, the form narrows back and the chosen index tokens are cleared. The Visible
        /// checks stop the width from being added or removed twice.
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e) {
            if(_isGrpStat) {
                if(!sptGroups.Visible) {
                    this.Size = new System.Drawing.Size(this.Size.Width + sptGroups.Width, this.Size.Height);
                    btnMore.Text = "Advanced <<";
                }
                _isGrpStat = false;
                sptGroups.Visible = true;
                _incIdx = true;
                clstItems.Items.Clear();
                FillIndices();
            }
            else {
                if(sptGroups.Visible) {
                    this.Size = new System.Drawing.Size(this.Size.Width - sptGroups.Width, this.Size.Height);
                    btnMore.Text = "Advanced >>";
                }
                _isGrpStat = true;
                sptGroups.Visible = false;
                _incIdx = false;
                clstItems.Items.Clear();
                if(_selIdxTokens != null)
                    _selIdxTokens.Clear();
            }
        }
        /// <summary>
        /// True while the Advanced panel is collapsed, meaning the next btnMore click opens it.
        /// </summary>
        bool _isGrpStat = true;
        /// <summary>
        /// Builds a three-level tree. The top level has one node per m up to
        /// UC.GetActiveMktCount(), each tagged with the id from UC.GetAciveMktID. Under each sit
        /// the fixed groups tagged "I", "GR" and "CASH IN FO", and under those the names returned
        /// by SIMap.Indices. tvIndices_AfterSelect reads both the top-level tag and the group tag
        /// set here.
        /// </summary>
        void FillIndices() {
            try {
                tvIndices.Nodes.Clear();
                for (int m= 0;m<UC.GetActiveMktCount();m++) {
                    int mId = UC.GetAciveMktID(m);
                    var mkt = new System.Windows.Forms.TreeNode(UC.GetMarketName(mId));
                    mkt.Tag = mId;
                    tvIndices.Nodes.Add(mkt);
                    var idxGroup = new System.Windows.Forms.TreeNode { Name = "Indices", Tag = "I", Text = "Indices" };
                    var bseGroup = new System.Windows.Forms.TreeNode { Name = "Groups", Tag = "GR", Text = "Groups" };
                    var foGroup = new System.Windows.Forms.TreeNode { Name = "CashInFO", Tag = "CASH IN FO", Text = "Cash in F&O" };
                    mkt.Nodes.AddRange(new[] { idxGroup, bseGroup, foGroup });
                    for (int i = 0; i < mkt.Nodes.Count; i++) {
                        string idxName = mkt.Nodes[i].Tag.ToNString();
                        if (idxName == "")
                            continue;
                        bool isE = false;
                        bool enN = false;
                        int count = 0;
                        // The four fixed nodes are added only under the Cash in F&O group, and
                        // only when CashInFO returns a list no longer than
                        // FeatureMaster.TotalSymbol. In that case count starts at 4 to reserve
                        // their slots.
                        if (idxName == "CASH IN FO") {
                            isE = true;
                            var list = Symbols.Symbols.CashInFO(mId);
                            if(list != null)
                            {
                                if((list.Count) <= Core.FeatureMaster.TotalSymbol)
                                {
                                    enN = true;
                                    count = 4;//Adding items count for these indices only
                                }
                            }                        
                        }
                        var idxs = Symbols.SIMap.Indices(mId,idxName, isE);
                        if(idxs != null) {
                            // The child array is sized exactly. Names {"A", "", null, "B"} give a
                            // count of 2, or 6 with the four fixed nodes, and the loop below fills
                            // the same non-empty names, so no slot is left null.
                            Array.ForEach(idxs, s => {
                                if(!string.IsNullOrEmpty(s))
                                    count++;
                            });
                            var child = new System.Windows.Forms.TreeNode[count];
                            int ic = 0, chi = 0;
                            if(isE && enN)
                            {
                                child[chi++] = new System.Windows.Forms.TreeNode("CASH IN FO");
                                child[chi++] = new System.Windows.Forms.TreeNode("Near Month");
                                child[chi++] = new System.Windows.Forms.TreeNode("Next Month");
                                child[chi++] = new System.Windows.Forms.TreeNode("Far Month");
                            }
                            for(ic = 0; ic < idxs.Length; ic++) {
                                if(idxs[ic] != null) {
                                    if(idxs[ic] != "") {
                                        child[chi] = new System.Windows.Forms.TreeNode(idxs[ic]);
                                        chi++;
                                    }
                                }
                            }
                            mkt.Nodes[i].Nodes.AddRange(child);
                        }
                    }
                }
            }
            catch(Exception ex) {
                Logs.Write(ex);
            }
        }
        List<int> _selectedRows = new List<int>();
        /// <summary>
        /// Only third-level nodes load members, and the market id is parsed from the grandparent's
        /// tag. A one-character name under Cash in F&amp;O goes to BSEGroupList. The fixed names go
        /// to CashInFO, or to FutMonthToks with 1, 2 or 3, and any other name goes to
        /// MappedTokensList.
        /// </summary>
        private void tvIndices_AfterSelect(object sender, TreeViewEventArgs e) {
            int token;
            if(!Core.FeatureMaster.Accepted("Index_Preference"))
                return;
            try {
                clstItems.Items.Clear();
                if(e.Node.Parent == null || e.Node.Parent.Parent == null)
                    return;
                string idxName = e.Node.Text;
                bool ok = int.TryParse(e.Node.Parent.Parent.Tag.ToNString(), out token);
                if(token < 1 || idxName == "")
                {
                    return;
                }
                if(e.Node.Parent.Tag.ToString() == "CASH IN FO" && idxName.Length == 1)
                    _idxTokens = Symbols.Groups.BSEGroupList(token, idxName);
                else if(idxName == "CASH IN FO")
                    _idxTokens = Symbols.Symbols.CashInFO(token);
                else if(idxName == "Near Month")
                    _idxTokens = Symbols.Symbols.FutMonthToks(token, 1);
                else if(idxName == "Next Month")
                    _idxTokens = Symbols.Symbols.FutMonthToks(token, 2);
                else if(idxName == "Far Month")
                    _idxTokens = Symbols.Symbols.FutMonthToks(token, 3);
                else _idxTokens = Symbols.SIMap.MappedTokensList(token, idxName);
                if(_idxTokens == null)
                    return;
                _idxTokens = _idxTokens.Where(t => Symbols.Symbols.Name(t) != "").ToList();
                // Every listed token starts out selected. SetItemChecked raises ItemCheck, whose
                // Contains check stops the token from being added a second time.
                _selIdxTokens = new List<int>();
                _idxTokens.ForEach(t => {
                    var sym = Symbols.Symbols.Name(t);
                    if(sym != "") {
                        _selIdxTokens.Add(t);
                        var idx1 = clstItems.Items.Add(sym);
                        clstItems.SetItemChecked(idx1, true);
                    }
                });
            }
            catch(Exception ex) {
                Logs.Write(ex);
            }

        }

        private void clstItems_ItemCheck(object sender, ItemCheckEventArgs e) {
            // ItemCheck fires before the state changes, so NewValue is the state being applied.
            switch(e.NewValue) {
                case CheckState.Checked:
                    // e.Index points into _idxTokens. Tokens with an empty name are dropped from
                    // _idxTokens before the list is filled, so every token has a list item at the
                    // same position.
                    int token = _idxTokens[e.Index];
                    if(!_selIdxTokens.Contains(token)) {
                        _selIdxTokens.Add(token);
                    }
                break;
                case CheckState.Unchecked:
                    int token1 = _idxTokens[e.Index];
                    if(_selIdxTokens.Contains(token1)) {
                        _selIdxTokens.Remove(token1);
                    }
                break;
            }
        }

        /// <summary>
        /// The expiry box is enabled while any derivative box is checked; chkOptions_CheckedChanged
        /// also enables the strike box, but only for options.
        /// </summary>
        private void chkFutures_CheckedChanged(object sender, EventArgs e) {
            txtExpiry.Enabled = (chkFutures.Checked || chkCall.Checked || chkPut.Checked);
            _selectedRows.Clear();
            PerformSearch(null, null);
        }

        /// <summary>
        /// Changing Enabled on either text box clears text through txt_EnabledChanged, which can
        /// start a further search through TextChanged.
        /// </summary>
        private void chkOptions_CheckedChanged(object sender, EventArgs e) {
            this.txtStPrice.Enabled = (chkCall.Checked || chkPut.Checked);
            txtExpiry.Enabled = (chkFutures.Checked || chkCall.Checked || chkPut.Checked);
            _selectedRows.Clear();
            PerformSearch(null, null);
        }

        /// <summary>
        /// Each month box clears the row selection and searches again, and the Next and Far
        /// handlers below do the same.
        /// </summary>
        private void chkNear_CheckedChanged(object sender, EventArgs e)
        {
            _selectedRows.Clear();
            PerformSearch(null, null);
        }

        private void chkNext_CheckedChanged(object sender, EventArgs e)
        {
            _selectedRows.Clear();
            PerformSearch(null, null);
        }

        private void chkFar_CheckedChanged(object sender, EventArgs e)
        {
            _selectedRows.Clear();
            PerformSearch(null, null);
        }

        private void btnSearch_Click(object sender, EventArgs e) {
            PerformSearch(null, null);
        }
        /// <summary>
        /// Each call starts an independent task, so quick successive changes run overlapping
        /// searches, and whichever finishes last decides what the grid shows.
        /// </summary>
        void PerformSearch(object sender, EventArgs e) {
            var task = Task.Factory.StartNew(() => {
                Search();
            });

        }
        /// <summary>
        /// Strike text is cleared whenever either box's Enabled changes, while expiry text is
        /// cleared only when the expiry box becomes disabled.
        /// </summary>
        private void txt_EnabledChanged(object sender, EventArgs e) {
            this.txtStPrice.Text = "";
            if(!this.txtExpiry.Enabled)
                this.txtExpiry.Text = "";
        }

        private void txtExpiry_KeyDown(object sender, KeyEventArgs e) {
            // Key values 48–57 are the top-row digits and 96–105 the keypad digits. These, plus
            // Back, Delete and the left and right arrows, pass, and every other key press is
            // suppressed.
            if(((e.KeyValue >= 48 && e.KeyValue <= 57) ||
                (e.KeyValue >= 96 && e.KeyValue <= 105) ||
                e.KeyCode == Keys.Back ||
                e.KeyCode == Keys.Delete ||
                e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Left))
                e.SuppressKeyPress = false;
            else
                e.SuppressKeyPress = true;
        }

        private void txtStPrice_KeyDown(object sender, KeyEventArgs e) {
            // Same as the expiry box, but the period also passes; Search strips dots before
            // matching.
            if(((e.KeyValue >= 48 && e.KeyValue <= 57) ||
                (e.KeyValue >= 96 && e.KeyValue <= 105) ||
                e.KeyCode == Keys.Back ||
                e.KeyCode == Keys.Delete ||
                e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Left ||
                e.KeyCode == Keys.OemPeriod))
                e.SuppressKeyPress = false;
            else
                e.SuppressKeyPress = true;
        }

        private void dgvScrip_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            ScripSelectedDone();
        }

        /// <summary>
        /// Enter completes the selection, and Handled stops the grid from acting on the key as
        /// well.
        /// </summary>
        private void dgvScrip_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode != Keys.Return)
                return;
            ScripSelectedDone();
            e.Handled = true;
        }

        /// <summary>
        /// Saving here records the filter boxes when the form's window is destroyed, not on each
        /// Hide.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e) {
            base.OnHandleDestroyed(e);
            Saveinfo();
        }

        /// <summary>
        /// Ten booleans joined by "&lt;~!~&gt;" are stored under "scripselection". LoadLocaldata
        /// reads them back by position, so both lists must keep the same order.
        /// </summary>
        void Saveinfo() {
            try {
                var id = "scripselection";
                var cv = String.Format("{0}" + "<~!~>" + "{1}" + "<~!~>" + "{2}" + "<~!~>" + "{3}" + "<~!~>" + "{4}" + "<~!~>" + "{5}" + "<~!~>" + "{6}" + "<~!~>" + "{7}" + "<~!~>" + "{8}" + "<~!~>" + "{9}", chkXNSE.Checked, chkXBSE.Checked, chkMcx.Checked, chkEQ.Checked, chkFutures.Checked, chkCall.Checked, chkPut.Checked, chkNear.Checked, chkNext.Checked, chkFar.Checked);
                Store.Insert(id, cv);
            }
            catch
            { }
        }

        void LoadLocaldata() {
            try {
                string id = "scripselection";
                var rv = Store.Get(id);
                if(string.IsNullOrEmpty(rv))
                    return;
                // bool.Parse reads the "True"/"False" text that Saveinfo wrote. A bad entry
                // throws, leaving the boxes already set with their new values and the rest
                // unchanged. Each box whose value changes raises CheckedChanged and starts a
                // search.
                string[] arr = rv.Split(new string[] { "<~!~>" }, StringSplitOptions.RemoveEmptyEntries);
                if(arr.Length < 10)
                    return;
                this.chkXNSE.Checked = bool.Parse(arr[0]);
                this.chkXBSE.Checked = bool.Parse(arr[1]);
                this.chkMcx.Checked = bool.Parse(arr[2]);
                this.chkEQ.Checked = bool.Parse(arr[3]);
                this.chkFutures.Checked = bool.Parse(arr[4]);
                this.chkCall.Checked = bool.Parse(arr[5]);
                this.chkPut.Checked = bool.Parse(arr[6]);
                this.chkNear.Checked = bool.Parse(arr[7]);
                this.chkNext.Checked = bool.Parse(arr[8]);
                this.chkFar.Checked = bool.Parse(arr[9]);
            }
            catch
            { }
        }
    }

}
