using System;
using System.Collections;
using System.Text;


namespace Data
{
	//
	// View value classes for trades 
	//
	public class AChange : AValue
	{
		int[] _close;
		int[] _val;
		int[] _mult;

		public AChange(int[] val, int[] close)
		{
			_val = val;
			_close = close;
			_mult = Array.ConvertAll(mult, m => (int)m);
		}

		public override string Value(int row)
		{
			int close = _close[row];
			if (close == 0) return "-";
			int ch = _val[row] - close;
			string sign = "";
			if (ch < 0) { sign = "-"; ch = -ch; }
			// The change is in hundredths. For example, -1234 gives "-", "12" and "134"; dropping
			// the first digit pads the fraction to "34", and a change of 5 gives "05".
			string a = (ch/100).ToString();
			string b = (100+ch%100).ToString();
			return sign+a+AppStrings.Caption8+b.Substring(1);
		}

		public override string Value(int row, int token)
		{
			int close = _close[row];
			if (close == 0) return espSRG3EJ.d04f371d013b493c8cdf91be332e21a8;
			int val = _val[row];
			if (val == 0) return espSRG3EJ.d04f371d013b493c8cdf91be332e21a8;
			val = val - close;
			int seg = Symbols.Symbols.Segment(token);
			float mult = _mult[seg];
			string s;
			float a2 = val/mult;
			s = a2.ToString(format[seg]);
			return s;
		}

		public override string Value(int row, int token, int oi)
		{
			int close = _close[row];
			if (close == 0) return espSRG3EJ.a6086c00d03c42938f0f01e8d3cd3213;
			int val = _val[row];
			if (val == 0) return espSRG3EJ.a6086c00d03c42938f0f01e8d3cd3213;
			val = val - close;
			string s = val.ToString();
			return s;
		}
	}
	//
	// View value classes for trades 
	//
	public class ASym : AValue
	{
		private int[] cells;
		public ASym(int[] cells) { this.cells = cells; }
		public override string Value(int row)
		{
			int a = (int)cells[row];
			return Symbols.Symbols.Info(a, espSRG3EJ.ee3c5b5306c0462aba9188dd08a4412a);
		}
	}
	//
	// View value classes for trades 
	//
	public class AQty4 : AValue
	{
		private int[] cells;
		public AQty4(int[] cells) { this.cells = cells; }
		public override string Value(int row)
		{
			int a = (int)cells[row];
			return a.ToString();
		}
	}

	public class Trades
	{
		private const int N = 16777216;
		private static bool _doUpdate;
		private static int _nts;
		private static Hashtable _ht;
		private static int[] _time;
		private static int[] _price;
		private static int[] _qty;
		private static ulong[] _tval;
		private static readonly char[] Tvaltick = new char[N];
		private static float[] _chgpc;
		private static int[] _sym;
		private static int[] _ts;
		private static int[] _stc;
		private static int[][] _sts;

		static Trades()
		{
			Init();
		}

		public static void Init()
		{
			_ht = new Hashtable();
			_time = new int[N];
			_price = new int[N];
			_qty = new int[N];
			_chgpc = new float[N];
			_sym = new int[N];
			_ts = new int[N];
			_stc = new int[Symbol.N];
			_sts = new int[Symbol.N][];
			_nts = 0;
			_tval = new ulong[N];
			// define default view columns

			Dstruct();

			Core.UpCalls.Post(3, 0);
		}

		/// <summary>
		/// The views wrap the arrays themselves, so this must run after Init allocates them.
		/// </summary>
		private static void Dstruct()
		{
			_ht.Clear();

			_ht.Add(espSRG3EJ.a797cC95fb2e48778c1c061ec1c378H9, new AName(_sym));
			_ht.Add(espSRG3EJ.b9c2DF26f5f04ec5ac8b4a89741ae74C, new ATime(_time));
			_ht.Add(espSRG3EJ.bD9cD1b65fb14efbb97958a71fbBbfEe, new APrice(_price));
			_ht.Add(espSRG3EJ.e839f19CfadE46b69e96dd9ed20eBa73, new AQty4(_qty));
			_ht.Add(espSRG3EJ.bb09f5272e0b4eb8a63d9d7c2b7bac45, new ALPrice(_tval));
		}

		/// <summary>
		/// The row is mapped through _ts, so rows are listed in the order kept there, not in
		/// arrival order.
		/// </summary>
		public static string Value(int row, string id)
		{
			int i = _ts[row];
			AValue v;

			switch (id)
			{
				case espSRG3EJ.c3afCe71Bf6749f58df122e94073Fd76:
					return ((int)_sym[i]).ToString();

				case espSRG3EJ.dfAD6c775902408e9a29E19210a96cEc:
					{
						float c = _chgpc[i];
						return c.ToString(espSRG3EJ.f914a5b264a541f185eb34ba32dd1213) ?? "";
					}
				case espSRG3EJ.Ac8C573648f14d3cb3265ca735B40622:
					return Tvaltick[i].ToString();

				default:
					v = _ht[id] as AValue;
					if (v == null) return espSRG3EJ.a6086c00d03c42938f0f01e8d3cd3213;
					return v.Value(i, _sym[i]);
			}
		}

