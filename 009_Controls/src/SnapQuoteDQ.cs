/*
 * Shows a grid of label and value pairs of quote details for one instrument token. Construction
 * stores the token, caches its 52-week high and low, builds the table and subscribes to two
 * EventManager events. One event switches the control to a new token; the other repaints when the
 * current token's data changes. Cell text is worked out only while painting: tbl_PaintCell maps
 * each row and column to a key in a flat key list and reads the value from Data, ExData or
 * Symbols. When the OMS login is valid and the trade assembly is loaded, a longer key list is
 * used, and net position and MTM figures are refreshed through reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Core;
using Symbols;
using Core.Table;
using AppLogs;

namespace Controls
{
	public class SnapQuoteDQ:UserControl
	{
		public int Mid;
		public int Sid;
		private TableManager _tm;
		private Table _tbl;
		/// <summary>
		/// Current instrument. A value of zero or less makes tbl_PaintCell return early, so the
		/// grid stays blank.
		/// </summary>
		private int _token;
		/// <summary>
		/// Cached by Get52HighLowValue whenever the token changes, so painting does not call the
		/// scanner for these two cells.
		/// </summary>
		private string _fthigh;
		private string _ftlow;
		/// <summary>
		/// tbl_PaintCell compares this in upper case to choose between two number formats for the
		/// position cells.
		/// </summary>
		private string _assetclass;
		/// <summary>
		/// Readonly and set before InitMethod runs, because Init reads it to choose between _col
		/// and _col1.
		/// </summary>
		private readonly bool _isSearchPanel ;
		/// <summary>
		/// Keys stored two per row in row-major order: row r uses entries r*2 and r*2+1. The 28
		/// entries give RowCount 14.
		/// </summary>
		private readonly string[] _index = {
										 ViewProvider.QuoteMenuItem(1825),ViewProvider.QuoteMenuItem(7302),ViewProvider.QuoteMenuItem(1785),ViewProvider.QuoteMenuItem(7357),
									 ViewProvider.QuoteMenuItem(7397),ViewProvider.QuoteMenuItem(7431),ViewProvider.QuoteMenuItem(396), ViewProvider.QuoteMenuItem(7520),
			ViewProvider.QuoteMenuItem(18698),ViewProvider.QuoteMenuItem(17840),ViewProvider.QuoteMenuItem(18602),ViewProvider.QuoteMenuItem(18623),
			ViewProvider.QuoteMenuItem(18650),ViewProvider.QuoteMenuItem(18671),ViewProvider.QuoteMenuItem(19138),ViewProvider.QuoteMenuItem(19165),
			ViewProvider.QuoteMenuItem(19192),ViewProvider.QuoteMenuItem(18980),ViewProvider.QuoteMenuItem(18936),ViewProvider.QuoteMenuItem(18959),
			ViewProvider.QuoteMenuItem(18370),ViewProvider.QuoteMenuItem(18397),ViewProvider.QuoteMenuItem(18422),ViewProvider.QuoteMenuItem(18439),
			ViewProvider.QuoteMenuItem(18456),ViewProvider.QuoteMenuItem(18483),ViewProvider.QuoteMenuItem(18595),ViewProvider.QuoteMenuItem(18508),	
									 };
		/// <summary>
		/// Same layout as _index with four extra position keys placed before the last two entries.
		/// The 32 entries give 16 rows.
		/// </summary>
		private readonly string[] _indexOms = {
										 ViewProvider.QuoteMenuItem(1825),ViewProvider.QuoteMenuItem(7302),ViewProvider.QuoteMenuItem(1785),ViewProvider.QuoteMenuItem(7357),
									 ViewProvider.QuoteMenuItem(7397),ViewProvider.QuoteMenuItem(7431),ViewProvider.QuoteMenuItem(396), ViewProvider.QuoteMenuItem(7520),
			ViewProvider.QuoteMenuItem(18698),ViewProvider.QuoteMenuItem(17840),ViewProvider.QuoteMenuItem(18602),ViewProvider.QuoteMenuItem(18623),
			ViewProvider.QuoteMenuItem(18650),ViewProvider.QuoteMenuItem(18671),ViewProvider.QuoteMenuItem(19138),ViewProvider.QuoteMenuItem(19165),
			ViewProvider.QuoteMenuItem(19192),ViewProvider.QuoteMenuItem(18980),ViewProvider.QuoteMenuItem(18936),ViewProvider.QuoteMenuItem(18959),
			ViewProvider.QuoteMenuItem(18370),ViewProvider.QuoteMenuItem(18397),ViewProvider.QuoteMenuItem(18422),ViewProvider.QuoteMenuItem(18439),
			ViewProvider.QuoteMenuItem(18456),ViewProvider.QuoteMenuItem(18483),ViewProvider.QuoteMenuItem(18543),ViewProvider.QuoteMenuItem(18556),
			ViewProvider.QuoteMenuItem(18569),ViewProvider.QuoteMenuItem(18576),ViewProvider.QuoteMenuItem(18595),ViewProvider.QuoteMenuItem(18508),
									 };
		/// <summary>
		/// Five columns. The 20-wide third column carries the same string that tbl_PaintCell checks
		/// so it can skip that cell.
		/// </summary>
		private readonly TableColumn[] _col = {new TableColumn(ViewProvider.QuoteMenuItem(594), 100, 0,true,false),
												new TableColumn(ViewProvider.QuoteMenuItem(666), 100, 1,true),
												 new TableColumn(ViewProvider.QuoteMenuItem(18367), 20, 2,true),
								new TableColumn(ViewProvider.QuoteMenuItem(19215), 100, 3,true,false),
						  new TableColumn(ViewProvider.QuoteMenuItem(19218), 100, 4,true)};
		/// <summary>
		/// Same columns as _col with wider widths, used when the control is built as a search
		/// panel.
		/// </summary>
		private readonly TableColumn[] _col1 = {new TableColumn(ViewProvider.QuoteMenuItem(594), 160, 0,true,false),
												new TableColumn(ViewProvider.QuoteMenuItem(666), 150, 1,true),
												 new TableColumn(ViewProvider.QuoteMenuItem(18367), 20, 2,true),
								new TableColumn(ViewProvider.QuoteMenuItem(19215), 150, 3,true,false),
						  new TableColumn(ViewProvider.QuoteMenuItem(19218), 140, 4,true)};
		private readonly SymCMenu _cMenuSym = new SymCMenu();
		/// <summary>
		/// Holds at most one token, because SymbolChanged clears the list before each add.
		/// </summary>
		private readonly List<int> _toklist = new List<int>();
		/// <summary>
		/// _netqty, _netval and _realisedPl are filled by GetNetPosition and reset to 0 when no
		/// position rows come back. MTM is derived from them by CalMTM.
		/// </summary>
		private int _netqty;
		private double _netval;
		private double MTM;
		private double _realisedPl;
		/// <summary>
		/// wtih input token 
		/// </summary>
		/// <param name="t">token</param>
		public SnapQuoteDQ(int t)
		{
			_isSearchPanel = false;
			InitMethod(t);
		}
		/// <summary>
		/// with token & boolen input
		/// </summary>
		/// <param name="t">token</param>
		/// <param name="issearch">is search Snap</param>
		public SnapQuoteDQ(int t, bool issearch)
		{
			// Has to be assigned before InitMethod, since Init chooses the column set from it.
			_isSearchPanel = issearch;
			if (LoginManager.IsOMSValid)
			{
				if (LoginManager.LoadTradeassembly != null)
				{
					// GetNetPosition must run before CalMTM, because CalMTM reads _netqty and
					// _netval.
					GetNetPosition(t);
					CalMTM(t);
				}
			}
			InitMethod(t);
		}
		/// <summary>
		/// without input toekn
		/// </summary>
		public SnapQuoteDQ()
		{
			// _token is still 0 here, so Get52HighLowValue returns at once. The grid paints
			// nothing until a symbol-change event supplies a positive token.
			Get52HighLowValue(_token);
			Init();
		}
		/// <summary>
		/// The order matters: Init creates _tbl, and ChangeSymbol and the later lines all
		/// dereference _tbl.
		/// </summary>
		private void InitMethod(int t)
		{
			_token = t;
			Get52HighLowValue(_token);
			Init();
			ChangeSymbol(_token);
			_tbl.Grid.MouseClick += Grid_MouseClick;
			_tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
			_tbl.selectedToken = _token;
			_assetclass = Symbols.Symbols.AssetClass(_token);
		}
		private void Grid_MouseClick(object sender, MouseEventArgs e)
		{
			string buttons = e.Button.ToString();
			// The mouse button name is compared as text. On a match the context menu receives the
			// current token, so its items act on this symbol.
			if (buttons == ViewProvider.QuoteMenuItem(18295)) _cMenuSym.selectedToken = _token;
		}
		private void Init()
		{
			_tm = TableManagers.Get();
			_tbl = !_isSearchPanel ? new Table(_tm, _col) : new Table(_tm, _col1);
			_tbl.ShowGrid = false;
			_tbl.HeaderVisible = false;
			_tbl.AllowColumnResize = false;
			// Keeps the table manager's font name and style but fixes the size at 9.
			_tbl.ItemsFont = new Font(_tm.ItemsFont.Name, 9,_tm.ItemsFont.Style);
			_tbl.PaintCell += tbl_PaintCell;
			// Uses the same condition as tbl_PaintCell's choice of key list, so the row index
			// r*2+c stays inside that list.
			if (LoginManager.IsOMSValid && LoginManager.LoadTradeassembly != null)
			{
				_tbl.RowCount = _indexOms.Length / 2;
			}
			else
			{
				_tbl.RowCount = _index.Length / 2;
			}
			Controls.Add(_tbl.Grid);
			Dock = DockStyle.Fill;
			// Both subscriptions are removed in OnHandleDestroyed using the same keys and
			// handlers.
			EventManager.Add(ViewProvider.QuoteMenuItem(18306), UpdateSymbol);
			EventManager.Add(ViewProvider.QuoteMenuItem(18325), SymbolChanged);
			Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem(18348));
		}
		private void SymbolViewChanged(object obj)
		{
			// If parsing fails, TryParse sets _token to 0, and SymbolChanged then returns without
			// refreshing.
			bool parse = int.TryParse(obj.ToString(), out _token);
			ChangeSymbol(_token);
		}
	
		public void ChangeSymbol(int t)
		{
			SymbolChanged(t);
		}
		/// <summary>
		/// Expects a boxed int. The token is stored before the positive check, so a value of zero
		/// or less blanks the grid from its next repaint.
		/// </summary>
		private void SymbolChanged(object obj)
		{
			if (obj == null) return;
			_token = (int) obj;
			if (_token <= 0) return;
			if (_toklist != null)
			{
				if (_toklist.Count > 0)
				{
					_toklist.Clear();
				}
			}
			if (_toklist != null) _toklist.Add(_token);
			// Refreshes every cached value for the new token. The position is fetched before MTM
			// because MTM depends on it.
			_assetclass = Symbols.Symbols.AssetClass(_token);
			Get52HighLowValue(_token);
			if (LoginManager.IsOMSValid)
			{
				if (LoginManager.LoadTradeassembly != null)
				{
					GetNetPosition(_token);
					CalMTM(_token);
				}
			}
			_tbl.selectedToken = _token;
			// Forces a repaint; tbl_PaintCell then reads fresh values for every cell.
			_tbl.Grid.Invalidate();
		}
		/// <summary>
		/// Ignores updates for other tokens. For the current token only MTM is recomputed against
		/// the new price; the net position is not fetched again.
		/// </summary>
		private void UpdateSymbol(object obj)
		{
			if (obj == null)
				return;
			int index = (int) obj;
			if (index != _token)
				return;
			if (LoginManager.IsOMSValid)
			{
				if (LoginManager.LoadTradeassembly != null)
				{
					CalMTM(index);
				}
			}
			_tbl.Grid.Invalidate();
		}
		private void tbl_PaintCell(PaintCellArgs e)
		{
			// Skips the narrow spacer column. Every other cell ID must parse as an integer.
			if (e.ID == ViewProvider.QuoteMenuItem(18367) || _token <= 0) return;
			int ID = int.Parse(e.ID);
			int r = e.Row;
			// An even ID paints the label and an odd ID paints the value. For example, IDs 0 and 1
			// on row 3 both read entry 6, since 1/2 is 0.
			int c = ID / 2;
			string index;
			if (LoginManager.IsOMSValid)
			{
				if (LoginManager.LoadTradeassembly != null)
				{
					index = _indexOms[r * 2 + c];
				}
				else
				{
					index= _index[r * 2 + c];
				}
			}
			else
			{
				index= _index[r * 2 + c];
			}
			// The label is the localised string for the key, and falls back to the key itself when
			// the lookup returns an empty string.
			if ((ID & 1) == 0)
			{
				e.CellValue = Strings.Strings.Get(index);
				if (e.CellValue=="")
				{
					e.CellValue = index;
				}
				return;
			}
			// An empty key leaves the cell value unset.
			if (index.Length > 0)
			{
				string val;
				float d;
				double pr;
				if (index == ViewProvider.QuoteMenuItem(18370))
				{
					e.FillColor = Color.FromArgb(15, 255, 15);
					// A cached value equal to one configured string is shown as a placeholder
					// instead.
					val = _fthigh == ViewProvider.QuoteMenuItem(2261) ? ViewProvider.QuoteMenuItem(2305) : _fthigh;
				}
				else if (index == ViewProvider.QuoteMenuItem(18397))
				{
					e.FillColor = Color.FromArgb(255, 147, 255);
					val = _ftlow == ViewProvider.QuoteMenuItem(2261) ? ViewProvider.QuoteMenuItem(2305) : _ftlow;
				}
				else if (index == ViewProvider.QuoteMenuItem(18422))
				{
					val = GetDateFormat(ExData.LiveScannerData.GetW52HighDate(_token));
				}
				else if (index == ViewProvider.QuoteMenuItem(18439))
				{
					val = GetDateFormat(ExData.LiveScannerData.GetW52LowDate(_token));
				}
				else if (index == ViewProvider.QuoteMenuItem(18456))
				{
					e.FillColor = Color.FromArgb(0, 221, 0);
					// Market 3 reads the value from symbol data. For other markets the scanner
					// text is parsed; a failed parse leaves d at 0, and the formatted result is
					// replaced by the placeholder when it starts with a configured prefix.
					if (Symbols.Symbols.MarketID(_token) == 3)
					{
						val = Data.Symbol.Value(_token, ViewProvider.QuoteMenuItem(18725));
					}
					else
					{
						var high_parse = float.TryParse(ExData.LiveScannerData.GetAllTimeHigh(_token), out d);
						val = d.ToString(Symbols.Symbols.PriceFormatString(_token));
						val = val.StartsWith(ViewProvider.QuoteMenuItem(2264)) ? ViewProvider.QuoteMenuItem(2305) : val;
					}
				}
				else if (index == ViewProvider.QuoteMenuItem(18483))
				{
					e.FillColor = Color.FromArgb(255, 62, 62);
					if (Symbols.Symbols.MarketID(_token) == 3)
					{
						val = Data.Symbol.Value(_token, ViewProvider.QuoteMenuItem(18752));
					}
					else
					{
						var low_parse = float.TryParse(ExData.LiveScannerData.GetAllTimeLow(_token), out d);
						val = d.ToString(Symbols.Symbols.PriceFormatString(_token));
						val = val.StartsWith(ViewProvider.QuoteMenuItem(2264)) ? ViewProvider.QuoteMenuItem(2305) : val;
					}
				}
				else if (index == ViewProvider.QuoteMenuItem(18508))
				{
					val = Data.MBP.LastUpdateTime(_token);
				}
				else if (index == ViewProvider.QuoteMenuItem(18543))
				{
					val = _netqty.ToString();
				}
				else if (index == ViewProvider.QuoteMenuItem(18556))
				{
					// The same upper-case asset-class test picks the format for net value, MTM and
					// realised figures.
					if (_assetclass.ToUpper() == ViewProvider.QuoteMenuItem(18067))
					{
						val = _netval.ToString(ViewProvider.QuoteMenuItem(18777));
					}
					else
					{
						val = _netval.ToString(ViewProvider.QuoteMenuItem(2256));
					}
				}
				else if (index == ViewProvider.QuoteMenuItem(18569))
				{
					if (_assetclass.ToUpper() == ViewProvider.QuoteMenuItem(18067))
					{
						val = MTM.ToString(ViewProvider.QuoteMenuItem(18777));
					}
					else
					{
						val = MTM.ToString(ViewProvider.QuoteMenuItem(2256));
					}
				}
				else if (index == ViewProvider.QuoteMenuItem(18576))
				{
					if (_assetclass.ToUpper() == ViewProvider.QuoteMenuItem(18067))
					{
						val = _realisedPl.ToString(ViewProvider.QuoteMenuItem(18777));
					}
					else
					{
						val = _realisedPl.ToString(ViewProvider.QuoteMenuItem(2256));
					}
				}
				else if (index == ViewProvider.QuoteMenuItem(18595))
				{
					// Segment 5 shows Symbols.GetDpr. Every other segment shows the lower limit, a
					// separator, then the upper limit, all from UppLowCircuit.
					val = Symbols.Symbols.Segment(_token) == 5 ? Symbols.Symbols.GetDpr(_token) : UppLowCircuit(_token, ViewProvider.QuoteMenuItem(18782)) + ViewProvider.QuoteMenuItem(7280) + UppLowCircuit(_token, ViewProvider.QuoteMenuItem(18799));
				}
				else if (index == ViewProvider.QuoteMenuItem(18602))
				{
					val = Data.Symbol.Value(_token, index);
					string dir = Data.Symbol.Value(_token, ViewProvider.QuoteMenuItem(18816));
					// A match with one direction string fills the cell with TickUp, a match with
					// another fills it with TickDown, and any other value leaves the colours
					// unchanged. The next three branches repeat this for their own direction
					// fields.
					if (dir == ViewProvider.QuoteMenuItem(18837))
					{
						e.FillColor = TableDefaults.TickUp;
						e.TextColor = Color.White;
					}
					else if (dir == ViewProvider.QuoteMenuItem(2261))
					{
						e.FillColor = TableDefaults.TickDown;
						e.TextColor = Color.White;
					}
				}
				else if (index == ViewProvider.QuoteMenuItem(18623))
				{
					val = Data.Symbol.Value(_token, index);
					string dirBid = Data.Symbol.Value(_token, ViewProvider.QuoteMenuItem(18840));
					if (dirBid == ViewProvider.QuoteMenuItem(18837))
					{
						e.FillColor = TableDefaults.TickUp;
						e.TextColor = Color.White;
					}
					else if (dirBid == ViewProvider.QuoteMenuItem(2261))
					{
						e.FillColor = TableDefaults.TickDown;
						e.TextColor = Color.White;
					}
				}
				else if (index == ViewProvider.QuoteMenuItem(18650))
				{
					val = Data.Symbol.Value(_token, index);
					string dirAsk = Data.Symbol.Value(_token, ViewProvider.QuoteMenuItem(18861));
					if (dirAsk == ViewProvider.QuoteMenuItem(18837))
					{
						e.FillColor = TableDefaults.TickUp;
						e.TextColor = Color.White;
					}
					else if (dirAsk == ViewProvider.QuoteMenuItem(2261))
					{
						e.FillColor = TableDefaults.TickDown;
						e.TextColor = Color.White;
					}
				}
				else if (index == ViewProvider.QuoteMenuItem(18671))
				{
					val = Data.Symbol.Value(_token, index);
					string dirltp = Data.Symbol.Value(_token, ViewProvider.QuoteMenuItem(18882));
					if (dirltp == ViewProvider.QuoteMenuItem(18837))
					{
						e.FillColor = TableDefaults.TickUp;
						e.TextColor = Color.White;
					}
					else if (dirltp == ViewProvider.QuoteMenuItem(2261))
					{
						e.FillColor = TableDefaults.TickDown;
						e.TextColor = Color.White;
					}
				}
				else if (index == ViewProvider.QuoteMenuItem(1785))
				{
					val = Data.Symbol.Value(_token, index);
					string dirpc = Data.Symbol.Value(_token, ViewProvider.QuoteMenuItem(18903));

					// Puts a sign string in front of the value and colours the text green or red;
					// any other direction paints the text black.
					if (dirpc == ViewProvider.QuoteMenuItem(18837))
					{
						val = ViewProvider.QuoteMenuItem(18926) + val;
						e.TextColor = Color.Green;
					}
					else if (dirpc == ViewProvider.QuoteMenuItem(2261))
					{
						val = ViewProvider.QuoteMenuItem(18931) + val;
						e.TextColor = Color.Red;
					}
					else
					{
						e.TextColor = Color.Black;
					}
				}
				else if (index == ViewProvider.QuoteMenuItem(18698))
				{
					val = Symbols.Symbols.OPType(_token);
					double a;
					// For the four listed option types, the value is ((a + price) * fcm) /
					// 10,000,000. For example, a=500, price=1000 and fcm=2 give 3000/10,000,000 =
					// 0.0003. A failed parse leaves its operand at 0.
					if (val == ViewProvider.QuoteMenuItem(7929) || val == ViewProvider.QuoteMenuItem(7934) ||
						val == ViewProvider.QuoteMenuItem(7939) || val == ViewProvider.QuoteMenuItem(7944))
					{
						int price;
						int fcm;
						bool price_parse = double.TryParse(Data.Symbol.Value(_token, ViewProvider.QuoteMenuItem(7520)), out a);
						bool fcm_parse = int.TryParse(Data.Symbol.Value(_token, ViewProvider.QuoteMenuItem(396)), out fcm);
						bool parse = int.TryParse(Symbols.Symbols.StrikePrice(_token), out price);
						double calc_price = ((a + price) * fcm) / (100 * 100000.00);
						val = calc_price.ToString(Symbols.Symbols.PriceFormatString(_token));
					}
					else
					{
						val = Data.Symbol.Value(_token, ViewProvider.QuoteMenuItem(7541));
						var val_parse = double.TryParse(val, out a);
						// For example, a value of 25,000,000 gives 2.5. Unparsable text gives 0.
						double calc_val = a / 1e7;
						val = calc_val.ToString(Symbols.Symbols.PriceFormatString(_token));
					}
				}
				else
				{
					val = Data.Symbol.Value(_token, index);
				}
				var pr_parse = double.TryParse(val, out pr);
				// The text colour follows the leading character of the value; the two keys after
				// it get fixed fill colours.
				if (index == ViewProvider.QuoteMenuItem(7397) || index == ViewProvider.QuoteMenuItem(7431))
				{
					e.TextColor = val.StartsWith(ViewProvider.QuoteMenuItem(2261))
						? TableDefaults.ChangeDownColor
						: TableDefaults.ChangeUpColor;
				}
				else if (index == ViewProvider.QuoteMenuItem(18936))
				{
					e.FillColor = Color.FromArgb(0, 221, 0);
				}
				else if (index == ViewProvider.QuoteMenuItem(18959))
				{
					e.FillColor = Color.FromArgb(255, 62, 62);
				}
				e.CellValue = val;
			}
		}

		/// <summary>
		/// Takes the band as a whole-number percentage of the last price. For example, a price of
		/// 200 with a band of 10 gives 220 as the upper limit and 180 as the lower limit. A band of
		/// 0, an unparsable band, a price of 0 or an unmatched s all produce the placeholder.
		/// </summary>
		private static string UppLowCircuit(int painttok,string s)
		{
			int circuit_limit;
			var circuit_parse = int.TryParse(ExData.LiveScannerData.GetPriceBand(painttok), out circuit_limit);
			string ret;
			if (circuit_limit == 0)
			{
				ret = ViewProvider.QuoteMenuItem(2305);
			}
			else
			{
				float last_price;
				float circuit=0.0F;
				string ltp = Data.Symbol.Value(painttok, ViewProvider.QuoteMenuItem(18980));
				var ltp_parse = float.TryParse(ltp, out last_price);
				if (s.Equals(ViewProvider.QuoteMenuItem(18799)))
				{
					circuit = last_price + ((last_price*circuit_limit)/100);
				}
				else
					if (s.Equals(ViewProvider.QuoteMenuItem(18782)))
				{
					circuit = last_price - ((last_price*circuit_limit)/100);
				}
				ret = (circuit == 0.0F) ? ViewProvider.QuoteMenuItem(2305) : circuit.ToString(ViewProvider.QuoteMenuItem(9336));
			}
			return ret;
		}

		/// <summary>
		/// Reads the first eight characters as four year digits, two month digits and two day
		/// digits, then reorders them as day, month and year around a separator. For example,
		/// "12345678" becomes "78", "56" and "1234". Shorter input returns the separator string
		/// alone.
		/// </summary>
		private static string GetDateFormat(string date)
		{
			if (date == "" || date.Length<8)
			{
				return ViewProvider.QuoteMenuItem(2261);
			}
			var year = date.Substring(0, 4);
			var month = date.Substring(4, 2);
			var day = date.Substring(6, 2);
			var dstring = day + ViewProvider.QuoteMenuItem(2261) + month + ViewProvider.QuoteMenuItem(2261) + year;
			return dstring;
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Mirrors the two EventManager.Add calls in Init, using the same keys and handlers.
			EventManager.Remove(ViewProvider.QuoteMenuItem(18306), UpdateSymbol);
			EventManager.Remove(ViewProvider.QuoteMenuItem(18325), SymbolChanged);
			base.OnHandleDestroyed(e);
		}
		private void Get52HighLowValue(int tok)
		{
			// Tokens of zero or less leave the previous cached values in place.
			if (tok <= 0)
				return;
			_fthigh = ExData.LiveScannerData.GetW52High(tok);
			_ftlow = ExData.LiveScannerData.GetW52Low(tok);
		}
        
		/// <summary>
		/// The position provider is found by reflection in the trade assembly and called as a
		/// static method with the original token and segment name. A null or empty result resets
		/// the net figures to zero.
		/// </summary>
		private void GetNetPosition(int token)
		{
			// Starts as an empty view, so the zero-reset path also covers an invalid login.
			DataView objInitialMargin = new DataView();
			if (LoginManager.IsOMSValid)
			{
				if (LoginManager.LoadTradeassembly != null)
				{
					var t = LoginManager.LoadTradeassembly.GetType(ViewProvider.QuoteMenuItem(19005));
					// Looks up a public static method, ignoring case. The arguments are passed as
					// a string array, so the target's parameters must accept strings.
					var methodInfo = t.GetMethod(ViewProvider.QuoteMenuItem(19044), BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase);
					var o = methodInfo.Invoke(null, new string[] { Symbols.Symbols.TokenOriginal(token).ToString(), Symbols.Symbols.GetSegmentName(token) });
					objInitialMargin = o as DataView;
				}
			}
			if (objInitialMargin == null || objInitialMargin.Count <= 0)
			{
				_netqty = 0;
				_netval = 0;
				_realisedPl = 0;
				return;
			}
			var dt = objInitialMargin.ToTable();
			double multiplier = Symbols.Symbols.CommodityMultiplier(token);
			var assetclass = Symbols.Symbols.AssetClass(token);
			// Scaling rule: the matching asset class uses 1000; otherwise the commodity multiplier
			// is used, with 0 treated as 1. For example, a net value of 2.5 scaled by 1000 becomes
			// 2500, while the quantity is left unscaled.
			multiplier = (assetclass == ViewProvider.QuoteMenuItem(18067)) ? 1000 : ((multiplier == 0) ? 1 : multiplier);
			// Each row overwrites the fields, so with several rows the last row determines the
			// figures.
			foreach (DataRow dr in dt.Rows)
			{
				_netqty = int.Parse(dr[ViewProvider.QuoteMenuItem(19073)].ToString());
				var parse = double.TryParse(dr[ViewProvider.QuoteMenuItem(19096)].ToString(), out _netval);
				// The net value keeps its sign and is scaled by the multiplier.
				_netval = _netval * multiplier;
				var parse_rl = double.TryParse(dr[ViewProvider.QuoteMenuItem(19109)].ToString(), out _realisedPl);
				_realisedPl = _realisedPl * multiplier;
			}
		}
		private void CalMTM(int token)
		{
			double _ltp;
			var parse = double.TryParse(Data.Symbol.Value(token, ViewProvider.QuoteMenuItem(1785)), out _ltp);
			// A zero quantity gives an MTM of 0, which also avoids dividing by zero below.
			if (_netqty == 0)
			{
				MTM=0;
				return;
			}
			var assetclass = Symbols.Symbols.AssetClass(token);
			if (assetclass.ToUpper() == ViewProvider.QuoteMenuItem(18067))
			{
				// Works out to qty*1000*ltp - netval. For example, qty 2, netval 150000 and ltp 80
				// give 2000*(80-75) = 10000.
				MTM = _netqty * 1000* (_ltp - (_netval / (_netqty*1000)));
			}
			else
			{
				// Works out to qty*ltp - netval. For example, qty 10, netval 1000 and ltp 105 give
				// 10*(105-100) = 50. An unparsable price counts as 0.
				MTM = _netqty * (_ltp - (_netval / _netqty));
			}
		}
	}
}
