/*
 * Keeps live market data per token in parallel static arrays, one slot per token, found through
 * SymbolNo. Decoders read fields from a byte buffer at a position, store them in the slot, mostly
 * post an UpCalls notice and set doUpdate, and return the position after what they read so calls
 * chain. BeginUpdate and EndUpdate bracket a batch so that one Sy_EndUpdate follows any change.
 * Value reads fields back as text through formatters keyed by field id, and Init wipes all data
 * and slot assignments.
 */
using System;
using System.Collections;
using AppLogs;

namespace Data
{
	public class Symbol
	{
		/// <summary>
		/// Set by most writers; EndUpdate posts once if it is set, then clears it.
		/// </summary>
		private static bool doUpdate = false;

		/// <summary>
		/// Slot 0 is never assigned, so at most N-1 (196607) tokens get their own slot.
		/// </summary>
		public static int N = 256*256*3;
		private static Hashtable ht;
		/// <summary>
		/// Indexed directly by token; 0 means no slot has been assigned yet.
		/// </summary>
		private static int[] lut;
		private static int[] time;
		private static int[] price;
		private static int[] qty;
		private static int[] open;
		private static int[] high;
		private static int[] low;
		private static int[] close;
		private static int[] bp;
		private static int[] bq;
		private static int[] ap;
		private static int[] aq;
		private static int[] avg;
		private static int[] vol;
		private static int[] ahigh;
		private static int[] alow;
		private static long[] bt;
		private static long[] at;
		private static int[] soi;
		private static int[] ncon;
		private static int[] spoi;

		private static ulong[] tval;

		private static int synum = 0;

		private static char[] tick;
		/// <summary>
		/// Flash marks per slot from SetFlashData: '+', '-', '=', or a blank when there was no
		/// earlier value.
		/// </summary>
		private static char[] bpf;
		private static char[] apf;
		private static char[] bqf;
		private static char[] aqf;

		// Last-price tables that views keep per token to flash against; they hold values of the
		// previous snapshot, so Init empties them when a new one begins.
		private static readonly System.Collections.Generic.List<System.Collections.Generic.Dictionary<int, float>> snapshotDependents =
			new System.Collections.Generic.List<System.Collections.Generic.Dictionary<int, float>>();

		static Symbol() {
			Init();
		}

		public Symbol()
		{
		}

		public static void Init()
		{
			synum = 0;
			lut = new int[256*256*112]; 
			lock (snapshotDependents)
				foreach (System.Collections.Generic.Dictionary<int, float> d in snapshotDependents)
					d.Clear();
			
			
			ht = new Hashtable();
			time = new int[N];
			price = new int[N];
			qty = new int[N];
			open = new int[N];
			high = new int[N];
			low = new int[N];
			close = new int[N];
			bp = new int[N];
			bq = new int[N];
			ap = new int[N];
			aq = new int[N];
			avg = new int[N];
			vol = new int[N];
			bt = new long[N]; 
			at = new long[N]; 
			soi = new int[N];
			spoi = new int[N];

			ncon = new int[N];

			tval = new ulong[N];
			
			tick = new char[N];
			
			bpf = new char[N];
			apf = new char[N];
			bqf = new char[N];
			aqf = new char[N];

			ahigh=new int[N];
			alow=new int[N];
			// Must follow the allocations: each formatter keeps a reference to the array it wraps,
			// so if built earlier it would read the discarded arrays.
			InitHt();
		}

		/// <summary>
		/// Maps Value's field ids to formatters; NC and PC derive from price and close, and NOI and
		/// POC from open interest and its previous value.
		/// </summary>
		private static void InitHt() {
			ht["TIME"] = new  ATime(time);
			ht["PRICE"] = new  APrice(price);
			ht["QTY"] = new  AQty4(qty);
			ht["OPEN"] = new  APrice(open);
			ht["HIGH"] = new  APrice(high);
			ht["LOW"] = new  APrice(low);
			ht["CLOSE"] = new  APrice(close);
			ht["BP"] = new  APrice(bp);
			ht["BQ"] = new  AQty4(bq);
			ht["AP"] = new  APrice(ap);
			ht["AQ"] = new  AQty4(aq);
			ht["AVG"] = new  APrice(avg);
			ht["VOL"] = new  AQty4(vol);
			ht["BT"] = new  AQty8(bt);
			ht["AT"] = new  AQty8(at);
			ht["NC"] = new  AChange(price,close);
			ht["PC"] = new  AChangePC(price,close);
			ht["TK"] = new ATick(tick);
			ht["OI"] = new AQty4(soi);
			ht["TVAL"] = new  ALPrice(tval); 
			ht["NCON"] = new  AQty4(ncon);
			ht["BPF"] = new  AFlash(bpf);
			ht["BQF"] = new  AFlash(bqf);
			ht["APF"] = new  AFlash(apf);
			ht["AQF"] = new  AFlash(aqf);
			ht["POC"] = new AChangePC(soi,spoi);

			ht["NOI"] = new AChange(soi,spoi);

			ht["AHIGH"]=new APrice(ahigh);
			ht["ALOW"]=new APrice(alow);

		}