		/// <summary>
		/// The row is a slot in the symbol's own list, from 1 to Count(token).
		/// </summary>
		public static string Value(int token, int row, string id)
		{
			int sym = Symbol.SymbolNo(token);
			if (sym < 1) return "";
			int[] sts = _sts[sym];
			if (sts == null) return "";

			int i = sts[row];

			AValue v = _ht[id] as AValue;
			if (v == null)
				return "";

			return v.Value(i, token);
		}

		public static int Count()
		{
			return _nts;
		}

		public static int Count(int token)
		{
			int sym = Symbol.SymbolNo(token);
			if (sym >= 1) return _stc[sym];
			else return 0;
		}

		public static void UpdateTradesTB(int tk, int tm, int tp, int q, int ap, int v)
		{
			// Storage starts at index 1 and _nts is both the count and the last index, so the
			// N-sized arrays hold at most N - 1 ticks.
			int i = _nts + 1;
			_sym[i] = tk;
			_time[i] = tm;
			_price[i] = tp;
			_qty[i] = q;
			_nts = i;

			_ts[i] = i;

			PostSTS(tk, i);

			int close = Symbol.GetSymbolClose(tk);
			// Float division, so a close of 0 gives Infinity or NaN instead of throwing. For
			// example, tp 10500 and close 10000 give 5.
			_chgpc[i] = (float)((tp - close)) / close * 100;

			Symbol.PostTrades(tk, _time[i], _price[i], _qty[i], v);

			// A failing listener is only logged, so the tick stays stored and _doUpdate is still
			// set.
			try
			{
				Core.UpCalls.Post(4, tk);
				Core.UpCalls.Post(5, tk);
			}
			catch (Exception ex)
			{


				AppLogs.Logs.Write(ex, "Trades.cs UpdateTradesTB");
			}



			_doUpdate = true;
		}


		public static int UpdateTradesELDELIA(byte[] d, int p, int tk)
		{
			int i = _nts + 1;
			_sym[i] = tk;

			int tm = 0;
			int tp = 0;
			int q = 0;
			int ap = 0;
			int v = 0;
			// The fields must be read in this order, because each decode returns the position of
			// the next field.
			p = Utils.Dec2(d, p, ref tm);
			p = Utils.DecPrice(d, p, ref tp);
			p = Utils.DecQty(d, p, ref q);
			p = Utils.DecPrice(d, p, ref ap);
			p = Utils.DecQty(d, p, ref v);

			_time[i] = tm;
			_price[i] = tp;
			_qty[i] = q;
			_nts = i;

			_ts[i] = i;

			Sort();

			PostSTS(tk, i);

			Symbol.PostTrades(tk, _time[i], _price[i], _qty[i], v);

			try
			{
				Core.UpCalls.Post(4, tk);
				Core.UpCalls.Post(5, tk);
			}
			catch (Exception ex)
			{


				AppLogs.Logs.Write(ex, "Trades.cs UpdateTradesELDELIA");
			}


			_doUpdate = true;
			return p;
		}

		public static int UpdateTrades(byte[] d, int p, int tk)
		{
			int mlnum = 0;
			int tm = 0;
			int tp = 0;
			int q = 0;
			
			// The token passed in is replaced by the one decoded from the message.
			p = Utils.DecQty(d, p, ref tk);
			p = Utils.Dec2(d, p, ref tm);
			p = Utils.DecPrice(d, p, ref tp);
			p = Utils.DecQty(d, p, ref q);
			p = Utils.DecQty(d, p, ref mlnum);

			int i = _nts + 1;
			_sym[i] = tk;

			_time[i] = tm;
			_price[i] = tp;
			_qty[i] = q;

			//get multiplier
			double mcap = Symbols.Symbols.CommodityMultiplier(tk);
			// to preserve precision, we multiply by 1000 and changed it back on updates.cs
			//in typr4, we only divide by 1000 (since tval is only 4 bytes)
			//so on typr8 byte, we have to divide by 1000 one more to maintain precision
			ulong tval = (ulong)((tp / 1000f) * q * mcap * 1000);
			int symNo = Symbol.SymbolNo(tk);

			if (symNo > 0)
			{
				int[] xs = _sts[symNo];

				if (xs == null)  //handles a timing issue on where trade might come before the masters are completely loaded
					_tval[i] = 61;  //save as 'select option' in trade
				else
				{
					// The newest index in the symbol's list is still the previous trade, because
					// PostSTS for this tick runs below. Moving that call above this line would
					// always compare the tick with itself and give '='.
					int last_tp = _price[xs[_stc[symNo]]];

					if (tp > last_tp)
						Tvaltick[i] = '+';
					else if (tp < last_tp)
						Tvaltick[i] = '-';
					else Tvaltick[i] = '=';
				}
			}

			

			_tval[i] = tval;

			_nts = i;

			_ts[i] = i;

			int close = Symbol.GetSymbolClose(tk);
			_chgpc[i] = ((float)tp - (float)close) / close * 100;

			PostSTS(tk, i);
			Symbol.PostTrades(tk, _time[i], _price[i], _qty[i], mlnum);

			try
			{
				Core.UpCalls.Post(4, tk);
				Core.UpCalls.Post(5, tk);
				
				
			}
			catch (Exception ex)
			{


				AppLogs.Logs.Write(ex, "Trades.cs UpdateTrades");
			}

			_doUpdate = true;
			return p;
		}

