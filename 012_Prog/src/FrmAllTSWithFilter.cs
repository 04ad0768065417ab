/*
 * Shows a live, newest-first list of trades from Data.Trades that pass a user-built filter. The
 * filter combines an instrument type, an exchange, an index or watchlist whose tokens form _toks,
 * and optional quantity and total-value thresholds joined by AND or OR. Each trade-update event,
 * and each applied filter change, starts a background FilterProcess pass that scans only trades
 * after _rcount and appends matching trade indices to _rows; a UI-thread continuation then resizes
 * and repaints the table, whose painter reads _rows back to front. _rows, _rcount and a generation
 * counter are shared between the UI thread and the pass under _rowsLock, so after a reset, rows
 * from a stale pass are dropped. Filter settings are mirrored into TrendProcess, saved to Store as
 * a nine-field '^' string when the handle is destroyed, and restored on the next load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using AppLogs;
using Core;
using Core.Table;
using Controls;

namespace Prog
{
    internal sealed class FrmAllTSWithFilter : WndFrame
    {
        /// <summary>
        /// Ids of the table's columns, in the order they are laid out.
        /// </summary>
        private static class Column
        {
            public const int Time = 0;
            public const int Type = 1;
            public const int Symbol = 2;
            public const int Ltp = 3;
            public const int Qty = 4;
            public const int Volume = 5;
            public const int TotalValue = 6;
        }

        /// <summary>
        /// Indices into Data.Trades of trades that passed the filter, in scan order; table row r
        /// shows _rows[Count - 1 - r], so the latest match is on top. Guarded by _rowsLock because
        /// the background pass appends while the UI paints.
        /// </summary>
        private readonly List<int> _rows;
        /// <summary>
        /// Tokens of the selected index or watchlist, filled by LoadTokenList; the instrument
        /// checks in FilterProcess test either a trade's own token or its underlying token against
        /// this list.
        /// </summary>
        private readonly List<int> _toks;
        /// <summary>
        /// Copies of the AND/OR radio states taken by GetCondition; they are only consulted when
        /// both thresholds are on.
        /// </summary>
        private bool AND;
        private bool OR;
        int _rowselection;
        /// <summary>
        /// Counts selection changes so that the first one after opening is not broadcast; see
        /// tbl_RowSelectionChanged.
        /// </summary>
        private int _selcnt;
        private Button _btnApplyFilter;
        private Button _btnRemove;
        private ComboBox _cboExchange;
        private ComboBox _cboindex;
        private ComboBox _cboInstrument;
        private CCheckBox _chHide;
        private CCheckBox _chBeep;
        private CCheckBox _chkQty;
        private CCheckBox _chkTotVal;
        private CGroupBox _groupBox1;
        /// <summary>
        /// Stays false until a token list loads successfully, so the capacity warning in
        /// LoadTokenList is not shown for the first load.
        /// </summary>
        private bool _isMsg;
        /// <summary>
        /// Market id of the selected exchange, or 0 when watchlists are listed instead of indices.
        /// </summary>
        private int _mid;
        /// <summary>
        /// Instrument combo index cached by EnableCuRcombo; FilterProcess branches on this value
        /// rather than on the combo, since it runs off the UI thread.
        /// </summary>
        private int _cboInsIndex;
        private int _oldselInd;
        private int _oldselXch;
        private CPanel _panel1;
        private CPanel _pnlConditions;
        private int _qty;
        private CRadioButton _rboAnd;
        private CRadioButton _rboOr;
        /// <summary>
        /// Number of Data.Trades entries already scanned; the next pass starts after it, and
        /// resetting it to 0 forces a full rescan.
        /// </summary>
        private int _rcount;
        private readonly object _rowsLock = new object();
        /// <summary>
        /// Bumped on every reset of _rows; a pass copies it into _passGen when it starts, and
        /// AddRow and the final _rcount update are ignored once the two differ. Example: a pass
        /// starts at generation 4, the user clicks Filter (generation 5), and the rest of that
        /// pass's matches are discarded instead of mixing into the new list.
        /// </summary>
        private int _filterGen;
        private int _passGen;
        private string _selIndName;
        private string _selXchname;
        /// <summary>
        /// Exchange combo index; values at or above UC.GetBrokerMktCount() mean the trailing "All"
        /// item.
        /// </summary>
        private int _selXch;
        private int _selind;
        private bool _isbeep;
        /// <summary>
        /// Snapshots of the quantity and total-value check boxes taken by GetCondition.
        /// </summary>
        bool QTY;
        bool VAL;
       
        private Table _tbl;
        private CTableLayoutPanel _tblAts;
        private TableManager _tm;
        private double _tval;
        private InputQuantity _txtQty;
        private InputPrice _txtTotVal;
        private System.Windows.Forms.Timer _timer1;
        
        readonly TableColumn[] _cols;
        private readonly SymCMenu _cmenu;
        public FrmAllTSWithFilter()
        {
            _rows = new List<int>(500000); 
            // AND is the starting combination, matching the AND radio that is checked by default.
            AND = true;
            _selIndName = "";
            _selXchname = "";
            _isbeep = true;
            _cols = new[]
			            {
				            new TableColumn("Time",                                60, Column.Time,       true,  false),
				            new TableColumn("Type",                                15, Column.Type,       true,  false),
				            new TableColumn("Symbol",                             130, Column.Symbol,     true,  false),
				            new TableColumn("LTP",                                 65, Column.Ltp,        true,  true, TableDefaults.PriceLight, TableDefaults.PriceDark),
				            new TableColumn("Qty",                                 50, Column.Qty,        true,  true),
				            new TableColumn("Vol",                                 50, Column.Volume,     true,  true),
				            new TableColumn("Tot Val",                             90, Column.TotalValue, true, true)
			            };
            _cmenu = new SymCMenu();
            // Controls must exist before InitializeTable, which adds the grid to _panel1 and fills
            // the exchange combo.
            InitializeComponent();
            _toks = new List<int>();
            // LoadInstrumentCombo runs inside this call and sets the instrument index; its change
            // handler returns early because no exchange is selected yet.
            InitializeTable();
            CaptionText = Strings.Strings.Get("INDEX_FILTERING_TITLE");
        }

        /// <summary>
        /// Restores the settings written by OnHandleDestroyed. The string is split on '^' and used
        /// only if it has exactly nine fields, in this order: quantity check, value check,
        /// instrument index, AND, OR, exchange index, index-combo index, quantity text, value text.
        /// </summary>
        private void LoadStoredData()
        {
            var s = Store.Get("IndexFilterData");
            if (s.IsEmpty()) return;
            var ds = s.Split('^');
            var data = ds;
            if (data.Length != 9) return;
            _chkQty.Checked = data[0].ToBoolean();
            _chkTotVal.Checked = data[1].ToBoolean();
            _cboInstrument.SelectedIndex = data[2].ToInteger(0);
            _rboAnd.Checked = data[3].ToBoolean();
            _rboOr.Checked = data[4].ToBoolean();
            int xch = data[5].ToInteger(0);
            // A stored exchange index beyond the current list falls back to the first item, or to
            // no selection when the list is empty; setting it fires
            // cboExchange_SelectedIndexChanged, which rebuilds the index combo before its count is
            // read below.
            _cboExchange.SelectedIndex = _cboExchange.Items.Count > xch ? xch : (_cboExchange.Items.Count > 0 ? 0 : -1);
            int ind = data[6].ToInteger(0);
            _cboindex.SelectedIndex = _cboindex.Items.Count > ind ? ind : (_cboindex.Items.Count > 0 ? 0 : -1);
            _txtQty.Text = data[7];
            _txtTotVal.Text = data[8];

            // Applies the restored thresholds and conditions, then rebuilds the token list from
            // the restored index and starts a filter pass.
            ApplyFilter();
            IndexFilteringData();
        }
        /// <summary>
        /// Creates the grid bound to this form type's table manager and wires the paint, selection
        /// and double-click handlers. It lists one exchange per broker market followed by "All", so
        /// the index of "All" equals UC.GetBrokerMktCount().
        /// </summary>
        private void InitializeTable()
        {
            _tm = TableManagers.Get(GetType().Name);
            _tbl = new Table(_tm, _cols) {IsDragDropEnable = true};
            _tbl.PaintCell += tbl_PaintCell; 
            _panel1.Controls.Add(_tbl.Grid);
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.DoubleClick += tbl_DoubleClick;


            _tbl.ContextMenuStripRow = _cmenu.MkMenu();
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                int idx = _cboExchange.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            int allIndex = _cboExchange.Items.Add("All");
            LoadInstrumentCombo();
        }

        /// <summary>
        /// Loads the instrument type combo.
        /// </summary>
        private void LoadInstrumentCombo()
        {
            // Item order must match the _cboInsIndex values 0 to 7 tested in FilterProcess;
            // without PEFO 'A' only Cash exists, so only index 0 can be chosen.
            _cboInstrument.Items.Clear();
            int cashIndex = _cboInstrument.Items.Add("Cash");
            if (FeatureMaster.PEFO == 'A')
            {
                string[] instruments = {"Future", "Call", "Put", "Index", "Options", "Scrips", "COMMODITY"};
                _cboInstrument.Items.AddRange(instruments);
            }
            _cboInstrument.SelectedIndex = 0;
        }
        #region row selection changed
        /// <summary>
        /// Row selection changed.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            // Table rows are shown newest first, so row 0 maps to the last entry of _rows.
            if (rowIndex < 0 || _rows.Count <= rowIndex) return;
            _rowselection = _rows[_rows.Count - 1 - rowIndex];
            int tk;
            Data.Trades.Value(_rowselection, "TOK").ToInteger(out tk);
            _cmenu.selectedToken = tk;
            // The context menu is rebuilt so its actions target the newly selected token.
            _tbl.ContextMenuStripRow = _cmenu.MkMenu();
            _tbl.selectedToken = tk;
            LoginManager.LastTokenSelected = tk;
            // The first change after opening only raises the counter to 1; each later change is
            // broadcast and the counter is stepped back, so it stays at 1.
            _selcnt++;
            if (_selcnt > 1)
            {
                EventManager.Invoke("SELECTIONCHANGED", tk);
                _selcnt--;
            }
        }
        #endregion 
        /// <summary>
        /// double click selection changed.
        /// </summary>
        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _rows.Count <= rowIndex) return;
            _rowselection = _rows[_rows.Count - 1 - rowIndex];
            int tk;
            Data.Trades.Value(_rowselection, "TOK").ToInteger(out tk);
            _cmenu.DoubleClickEvent(tk);
        }
        /// <summary>
        /// Unsubscribes from trade updates and saves the filter settings in the nine-field '^' form
        /// that LoadStoredData reads; a text containing '^' would change the field count, and the
        /// saved settings would then be ignored on the next load.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove("UPDATETIMEDSALES", UpdateTs);
            string key = "IndexFilterData";
            string value = string.Concat(_chkQty.Checked, "^", _chkTotVal.Checked, "^",
                                      _cboInstrument.SelectedIndex, "^",
                                      _rboAnd.Checked, "^",
                                      _rboOr.Checked, "^",
                                      _cboExchange.SelectedIndex, "^",
                                      _cboindex.SelectedIndex, "^",
                                      _txtQty.Text.Trim(), "^", _txtTotVal.Text.Trim());
            Store.Insert(key, value);
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Seeds the controls from TrendProcess, then lets LoadStoredData override them from Store.
        /// Each restore fires change handlers that enable the Filter button, so the button is
        /// disabled last.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _txtQty.Text = TrendProcess.Tsqty.ToString();
            _txtTotVal.Text = TrendProcess.Tsval.ToString();
            _chkQty.Checked = TrendProcess.tsfqty;
            _chkTotVal.Checked = TrendProcess.tsfval;
            ApplyFilter();
            // Setting the exchange first makes its handler fill the index combo, so the stored
            // index position is checked against the right list.
            _cboExchange.SelectedIndex = _cboExchange.Items.Count > TrendProcess.Tsexg ? TrendProcess.Tsexg : 0;
            _cboindex.SelectedIndex = _cboindex.Items.Count > TrendProcess.Tsindices ? TrendProcess.Tsindices : 0;
            EventManager.Add("UPDATETIMEDSALES", UpdateTs);
            LoadStoredData();
            Logs.WriteFeatureCount("TRENDERFILTER");
            _btnApplyFilter.Enabled = false;
            base.OnLoad(e);
        }
        /// <summary>
        /// Update time&Sales.
        /// </summary>
        private void UpdateTs(object obj)
        {
            // Each trade-update event starts an incremental pass. The pass is skipped if the
            // previous one is unfinished; the trades it would have covered are picked up later
            // because scanning resumes from _rcount.
            RboCheckChanged(true);
        }

        /// <summary>
        /// Paints one cell. It maps the display row to a trade index under the lock, then reads the
        /// field named by the column's caption from Data.Trades, with special handling for value,
        /// symbol, type and volume.
        /// </summary>
        void tbl_PaintCell(PaintCellArgs e)
        {
            int tmpRow;
            lock (_rowsLock)
            {
                // The table's row count can exceed _rows right after a reset, so such rows return
                // without a value.
                if (_rows.Count <= e.Row) return;
                tmpRow = _rows[_rows.Count - e.Row - 1];
            }
            e.Selected = _rowselection == tmpRow;
            int tok;
            Data.Trades.Value(tmpRow, "TOK").ToInteger(out tok);
            string t;
            double tprice;
            double tqty;
            double ttotVal;
            string tp;
            string tSym;
            string tnotation;
            switch (e.ID)
            {
                case "Tot Val":
                    // For calls and puts the value is recomputed as (LTP + strike) × quantity, the
                    // same formula FilterQtyandVolume uses; for example, LTP 5, strike 100 and
                    // quantity 50 give 5250.00.
                    if (Symbols.Symbols.OPType(tok) == "CE" || Symbols.Symbols.OPType(tok) == "PE")
                    {
                        Data.Trades.Value(tmpRow, "LTP").ToDouble(out tprice);
                        Data.Trades.Value(tmpRow, "QTY").ToDouble(out tqty);
                        double strikePrice = Symbols.Symbols.StrikePrice(tok).ToDouble();
                        ttotVal = (tprice + strikePrice) * tqty;
                        t = ttotVal.ToStr("0.00");
                    }

                    else
                    {
                        tp = Data.Trades.Value(tmpRow, "TV");
                        tp.ToDouble(out tprice);
                        t = tprice.ToStr("0.00");
                    }
                    break;

                case "Symbol":
                    tSym = Data.Trades.Value(tmpRow, e.ID);
                    // Equity series show the symbol stored with the trade, and other series show
                    // the symbol's ticker; a leading D or U in the "MS" field picks the down or up
                    // colour.
                    t = Symbols.Symbols.Series(tok) == "EQ" ? tSym : Symbols.Symbols.Ticker(tok);
                    tnotation = Data.Trades.Value(tmpRow, "MS");
                    if (tnotation.StartsWith("D"))
                        e.TextColor = TableDefaults.ChangeDownColor;
                    else if (tnotation.StartsWith("U"))
                        e.TextColor = TableDefaults.ChangeUpColor;
                    break;

                case "Type":
                    t = Data.Symbol.Value(tok, "TYPE");
                    break;
                case "Vol":
                    t = Data.Trades.Value(tmpRow, e.ID);
                    // "D" takes the down colour, "N" and "A" keep the default, and any other value
                    // takes the up colour.
                    if (t == "D")
                    {
                        e.TextColor = TableDefaults.ChangeDownColor;
                    }
					else if (t == "N"	||	 t == "A")
					{
					}
                    else
                    {
                        e.TextColor = TableDefaults.ChangeUpColor;
                    }
                    break;
                default:
                    t = Data.Trades.Value(tmpRow, e.ID);
                    break;
            }
            e.CellValue = t;
        }        
        /// <summary>
        /// Runs on a worker thread. It scans trades from _rcount + 1 up to the count read at the
        /// start and skips entries without a positive token. It keeps trades whose instrument type
        /// matches the selected instrument and whose token passes the exchange and index checks;
        /// these go on to FilterQtyandVolume.
        /// </summary>
        void FilterProcess()
        {
			try
			{
				var processed = 0;
				int total = Data.Trades.Count();
				int start;
				lock (_rowsLock)
				{
					// Recording the generation and the start point together under the lock ties
					// this pass to one reset.
					_passGen = _filterGen;
					start = _rcount;
				}
				// Trades that arrive after total was read are left for the next pass.
				for (int i = start + 1; i <= total; i++)
				{
					if (i == processed) continue;
					int tok;
					if (!Data.Trades.Value(i, "TOK").ToInteger(out tok) || tok <= 0) continue;
					processed = i;

					// Cash ignores the exchange and always requires the trade's own token to be in
					// _toks, so an empty list matches nothing.
					if (_cboInsIndex == 0) // Cash
					{
						if (Symbols.Symbols.InstrumentType(tok) != 1 || _toks == null || !_toks.Contains(tok)) continue;
						FilterQtyandVolume(i, tok);
						continue;
					}
					if (_cboInsIndex == 1) // Future
					{
						if (Symbols.Symbols.InstrumentType(tok) != 2) continue;
						int utok;
						// With "All", the trade's own token must be in _toks; otherwise its
						// underlying token must be, and the trade must be on the selected
						// exchange's active market.
						if (_selXchname == "All")
						{
							if (_toks == null || !_toks.Contains(tok)) continue;
						}
						else
						{
							if (!Symbols.Symbols.UnderLyingToken(tok).ToInteger(out utok)
							    || _toks == null || !_toks.Contains(utok)
							    || Symbols.Symbols.MarketID(tok) != UC.GetAciveMktID(_selXch)) continue;
						}
						FilterQtyandVolume(i, tok);
						continue;
					}
					if (_cboInsIndex == 2) // Call
					{
						if (Symbols.Symbols.InstrumentType(tok) != 3) continue;
						int utok;
						// Unlike Future, a single-exchange Call check tests only the underlying
						// token and not the market id.
						if (_selXchname == "All")
						{
							if (_toks == null || !_toks.Contains(tok)) continue;
						}
						else
						{
							if (!Symbols.Symbols.UnderLyingToken(tok).ToInteger(out utok)
							    || _toks == null || !_toks.Contains(utok)) continue;
						}
						FilterQtyandVolume(i, tok);
						continue;
					}
					if (_cboInsIndex == 3) // Put
					{
						if (Symbols.Symbols.InstrumentType(tok) != 4) continue;
						// For Put, Index, Options and Scrips, a single exchange is checked by
						// market id alone and _toks is not consulted; EnableCuRcombo disables the
						// index combo for these same four instruments.
						if (_selXchname == "All")
						{
							if (_toks == null || !_toks.Contains(tok)) continue;
						}
						else
						{
							if (Symbols.Symbols.MarketID(tok) != UC.GetAciveMktID(_selXch)) continue;
						}
						FilterQtyandVolume(i, tok);
						continue;
					}
					if (_cboInsIndex == 4) // Index
					{
						if (Symbols.Symbols.InstrumentType(tok) != 5) continue;
						if (_selXchname == "All")
						{
							if (_toks == null || !_toks.Contains(tok)) continue;
						}
						else
						{
							if (Symbols.Symbols.MarketID(tok) != UC.GetAciveMktID(_selXch)) continue;
						}
						FilterQtyandVolume(i, tok);
						continue;
					}
					if (_cboInsIndex == 5) // Options
					{
						if (Symbols.Symbols.InstrumentType(tok) != 6) continue;
						if (_selXchname == "All")
						{
							if (_toks == null || !_toks.Contains(tok)) continue;
						}
						else
						{
							if (Symbols.Symbols.MarketID(tok) != UC.GetAciveMktID(_selXch)) continue;
						}
						FilterQtyandVolume(i, tok);
						continue;
					}
					if (_cboInsIndex == 6) // Scrips
					{
						if (Symbols.Symbols.InstrumentType(tok) != 7) continue;
						if (_selXchname == "All")
						{
							if (_toks == null || !_toks.Contains(tok)) continue;
						}
						else
						{
							if (Symbols.Symbols.MarketID(tok) != UC.GetAciveMktID(_selXch)) continue;
						}
						FilterQtyandVolume(i, tok);
						continue;
					}
					if (_cboInsIndex == 7) // COMMODITY
					{
						// Commodity uses the same checks as Future.
						if (Symbols.Symbols.InstrumentType(tok) != 8) continue;
						int utok;
						if (_selXchname == "All")
						{
							if (_toks == null || !_toks.Contains(tok)) continue;
						}
						else
						{
							if (!Symbols.Symbols.UnderLyingToken(tok).ToInteger(out utok)
							    || _toks == null || !_toks.Contains(utok)
							    || Symbols.Symbols.MarketID(tok) != UC.GetAciveMktID(_selXch)) continue;
						}
						FilterQtyandVolume(i, tok);
					}
				}
				lock (_rowsLock)
				{
					// Only a pass that was not superseded moves _rcount forward; a reset during
					// the pass leaves it at 0, so the next pass rescans from the start.
					if (_passGen == _filterGen) _rcount = total;
				}
			}
			catch (Exception ex)
			{
				// On an exception _rcount is not advanced.
				Logs.Write(ex);
			}
		}
        
        /// <summary>
        /// Applies the threshold conditions to one trade. The amount is the trade's "TV" field,
        /// except for CE/PE, where it is (strike + LTP) × quantity. Both comparisons are strict:
        /// with a quantity threshold of 1000, a 1000-unit trade fails and a 1001-unit trade passes.
        /// With both checks on, AND needs both conditions and OR needs either; if neither radio is
        /// set, nothing is added. With no checks, every trade is added and no beep sounds.
        /// </summary>
        void FilterQtyandVolume(int i, int tok)
        {
			double tprice;
			Data.Trades.Value(i, "LTP").ToDouble(out tprice);
			double tqty;
			Data.Trades.Value(i, "QTY").ToDouble(out tqty);

			double amt;
			Data.Trades.Value(i, "TV").ToDouble(out amt);

			double sprice;

			if (Symbols.Symbols.OPType(tok) == "CE" || Symbols.Symbols.OPType(tok) == "PE")
			{
				Symbols.Symbols.StrikePrice(tok).ToDouble(out sprice);
				amt = (sprice + tprice)*tqty;
			}

			if (QTY && VAL)
			{
				if (AND)
				{
					if (tqty > _qty && amt > _tval)
					{
						AddRow(i);
						if (_isbeep)
						{
							// Beeps once for each added row while beeping is enabled.
							SetSound();
							return;
						}
						return;
					}
				}
				else if (OR)
				{
					if (tqty > _qty || amt > _tval)
					{
						AddRow(i);
						if (_isbeep)
						{
							SetSound();
							return;
						}
					}
				}
			}
			else if (QTY)
			{
				if (tqty > _qty)
				{
					AddRow(i);
					if (_isbeep)
					{
						SetSound();
						return;
					}
				}
			}
			else if (VAL)
			{
				if (amt > _tval)
				{
					AddRow(i);
					if (_isbeep)
					{
						SetSound();
						return;
					}
				}
			}
			else
			{
				AddRow(i);
			}
		}

        /// <summary>
        /// Appends under the lock and drops the row if a reset happened after this pass began.
        /// </summary>
        private void AddRow(int i)
        {
            lock (_rowsLock)
            {
                if (_passGen != _filterGen) return;
                _rows.Add(i);
            }
        }

        static void SetSound()
        {
            bool ret = Core.Sound.SoundEffect(Core.Sound.BeepSound);
        }
        /// <summary>
        /// The argument only affects the wait cursor: a call from the UI clears it, while a call
        /// from the update event leaves it unchanged.
        /// </summary>
        void RboCheckChanged(bool IsFromTSupdate)
        {
            if (!IsFromTSupdate)
                UseWaitCursor = false;
            PerformFilter();
        }   

        #region perform filter

        private System.Threading.Tasks.Task _flTask;
        /// <summary>
        /// Starts FilterProcess unless the previous pass is unfinished. The continuation marshals
        /// to the UI thread to resize and repaint the table and clear the wait cursor. _flTask
        /// holds the continuation and Invoke blocks until the UI work runs, so a pass counts as
        /// finished only after the table is refreshed.
        /// </summary>
        void PerformFilter()
        {
            if (_flTask != null)
                if (_flTask.Status == TaskStatus.Running) return;
            if (_flTask != null)
                if (_flTask.IsCompleted == false) return;
            _flTask = Task.Factory.StartNew(FilterProcess).ContinueWith(t => Invoke((MethodInvoker) delegate
                                                                                                                                           {
                                                                                                                                               InvalidateTable();
                                                                                                                                               UseWaitCursor = false;
                                                                                                                                           }));
        }
        #endregion 
        private void chkQty_CheckedChanged(object sender, EventArgs e)
        {
            // The text box is enabled together with its check box; Remove stays enabled while
            // either threshold is checked, and unchecking restores the last applied quantity from
            // TrendProcess.
            _txtQty.Enabled = _btnRemove.Enabled = _chkQty.Checked;
            _btnApplyFilter.Enabled = true;
            if (_chkTotVal.Checked)
                _btnRemove.Enabled = true;

            TrendProcess.tsfqty = _chkQty.Checked;
            if (_chkQty.Checked == false)
                _txtQty.Text = TrendProcess.Tsqty.ToString();
        }

        private void chkTotVal_CheckedChanged(object sender, EventArgs e)
        {
            _txtTotVal.Enabled = _btnRemove.Enabled = _chkTotVal.Checked;
            _btnApplyFilter.Enabled = true;
            if (_chkQty.Checked)
                _btnRemove.Enabled = true;

            if (_chkTotVal.Checked == false)
                _txtTotVal.Text = TrendProcess.Tsval.ToString();
        }

        private void chBeep_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles beeping; the timer is stopped in both cases.
            if (_chBeep.Checked == false)
            {
                _timer1.Enabled = false;
                _isbeep = false;
                return;
            }
            _timer1.Enabled = false;
            _isbeep = true;
        }

        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            // Clears the list and bumps the generation so that any running pass stops adding rows;
            // thresholds and the token list are rebuilt only when at least one threshold is
            // checked.
            lock (_rowsLock)
            {
                _rows.Clear();
                _rcount = 0;
                _filterGen++;
            }
            _tbl.RowCount = 0;
            InvalidateTable();
            if (_chkQty.Checked || _chkTotVal.Checked)
            {
                _btnApplyFilter.Enabled = false;
                ApplyFilter();
                IndexFilteringData();
            }
        }
        /// <summary>
        /// Resets the list, reads the thresholds into _qty and _tval (0 when unchecked), saves them
        /// and the check states to TrendProcess, and snapshots the conditions. It does not start a
        /// pass; IndexFilteringData does that.
        /// </summary>
        void ApplyFilter()
        {
            lock (_rowsLock)
            {
                _rows.Clear();
                _rcount = 0;
                _filterGen++;
            }
            if (_chkQty.Checked)
            {
                _txtQty.Text.Trim().ToInteger(out _qty);
                TrendProcess.Tsqty = _qty;
            }
            else
                _qty = 0;
            if (_chkTotVal.Checked)
            {
                _txtTotVal.Text.Trim().ToDouble(out _tval);
                TrendProcess.Tsval = _tval;
            }
            else
                _tval = 0;
            TrendProcess.tsfqty = _chkQty.Checked;
            TrendProcess.tsfval = _chkTotVal.Checked;
            GetCondition();
        }
        /// <summary>
        /// Zeroes both thresholds and unchecks both boxes. Their handlers restore the texts and
        /// enable Filter, so the buttons are disabled afterwards. The rows are not reset and
        /// GetCondition is not called, so the next pass keeps the previous QTY/VAL flags with zero
        /// thresholds.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            _tval = 0;
            _qty = 0;
            _chkQty.Checked = false;
            _chkTotVal.Checked = false;
            _txtTotVal.Text = TrendProcess.Tsval.ToString();
            _txtQty.Text = TrendProcess.Tsqty.ToString();
            _btnApplyFilter.Enabled = false;
            _btnRemove.Enabled = false;
            RboCheckChanged(false);
        }
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            _btnApplyFilter.Enabled = true;
        }

        private void txtTotVal_TextChanged(object sender, EventArgs e)
        {
            _btnApplyFilter.Enabled = true;
        }

        private void chHide_CheckedChanged_1(object sender, EventArgs e)
        {
            // 52 matches the designed height of the conditions panel.
            _pnlConditions.Height = !_chHide.Checked ? 52 : 0;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turns beeping back on and stops the timer, so each start of the timer fires only
            // once.
            _timer1.Enabled = false;
            _isbeep = true;
        }
        private void InitializeComponent()
        {
            _groupBox1 = new CGroupBox();
            _cboindex = new ComboBox();
            _cboExchange = new ComboBox();
            _cboInstrument = new ComboBox();
            _chHide = new CCheckBox();
            _chBeep = new CCheckBox();
            _tblAts = new CTableLayoutPanel();
            _rboOr = new CRadioButton();
            _rboAnd = new CRadioButton();
            _chkQty = new CCheckBox();
            _txtQty = new InputQuantity();
            _txtTotVal = new InputPrice();
            _btnRemove = new Button();
            _chkTotVal = new CCheckBox();
            _btnApplyFilter = new Button();
            _panel1 = new CPanel();
            _pnlConditions = new CPanel();

            _timer1 = new System.Windows.Forms.Timer();
            tableContainer.SuspendLayout();
            _groupBox1.SuspendLayout();
            _tblAts.SuspendLayout();
            _pnlConditions.SuspendLayout();
            SuspendLayout();
            // 
            // ToolBarContainer
            // 
            ToolBarContainer.Size = new Size(418, 28);
            // 
            // tableContainer
            // 
            tableContainer.Controls.Add(_panel1);
            tableContainer.Location = new Point(0, 28);
            tableContainer.Margin = new Padding(0);
            tableContainer.Size = new Size(418, 227);
            // 
            // _groupBox1
            // 
            _groupBox1.Controls.Add(_cboindex);
            _groupBox1.Controls.Add(_cboExchange);
            _groupBox1.Controls.Add(_cboInstrument);
            _groupBox1.Controls.Add(_chHide);
            _groupBox1.Controls.Add(_chBeep);
            _groupBox1.Dock = DockStyle.Bottom;
            _groupBox1.Location = new Point(0, 255);
            _groupBox1.Margin = new Padding(0);
            _groupBox1.Name = "GroupBox";
            _groupBox1.Padding = new Padding(0);
            _groupBox1.Size = new Size(418, 32);
            _groupBox1.TabIndex = 11;
            _groupBox1.TabStop = false;
            // 
            // _chBeep
            // 
            _chBeep.AutoSize = true;
            _chBeep.Location = new Point(420, 10);
            _chBeep.Margin = new Padding(0);
            _chBeep.Name = "chBeep";
            _chBeep.Size = new Size(47, 18);
            _chBeep.TabIndex = 5;
            _chBeep.Text = "Beep";
            _chBeep.UseVisualStyleBackColor = false;
            _chBeep.CheckState = CheckState.Checked;
            _chBeep.CheckedChanged += chBeep_CheckedChanged;
            // 
            // _cboindex
            // 
            _cboindex.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboindex.FormattingEnabled = true;
            _cboindex.Location = new Point(260, 9);
            _cboindex.Margin = new Padding(0);
            _cboindex.Name = "comboBox1";
            _cboindex.Size = new Size(110, 22);
            _cboindex.DropDownWidth = 183;
            _cboindex.TabIndex = 11;
            _cboindex.SelectedIndexChanged += cboindex_SelectedIndexChanged;
            // 
            // _cboExchange
            // 
            _cboExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboExchange.FormattingEnabled = true;
            _cboExchange.Location = new Point(180, 8);
            _cboExchange.Margin = new Padding(0);
            _cboExchange.Name = "comboBox1";
            _cboExchange.Size = new Size(75, 22);
            _cboExchange.TabIndex = 1;
            _cboExchange.SelectedIndexChanged += cboExchange_SelectedIndexChanged;
            // 
            // _cboInstrument
            // 
            _cboInstrument.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboInstrument.FormattingEnabled = true;
            _cboInstrument.Location = new Point(62, 8);
            _cboInstrument.Margin = new Padding(0);
            _cboInstrument.Name = "cboInstrument";
            _cboInstrument.Size = new Size(110, 23);
            _cboInstrument.SelectedIndexChanged += cboInstrument_SelectedIndexChanged;
            // 
            // _chHide
            // 
            _chHide.AutoSize = true;
            _chHide.Location = new Point(7, 10);
            _chHide.Margin = new Padding(0);
            _chHide.Name = "chHide";
            _chHide.Size = new Size(47, 18);
            _chHide.TabIndex = 5;
            _chHide.Text = "Hide";
            _chHide.UseVisualStyleBackColor = false;
            _chHide.CheckedChanged += chHide_CheckedChanged_1;
            // 
            // _tblAts
            // 
            _tblAts.ColumnCount = 4;
            _tblAts.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            _tblAts.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            _tblAts.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            _tblAts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tblAts.Controls.Add(_rboOr, 2, 1);
            _tblAts.Controls.Add(_rboAnd, 2, 0);
            _tblAts.Controls.Add(_chkQty, 0, 0);
            _tblAts.Controls.Add(_txtQty, 1, 0);
            _tblAts.Controls.Add(_txtTotVal, 1, 1);
            _tblAts.Controls.Add(_btnRemove, 3, 1);
            _tblAts.Controls.Add(_chkTotVal, 0, 1);
            _tblAts.Controls.Add(_btnApplyFilter, 3, 0);
            _tblAts.Dock = DockStyle.Fill;
            _tblAts.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tblAts.Location = new Point(0, 0);
            _tblAts.Margin = new Padding(0);
            _tblAts.Name = "tblAts";
            _tblAts.RowCount = 2;
            _tblAts.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            _tblAts.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            _tblAts.Size = new Size(418, 52);
            _tblAts.TabIndex = 3;
            // 
            // _rboOr
            // 
            _rboOr.Anchor = AnchorStyles.Left;
            _rboOr.AutoSize = true;
            _rboOr.Location = new Point(205, 30);
            _rboOr.Margin = new Padding(15, 0, 0, 0);
            _rboOr.Name = "rboOr";
            _rboOr.Size = new Size(40, 18);
            _rboOr.TabIndex = 7;
            _rboOr.Text = "OR";
            _rboOr.UseVisualStyleBackColor = true;
            _rboOr.CheckedChanged += rboOR_CheckedChanged;
            // 
            // _rboAnd
            // 
            _rboAnd.Anchor = AnchorStyles.Left;
            _rboAnd.AutoSize = true;
            _rboAnd.Checked = true;
            _rboAnd.Location = new Point(205, 4);
            _rboAnd.Margin = new Padding(15, 0, 0, 0);
            _rboAnd.Name = "rboAnd";
            _rboAnd.Size = new Size(45, 18);
            _rboAnd.TabIndex = 6;
            _rboAnd.TabStop = true;
            _rboAnd.Text = "AND";
            _rboAnd.UseVisualStyleBackColor = true;
            _rboAnd.CheckedChanged += rboAnd_CheckedChanged;
            // 
            // _chkQty
            // 
            _chkQty.AutoSize = true;
            _chkQty.Dock = DockStyle.Fill;
            _chkQty.Location = new Point(7, 0);
            _chkQty.Margin = new Padding(7, 0, 0, 0);
            _chkQty.Name = "chkQty";
            _chkQty.RightToLeft = RightToLeft.No;
            _chkQty.Size = new Size(83, 26);
            _chkQty.TabIndex = 0;
            _chkQty.Text = "Quantity";
            _chkQty.UseVisualStyleBackColor = true;
            _chkQty.CheckedChanged += chkQty_CheckedChanged;
            // 
            // _txtQty
            // 
            _txtQty.Anchor = AnchorStyles.Right;
            _txtQty.BorderStyle = BorderStyle.FixedSingle;
            _txtQty.Enabled = false;
            _txtQty.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _txtQty.Location = new Point(90, 3);
            _txtQty.Margin = new Padding(0);
            _txtQty.MaxLength = 10;
            _txtQty.Name = "txtQty";
            _txtQty.Size = new Size(100, 20);
            _txtQty.TabIndex = 3;
            _txtQty.Text = "0";
            _txtQty.TextAlign = HorizontalAlignment.Right;
            _txtQty.TextChanged += txtQty_TextChanged;
            // 
            // _txtTotVal
            // 
            _txtTotVal.Anchor = AnchorStyles.Right;
            _txtTotVal.BorderStyle = BorderStyle.FixedSingle;
            _txtTotVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _txtTotVal.Location = new Point(90, 29);
            _txtTotVal.Margin = new Padding(0);
            _txtTotVal.MaxLength = 10;
            _txtTotVal.Name = "txtTotVal";
            _txtTotVal.Size = new Size(100, 20);
            _txtTotVal.TabIndex = 4;
            _txtTotVal.Text = "0";
            _txtTotVal.TextAlign = HorizontalAlignment.Right;
            _txtTotVal.TextChanged += txtTotVal_TextChanged;
            // 
            // _btnRemove
            // 
            _btnRemove.Anchor = AnchorStyles.Right;
            _btnRemove.Location = new Point(337, 28);
            _btnRemove.Margin = new Padding(0);
            _btnRemove.Name = "btnRemove";
            _btnRemove.Size = new Size(81, 22);
            _btnRemove.TabIndex = 5;
            _btnRemove.Text = "Remove";
            _btnRemove.UseVisualStyleBackColor = true;
            _btnRemove.Click += btnRemove_Click;
            // 
            // _chkTotVal
            // 
            _chkTotVal.AutoSize = true;
            _chkTotVal.Checked = true;
            _chkTotVal.CheckState = CheckState.Checked;
            _chkTotVal.Dock = DockStyle.Fill;
            _chkTotVal.Location = new Point(7, 26);
            _chkTotVal.Margin = new Padding(7, 0, 0, 0);
            _chkTotVal.Name = "chkTotVal";
            _chkTotVal.RightToLeft = RightToLeft.No;
            _chkTotVal.Size = new Size(83, 26);
            _chkTotVal.TabIndex = 1;
            _chkTotVal.Text = "Total Value";
            _chkTotVal.UseVisualStyleBackColor = true;
            _chkTotVal.CheckedChanged += chkTotVal_CheckedChanged;
            // 
            // _btnApplyFilter
            // 
            _btnApplyFilter.Anchor = AnchorStyles.Right;
            _btnApplyFilter.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _btnApplyFilter.Location = new Point(337, 2);
            _btnApplyFilter.Margin = new Padding(0);
            _btnApplyFilter.Name = "btnApplyFilter";
            _btnApplyFilter.Size = new Size(81, 22);
            _btnApplyFilter.TabIndex = 2;
            _btnApplyFilter.Text = "Filter";
            _btnApplyFilter.TextAlign = ContentAlignment.TopCenter;
            _btnApplyFilter.UseVisualStyleBackColor = true;
            _btnApplyFilter.Click += btnApplyFilter_Click;
            // 
            // _panel1
            // 
            _panel1.Dock = DockStyle.Fill;
            _panel1.Location = new Point(2, 2);
            _panel1.Margin = new Padding(0);
            _panel1.Name = "_panel1";
            _panel1.Size = new Size(414, 223);
            _panel1.TabIndex = 12;
            // 
            // _pnlConditions
            // 
            _pnlConditions.Controls.Add(_tblAts);
            _pnlConditions.Dock = DockStyle.Bottom;
            _pnlConditions.Location = new Point(0, 287);
            _pnlConditions.Margin = new Padding(0);
            _pnlConditions.Name = "pnlConditions";
            _pnlConditions.Size = new Size(418, 52);
            _pnlConditions.TabIndex = 0;
            // 
            // _timer1
            // 
            _timer1.Interval = 5000;
            _timer1.Tick += timer1_Tick;
            // 
            // AllTSWithFilter
            // 
            Controls.Add(_groupBox1);
            Controls.Add(_pnlConditions);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "Time Sales With Filter";
            Size = new Size(418, 339);
            Controls.SetChildIndex(ToolBarContainer, 0);
            Controls.SetChildIndex(_pnlConditions, 0);
            Controls.SetChildIndex(_groupBox1, 0);
            Controls.SetChildIndex(tableContainer, 0);
            tableContainer.ResumeLayout(false);
            _groupBox1.ResumeLayout(false);
            _groupBox1.PerformLayout();
            _tblAts.ResumeLayout(false);
            _tblAts.PerformLayout();
            _pnlConditions.ResumeLayout(false);
            ResumeLayout(false);

        }

        #region cboindex_SelectedIndexChanged

        /// <summary>
        /// Index selection changed.
        /// </summary>
        private void cboindex_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selind = _cboindex.SelectedIndex;
            _selIndName = Convert.ToString(_cboindex.SelectedItem);
            
            _btnApplyFilter.Enabled = true;
            // Picking "Virtualized Index" steps back one item, which re-enters this handler with
            // the previous item.
            if (_selIndName == "Virtualized Index")
            {
                _cboindex.SelectedIndex = _selind - 1;
            }
        }

        #endregion 
        
        /// <summary>
        /// Invalidates Table
        /// </summary>
		private void InvalidateTable()
		{
			// Runs on the UI thread; the row count is taken from the current list size.
			_tbl.RowCount = _rows.Count;
			_tbl.InvalidateTable();
		}
        void GetCondition()
        {
            // Copies the radio and check-box states into the fields FilterProcess reads, so later
            // clicks have no effect on filtering until ApplyFilter runs again.
            AND = _rboAnd.Checked;
            OR = _rboOr.Checked;
            QTY = _chkQty.Checked;
            VAL = _chkTotVal.Checked;
        }

        private void rboAnd_CheckedChanged(object sender, EventArgs e)
        {
            _btnApplyFilter.Enabled = true;
        }

        private void rboOR_CheckedChanged(object sender, EventArgs e)
        {
            _btnApplyFilter.Enabled = true;
        }

        /// <summary>
        /// Fills the index combo for market _mid. When virtual indices exist, it adds CASH, each
        /// virtual index and F&amp;O; market 3 adds CASH from its derivatives. Sorted core indices
        /// follow, preceded by a "Core Indices" item when more than one entry is already listed.
        /// Any entry whose token list is null or larger than FeatureMaster.TotalSymbol is left out.
        /// </summary>
        private void PopulateSectors()
        {
            _cboindex.Items.Clear();
            var virt = Symbols.SIMap.Indices(_mid, "VT");
            var core = Symbols.SIMap.Indices(_mid, "CO");

            // Virtual indices
            if (virt != null && virt.Length > 0)
            {
                var toks = Symbols.Symbols.CashTokens(_mid);
                if (toks != null && toks.Count <= FeatureMaster.TotalSymbol)
                    _cboindex.Items.Add("CASH");

                foreach (string vi in virt)
                {
                    toks = Symbols.SIMap.MappedTokensList(_mid, vi);
                    if (toks != null && toks.Count <= FeatureMaster.TotalSymbol)
                        _cboindex.Items.Add(vi);
                }
                toks = Symbols.Symbols.CashInFO(_mid);

                if (toks != null && toks.Count <= FeatureMaster.TotalSymbol)
                    _cboindex.Items.Add("F&O");
            }

            // FO Indices
            if (_mid == 3)
            {
                var toks = Symbols.Symbols.FODerivative(_mid);
                if (toks != null && toks.Count <= FeatureMaster.TotalSymbol)
                    _cboindex.Items.Add("CASH");
            }

            // Core indices
            if (core != null && core.Length > 0)
            {
                Array.Sort(core);
                if (_cboindex.Items.Count > 1)
                    _cboindex.Items.Add("Core Indices");

                var idx = from t in core select new {t, idxTokens = Symbols.SIMap.MappedTokensList(_mid, t)};
                var list = from a in idx
                           where a.idxTokens != null && a.idxTokens.Count <= FeatureMaster.TotalSymbol
                           select a.t;
                foreach (string s in list)
                {
                    _cboindex.Items.Add(s);
                }
            }

            if (_cboindex.Items.Count > 0)
            {
                switch (_mid)
                {
                    case 1:
                        // IndexOf returns -1 when the name is absent, which leaves no selection.
                        _cboindex.SelectedIndex = _cboindex.Items.IndexOf("NIFTY 50");
                        break;
                    case 2:
                        _cboindex.SelectedIndex = _cboindex.Items.IndexOf("BSX 30");
                        break;
                    default:
                        _cboindex.SelectedIndex = 0;
                        break;
                }
            }
            TrendProcess.Tsindices = _cboindex.SelectedIndex;
        }
        /// <summary>
        /// Exchange selection changed.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes below the broker market count are real markets: the index combo is rebuilt
            // for that market, and a confirmation is shown if it is not active. Users at or below
            // the gold entitlement get watchlists in the index combo and an emptied, disabled
            // exchange combo. The "All" item also lists watchlists, with _mid set to 0.
            _selXch = _cboExchange.SelectedIndex;
            _selXchname = Convert.ToString(_cboExchange.SelectedItem).Trim();
            if (_selXch < UC.GetBrokerMktCount())
            {
                _mid = UC.GetBrokerMktID(_selXch);
                _cboindex.Enabled = true;
                _cboindex.Items.Clear();

                PopulateSectors();
                string name = UC.GetMarketName(_mid);
                if (!(UC.IsActiveMarket(_mid)))
                {
                    string msg = Strings.Strings.Get("RETRIEVE_SECTOR_1") + " " + name + " " +
                                 Strings.Strings.Get("RETRIEVE_SECTOR_2");
                    var dret = ConfirmBox.Show(msg);
                }
            }

            if (LoginManager.Entitlement <= FeatureMaster.UserGold)
            {
                _cboExchange.Enabled = false;
                var a1 = WL.WList.GetWL();
                _mid = 0;
                if (a1 != null && a1.Length != 0)
                {
                    _cboindex.Items.Clear();
                    _cboindex.Items.AddRange(a1);
                    _cboExchange.Items.Clear();
                    _cboindex.Enabled = true;
                    _cboindex.SelectedIndex = 0;
                }
            }
            else if (_selXch >= UC.GetBrokerMktCount())
            {
                _mid = 0;
                _cboindex.Enabled = true;
                _cboindex.Items.Clear();
                var wl = WL.WList.GetWL();
                if (wl != null && wl.Length != 0)
                {
                    _cboindex.Items.AddRange(wl);
                    _cboindex.SelectedIndex = 0;
                }
            }
            EnableCuRcombo();
            TrendProcess.Tsexg = _selXch;
        }
       
        void EnableCuRcombo()
        {
            // Caches the instrument index for FilterProcess. For a single exchange, it then
            // disables the index combo for instrument indexes 3 to 6, whose filters do not use
            // _toks; with "All" the combo's enabled state is left as it is.
            _cboInsIndex = _cboInstrument.SelectedIndex;
            if (Convert.ToString(_cboExchange.SelectedItem) == "All")
            {
                return;
            }
            if (_cboInsIndex == 3 || _cboInsIndex == 4 || _cboInsIndex == 5 || _cboInsIndex == 6)
            {
                _cboindex.Enabled = false;
            }
            else
            {
                _cboindex.Enabled = true;
            }
        }
        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is cached until an exchange is selected.
            if (_cboExchange.SelectedIndex < 0) return;
            EnableCuRcombo();
            _btnApplyFilter.Enabled = true;
        }
        void IndexFilteringData()
        {
            // Resolves the selected index-combo item to a token list and starts a pass. Low
            // entitlements and the "All" exchange read watchlist items. For a market, CASH at
            // position 0 gives its cash tokens, F&O gives the cash tokens traded in F&O, and any
            // other name gives that index's mapped tokens.
            if (_cboindex.SelectedIndex < 0) return;

            _selind = _cboindex.SelectedIndex;
            _selIndName = Convert.ToString(_cboindex.SelectedItem);

            if (LoginManager.Entitlement <= FeatureMaster.UserGold)
            {
                List<int> wltoks1 = WL.WList.GetWLItems(_selIndName);
                LoadTokenList(wltoks1);
            }
            else if (_selXch < UC.GetBrokerMktCount())
            {
                if (_selind == 0 && _selIndName == "CASH")
                {
                    var toks = Symbols.Symbols.CashTokens(_mid);
                    LoadTokenList(toks);
                }
                else if (_selIndName == "F&O")
                {
                    List<int> t = Symbols.Symbols.CashInFO(_mid);
                    LoadTokenList(t);
                }
                else
                {
                    List<int> idxOrgTokens = Symbols.SIMap.MappedTokensList(_mid, _selIndName);
                    // In market 3, the mapped tokens are replaced by their distinct, non-zero
                    // underlying tokens; for example, members with underlyings 10, 10 and 0 yield
                    // [10]. The Where is evaluated lazily while uT grows, and that is what removes
                    // the duplicates.
                    if (_mid == 3 && idxOrgTokens != null)
                    {
                        var uT = new List<int>();
                        var list = idxOrgTokens.Select(i => Symbols.Symbols.UnderLyingToken(i).ToInteger())
                                               .Where(t => !uT.Contains(t) && t != 0);
                        foreach (var t in list)
                        {
                            uT.Add(t);
                        }

                        LoadTokenList(uT);
                    }
                    else
                        LoadTokenList(idxOrgTokens);
                }
            }
            else if (_selXch >= UC.GetBrokerMktCount())
            {
                List<int> wltoks = WL.WList.GetWLItems(_selIndName);
                LoadTokenList(wltoks);
            }
            // Starts a pass with the new token list.
            RboCheckChanged(false);
            TrendProcess.Tsindices = _selind;
            _oldselInd = _selind;
            _oldselXch = _selXch;
        }
		
		/// <summary>
		/// Replaces _toks, and a null or empty source leaves it empty. A source larger than
		/// FeatureMaster.TotalSymbol is rejected: after the first successful load a warning is
		/// shown and, on the same exchange, the index combo returns to the previously applied item.
		/// </summary>
		void LoadTokenList(List<int> indextok)
		{
			_toks.Clear();
			if (indextok == null || indextok.Count <= 0) return;
			if (indextok.Count > FeatureMaster.TotalSymbol)
			{
				if (_isMsg)
				{
					var result1 = ConfirmBox.Show("Data load capacity exceeded. Please stop updates.");
				}
				_toks.Clear();
				if (_isMsg && _selXch == _oldselXch)
				{
					_cboindex.SelectedIndex = _oldselInd;
				}
				return;
			}
			_toks.AddRange(indextok);
			// Enables the capacity warning for later loads.
			_isMsg = true;
        }
    }
}
