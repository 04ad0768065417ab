/*
 * Lists every Data.Index entry in a sortable grid, with change colouring, a market-name column and
 * toolbar actions for customizing, S/R levels, chart, Excel copy and link, and index history.
 * RowVector maps grid rows to index tokens, and a row selection stores the token that painting,
 * the chart button and double-click read. UpdateIndices events rebuild or re-sort the rows on the
 * UI thread, and ThemeChanged recolours the toolbar. Init builds the components before the table,
 * because the table's grid is placed in the panel those create.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Prog {
	public class FrmSectors : Core.WndFrame {
		/// <summary>
		/// When true, selecting a row broadcasts the trimmed index name as a ChangeSymbol event.
		/// </summary>
		private readonly bool _fireIndexChange;
		/// <summary>
		/// Maps an index name to the token of its exchange symbol; it is filled once by
		/// LoadIndexExchangeInfo and read when painting the Token column.
		/// </summary>
		private readonly Dictionary<string, int> _indexXch = new Dictionary<string, int>();
		private readonly Controls.SecCmenu _cMenuInd = new Controls.SecCmenu();
		private readonly Controls.SymCMenu _cMenuSym = new Controls.SymCMenu();
		/// <summary>
		/// Whether the grid stretches its last column; InitializeTable reads it.
		/// </summary>
		private readonly bool _colfill = true;
		private Panel _panel1;
		private RowVector _rowVector;
		/// <summary>
		/// Holds the token of the selected row, not its row index.
		/// </summary>
		private int _selectedRow;
		private Core.Table.Table _tbl;
		private Core.Table.TableManager _tm;

		private readonly Core.Table.TableColumn[] col = new[]
		                                                	{
		                                                		new Core.Table.TableColumn(lang.Token, 15, 0, true, false),
		                                                		new Core.Table.TableColumn(lang.Index, 100, 1, true, false),
		                                                		new Core.Table.TableColumn(lang.Last, 75, 2, true, true,
		                                                		                           Core.Table.TableDefaults.PriceLight,
		                                                		                           Core.Table.TableDefaults.PriceDark),
		                                                		new Core.Table.TableColumn(lang.Chg, 65, 3, true, true),
		                                                		new Core.Table.TableColumn(lang.Pchng, 65, 4, true, true),
		                                                		new Core.Table.TableColumn(lang.High, 75, 5, true, true),
		                                                		new Core.Table.TableColumn(lang.Low, 75, 6, true, true),
		                                                		new Core.Table.TableColumn(lang.Open, 75, 7, true, true),
		                                                		new Core.Table.TableColumn(lang.Pclose, 75, 8, true, true)
		                                                	};

		public FrmSectors() {
			Init();
		}

		/// <summary>
		/// The fields and caption are set before Init because InitializeTable reads _colfill.
		/// </summary>
		public FrmSectors(bool fireIndexChange, bool col1) {
			_fireIndexChange = fireIndexChange;
			_colfill = col1;
			CaptionText = Strings.Strings.Get(lang.Sectors);
			Init();
		}

		public FrmSectors(int marketId) {
			Init();
		}

		private void Init() {
			// InitializeComponent creates _panel1, which InitializeTable adds the grid to, so this
			// order is required.
			InitializeComponent();
			InitializeTable();
			LoadIndexExchangeInfo();
			Core.EventManager.Add(Event.UpdateIndices, UpdateIndex);
			Core.EventManager.Add(Event.ThemeChanged, ThemeChanged);
			AppLogs.Logs.WriteFeatureCount(lang.Sectors);
		}

		/// <summary>
		/// Each entry is split on commas, with field 1 as the index-name key and field 0 as the
		/// symbol resolved to a token. The first entry for a name wins, and entries with fewer than
		/// two fields or no positive token are skipped.
		/// </summary>
		private void LoadIndexExchangeInfo() {
			string[] str = Symbols.SIMap.IndicesExchange();
			if (str == null) {
				return;
			}
			foreach (string item in str) {
				string[] values = item.Split(',');
				if (values.Length >= 2) {
					if (_indexXch.TryGetValue(values[1], out int dummy) == false) {
						Symbols.Symbols.GetToken(values[0], out dummy);
						if (dummy > 0) {
							_indexXch.Add(values[1], dummy);
						}
					}
				}
			}
		}

		protected override void OnHandleDestroyed(EventArgs e) {
			Core.EventManager.Remove(Event.UpdateIndices, UpdateIndex);
			Core.EventManager.Remove(Event.ThemeChanged, ThemeChanged);
			base.OnHandleDestroyed(e);
		}

		private void ThemeChanged(object obj) {
			ToolBarBackcolor = Core.Table.Themes.Color1;
		}

		private void InitializeTable() {
			_rowVector = new RowVector();
			_tm = Core.Table.TableManagers.Get();
			_tbl = new Core.Table.Table(_tm, col) { IsDragDropEnable = true, FillLastColumn = _colfill };
			_tbl.PaintCell += tbl_PaintCell;
			_tbl.SortColumn += tbl_SortColumn;
			_tbl.RowSelectionChanged += tbl_RowSelectionChanged;
			_tbl.DoubleClick += tbl_DoubleClick;
			_tbl.ContextMenuStripRow = _cMenuInd.MkMenu();
			_panel1.Controls.Add(_tbl.Grid);
			AddToolBarItems(MkToolBar());
			_tbl.ContextMenuStripRow = _cMenuInd.MkMenu();
			_rowVector.IsSector = true;
			// Adds one row per Data.Index position.
			for (int i = 0; i < Data.Index.Count(); i++) {
				_rowVector.Add(i);
			}
			_tbl.RowCount = _rowVector.Count;
		}

		/// <summary>
		/// Stores the token behind the row and publishes the index name to the menu instance and
		/// its static field. It also clears LoginManager.LastTokenSelected before the optional
		/// ChangeSymbol broadcast.
		/// </summary>
		private void tbl_RowSelectionChanged(int rowIndex) {
			_selectedRow = _rowVector.Token(rowIndex);
			_cMenuInd.selectedToken = _selectedRow;
			_cMenuInd.idxname = Data.Index.Value(Data.Index.IndexPosition(_selectedRow), lang.Index);
			global::Controls.SecCmenu.IdxName = _cMenuInd.idxname;
			Core.LoginManager.LastTokenSelected = 0;
			if (_fireIndexChange) {
				Core.EventManager.Invoke(Event.ChangeSymbol, Data.Index.Value(Data.Index.IndexPosition(_selectedRow), lang.Index).Trim());
			}
		}

		private ToolStripItem[] MkToolBar() {
			var toolStripItems = new List<ToolStripItem>();
			var btn = new Core.CToolButton(lang.Customize, lang.Customize, NullEventSource.Source);
			btn.Click += OnCustomizeClick;
			toolStripItems.Add(btn);
			toolStripItems.Add(new ToolStripSeparator());
			btn = new Core.CToolButton(lang.Sr, lang.SrLevel, NullEventSource.Source);
			btn.Click += OnSRSLevelsClick;
			toolStripItems.Add(btn);
			btn = new Core.CToolButton(lang.Chart, lang.Chart, NullEventSource.Source);
			btn.Click += OnChartClick;
			toolStripItems.Add(btn);
			btn = new Core.CToolButton(lang.Copy, lang.Copy, NullEventSource.Source);
			btn.Click += OnCopyExcel;
			toolStripItems.Add(btn);
			btn = new Core.CToolButton(lang.Link, lang.Link, NullEventSource.Source);
			btn.Click += OnLinkExcel;
			toolStripItems.Add(btn);
			btn = new Core.CToolButton(lang.Historysheet, lang.Historysheet, NullEventSource.Source);
			btn.Click += OnidxHis;
			toolStripItems.Add(btn);
			return toolStripItems.ToArray();
		}

		private void UpdateIndex(object obj) {
			// Update events may arrive off the UI thread, so the work is posted with BeginInvoke.
			if (InvokeRequired) {
				BeginInvoke((MethodInvoker) delegate
				{
					UpdateIdx();
				});
			}
			else {
				UpdateIdx();
			}
		}

		private void UpdateIdx() {
			// The row vector is rebuilt only when Data.Index has grown past the current row count.
			// The current sort is reapplied before every repaint, so changed values can move rows.
			if (Data.Index.Count() > _tbl.RowCount) {
				_rowVector.ClearTokens();
				for (int i = 0; i < Data.Index.Count(); i++) {
					_rowVector.Add(i);
				}
				_tbl.RowCount = _rowVector.Count;
			}
			tbl_SortColumn();
			_tbl.InvalidateTable();
		}

		private void tbl_PaintCell(Core.Table.PaintCellArgs e) {
			int _token = _rowVector.Token(e.Row);
			// The highlight compares tokens, so it follows the selected index after a re-sort.
			e.Selected = _selectedRow == _token;
			string s = Data.Index.Value(Data.Index.IndexPosition(_token), e.ID);
			// The Token column shows a market name instead of the token, looked up through
			// _indexXch by the trimmed index name, with a name-based fallback when that yields
			// nothing. Any exception is swallowed and leaves the cell empty.
			if (e.ID == lang.Token) {
				if (_indexXch == null) {
					return;
				}
				s = "";
				try {
					string ss = Data.Index.Name(_token).Trim();
					if (_indexXch.TryGetValue(ss, out int v)) {
						s = Core.UC.GetMarketName(_indexXch[ss]);
					}
					if (string.IsNullOrEmpty(s)) {
						switch (ss) {
							case "BSE Sensex":
								s = lang.NSE;
								break;
							case "S&P CNX Nifty":
								s = lang.BSE;
								break;
							default:
								s = lang.BSE;
								break;
						}
					}
				}
				catch {
				}
			}
			else if (e.ID == lang.Chg) {
				// A Last value that is zero, negative or unparsable blanks the change cell.
				bool bl = float.TryParse(Data.Index.Value(Data.Index.IndexPosition(_token), lang.Last), out float dummy);
				if (dummy <= 0) {
					s = lang.Blank;
				}
				// Colour is picked by checking whether the cell text starts with the minus token. Any
				// other non-blank value is painted in the up colour.
				if (s != null && s.StartsWith(lang.Minus, StringComparison.Ordinal)) {
					e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
				}
				else if (s != lang.Blank) {
					e.TextColor = Core.Table.TableDefaults.ChangeUpColor;
				}
			}
			e.CellValue = s;
		}

		private void tbl_SortColumn() {
			string sortColumn = _tbl.SortColumnId;
			// The Token column is never sorted. The Index column goes through ASort and every
			// other column through NSort, using the table's current sort order.
			if (sortColumn == null || sortColumn == lang.Token) {
				return;
			}
			int sortOrder = _tbl.SortOrderColumn;
			if (sortColumn == lang.Index) {
				_rowVector.ASort(sortColumn, sortOrder);
			}
			else {
				_rowVector.NSort(sortColumn, sortOrder);
			}
		}

		private void OnCustomizeClick(object sender, EventArgs e) {
			// Each toolbar action runs only if FeatureMaster accepts its feature key.
			if (Core.FeatureMaster.Accepted(lang.Customize)) {
				_tbl.Customize(_tm.CustomizeTable());
			}
		}

		private void OnSRSLevelsClick(object sender, EventArgs e) {
			if (Core.FeatureMaster.Accepted(lang.Srslevels)) {
				Core.WorkSpace.Manager.Create(Spname.Srslevels, null, Core.WindowsBound.Get(Spname.Srslevels));
			}
		}

		private void OnChartClick(object sender, EventArgs e) {
			if (!Core.FeatureMaster.Accepted(lang.Chart)) {
				return;
			}
			// The chart needs at least one row and opens for the stored selection, not the clicked
			// row.
			if (_tbl.RowCount <= 0) {
				return;
			}
			string a = Data.Index.Value(Data.Index.IndexPosition(_selectedRow), lang.Index);
			Core.EventManager.Invoke(lang.Chart, new Controls.ChartSelection(a.Trim()));
		}

		private void OnLinkExcel(object sender, EventArgs e) {
			if (Core.FeatureMaster.Accepted(lang.Link)) {
				ExcelProcess.LinkToExcel(_tbl, _rowVector, true);
			}
		}

		private void OnidxHis(object sender, EventArgs e) {
			if (Core.FeatureMaster.Accepted(lang.Idxhistory)) {
				Core.WorkSpace.Manager.Create(lang.Idxpage, lang.Idxh, null, Core.WindowsBound.Get(lang.Idxh));
			}
		}

		private void OnCopyExcel(object sender, EventArgs e) {
			if (Core.FeatureMaster.Accepted(lang.Copy)) {
				ExcelProcess.CopyToExcel(_tbl, _rowVector, true);
			}
		}

		private void tbl_DoubleClick(int rowIndex) {
			// Only a negative rowIndex is rejected; the index looked up is the one stored at the
			// last selection change, and an empty name stops here.
			if (rowIndex < 0) {
				return;
			}
			string index = Data.Index.Value(Data.Index.IndexPosition(_selectedRow), lang.Index);
			if (index == "") {
				return;
			}
			_cMenuSym.DoubleClickEventIndex(index);
		}

		#region formdesign

		private void InitializeComponent() {
			_panel1 = new Panel();
			tableContainer.SuspendLayout();
			SuspendLayout();
			tableContainer.Controls.Add(_panel1);
			_panel1.Dock = DockStyle.Fill;
			_panel1.Location = new Point(2, 2);
			_panel1.Name = "panel1";
			_panel1.Size = new Size(146, 124);
			_panel1.TabIndex = 1;
			Text = lang.TapeWatch;
			tableContainer.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
