using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ExData;

namespace Prog {
	//- Support and resistance levels of the indices the sector window lists. The levels are the
	//- stored end-of-day ones, keyed by the index name under the index's market, as the chart
	//- reads them for a sector.
	public class SectorRSLevels : Core.WndFrame {
		private readonly Controls.SymCMenu _cMenuSym = new Controls.SymCMenu();
		private readonly Dictionary<string, MRSData> _levels = new Dictionary<string, MRSData>();
		private Panel _panel1;
		private Core.Table.Table _tbl;
		private Core.Table.TableManager _tm;

		private readonly Core.Table.TableColumn[] _col = {
			new Core.Table.TableColumn(lang.Index, 120, 0, true, false),
			new Core.Table.TableColumn(lang.Last, 75, 1, true, true, Core.Table.TableDefaults.PriceLight, Core.Table.TableDefaults.PriceDark),
			new Core.Table.TableColumn(Strings.Msg.ttsCmREL2, 75, 2, true, true),
			new Core.Table.TableColumn(Strings.Msg.ttsCmREL1, 75, 3, true, true),
			new Core.Table.TableColumn(Strings.Msg.ttsCmRELPP, 75, 4, true, true),
			new Core.Table.TableColumn(Strings.Msg.ttsCmRSL1, 75, 5, true, true),
			new Core.Table.TableColumn(Strings.Msg.ttsCmRSL2, 75, 6, true, true)
		};

		public SectorRSLevels() : this(true) {
		}

		//- The window shows the toolbar; a panel inside a workspace does not.
		public SectorRSLevels(bool toolBar) {
			InitializeComponent();
			_tm = Core.Table.TableManagers.Get(GetType().FullName);
			_tbl = new Core.Table.Table(_tm, _col);
			_tbl.PaintCell += tbl_PaintCell;
			_tbl.DoubleClick += tbl_DoubleClick;
			_panel1.Controls.Add(_tbl.Grid);
			ToolBarVisible = toolBar;
			CaptionText = Strings.Strings.Get(lang.Srslevels);
			Core.EventManager.Add(Event.UpdateIndices, UpdateIndex);
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			UpdateIdx();
		}

		protected override void OnHandleDestroyed(EventArgs e) {
			Core.EventManager.Remove(Event.UpdateIndices, UpdateIndex);
			base.OnHandleDestroyed(e);
		}

		private void UpdateIndex(object obj) {
			if (InvokeRequired) {
				BeginInvoke((MethodInvoker) UpdateIdx);
			}
			else {
				UpdateIdx();
			}
		}

		//- One row per index the feed has named, in the order the sector window lists them.
		private void UpdateIdx() {
			_tbl.RowCount = Data.Index.Count();
			_tbl.InvalidateTable();
		}

		//- An index's levels are read once, on its first paint; they are end-of-day figures.
		private MRSData Levels(string name) {
			MRSData m;
			if (!_levels.TryGetValue(name, out m)) {
				m = EODDatas.GetMRSdata(Symbols.SIMap.IndexMarketID(name), name);
				_levels[name] = m;
			}
			return m;
		}

		private void tbl_PaintCell(Core.Table.PaintCellArgs e) {
			string name = Data.Index.Name(e.Row).Trim();
			if (name == "") return;
			if (e.ID == lang.Index) {
				e.CellValue = name;
				return;
			}
			float prc;
			float.TryParse(Data.Index.Value(Data.Index.IndexPosition(e.Row), "IndexTicks"), out prc);
			if (e.ID == lang.Last) {
				e.CellValue = prc.ToString("f2");
				return;
			}
			MRSData m = Levels(name);
			float lvl = Level(m, e.ID);
			// A level of 0 means no data for that index.
			if (lvl == 0) {
				e.CellValue = "N/A";
				return;
			}
			e.CellValue = lvl.ToString("f2");
			Color? fill = LevelColor(e.ID, prc, lvl, Level(m, Strings.Msg.ttsCmREL1), Level(m, Strings.Msg.ttsCmRSL1));
			if (fill.HasValue) e.FillColor = fill.Value;
		}

		private static float Level(MRSData m, string colId) {
			string s = null;
			switch (colId) {
				case Strings.Msg.ttsCmREL2: s = m.sl2; break;
				case Strings.Msg.ttsCmREL1: s = m.sl1; break;
				case Strings.Msg.ttsCmRELPP: s = m.pp; break;
				case Strings.Msg.ttsCmRSL1: s = m.rl1; break;
				case Strings.Msg.ttsCmRSL2: s = m.rl2; break;
			}
			float v;
			float.TryParse(s, out v);
			return v;
		}

		//- The colours of the watch-list levels window: at or below a support red, at or above a
		//- resistance green, and the pivot cell light green between pivot and first resistance,
		//- pink between first support and pivot. A price of 0 (no trade) colours nothing.
		private static Color? LevelColor(string colId, float prc, float lvl, float s1, float r1) {
			if (prc <= 0) return null;
			switch (colId) {
				case Strings.Msg.ttsCmREL2: if (prc <= lvl) return Color.FromArgb(192, 0, 0); break;
				case Strings.Msg.ttsCmREL1: if (prc <= lvl) return Color.FromArgb(255, 128, 128); break;
				case Strings.Msg.ttsCmRSL1: if (prc >= lvl) return Color.FromArgb(0, 192, 0); break;
				case Strings.Msg.ttsCmRSL2: if (prc >= lvl) return Color.Green; break;
				case Strings.Msg.ttsCmRELPP:
					if (prc > lvl && prc < r1) return Color.FromArgb(204, 255, 153);
					if (prc < lvl && prc > s1) return Color.FromArgb(255, 204, 204);
					break;
			}
			return null;
		}

		private void tbl_DoubleClick(int rowIndex) {
			if (rowIndex < 0) return;
			string index = Data.Index.Name(rowIndex).Trim();
			if (index == "") return;
			_cMenuSym.DoubleClickEventIndex(index);
		}

		#region formdesign

		private void InitializeComponent() {
			_panel1 = new Panel();
			tableContainer.SuspendLayout();
			SuspendLayout();
			tableContainer.Controls.Add(_panel1);
			_panel1.Dock = DockStyle.Fill;
			_panel1.Name = "panel1";
			tableContainer.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