		/// <summary>
		/// Keeps a per-symbol list of storage indexes that starts at 1, so slot 0 is never used and
		/// _stc[sym] is the last filled slot. The list grows by 100 once c reaches its length. On
		/// the first trade there is no list, n is 0 and c is 1, so 100 slots are allocated.
		/// </summary>
		private static void PostSTS(int tk, int pos)
		{
			int sym = Symbol.SymbolNo(tk);
			if (sym < 1) return;

			int[] xs = _sts[sym];
			int n = xs == null ? 0 : xs.Length;
			int c = _stc[sym] + 1;

			if (c >= n)
			{
				int[] ys = new int[n + 100];
				if (xs != null) Array.Copy(xs, ys, n);
				xs = ys;
			}
			if (xs != null)
			{
				xs[c] = pos;
				_sts[sym] = xs;
			}
			_stc[sym] = c;
		}

		/// <summary>
		/// Inserts only the newest tick into time order, on the assumption that the earlier entries
		/// of _ts are already sorted. It shifts later-timed entries up one place each. The strict
		/// "&gt;" keeps ticks with equal times in arrival order.
		/// </summary>
		private static void Sort()
		{
			// sorts in ascending order inside the array at run-time
			int w = _nts;
			int t = _ts[w]; // at new ts position

			int i = w - 1;
			while (i >= 1 && _time[_ts[i]] > _time[t])
				_ts[i + 1] = _ts[i--];
			i++;
			_ts[i] = t;
		}

		public static void BeginUpdate() { _doUpdate = false; }

		/// <summary>
		/// Sends one notification per batch, and only when some trade arrived.
		/// </summary>
		public static void EndUpdate()
		{
			if (_doUpdate) Core.UpCalls.Post(3, 0);
			_doUpdate = false;
		}
	}
	// TS - Top Stocks //////////////////
	public class TS
	{

		public static int[] tk;
		public static int[] tp;
		public static int[] tv;

		public static char tsChar = '\0';
		public static int n = 0;

		internal static void MakeTopStocksReq(StringBuilder sb)
		{			
			// The request is added only when both features are 'R' and a type is set; otherwise sb
			// is left unchanged.
			if (Core.FeatureMaster.PECASH == 'R')
			{
				if (Core.FeatureMaster.PEFO == 'R')
				{
					if (tsChar != '\0')
					{
						sb.Append(espSRG3EJ.db62e3d3f6eb4ff496c9f508B6499dC5);
						sb.Append(tsChar);
						sb.Append(espSRG3EJ.A32f3e78aCdf4F3cA104afC37a7a20F0);



					}
				}
			}
		}

		public static int UpdateTS(byte[] d, int p)
		{
			int count = 0;
			p = Utils.DecQty(d, p, ref count);

			// every entry takes at least two bytes of the message
			if (count < 0 || count > (d.Length - p) / 2)
				throw new ArgumentOutOfRangeException("d");

			n = count;

			tk = new int[n];
			tp = new int[n];
			tv = new int[n];

			for (int i = 0; i < n; i++)
			{
				// Skips two bytes at the start of each entry.
				p = p + 2;
				
				p = Utils.DecQty(d, p, tk, i);	//tk
				p = Utils.DecPrice(d, p, tp, i);
				p = Utils.DecQty(d, p, tv, i);
			}

			try
			{
				Core.UpCalls.Post(11, 0);
			}
			catch (Exception ex)
			{
				AppLogs.Logs.Write(ex);
			}

			return p;

		}

		public static void BeginUpdate() { }

		public static void EndUpdate() { }
	}

	// ATime ////////////////
	public class ATime : AValue
	{
		int[] cells;
		public ATime(int[] cells) { this.cells = cells; }
		public override string Value(int row)
		{
			int a = (int)cells[row];
			if (a == 0) return "";
			// 06:12
			return Core.DTConverter.TradeTime(a);
		}
	}
	// AChangePC/////////
	public class AChangePC : AValue
	{
		int[] val;
		int[] close;

		public AChangePC(int[] val, int[] close)
		{
			this.val = val;
			this.close = close;
		}

		public override string Value(int row)
		{
			int cl = close[row];
			if (cl == 0) return espSRG3EJ.d04f371d013b493c8cdf91be332e21a8;
			int v = val[row];
			if (v == 0) return espSRG3EJ.d04f371d013b493c8cdf91be332e21a8;
			v = v - cl;
			float z2 = (float)v / (float)cl * 100;
			return z2.ToString(espSRG3EJ.f914a5b264a541f185eb34ba32dd1213);
		}
	}
}
