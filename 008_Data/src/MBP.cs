/*
 * Tracks five-level market depth for at most four tokens at a time. AddRef and ReleaseRef
 * reference-count the slots, and MkMBPReq requests depth only for slots in use. UpdateMBP and
 * UpdateMBPN decode depth messages into flat arrays shared by all slots, and Value reads from
 * those arrays. BeginUpdate and EndUpdate bracket a batch so one MBPUpdate is posted for it.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;
using Symbols;
using Core;

namespace Data
{
public class MBP
{
	/// <summary>
	/// Each slot owns five consecutive levels in the 20-entry arrays; slot i, level j sits at
	/// 5*i+j.
	/// </summary>
	const int N = 4;
	static bool _doUpdate = false;
	static int[] Uptime = new int[N];
	static int[] Tk = new int[N];
	static int[] Used = new int[N];
	static int[] Bprice = new int[20];
	static int[] Bvol = new int[20];
	static int[] Bord = new int[20];
	static int[] Aprice = new int[20];
	static int[] Avol = new int[20];
	static int[] Aord = new int[20];
	static object Locker = new object();
	static Hashtable Ht = new Hashtable();
	static int _t;

	static MBP()
	{
		Ht.Add("BID_PRICE", new APrice(Bprice));
		Ht.Add("BID_QTY", new AQty4(Bvol));
		Ht.Add("BID_COUNT", new AQty4(Bord));
		Ht.Add("OFR_PRICE", new APrice(Aprice));
		Ht.Add("OFR_QTY", new AQty4(Avol));
		Ht.Add("OFR_COUNT", new AQty4(Aord));
	}
	public static string Value(int token, int row, string id)
	{
		int t = Find(token);
		if (t < 0)
			return "-";
		AValue val = Ht[id] as AValue;
		if (val == null)
		{
			return "-";
		}
		// Row is the level 0..4 within the slot; for example, slot 2, row 3 reads entry 13.
		return val.Value(5 * t + row, token);
	}

	public static string LastUpdateTime(int token)
	{
		int ind = Find(token);
		if (ind < 0)
			return "";
		int tm = Uptime[ind];
		DateTime dt = Core.DTConverter.ToDateTime(tm);
		return dt.ToString("HH:mm:ss");
	}

	private static void Clear(int p)
	{
		for (int i = 0; i < 5; i++)
		{
			Bprice[p*5 + i] = 0;
			Bvol[p*5 + i] = 0;
			Bord[p*5 + i] = 0;
			Aprice[p*5 + i] = 0;
			Avol[p*5 + i] = 0;
			Aord[p*5 + i] = 0;
		}
	}

	static int Find(int token)
	{
		for (int i = 0; i < N; i++)
		{
			if ((Used[i] != (int)0) && Tk[i] == token)
				return i;
		}
		return (int)-1;
	}

	/// <summary>
	/// Tokens whose segment is not subscribed are never tracked. A token that already has a slot
	/// just gains a reference; otherwise the highest-numbered free slot is taken and its levels are
	/// zeroed. When every slot is taken, the request is dropped.
	/// </summary>
	static public void AddRef(int token)
	{
		int segment = Symbols.Symbols.Segment(token);
		if (!Core.UC.SegmentSubscription(segment)) return;
		int free = -1;
		for (int i = 0; i < N; i++)
		{
			if (Tk[i] == token)
			{
				int u = Interlocked.Increment(ref Used[i]);
				return;
			}
			if (Used[i] == 0) free = i;
		}
		if (free < 0)
		{
			return;        //MBP collection full
		}
		Tk[free] = token;
		int us = Interlocked.Increment(ref Used[free]);
		Clear(free);
	}

	/// <summary>
	/// When the count reaches 0 the token is reset to 0, and Find no longer matches that slot.
	/// </summary>
	static public void ReleaseRef(int token)
	{
		if (token == 0) return;

		for (int i = 0; i < N; i++)
		{
			if (Tk[i] == token)
			{
                    int u = Interlocked.Decrement(ref Used[i]);
				if (u == 0)
				{
					Tk[i] = 0;
				}
				return;
			}
		}
	}

	/// <summary>
	/// Emits one request for each slot in use.
	/// </summary>
	internal static void MkMBPReq(StringBuilder sb)
	{
		for (int i = 0; i < N; i++)
		{
			if (Used[i] != 0)
			{
				int t = Tk[i];
				sb.Append(Core.FeatureMaster.MBPCmd)
					.Append(Constants.Token + t)
					.Append(Constants.Level2);
			}
		}
	}

	public static int UpdateMBP(byte[] d, int p)
	{
		// _t is static so that EndUpdate can report the last token decoded.
		p = Utils.DecQty(d, p, ref _t);

		int tb = 0;
		int ta = 0;
		p = Utils.DecQty(d, p, ref tb);
		p = Utils.DecQty(d, p, ref ta);
		// Buy and sell totals go to Symbol even for tokens that have no slot.
		Symbol.SymbolBATotal(_t, tb, ta);
		int i = Find(_t);
		if (i < 0)
			return SkipLevels(d, p);
		lock (Locker)
		{
			// Checks again under the lock that the slot still holds this token and is in use
			// before writing into it.
			if (Tk[i] == _t && Used[i] != (int)0)
			{
				int x = 5*i;
				for (int j = 0; j < 5; j++)
				{
					// The per-level flag byte is read only to advance p.
					int flag = d[p++];
					p = Utils.DecPrice(d, p, Bprice, x + j);
					p = Utils.DecQty(d, p, Bvol, x + j);
					p = Utils.DecQty(d, p, Bord, x + j);
					p = Utils.DecPrice(d, p, Aprice, x + j);
					p = Utils.DecQty(d, p, Avol, x + j);
					p = Utils.DecQty(d, p, Aord, x + j);
				}
			}
		}
		_doUpdate = true;
		return p;
	}

	public static int UpdateMBPN(byte[] d, int p)
	{
		int t = 0;
		p = Utils.DecQty(d, p, ref _t);
		// Unlike UpdateMBP, this format carries a timestamp after the token, kept per slot for
		// LastUpdateTime.
		p = Utils.DecQty(d, p, ref t); // time stamp
		int tb = 0;
		int ta = 0;
		p = Utils.DecQty(d, p, ref tb);
		p = Utils.DecQty(d, p, ref ta);
		Symbol.SymbolBATotal(_t, tb, ta);
		int i = Find(_t);
		if (i < 0)
			return SkipLevels(d, p);
		Uptime[i] = t;

		lock (Locker)
		{
			if (Tk[i] == _t && Used[i] != (int)0)
			{
				int x = 5*i;
				for (int j = 0; j < 5; j++)
				{
					int flag = d[p++];
					p = Utils.DecPrice(d, p, Bprice, x + j);
					p = Utils.DecQty(d, p, Bvol, x + j);
					p = Utils.DecQty(d, p, Bord, x + j);
					p = Utils.DecPrice(d, p, Aprice, x + j);
					p = Utils.DecQty(d, p, Avol, x + j);
					p = Utils.DecQty(d, p, Aord, x + j);

					// The first level is also forwarded to Symbol.SymbolBestLEC.
					if (j == 0)
						Symbol.SymbolBestLEC(_t, (Bprice[x + j]), Bvol[x + j], (Aprice[x + j]), Avol[x + j]);
				}
			}
		}
		_doUpdate = true;
		return p;
	}
	/// <summary>
	/// Follows the level layout of UpdateMBP, one flag byte then six fields, decoding into a
	/// scratch entry that is discarded.
	/// </summary>
	private static int SkipLevels(byte[] d, int p)
	{
		int[] s = new int[1];
		for (int j = 0; j < 5; j++)
		{
			p++;
			p = Utils.DecPrice(d, p, s, 0);
			p = Utils.DecQty(d, p, s, 0);
			p = Utils.DecQty(d, p, s, 0);
			p = Utils.DecPrice(d, p, s, 0);
			p = Utils.DecQty(d, p, s, 0);
			p = Utils.DecQty(d, p, s, 0);
		}
		return p;
	}
	public static void BeginUpdate()
	{
		_doUpdate = false;
	}
	public static void EndUpdate()
	{
		// Posts one MBPUpdate per batch, carrying only the last token decoded.
		if (_doUpdate)
			UpCalls.Post((int)UpCalls.MCode.MBPUpdate, _t);
		_doUpdate = false;
	}
}
}