		/// <summary>
		/// Registers a view's last-price table, which the next snapshot (Init) empties.
		/// </summary>
		public static void AddSnaphotScripDependendents(System.Collections.Generic.Dictionary<int, float> prices)
		{
			if (prices == null) return;
			lock (snapshotDependents)
				if (!snapshotDependents.Contains(prices)) snapshotDependents.Add(prices);
		}

		public static void UpdatePrevOI(int tok,int val)
		{
			// Sets the previous open interest that NOI and POC compare against.
			int tnum = SymbolNo(tok);
			spoi[tnum]=val;
		}

		public static int SymbolNo(int token) {
			// Tokens outside lut, and new tokens once the table is full, all share slot 0.
			if ( token < 0 || token >= lut.Length) {
				return 0;
			}
			int tnum = lut[token];
			if ( tnum != 0) {
				return tnum;
			}
			if ( synum+1 >= N) {
				return 0;
			}
			// After Init the first new token gets slot 1, the next distinct one slot 2, and a
			// repeat returns its stored slot; a read for an unseen token also uses up a slot.
			lut[token] = tnum = synum+1; synum=tnum;
			return tnum;
		}

		public static string Value(int token,string id) {
			AValue  av=null; int tnum=0;
			tnum = SymbolNo(token);
			av = ht[id] as AValue;
			if ( av != null) {
				// Only NOI passes the extra argument 1.
				if ( id == "NOI" ) {
					return av.Value(tnum,token,1);
				} else {
					return av.Value(tnum,token);
				}
			}
			// Ids without a formatter fall back to the Symbols info lookup.
			return Symbols.Symbols.Info(token,id);
		}

		public static int SymbolOpen(byte[] d,int p,int tk) {          // symbol open
			// The token is read from the buffer into tk, replacing the argument's value; the price
			// follows it.
			p = Utils.DecQty(d,p,ref tk); 
			int tnum = SymbolNo(tk);
			p = Utils.DecPrice(d,p,open,tnum);
			doUpdate=true;
			try {
				Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_Open,tk);
			} catch ( Exception e) {
				Logs.Write(e);
			}
			return p;
		}

