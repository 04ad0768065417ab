/*
 * Lists the symbols of a watch list, or of a token list handed in by the caller, with their daily,
 * weekly or monthly support and resistance levels, and colours each level cell against the last
 * price. OnLoad fills the watch-list selector and then sets the period combo to its first entry.
 * That combo's change handler records the period letter in _selprd and calls LoadData. LoadData
 * filters the tokens into _tks, whose order is the table's row order, and FetchRsData rebuilds the
 * level dictionary for the chosen period. Painting, sorting and export all read values through
 * GetNetCompValue and GetValue, and a throttled symbol-update event repaints the table.
 */
#region Using directives ---
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Core;
using Core.Table;
using static Core.WorkSpace;
using Controls;
using Strings;
using AppLogs;
using Data;
using WL;
#endregion Using directives ---
using System.Drawing;
using System.IO;
using ExData;

namespace Prog {
	//- Support and resistance levels of the watch list symbols.
	public class MarketRSLevels : WndFrame {
		//--- form controls ----------	
		private CTableLayoutPanel tableLayoutPanel1;
		private CLabel lblChangeWl;
		private ComboBox cboSelectWl;
		private CPanel panel1;
		/// <summary>
		/// Row context menu; its selectedToken is updated on every valid row selection.
		/// </summary>
		private readonly SymCMenu _cMenuSym = new SymCMenu();
		private CPanel pnlImage;
        private ComboBox cboPeriod;
      	//- data members
		private readonly bool _iswks;
		/// <summary>
		/// Tokens shown in the table; row i displays _tks[i], so sorting this list in place
		/// reorders the rows.
		/// </summary>
		private readonly List<int> _tks = new List<int>();
  		/// <summary>
  		/// Daily levels keyed by token, rebuilt only when the first period entry is loaded; tokens
  		/// whose data had a null level are absent.
  		/// </summary>
  		private Dictionary<int, MRSData>_outData;
  		/// <summary>
  		/// Weekly and monthly levels keyed by token, both held in one RslData per token and rebuilt
  		/// when either of those periods is loaded.
  		/// </summary>
  		private Dictionary<int, ExData.RslData> _rslDatas;
		/// <summary>
		/// Counts symbol-update events so that only every fourth one repaints the table.
		/// </summary>
		private int _count;
		/// <summary>
		/// Column id and order of the last sort, cached for the comparer SortNumber.
		/// </summary>
		private string _sc = "";
		private int _so;
		Table _tbl2;
		TableManager _tm2;
		/// <summary>
		/// Source token list, either given to the constructor or read from the watch list named in
		/// _wlName.
		/// </summary>
		private List<int> _token;
		private string _wlName = "";
		/// <summary>
		/// Period letter 'D', 'W' or 'M' used by GetValue; its default '\0' makes GetValue return 0
		/// until a period is chosen.
		/// </summary>
		private char _selprd;

		/// <summary>
		/// Column order defines the header order in OnCopyExcel, whose row fields are written by
		/// hand in the same order, so both must change together.
		/// </summary>
		private readonly TableColumn[] _col = { 
												new TableColumn(Strings.Msg.ttsIdLbl, 15, 0, 
												true, false),
												new TableColumn(Strings.Msg.ttsDescLbl, 150, 1, 
												true,false), 
												new TableColumn(Strings.Msg.ttsCLPrc, 70, 2, 
												true, true,
												TableDefaults.PriceLight,
												TableDefaults.PriceDark),
												new TableColumn(Strings.Msg.ttsCCy, 20, 3,
												true, true), 
												new TableColumn(Strings.Msg.ttsEName, 60, 4,
												true, true), 
												new TableColumn(Strings.Msg.ttsCmREL2, 75, 5,
												true, true), 
												new TableColumn(Strings.Msg.ttsCmREL1, 75, 6,
												true, true), 
												new TableColumn(Strings.Msg.ttsCmRELPP, 75, 7,
												true, true), 
												new TableColumn(Strings.Msg.ttsCmRSL1, 75, 8,
												true, true), 
												new TableColumn(Strings.Msg.ttsCmRSL2, 75, 9,
												true, true), 
												new TableColumn(Strings.Msg.ttsCmRSLPP, 75,10,
												true, true), 
												new TableColumn(Strings.Msg.ttsLastTm, 75, 11,
												true, true)
											                 };
        #region Constructor ---
		//- Constructor.
		public MarketRSLevels() {
            // _iswks stays false here, so OnLoad fills the watch-list selector and the list is
            // chosen there.
            base.ToolBarVisible = true;
			InitTable();
			CaptionText = Strings.Strings.Get(Strings.Msg.ttId075);

        }

