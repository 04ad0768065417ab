/*
 * Shows a quote and valuation grid for one symbol token, laid out as two label/value pairs per
 * row. Cells are filled only when the table paints them. Labels come from Functions through
 * Strings. Values are either read straight from Symbol.Value using the Index field name, or
 * computed from other fields, LiveScannerData or Groups. The token changes through the toolbar
 * dialog, ChangeSymbol or, for symbol-view windows, EV_SYMBOL_SELECTED; each change repaints the
 * table and, once loaded, moves the MBP reference to the new token. EV_TODAY_REFRESH repaints only
 * when it carries the current token, and handle destruction undoes the subscriptions and the
 * reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core;
using Core.Table;
using Symbols;
using Data;
using Strings;
using ExData;

namespace Prog
{
	public class FrmCTXDetailedViewCtrl : WndFrame
	{
		/// <summary>
		/// Label keys read two per row: row r shows entry 2r in the left pair and entry 2r+1 in the
		/// right pair, so 38 entries give 19 rows. When the matching Index entry is empty, the same
		/// key also selects the computed branch in tbl_PaintCell.
		/// </summary>
		private readonly string[] Functions = 
		{
			"S_DESC",
			"360_OPENPRICE",
			"Last_Traded_Price",
			"360_TURNOVER",
			"L_VWAP",
			"360_HIGH",
			"360_CHANGE",
			"SECTOR",
			"360_CHANGEPERCENT",
			"AverageYear_Volume",
			"VOLATILE_PROD",
			"ASIXTHREE_VOLUME",
			"TICKSIZERANGE_TICK_SIZE_Prom",
			"RATIO",
			"L_OPEN",
			"SPREADBANDS_2",
			"L_LOW",
			"Last_Traded_Price",
			"360_UCIRCUIT",
			"360_LCIRCUIT",
			"52WEEKHIGH",
			"52WEEKHIGHDATE",
			"52WEEKLOW",
			"52WEEKLOWDATE",
			"AYEARHIGH",
			"AYEARHIGHDATE",
			"AYEARLOW",
			"AYEARLOWDATE",
			"360_CHANGE",
			"360_CHANGEPERCENT",
			"HIGH_OPEN_CHANGE",
			"HIGH_OPEN_CHANGEPERCENT",
			"OYRETURN",
			"YTDRETURN",
			"PERATIO",
			"EPSVALUE",
			"MCAP",
			""
		};

		/// <summary>
		/// Runs parallel to Functions, position for position. A non-empty entry is a field name
		/// read directly with Symbol.Value; an empty one sends the value cell to the computed
		/// branches. For example, position 13 is empty, so RATIO is calculated.
		/// </summary>
		private readonly string[] Index =
		{
			"S_DESC",
			"360_OPENPRICE",
			"Last_Traded_Price",
			"360_TURNOVER",
			"L_VWAP",
			"360_HIGH",
			"360_CHANGE",
			"SECTOR",
			"360_CHANGEPERCENT",
			"AverageYear_Volume",
			"VOLATILE_PROD",
			"ASIXTHREE_VOLUME",
			"TICKSIZERANGE_TICK_SIZE_Prom",
			"",
			"L_OPEN",
			"SPREADBANDS_2",
			"L_LOW",
			"Last_Traded_Price",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			""
		};

		/// <summary>
		/// The column IDs are parsed as numbers in tbl_PaintCell: "0" and "2" are label columns,
		/// "1" and "3" are value columns, and "VAL2" is a narrow spacer that paints nothing.
		/// </summary>
		private readonly TableColumn[] col = new []
		{
			new TableColumn("0", 120, 0, true, false),
			new TableColumn("1", 60, 1, true, true),
			new TableColumn("VAL2", 20, 2, true, true),
			new TableColumn("2", 120, 3, true, false),
			new TableColumn("3", 60, 4, true, true)
		};
		public int mid, sid;
		private readonly bool ISSYMBOLVIEW;
		private Table tbl;
		private TableManager tm;
		public int token;
		/// <summary>
		/// Set only in OnLoad; until then SymbolChanged moves the token without touching MBP
		/// references, so OnLoad's AddRef covers whichever token is current at load.
		/// </summary>
		private bool refHeld;

		public FrmCTXDetailedViewCtrl()
        {
        	Init();
			CaptionText = Strings.Strings.Get("HEADER_QUOTE_VALUATION");
		}

		public FrmCTXDetailedViewCtrl(int tok)
		{
			token = tok;
			Init();
			SymbolChanged(token);
			CaptionText = "Q_VAL_EQ - " + Symbols.Symbols.MarketName(token) + " " + Symbols.Symbols.Name(token);
		}

		public FrmCTXDetailedViewCtrl(bool isSymView, int tok)
		{
			ISSYMBOLVIEW = isSymView;
			token = tok;
			Init();

			SymbolChanged(token);
			CaptionText = "Q_VAL_EQ - " + Symbols.Symbols.MarketName(token) + " " + Symbols.Symbols.Name(token);
			// Only symbol-view instances subscribe, which matches the conditional Remove in
			// OnHandleDestroyed.
			EventManager.Add(EventNames.EV_SYMBOL_SELECTED, SymbolViewChanged);
		}

		private void SymbolViewChanged(object obj)
		{
			SymbolChanged(obj);
		}

		private void Init()
		{
			tm = TableManagers.Get();
			tbl = new Table(tm, col);
			tbl.ShowGrid = false;
			tbl.HeaderVisible = false;
			tbl.ItemsFont = new Font("Verdana", 10, FontStyle.Bold);
			tbl.PaintCell += tbl_PaintCell;
			// Two pairs per row: 38 entries / 2 = 19 rows.
			tbl.RowCount = Functions.Length/2;
			AddTableControl(tbl.Grid);
			AddToolBarItems(MkToolBar());
            EventManager.Add(EventNames.EV_TODAY_REFRESH, UpdateSym);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Balances the MBP.AddRef in OnLoad, which uses the token at load time. SymbolChanged
			// moves the reference along with token, so this releases whatever token is
			// current when the handle goes away.
			MBP.ReleaseRef(token);
			if (ISSYMBOLVIEW)
				EventManager.Remove(EventNames.EV_SYMBOL_SELECTED, SymbolViewChanged);

            EventManager.Remove(EventNames.EV_TODAY_REFRESH, UpdateSym);
			base.OnHandleDestroyed(e);
		}

		public void ChangeSymbol(int t)
		{
			SymbolChanged(t);
		}

		private ToolStripItem[] MkToolBar()
		{
			CToolButton sym = new CToolButton("SYMBOL", "Select Symbol", NullEventSource.Source);
			sym.Click += SelectSymbol;

			return (new ToolStripItem[] {sym});
		}

		private void SymbolChanged(object obj)
		{
			if (obj == null)
				return;

			int t = (int) obj;
			// Null, tokens below 1 and the current token are ignored, so a repeated selection
			// causes no reference change or repaint; an EV_SYMBOL_SELECTED echo of this window's
			// own choice also stops here.
			if (t < 1 || t == token) return;

			if (refHeld)
			{
				MBP.ReleaseRef(token);
				MBP.AddRef(t);
			}
			token = t;
			if (!ISSYMBOLVIEW)
			{
				CaptionText = "Q_VAL_EQ - " + Symbols.Symbols.MarketName(token) + " " + Symbols.Symbols.Name(token);
			}
			else
			{
				CaptionText = "Q_VAL_EQ - " + Symbols.Symbols.MarketName(token) + " " + Symbols.Symbols.Name(token);
			}
			// Repaint so every cell re-reads its value for the new token.
			tbl.InvalidateTable();
		}

		private void SelectSymbol(object sender, EventArgs e)
		{
			SDlg.SymbolsSelectionDialog dlg = SDlg.SymbolsSelectionDialog.Instance(true);

			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			SymbolChanged(dlg.Token);
			// Symbol-view windows share the choice with other listeners after updating themselves.
			if (ISSYMBOLVIEW)
			{
				EventManager.Invoke(EventNames.EV_SYMBOL_SELECTED, dlg.Token);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			MBP.AddRef(token);
			refHeld = true;
		}

        private void UpdateSym(object obj)
        {
			if (obj == null) return;

			int t = (int)obj;
			// Refreshes for other tokens are ignored.
			if (t != token) return;

			tbl.InvalidateTable();
        }

		private string GetDateFormat(string date)
		{
			// Expects a yyyyMMdd prefix and ignores any characters after the eighth; shorter input
			// shows "-".
			if (date == "" || date.Length < 8)
			{
				return "-";
			}

			string year = date.Substring(0, 4);
			string month = date.Substring(4, 2);
			string day = date.Substring(6, 2);

			// Reorders to dd-MM-yyyy.
			string format = string.Concat(day, "-", month, "-", year);

			return format;
		}

		private void SetCaption()
		{
			string caption = Strings.Strings.Get("HEADER_QUOTE_VALUATION");
			caption = string.Concat(caption, " - ");
			caption = string.Concat(caption, Symbols.Symbols.MarketName(token), " ");
			caption = string.Concat(caption, Symbols.Symbols.Name(token));
			CaptionText = caption;
		}

		private void tbl_PaintCell(PaintCellArgs e)
		{
			e.Selected = false;

			if (e.ID == "VAL2")
				return;

			int colID = Int32.Parse(e.ID);
			int row = e.Row;

			// IDs 0 and 1 map to the left pair (coln 0), and IDs 2 and 3 map to the right pair
			// (coln 1); even IDs are labels. Example: row 6, ID 3 gives position 6*2+1 = 13, the
			// RATIO entry.
			int coln = colID/2;

			bool oddc = ((colID & 1) == 0);

			if (oddc)
			{
				e.CellValue = Strings.Strings.Get(Functions[row*2 + coln]);
			}
			else
			{
				string s = Index[row*2 + coln];
				string val;
				double valD = 0;

				if (s.Length > 0)
				{
					val = Symbol.Value(token, s);
					bool valB = Double.TryParse(val, out valD);

					// Colour follows the sign: a leading "-" gets the down colour, and anything
					// else, zero included, gets the up colour.
					if (s == "360_CHANGE" || s == "360_CHANGEPERCENT")
					{
						if (val.StartsWith("-"))
						{
							e.TextColor = TableDefaults.ChangeDownColor;
						}
						else
						{
							e.TextColor = TableDefaults.ChangeUpColor;
						}
					}

					if (s == "360_CHANGEPERCENT")
					{
						val = string.Concat(val, "%");	
					}

					e.CellValue = val;
					return;
				}

				string h = Functions[row*2 + coln];

				float op=0;
				// Open and low are parsed for every computed cell; a failed parse leaves 0, which
				// takes the "-" branches below.
				bool opi = Single.TryParse(Symbol.Value(token, "L_OPEN"), out op);
				float lp=0;
				bool lpi = Single.TryParse(Symbol.Value(token, "L_LOW"), out lp);
				float val1;

				// Only positions 28 and 29 reach this branch, because their Index entries are
				// empty; the earlier 360_CHANGE entries read the field directly.
				if (h.Equals("360_CHANGE"))
				{
					if (op != 0 && lp != 0)
					{
						// Example: open 105, low 100 gives 5.00; the percent branch gives
						// (5/100)*100 = 5.00%, dividing by the low.
						val1 = op - lp;
						e.CellValue = val1.ToString("#.00");
						return;
					}
					else
					{
						e.CellValue = "-";
						return;
					}
				}

				if (h.Equals("360_CHANGEPERCENT"))
				{
					if (op != 0 && lp != 0)
					{
						val1 = ((op - lp)/lp) * 100;
						e.CellValue = val1.ToString("#.00") + "%";
						return;
					}
					else
					{
						e.CellValue = "-";
						return;
					}
				}

				float op1=0;
				bool opi1 = Single.TryParse(Symbol.Value(token, "360_HIGH"), out op1);
				float lp1 = 0;
				bool lpi1 = Single.TryParse(Symbol.Value(token, "360_OPENPRICE"), out lp1);
				float val2;

				if (h.Equals("HIGH_OPEN_CHANGE"))
				{
					if (op1 != 0 && lp1 != 0)
					{
						val2 = op1 - lp1;
						e.CellValue = val2.ToString("#.00");
						return;
					}
					else
					{
						e.CellValue = "-";
						return;
					}
				}

				if (h.Equals("HIGH_OPEN_CHANGEPERCENT"))
				{
					if (op1 != 0 && lp1 != 0)
					{
						// This percent is relative to the high, not the open: high 110, open 100
						// gives 10.00 and (10/110)*100 = 9.09%.
						val2 = ((op1 - lp1)/op1) * 100;
						e.CellValue = val2.ToString("#.00") + "%";
						return;
					}
					else
					{
						e.CellValue = "-";
						return;
					}
				}

				int op2 = 0;
				int lp2 = 0;
				float val3;

				if (h.Equals("RATIO"))
				{
					bool opi2 = Int32.TryParse(Symbol.Value(token, "AverageYear_Volume"), out op2);
					bool lpi2 = Int32.TryParse(Symbol.Value(token, "ASIXTHREE_VOLUME"), out lp2);
					val3 = 0;
					// Example: 1,500,000 / 1,000,000 = 1.50; a divisor of 0 or less leaves the
					// ratio at 0. The "#.00" format prints values below 1 without a leading zero,
					// so 0.5 shows ".50".
					if (lp2 > 0)
					{
						val3 = (float)op2/lp2;
					}

					e.CellValue = val3.ToString("#.00");
					return;
				}

				string high;
				string low;

				if (h.Equals("52WEEKHIGH"))
				{
					high = LiveScannerData.GetW52High(token);
					if (high == "-")
					{
						e.CellValue = "-";
						return;
					}

					e.CellValue = high;
					return;
				}

				if (h.Equals("52WEEKLOW"))
				{
					low = LiveScannerData.GetW52Low(token);
					if (low == "-")
					{
						e.CellValue = "-";
						return;
					}

					e.CellValue = low;
					return;
				}

				// Both circuit limits share one calculation that takes the direction from h.
				if (h.Equals("360_UCIRCUIT") || h.Equals("360_LCIRCUIT"))
				{
					UppLowCircuit(e, h);
					return;
				}

				string sn;
				int mid;
				long totalShares;
				string ltp;
				float div;

				if (h.Equals("MCAP"))
				{
					sn = Symbol.Value(token, "S_SC_NAME");
					mid = Symbols.Symbols.MarketID(token);
					totalShares = Groups.GetTotalShares(mid, sn);

					// Without a share count there is no market cap, so the cell shows "-".
					if (totalShares == 0)
					{
						e.CellValue = "-";
						return;
					}

					ltp = Symbol.Value(token, "Last_Traded_Price");
					// An empty or non-numeric LTP shows "-".
					float ltpF;
					if (!Single.TryParse(ltp, out ltpF))
					{
						e.CellValue = "-";
						return;
					}
					div = totalShares*ltpF;

					// Market cap in units of 10,000,000: 50,000,000 shares × 200 = 10,000,000,000,
					// which shows as 1000.00. There is no return here, but none of the later
					// checks match "MCAP", so nothing overwrites the value.
					e.CellValue = (div/10000000).ToString("#.00");
				}

				if (h.Equals("52WEEKHIGHDATE"))
				{
					e.CellValue = GetDateFormat(LiveScannerData.GetW52HighDate(token));
					return;
				}

				if (h.Equals("52WEEKLOWDATE"))
				{
					e.CellValue = GetDateFormat(LiveScannerData.GetW52LowDate(token));
					return;
				}

				if (h.Equals("AYEARHIGH"))
				{
					e.CellValue = LiveScannerData.GetAllTimeHigh(token);
					return;
				}

				if (h.Equals("AYEARLOW"))
				{
					e.CellValue = LiveScannerData.GetAllTimeLow(token);
					return;
				}

				if (h.Equals("AYEARHIGHDATE"))
				{
					e.CellValue = GetDateFormat(LiveScannerData.GetAllTimeHighDate(token));
					return;
				}

				if (h.Equals("AYEARLOWDATE"))
				{
					e.CellValue = GetDateFormat(LiveScannerData.GetAllTimeLowDate(token));
					return;
				}

				string val4;
				if (h.Equals("OYRETURN"))
				{
					val4 = LiveScannerData.GetOYReturn(token);
					// Returns are coloured by their leading sign the same way as the change
					// fields, and "%" is appended.
					if (val4.StartsWith("-"))
					{
						e.TextColor = TableDefaults.ChangeDownColor;
					}
					else
					{
						e.TextColor = TableDefaults.ChangeUpColor;
					}

					e.CellValue = string.Concat(val4, "%");
					return;
				}

				if (h.Equals("YTDRETURN"))
				{
					val4 = LiveScannerData.GetYTDReturn(token);
					if (val4.StartsWith("-"))
					{
						e.TextColor = TableDefaults.ChangeDownColor;
					}
					else
					{
						e.TextColor = TableDefaults.ChangeUpColor;
					}
					e.CellValue = string.Concat(val4, "%");
					return;
				}

				if (h.Equals("PERATIO"))
				{
					val4 = LiveScannerData.GetPERatio(token);
					// PE and EPS strings pass through unchanged, "-" included.
					if (val4 == "-")
					{
						e.CellValue = "-";
						return;
					}

					e.CellValue = val4;
					return;
				}

				if (h.Equals("EPSVALUE"))
				{
					val4 = LiveScannerData.GetEPSValue(token);
					if (val4 == "-")
					{
						e.CellValue = "-";
						return;
					}

					e.CellValue = val4;
					return;
				}

			}
		}

		private void UppLowCircuit(PaintCellArgs e, string s)
		{
			int value;
			// The band is treated as a whole-number percentage; a failed parse leaves 0, which
			// shows "-".
			bool valueF = Int32.TryParse(LiveScannerData.GetPriceBand(token), out value);
			if (value == 0)
			{
				e.CellValue = "-";
				return;
			}

			float LTP;
			bool LTPB = Single.TryParse(Symbol.Value(token, "Last_Traded_Price"),out LTP);
			float val=0;
			
			if (s.Equals("360_UCIRCUIT"))
			{
				// Example: LTP 200, band 5 gives 200 + 10 = 210.00 for the upper limit and 200 -
				// 10 = 190.00 for the lower.
				val = LTP + ((LTP)*value)/100;
			}
			else if (s.Equals("360_LCIRCUIT"))
			{
				val = LTP - ((LTP)*value)/100;
			}
			// A missing or unparsable LTP leaves val at 0, so the cell shows "-" instead of 0.
			if (val == 0)
			{
				e.CellValue = "-";
				return;
			}

			e.CellValue = val.ToString("#.00");
		}
	}
}