		public static int SymbolHigh(byte[] d,int p,int tk) {        // symbol high
			p = Utils.DecQty(d,p,ref tk);
			int tnum = SymbolNo(tk);

			// Kept so that a first high after Init, when the slot still holds 0, is stored without
			// posting Sy_High.
			int oldh = high[tnum];

			p = Utils.DecPrice(d,p,high,tnum);
			doUpdate = true;

			try { 
				if ( oldh != 0)	Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_High,tk); 
			} catch ( Exception e) {
				Logs.Write(e);
			}
			return p;
		}

		public static int AllTimeSymbolHigh(byte[] d,int p,int tk) {
			p = Utils.DecQty(d,p,ref tk);
			int tnum = SymbolNo(tk);

			int oldah = ahigh[tnum];
			
			p = Utils.DecPrice(d,p,ahigh,tnum);
			doUpdate = true;

			try {
				if ( oldah != 0)Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_AllTimeHigh,tk); 
			} catch ( Exception e) {
				Logs.Write(e);
			}

			return p;
		}


		public static int SymbolLow(byte[] d,int p,int tk) {         // symbol low
			p = Utils.DecQty(d,p,ref tk); 
			int tnum = SymbolNo(tk);

			// The same rule applies to the low: no Sy_Low is posted for the first value.
			int oldLow = low[tnum];
			p = Utils.DecPrice(d,p,low,tnum);
			
			try {
				if ( oldLow!= 0)Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_Low,tk); 
			} catch ( Exception e) {
				Logs.Write(e);
			}
			doUpdate = true;
			return p;
		}

		public static int AllTimeSymbolLow(byte[] d,int p,int tk) {
			p = Utils.DecQty(d,p,ref tk); 
			int tnum = SymbolNo(tk);

			int alloldLow = alow[tnum];
						
			p = Utils.DecPrice(d,p,alow,tnum);

			try {
				if ( alloldLow !=0)Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_AllTimeLow,tk); 
			} catch ( Exception e) {
				Logs.Write(e);
			}
			doUpdate = true;
			return p;
		}
		

		public static int SymbolClose(byte[] d,int p,int tk) {        // symbol close
			p = Utils.DecQty(d,p,ref tk); 
			int tnum = SymbolNo(tk);
			// Close is stored without any post; PostTrades falls back on it for tick direction
			// before the first trade.
			p = Utils.DecPrice(d,p,close,tnum);
			doUpdate = true;
			return p;
		}

		public static int GetSymbolClose(int tk) {
			int tnum = SymbolNo(tk);
			return close[tnum];
		}

		public static int SymbolOI(byte[] d,int p,int tk) {        // symbol OI
			p = Utils.DecQty(d,p,ref tk); 
			int tnum = SymbolNo(tk);
			p = Utils.DecPrice(d,p,soi,tnum);
			try {
				// Unlike high and low, OI posts on every update, including the first.
				Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_OI,tk);
			} catch ( Exception e) {
				Logs.Write(e);
			}
			doUpdate = true;
			return p;
		}

		public static int SymbolBest(byte[] d,int p,int tk) {        // symbol best 
			int v=0;
			p = Utils.DecQty(d,p,ref tk); 
			int tnum = SymbolNo(tk); 

			// Each old value is read before decoding so SetFlashData can compare; the fields
			// arrive as bid price, bid quantity, ask price, ask quantity.
			v = bp[tnum];
			p = Utils.DecPrice(d,p,bp,tnum);
			SetFlashData( v, bp[tnum], bpf,tnum);

			v = bq[tnum];
			p = Utils.DecQty(d,p,bq,tnum);
			SetFlashData( v, bq[tnum], bqf,tnum);

			v = ap[tnum];
			p = Utils.DecPrice(d,p,ap,tnum);
			SetFlashData( v, ap[tnum], apf,tnum);

			v = aq[tnum];
			p = Utils.DecQty(d,p,aq,tnum);
			SetFlashData( v , aq[tnum], aqf,tnum);

			try {
				Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_Best,tk);
			} catch ( Exception e) {
				Logs.Write(e);
			}
			doUpdate = true;
			return p;
		}

		/// <summary>
		/// Uses the same byte layout as SymbolBest, but leaves the flash marks as they were.
		/// </summary>
		public static int SymbolBestX(byte[] d, int p, int tk) {       // symbol best without snapshot
			p = Utils.DecQty(d,p,ref tk); 
			int tnum = SymbolNo(tk); 
			p = Utils.DecPrice(d,p,bp,tnum);
			p = Utils.DecQty(d,p,bq,tnum);
			p = Utils.DecPrice(d,p,ap,tnum);
			p = Utils.DecQty(d,p,aq,tnum);
			try {
				Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_Best,tk);
			} catch ( Exception e) {
				Logs.Write(e);
			}
			doUpdate = true;
			return p;
		}

		public static int SymbolBestLEC(byte[] d,int p,int tk) {       // symbol best without snapshot
			// Here the buffer carries no token, so tk is used as passed.
			int tnum = SymbolNo(tk); 
			p = Utils.DecPrice(d,p,bp,tnum);
			p = Utils.DecQty(d,p,bq,tnum);
			p = Utils.DecPrice(d,p,ap,tnum);
			p = Utils.DecQty(d,p,aq,tnum);
			try {
				Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_Best,tk);
			} catch ( Exception e) {
				Logs.Write(e);
			}
			doUpdate = true;
			return p;
		}

		public static void SymbolBestTB(int tk, int bb, int bbq, int aa, 
			int aaq, long bbt, long aat, bool q) 
		{
			int tnum = SymbolNo(tk);
			SetFlashData(bp[tnum], bb, bpf, tnum);
			bp[tnum] = bb;
			SetFlashData(bq[tnum], bbq, bqf, tnum);
			bq[tnum] = bbq;
			SetFlashData(ap[tnum], aa, apf, tnum);
			ap[tnum] = aa;
			SetFlashData(aq[tnum], aaq, aqf, tnum);
			aq[tnum] = aaq;
			// Bid and ask totals are overwritten only when q is true.
			if(q)
			{
				bt[tnum] = bbt;
				at[tnum] = aat;
			}
			try {
				Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_Best,tk);
			} catch ( Exception e) {
				Logs.Write(e);
			}
			doUpdate = true;
		}

		/// <summary>
		/// Neither posts nor sets doUpdate; the int totals are widened into the long arrays.
		/// </summary>
		public static void SymbolBATotal(int tk, int btot, int atot)
		{
			int tnum = SymbolNo(tk);
			bt[tnum] = btot;
			at[tnum] = atot;
		}

		/// <summary>
		/// Posts Sy_Best but leaves doUpdate untouched, so this call alone does not make EndUpdate
		/// post.
		/// </summary>
		public static void SymbolBestLEC(int tk, int bprice, int bqty, int aprice, int aqty)
		{
			int tnum = SymbolNo(tk); 
			SetFlashData(bp[tnum], bprice, bpf, tnum);
			bp[tnum] = bprice;
			SetFlashData(bq[tnum], bqty, bqf, tnum);
			bq[tnum] = bqty;
			SetFlashData(ap[tnum], aprice, apf, tnum);
			ap[tnum] = aprice;
			SetFlashData(aq[tnum], aqty, aqf, tnum);
			aq[tnum] = aqty;
			try {
				Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_Best,tk);
			} catch ( Exception e) {
				Logs.Write(e);
			}
		}

		public static bool CheckTVOL(int tk, int tvol)
		{
			int tnum = SymbolNo(tk);
			// True only for a volume strictly above the stored one; an equal volume gives false.
			return tvol > vol[tnum];
		}

		/// <summary>
		/// Stores the trade fields and the derived tick, traded value and contract count; it posts
		/// nothing and leaves notice to EndUpdate.
		/// </summary>
		public static void PostTrades(int token, int _time,int _price,int _qty,int _vol) {
			int tnum = SymbolNo(token);
			time[tnum] = _time;
			// Before the first trade the close is the reference: price 0, close 1000 and a new
			// price of 1010 give '+'. With neither set, the tick is '='.
			int lP = price[tnum] ==0? close[tnum]:price[tnum];
			if ( lP == 0) {
				tick[tnum] = '=';
			} else if ( _price > lP) { 
				tick[tnum] = '+';
			} else if ( _price < lP) { 
				tick[tnum] = '-';
			}
			// An unchanged price leaves the previous tick mark in place; the new price is stored
			// only after the comparison.
			price[tnum]= _price; 
			qty[tnum] = _qty; 
			vol[tnum] = _vol;
			double  m = Symbols.Symbols.CommodityMultiplier(token);
			// Uses the stored average, not the trade price: avg 2000, volume 5 and multiplier 1
			// give 2.0*5*1*1000 = 10000.
			tval[tnum]= (ulong) ((avg[tnum]/1000f)*_vol*m*1000.0);
			// The contract count is reset, then set only for series XX with a nonzero market lot:
			// volume 500 and lot 50 give 10.
			ncon[tnum] = 0; 
			int ml=0; 
			if ( Symbols.Symbols.Series(token) == "XX") {
				bool r = int.TryParse(Symbols.Symbols.MktLot(token),out ml);
				if ( ml != 0 ) {
					ncon[tnum] =_vol/ml;
				}
			}
			doUpdate = true;
		}

		private static void SetFlashData(int pp,int cp,char[] fl,int snum) {
			// A previous value of 0 or less, as in a fresh slot, gives a blank mark rather than a
			// direction.
			if ( pp <=0 ) { // skip this for initialization
				fl[snum]=' '; 
				return;
			}	
			if ( cp > pp) {
				fl[snum] = '+';
			} else if ( cp < pp) { 
				fl[snum] = '-';
			} else {
				fl[snum] = '=';
			}
			return;
		}
		
		public static void BeginUpdate()
		{
			// Clears the flag so that only changes made after this call lead to a Sy_EndUpdate
			// post.
			doUpdate = false;
		}
		
		public static void EndUpdate() {
			try {
				// Posted with 0 as the token, once for the whole batch.
				if ( doUpdate ) Core.UpCalls.Post((short)Core.UpCalls.Tuple.Sy_EndUpdate,0);
			} catch ( Exception e ) {
				Logs.Write(e);
			}
			doUpdate = false;
		}

		public static int SymbolAvg(byte[] d,int p,int tk) {       // symbol avg 
			p = Utils.DecQty(d,p,ref tk); 
			int tnum = SymbolNo(tk); 
			// The average is stored without a post; PostTrades reads it to compute traded value.
			p = Utils.DecPrice(d,p,avg,tnum);
			doUpdate = true;
			return p;
		}
	}
}
