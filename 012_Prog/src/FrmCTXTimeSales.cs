/*
 * Shows the trade list of one token in a grid with time, last price, tick and volume columns,
 * reading each cell from Trades when it is painted. The token comes from a constructor,
 * ChangeSymbol, the symbol dialog, or events keyed by a workspace name or a symbol view, and every
 * switch resets the caption and row count. Tick events for the current token refresh the row count
 * on the UI thread. The event subscriptions are dropped when the window handle is destroyed.
 */
using AppLogs;
using Core.Table;
using Data;
using SDlg;
using Strings;
using Symbols;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Prog {
	public class FrmCTXTimeSales : Core.WndFrame {
		public int mid;
		public int sid;
		/// <summary>
		/// Current token; it starts at 0, and SymbolChanged returns early for the same value, so
		/// only a different token reloads the grid.
		/// </summary>
		public int token;
		private readonly bool ISSYMBOLVIEW;
		private readonly string WorkSpace = "";
		private readonly List<float> symprice = new List<float>();
		private Core.Table.Table tbl;
		private TableManager tm;
		// The table layout is kept under the window's type name, as the other windows key theirs.
		private string ScripType => GetType().Name;

		private readonly TableColumn[] cols = new[]
		                                      	{
		                                      		new TableColumn(lang.Time, 95, 0, true, false),
		                                      		new TableColumn(lang.Ltp, 85, 1, true, true, Core.Table.TableDefaults.PriceLight,
		                                      		                Core.Table.TableDefaults.PriceDark),
		                                      		new TableColumn(lang.Tick, 30, 2, true, true),
		                                      		new TableColumn(lang.Volume, 65, 3, true, true)
		                                      	};

		public FrmCTXTimeSales() => Init();

		public FrmCTXTimeSales(int tok) {
			Init();
			SymbolChanged(tok);
		}

		/// <summary>
		/// ISSYMBOLVIEW is assigned before Init because Init reads it to decide whether to add the
		/// toolbar.
		/// </summary>
		public FrmCTXTimeSales(bool isSymView) {
			ISSYMBOLVIEW = isSymView;
			Init();
		}

		public FrmCTXTimeSales(bool isSymView, int tok) {
			ISSYMBOLVIEW = isSymView;
			Init();
			SymbolChanged(tok);
			Core.EventManager.Add(lang.SymchngSymbprgidx, SymbolViewChanged);
			Core.EventManager.Add(lang.Symchngwatchong, SymbolViewChanged);
		}

		/// <summary>
		/// Removing before adding leaves a single SymbolChanged registration under the workspace
		/// key.
		/// </summary>
		public FrmCTXTimeSales(string wSpace) {
			WorkSpace = wSpace;
			Init();
			Core.EventManager.Remove(WorkSpace, SymbolChanged);
			Core.EventManager.Add(WorkSpace, SymbolChanged);
		}

		private void Init() {
			tm = Core.Table.TableManagers.Get(ScripType);
			tbl = new Core.Table.Table(tm, cols);
			tbl.PaintCell += tbl_PaintCell;
			tbl.selectedToken = token;
			AddTableControl(tbl.Grid);
			CaptionText = Strings.Strings.Get(lang.Trades);
			if (!ISSYMBOLVIEW) {
				AddToolBarItems(MkToolBar());
			}
			Core.EventManager.Add(Event.TimeSalestick, UpdateSTS);
			AppLogs.Logs.WriteFeatureCount(lang.Timeandsales);
		}

		public void ChangeSymbol(int t) {
			SymbolChanged(t);
		}

		private void SymbolViewChanged(object obj) {
			SymbolChanged(obj);
		}

		private void SymbolChanged(object obj) {
			if (obj == null) {
				return;
			}
			try {
				// A non-int argument makes this cast throw; the catch logs it and the view stays
				// unchanged.
				if ((int) obj == token) {
					return;
				}
				token = (int) obj;
				SetCaption();
				tbl.RowCount = 0;
				tbl.selectedToken = token;
				int cnt = Trades.Count(token);
				tbl.RowCount = cnt;
				tbl.InvalidateTable();
			}
			catch (Exception e) {
				AppLogs.Logs.Write(e, lang.Timeandsales);
			}
		}

		private ToolStripItem[] MkToolBar() {
			var btn = new Core.CToolButton(lang.Symbol, lang.Changessym, NullEventSource.Source);
			btn.Click += SelectSymbol;
			return new[] {btn};
		}

		private void SelectSymbol(object sender, EventArgs e) {
			SymbolsSelectionDialog dlg = SymbolsSelectionDialog.Instance(true);
			if (dlg.ShowDialog() == DialogResult.OK) {
				if (dlg.Token > 0) {
					SymbolChanged(dlg.Token);
				}
			}
		}

		/// <summary>
		/// Ticks for other tokens are dropped, and calls from another thread are posted with
		/// BeginInvoke so the grid is only changed on its own thread.
		/// </summary>
		private void UpdateSTS(object obj) {
			if (obj == null) {
				return;
			}
			try {
				if ((int) obj != token) {
					return;
				}
				if (InvokeRequired) {
					BeginInvoke((MethodInvoker) delegate
					{
						tbl.RowCount = Trades.Count(token);
						tbl.InvalidateTable();
					});
				}
				else {
					tbl.RowCount = Trades.Count(token);
					tbl.InvalidateTable();
				}
			}
			catch (Exception e) {
				AppLogs.Logs.Write(e, "Prog.FrmCTXTimeSales.updateSTS");
			}
		}

		private void Symboltick() {
			int cnt = Trades.Count(token);
			if (token <= 0 || cnt <= 0) {
				return;
			}
			int l = symprice.Count;
			for (int i = l; i < cnt; i++) {
				float f = 0;
				float g = 0;
				if (i > 0) {
					bool bl = float.TryParse(Trades.Value(token, i, lang.Ltp), out f);
					bool bm = float.TryParse(Trades.Value(token, i - 1, lang.Ltp), out g);
				}
				float d = f - g;
				symprice.Add(d);
			}
			tbl.RowCount = symprice.Count - 1;
			tbl.InvalidateTable();
		}

		private void tbl_PaintCell(PaintCellArgs e) {
			var sb = "";
			// Rows map to trades in reverse: with RowCount 5, row 0 reads trade 5 and row 4 reads
			// trade 1.
			int _token = tbl.RowCount - e.Row;
			sb = Trades.Value(token, _token, e.ID);
			// The tick cell is this trade's LTP minus the previous one, with failed parses and
			// trade 0 counting as 0. For example, 101.5 after 101.0 gives 0.5, shown as the
			// up-tick marker, while 100.5 after 101.0 shows -0.5.
			if (e.ID == lang.Tick) {
				float tv = 0;
				float lv = 0;
				if (_token > 0) {
					bool bl = float.TryParse(Trades.Value(token, _token, lang.Ltp), out tv);
					bool bm = float.TryParse(Trades.Value(token, _token - 1, lang.Ltp), out lv);
				}
				float ltv = tv - lv;
				if (ltv > 0.0f) {
					sb = lang.UpTick;
				}
				else {
					sb = ltv.ToString();
				}
			}
			e.CellValue = sb;
		}

		private void SetCaption() {
			string title;
			// Only windows without a workspace name get the time and sales suffix in the title.
			if (WorkSpace.Trim() == "") {
				title = Symbols.Symbols.MarketName(token) + lang.Fslash + Symbols.Symbols.Name(token) + " - " +
				        Strings.Strings.Get(Spname.Timeandsales);
			}
			else {
				title = Symbols.Symbols.MarketName(token) + lang.Fslash + Symbols.Symbols.Name(token);
			}
			CaptionText = title;
		}

		/// <summary>
		/// Removes each subscription made by the constructors and Init, so the shared event manager
		/// stops calling into a destroyed window.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e) {
			Core.EventManager.Remove(Event.TimeSalestick, UpdateSTS);
			Core.EventManager.Remove(lang.SymchngSymbprgidx, SymbolViewChanged);
			Core.EventManager.Remove(lang.Symchngwatchong, SymbolViewChanged);
			Core.EventManager.Remove(WorkSpace, SymbolChanged);
			base.OnHandleDestroyed(e);
		}
	}
}