        /// <summary>
        /// Sets _iswks, so OnLoad hides the watch-list selector and GetToken keeps t instead of
        /// reading the watch list by name; a null t leaves _tks empty in LoadData.
        /// </summary>
        public MarketRSLevels(List<int>t , string wl) {
            _wlName = wl;
            _iswks = true;
            _token = t;
            base.ToolBarVisible = true;
            InitTable();
            CaptionText = Strings.Strings.Get(Strings.Msg.ttId075);
        }

        #endregion Constructor ---
   
        #region InitializeComponents ---
		/// <summary>
		/// Lays out a four-column, two-row grid: label, watch-list combo, period combo and toolbar
		/// panel in the 23-pixel top row, and panel1 spanning all four columns below to host the
		/// table grid.
		/// </summary>
		private void InitializeComponent() {
            tableLayoutPanel1 = new CTableLayoutPanel();
            this.cboSelectWl = new System.Windows.Forms.ComboBox();
            this.lblChangeWl = new Core.CLabel();
            this.panel1 = new Core.CPanel();
            this.pnlImage = new Core.CPanel();
            this.cboPeriod = new System.Windows.Forms.ComboBox();
            // 
            // tableContainer 
            // 
            tableContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer 
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(439, 30);
            // 
            // tableContainer
            // 
            this.tableContainer.Size = new System.Drawing.Size(439, 324);
            this.tableContainer.Location = new System.Drawing.Point(0, 30);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            tableContainer.Controls.Add(tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.Controls.Add(this.cboPeriod, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboSelectWl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblChangeWl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlImage, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(435, 320);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // cboSelectWl
            // 
            this.cboSelectWl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboSelectWl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectWl.FormattingEnabled = true;
            this.cboSelectWl.Location = new System.Drawing.Point(118, 1);
            this.cboSelectWl.Margin = new System.Windows.Forms.Padding(0);
            this.cboSelectWl.Name = "cboSelectWl";
            this.cboSelectWl.Size = new System.Drawing.Size(100, 22);
            this.cboSelectWl.TabIndex = 1;
            this.cboSelectWl.SelectedIndexChanged += new System.EventHandler(this.cboSelectWl_SelectedIndexChanged);
            // 
            // lblChangeWl
            // 
            this.lblChangeWl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblChangeWl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangeWl.Location = new System.Drawing.Point(0, 4);
            this.lblChangeWl.Margin = new System.Windows.Forms.Padding(0);
            this.lblChangeWl.Name = "lblChangeWl";
            this.lblChangeWl.Size = new System.Drawing.Size(111, 14);
            this.lblChangeWl.TabIndex = 0;
            this.lblChangeWl.Text = "Watch List ";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 23);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(435, 297);
            this.panel1.TabIndex = 3;
            // 
            // pnlImage
            // 
            this.pnlImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImage.Location = new System.Drawing.Point(403, 0);
            this.pnlImage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(32, 23);
            this.pnlImage.TabIndex = 4;
            // 
            // cboPeriod
            // 
            this.cboPeriod.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(323, 0);
            this.cboPeriod.Margin = new System.Windows.Forms.Padding(0);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(80, 22);
            this.cboPeriod.TabIndex = 5;
            this.cboPeriod.SelectedIndexChanged += new System.EventHandler(this.cboPeriod_SelectedIndexChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Form1";
            this.Size = new System.Drawing.Size(439, 354);
            tableContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion InitializeComponents ---
 
        #region InitTable ---
		/// <summary>
		/// InitializeComponent must run first because the combos and panels filled below are
		/// created there; the table is built from _col with a manager keyed by this type's full
		/// name.
		/// </summary>
		private void InitTable() {
			//--- initialize the form.
			InitializeComponent();
            LoadComboPeriod();
			//--- initialize the table.
			_tm2 = TableManagers.Get(GetType().FullName);
			_tbl2 = new Table(_tm2, _col);	 	
			_tbl2.PaintCell += tbl_PaintCell;
			_tbl2.DoubleClick += tbl_DoubleClick;
			_tbl2.RowSelectionChanged += tbl_RowSelectionChanged;
			_tbl2.SortColumn += tbl1_SortColumn;
			_tbl2.ContextMenuStripRow = _cMenuSym.MkMenu();
			// Removed again in OnHandleDestroyed; the two calls must stay paired.
			EventManager.Add(Msg.tskUpdateSymbol, UpdateSymbol);
            panel1.Controls.Add(_tbl2.Grid);
            pnlImage.Controls.Add(MkToolBar());
            tableLayoutPanel1.Controls.Add(pnlImage, 3, 0);
		}

        /// <summary>
        /// Item order fixes the period mapping: index 0 becomes 'D', 1 'W' and 2 'M' in
        /// cboPeriod_SelectedIndexChanged, and FetchRsData treats index 0 as daily and any other
        /// index as weekly or monthly.
        /// </summary>
        private void LoadComboPeriod() {
            cboPeriod.Items.Clear();
            cboPeriod.Items.Add(Msg.ttloysday);
            cboPeriod.Items.Add(Msg.tskwk);
            cboPeriod.Items.Add(Msg.ttld089);
        }
		#endregion InitTable ---

        #region Table sort event ---
        /// <summary>
        /// Sorts _tks in place with SortNumber after caching the column id and order; with no sort
        /// column nothing changes.
        /// </summary>
        private void tbl1_SortColumn() {
            var gh = new Sorter();
            _sc = _tbl2.SortColumnId;
            if (_sc == null) return;
            _so = _tbl2.SortOrderColumn;
            gh.InsertionSort(_tks, SortNumber);
        }

        /// <summary>
        /// Three-way comparison of two tokens by the cached column. Numeric columns compare v1 to
        /// v2 when _so &gt;= 0 and reverse otherwise, while mrs-FN compares s2 to s1 when _so &gt;=
        /// 0. Level columns use the period currently shown, and missing levels compare as 0. An
        /// unlisted column leaves both values at 0, so every pair compares equal.
        /// </summary>
        private int SortNumber(int x, int y) {
            float v1 = 0, v2 = 0;
            string s1, s2;
            switch (_sc) {
                case "mrs-FN":
                    s1 = Symbols.Symbols.Ticker(x);
                    s2 = Symbols.Symbols.Ticker(y);
                    if (_so >= 0) return string.Compare(s2, s1, StringComparison.Ordinal);
                    return string.Compare(s1, s2, StringComparison.Ordinal);

                case "PRICE":
                    v1 = Convert.ToSingle(Data.Symbol.Value(x, "PRICE"));
                    v2 = Convert.ToSingle(Data.Symbol.Value(y, "PRICE"));
                    break;

                case "ts-6":
                    v1 = Convert.ToSingle(Data.Symbol.Value(x, "ts-6"));
                    v2 = Convert.ToSingle(Data.Symbol.Value(y, "ts-6"));
                    break;
                case "mrs-REL2":
                    v1 = GetValue(x, "mrs-REL2", _selprd);
                    v2 = GetValue(y, "mrs-REL2", _selprd);
                    break;
                case "mrs-REL1":
                    v1 = GetValue(x, "mrs-REL1", _selprd);
                    v2 = GetValue(y, "mrs-REL1", _selprd);
                    break;
                case "mrs-RELPP":
                    v1 = GetValue(x, "mrs-RELPP", _selprd);
                    v2 = GetValue(y, "mrs-RELPP", _selprd);
                    break;
                case "mrs-RSL1":
                    v1 = GetValue(x, "mrs-RSL1", _selprd);
                    v2 = GetValue(y, "mrs-RSL1", _selprd);
                    break;
                case "mrs-RSL2":
                    v1 = GetValue(x, "mrs-RSL2", _selprd);
                    v2 = GetValue(y, "mrs-RSL2", _selprd);
                    break;
                case "mrs-LastTm":
                    // TryParse leaves 0 when the text does not parse, so such rows sort as zero.
                    float.TryParse(Data.Symbol.Value(x, "mrs-LastTm"), out v1);
                    float.TryParse(Data.Symbol.Value(y, "mrs-LastTm"), out v2);
                    break;
                case "ts-16":
                    float.TryParse(Data.Symbol.Value(x, "ts-16"), out v1);
                    float.TryParse(Data.Symbol.Value(y, "ts-16"), out v2);
                    break;
            }
            if (_so >= 0) return v1.CompareTo(v2);
            return v2.CompareTo(v1);
        }
        #endregion Table sort event ---			

		#region Table Row select event ---
		/// <summary>
		/// Ignores indices outside _tks, such as -1; otherwise shares the token with the menu and
		/// table and broadcasts it through tskSelectSymbol.
		/// </summary>
		private void tbl_RowSelectionChanged(int rowIndex) {
			if (rowIndex < 0 || rowIndex > _tks.Count -1) return;
			_cMenuSym.selectedToken = _tks[rowIndex];
			_tbl2.selectedToken = _tks[rowIndex];
            EventManager.Invoke(Msg.tskSelectSymbol, _cMenuSym.selectedToken);
		}
        #endregion Table Row select event ---	
		
        #region Toolbar ---
        /// <summary>
        /// Builds a gripless transparent strip with one export button, hosted in pnlImage at the
        /// right of the top row.
        /// </summary>
        private ToolStrip MkToolBar() {
            var tb = new ToolStrip();
            var btnCopyTextView = new ToolStripButton(Images.Images.Get(Msg.invxcl));
            btnCopyTextView.ToolTipText = Strings.Strings.Get(Msg.invxcl);
            btnCopyTextView.Click += OnCopyExcel;

            tb.Padding = new Padding(0);
            tb.Renderer = new ToolStripSystemRenderer();
            tb.GripStyle = ToolStripGripStyle.Hidden;
            tb.BackColor = Color.Transparent;
            tb.Items.Add(btnCopyTextView);
            return tb;
        }

        /// <summary>
        /// Writes a header line of translated column names, skipping any whose text equals
        /// Msg.mneW2, then one line per row in current _tks order. Fields are joined by Msg.mneI1,
        /// and lines end with Msg.mneID. Level fields come from GetValue as raw floats, not the
        /// price-formatted text shown in the grid. Any exception is logged and not rethrown.
        /// </summary>
        private void OnCopyExcel(object sender, EventArgs e) {
            if (!FeatureMaster.Accepted(Msg.invxcl)) return;
            try {
                var saveDlg = new SaveFileDialog();
                saveDlg.OverwritePrompt = true;
                saveDlg.Title = Msg.invmne;
                if (saveDlg.ShowDialog() != DialogResult.OK) return;
                string fName = saveDlg.FileName;
                if (fName.Trim() == "") return;
                string hs = "";
                string sb = "";
                for (int i = 0; i < _col.Length; i++) {
                    if (Strings.Strings.Get(_col[i].ID) != Msg.mneW2) hs = hs + Strings.Strings.Get(_col[i].ID) + Msg.mneI1;
                }
                for (int k = 0; k < _tks.Count; k++) {
                    int tok = _tks[k];
                    sb = sb + GetNetCompValue(k, "invrtc") + Msg.mneI1
                        + GetNetCompValue(k, "mrs-GL") + Msg.mneI1
                        + GetNetCompValue(k, "PRICE") + Msg.mneI1
                        + GetNetCompValue(k, "ts-6") + Msg.mneI1
                        + GetValue(tok, "mrs-REL2", _selprd) + Msg.mneI1
                        + GetValue(tok, "mrs-REL1", _selprd) + Msg.mneI1
                        + GetValue(tok, "mrs-RELPP", _selprd) + Msg.mneI1
                        + GetValue(tok, "mrs-RSL1", _selprd) + Msg.mneI1
                        + GetValue(tok, "mrs-RSL2", _selprd) + Msg.mneI1
                        + GetNetCompValue(k, "mrs-LastTm") + Msg.mneI1
                        + GetNetCompValue(k, "ts-16") + Msg.mneID;
                }
                string s = hs + Msg.mneID + sb;
                // FileMode.Create replaces an existing file; disposing the StreamWriter also
                // closes this stream.
                var fs = new FileStream(fName, FileMode.Create, FileAccess.ReadWrite);
                using (var sr = new StreamWriter(fs, Encoding.Default)) sr.Write(s);
            } catch (Exception ex) {
                Logs.Write(ex);
            }
        }

        #endregion Toolbar ---

		#region Double click event ---
		/// <summary>
		/// The bounds check runs before the feature gate; an accepted row opens an overview window
		/// for its token at the stored bounds.
		/// </summary>
		private void tbl_DoubleClick(int rowIndex) {
			if (rowIndex < 0 || rowIndex > _tks.Count - 1) return;
			int tk = _tks[rowIndex];
            if (!FeatureMaster.Accepted(Msg.tkOverView)) return;
			Manager.Create(Wks.Msg.ovrvw, tk, WindowsBound.Get(Wks.Msg.ovrvw));
		}
		#endregion Double click event ---
        
        #region OnLoad ---
        /// <summary>
        /// Order matters: LoadWatchList may select a list while cboPeriod has no selection, so that
        /// handler only fetches tokens. Setting cboPeriod to 0 afterwards fires the first LoadData
        /// with _selprd 'D'.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (!_iswks) LoadWatchList();
            else {
                lblChangeWl.Visible = false;
                cboSelectWl.Visible = false;
            }
            GetToken();
            cboPeriod.SelectedIndex = 0;
            Logs.WriteFeatureCount(Msg.ttId075);
        }

        /// <summary>
        /// Only watch-list mode reloads the tokens by name; a caller-supplied list is kept as
        /// given.
        /// </summary>
        private void GetToken() {
            if(!_iswks) _token = WList.GetWLItems(_wlName);
        }

		/// <summary>
		/// Colours a level cell by where the last price (PRICE) stands against that level for the
		/// selected period; a level of 0 means no data and is shown as "N/A".
		/// </summary>
		private void tbl_PaintCell(PaintCellArgs e) {
            string colId = e.ID;
            int row = e.Row;
            // sym is the text finally shown; level columns arrive already formatted with the
            // symbol's price format, and the assignment after the switch displays whatever sym
            // ends as.
            string sym = GetNetCompValue(row, colId);
            string price = GetNetCompValue(row, "PRICE");
            float prc, lvl;
            switch (colId) {
                case "mrs-REL2":
                    if (price == "") price = "N/A";
                    prc = Convert.ToSingle(price);
                    if (sym == "") sym = "N/A";
                    lvl = Convert.ToSingle(sym);
                    if (lvl != 0) {
                        // Example: price 95 against an REL2 of 100 fills dark red, as 95 <= 100;
                        // at price 101 the cell keeps its default colours.
                        if (prc > 0 && prc <= lvl) {
                            e.FillColor = Color.FromArgb(192, 0, 0);
                            e.TextColor = TableDefaults.BackGroundColor;}
                        }
                        else {
                            sym = "N/A";}
                    break;
                case "mrs-REL1":
                    if (price == "") price = "N/A";
                    prc = Convert.ToSingle(price);
                    if (sym == "") sym = "N/A";
                    lvl = Convert.ToSingle(sym);
                    if (lvl != 0) {
                        if (prc > 0 && prc <= lvl) {
                            e.FillColor = Color.FromArgb(255, 128, 128);
                            e.TextColor = TableDefaults.BackGroundColor;}
                        }
                        else {
                            sym = "N/A";}
                    break;
                case "mrs-RELPP":
                    prc = Convert.ToSingle(price);
                    string pp = GetNetCompValue(row, "mrs-RELPP");
                    if (string.IsNullOrEmpty(pp)) {
                        sym = "N/A";
                        e.CellValue = sym;
                        return;
                    }
                    float ppv = Convert.ToSingle(pp);
                    float rel1 = Convert.ToSingle(GetNetCompValue(row, "mrs-REL1"));
                    float rsl1 = Convert.ToSingle(GetNetCompValue(row, "mrs-RSL1"));
                    if (sym == "") sym = "N/A";
                    // Example: pivot 100, REL1 95, RSL1 105; price 102 shades light green and
                    // price 97 light pink, while exactly 100, or any price outside 95..105, stays
                    // unshaded.
                    if (prc > ppv && prc < rsl1) {
                            e.FillColor = Color.FromArgb(204, 255, 153);}
                    else {
                        if (prc < ppv && prc > rel1) {
                                e.FillColor = Color.FromArgb(255, 204, 204);}
                        }
                    break;
                case "mrs-RSL1":
                    if (price == "") price = "N/A";
                    prc = Convert.ToSingle(price);
                    if (sym == "") sym = "N/A";
                    lvl = Convert.ToSingle(sym);
                    if (lvl != 0) {
                        // RSL columns fill green when a positive price is at or above the level,
                        // e.g. price 112 against RSL1 110.
                        if (prc > 0 && prc >= lvl) {
                            e.FillColor = Color.FromArgb(00, 192, 00);
                            e.TextColor = TableDefaults.BackGroundColor;}
                        }
                        else {
                            sym = "N/A";}
                    break;
                case "mrs-RSL2":
                    if (price == "") price = "N/A";
                    prc = Convert.ToSingle(price);
                    if (sym == "") sym = "N/A";
                    lvl = Convert.ToSingle(sym);
                    if (lvl != 0) {
                        if (prc > 0 && prc >= lvl) {
                            e.FillColor = Color.Green;
                            e.TextColor = TableDefaults.BackGroundColor;}
                        }
                        else {
                            sym = "N/A";}
                    break;
                case "ts-6":
                    // Only the text colour changes by sign; zero or unparseable text keeps the
                    // default colour.
                    float g = 0;
                    if (Single.TryParse(sym, out g)) {
                            if (g < 0) e.TextColor = TableDefaults.ChangeDownColor;
                            if (g > 0) e.TextColor = TableDefaults.ChangeUpColor;
                        }
                    break;
            }
            e.CellValue = sym;
        }

        /// <summary>
        /// Control.Invoke runs UpdateTheSymbol on the window's UI thread and blocks until it
        /// returns, whichever thread raises the event.
        /// </summary>
        private void UpdateSymbol(object obj) {
            var ge = Invoke(new MethodInvoker(UpdateTheSymbol));
        }

		/// <summary>
		/// Maps a row and column id to display text through _tks[row], so row must lie within _tks.
		/// mrs-FN shows the name when the series equals Msg.optTag4 and the ticker otherwise. Level
		/// columns use GetValue for the current period, and other ids are read from the symbol
		/// data.
		/// </summary>
		private string GetNetCompValue(int row, string colId) {
            int tok = _tks[row];
            string rv;
            switch (colId) {
                case "invrtc": rv = Symbols.Symbols.MarketName(tok); break;
                case "mrs-FN": rv = Symbols.Symbols.Series(tok) == Msg.optTag4 ? Symbols.Symbols.Name(tok) : Symbols.Symbols.Ticker(tok); break;
                case "invrsc": rv = Symbols.Symbols.Ticker(tok); break;
                case "mrs-REL2":
                case "mrs-REL1":
                case "mrs-RELPP":
                case "mrs-RSL1":
                case "mrs-RSL2":
                    float ov = GetValue(tok, colId, _selprd);
                    rv = ov.ToString(Symbols.Symbols.PriceFormatString(tok));
                    break;
                default: rv = Data.Symbol.Value(tok, colId); break;
            }
            return rv;
        }

		/// <summary>
		/// Returns one level for a token: 'D' parses the MRSData strings, while 'W' and 'M' read
		/// the W- or M-prefixed fields of the same RslData. It returns 0 when the token has no
		/// entry, a daily string fails to parse, the id is not a level, or prd is another letter.
		/// The dictionary for prd must have been built by FetchRsData.
		/// </summary>
		private float GetValue(int tok, string colid,char prd) {
            float v = 0;
            switch(prd) {
                case 'D':
                    if (_outData.ContainsKey(tok) == false) return 0;
                    MRSData m1 = _outData[tok];
                    switch (colid) {
                        case "mrs-REL2": float.TryParse(m1.sl2, out v); break;
                        case "mrs-REL1": float.TryParse(m1.sl1, out v); break;
                        case "mrs-RELPP": float.TryParse(m1.pp, out v); break;
                        case "mrs-RSL1": float.TryParse(m1.rl1, out v); break;
                        case "mrs-RSL2": float.TryParse(m1.rl2, out v); break;
                    }
                    break;
                case 'W':
                    if (_rslDatas.ContainsKey(tok) == false) return 0;
                    ExData.RslData rd1 = _rslDatas[tok];
                    switch (colid) {
                        case "mrs-REL2": v = rd1.Wsl2; break;
                        case "mrs-REL1": v = rd1.Wsl1; break;
                        case "mrs-RELPP": v = rd1.Wpp; break;
                        case "mrs-RSL1": v = rd1.Wrl1; break;
                        case "mrs-RSL2": v = rd1.Wrl2; break;
                    }
                    break;
                case 'M':
                    if (_rslDatas.ContainsKey(tok) == false) return 0;
                    ExData.RslData rd = _rslDatas[tok];
                    switch (colid) {
                        case "mrs-REL2": v = rd.Msl2; break;
                        case "mrs-REL1": v = rd.Msl1; break;
                        case "mrs-RELPP": v = rd.Mpp; break;
                        case "mrs-RSL1": v = rd.Mrl1; break;
                        case "mrs-RSL2": v = rd.Mrl2; break;
                    }
                    break;
            }
            return v;
        }

        /// <summary>
        /// Rebuilds only the dictionary for the selected period index: 0 replaces _outData, and 1
        /// or 2 replace _rslDatas. The other dictionary keeps its earlier contents.
        /// </summary>
        private void FetchRsData() {
            if (_tks == null) return;
            int tk;
            if (cboPeriod.SelectedIndex == 0) {
                _outData = new Dictionary<int, MRSData>();
                foreach (int t in _tks) {
                    tk = t;
                    CalculateMRSLevels(tk);
                }
            }
            else {
                _rslDatas = new Dictionary<int, ExData.RslData>();
                foreach (int t in _tks) {
                    tk = t;
                    CalculateRsLevels(tk);
                }
            }
        }

        /// <summary>
        /// A token repeated in _tks is fetched once. The lookup key is ticker plus series, or name
        /// plus series when the series equals Msg.optTag4. A result with any null level is not
        /// stored, so GetValue returns 0 and the cell shows N/A. Exceptions are logged per token,
        /// and the loop goes on with the rest.
        /// </summary>
        private void CalculateMRSLevels(int tk) {
            if (_outData.ContainsKey(tk)) return;
            try {
                string series = Symbols.Symbols.Series(tk);
                string ticker = Symbols.Symbols.Ticker(tk) + series;
                if (series == Msg.optTag4) ticker = Symbols.Symbols.Name(tk) + series;
                MRSData mrs = EODDatas.GetMRSdata(Symbols.Symbols.MarketID(tk), ticker);
                if (mrs.pp == null || mrs.rl1 == null || mrs.rl2 == null || mrs.sl1 == null || mrs.sl2 == null) return;
                _outData.Add(tk, mrs);
            } catch (Exception ex) { Logs.Write(ex); }
        }

        /// <summary>
        /// Skips tokens already fetched; a null result is not stored, so GetValue returns 0 for it.
        /// </summary>
        private void CalculateRsLevels(int tk) {
            try {
                if (_rslDatas.ContainsKey(tk)) return;
                ExData.RslData rData = EODDatas.GetWkMnRslData(tk);
                if (rData == null) return;
                _rslDatas.Add(tk, rData);
            } catch (Exception ex) { Logs.Write(ex); }
        }

		/// <summary>
		/// Unsubscribes before the handle is gone, so UpdateSymbol no longer calls Invoke on this
		/// window.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e) {
			EventManager.Remove(Msg.tskUpdateSymbol, UpdateSymbol);
            base.OnHandleDestroyed(e);
		}

        #endregion OnLoad ---
		#region Internal functions ---

       /// <summary>
       /// Selects _wlName if present, otherwise the first list, which fires
       /// cboSelectWl_SelectedIndexChanged. With no lists the selector stays empty and _wlName
       /// keeps its value.
       /// </summary>
       private void LoadWatchList() {
            string[] itms = WList.GetWL();
            if (itms == null || itms.Length <= 0) return;
            foreach (string itm in itms) {
                cboSelectWl.Items.Add(itm);
            }
            if (cboSelectWl.Items.Contains(_wlName)) cboSelectWl.SelectedItem = _wlName;
            else cboSelectWl.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds _tks from _token in order, drops tokens whose OPType equals Msg.optTag4 and
        /// keeps duplicates as separate rows. It then fetches levels and resizes the table.
        /// </summary>
        private void LoadData() {
            _tks.Clear();
            SetCaption();
            if (_token == null) return;
            foreach (int tok in (from t in _token select new { t, isOpt = Symbols.Symbols.OPType(t) == Msg.optTag4 } into a where a.isOpt == false select a.t)) {
                _tks.Add(tok);
            }
            FetchRsData();
            _tbl2.RowCount = _tks.Count;
            _tbl2.InvalidateTable();
        }

		private void SetCaption() {
			// Caption combines the translated panel label, Msg.mrslvl and the current watch-list
			// name in parentheses.
			base.Text = Strings.Strings.Get(Wks.Msg.wksPnlClbl) + ": " + Msg.mrslvl + " (" + _wlName + ")"; 
		}
        #endregion Internal functions ---

        #region Combobox Events
        /// <summary>
        /// The cboPeriod guard makes the call during OnLoad, before a period is set, only fetch
        /// tokens; later watch-list changes reload at once with the current period.
        /// </summary>
        private void cboSelectWl_SelectedIndexChanged(object sender, EventArgs e) {
            if (cboSelectWl.SelectedIndex < 0) return;
            _wlName = cboSelectWl.SelectedItem.ToString();
            GetToken();
            if (cboPeriod.SelectedIndex >= 0) LoadData();
        }

        /// <summary>
        /// _selprd is set before LoadData because GetValue, sorting and painting read it; an index
        /// outside 0..2 keeps the previous letter.
        /// </summary>
        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e) {
            switch (cboPeriod.SelectedIndex) {
                case 0: _selprd = 'D'; break;
                case 1: _selprd = 'W'; break;
                case 2: _selprd = 'M'; break;
            }
            LoadData();
        }
        # endregion Combobox Events  
	
		#region overrides ---
		/// <summary>
		/// Repaints on every fourth update only: the first three calls raise _count to 3, and the
		/// fourth resets it to 0 and invalidates the table.
		/// </summary>
		private void UpdateTheSymbol() {
            if (_count == 3) {
                _count = 0;
                _tbl2.InvalidateTable();
            } else {
                _count++;
            }

		}
		#endregion overrides ---
	}
}
