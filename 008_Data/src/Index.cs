/*
 * Holds quotes for up to 110 market indices in parallel arrays indexed by slot position. Each
 * array is exposed to readers through a table of column ids. The decoder methods each read a slot
 * number and a price from a byte buffer, store the price, and return the advanced offset so the
 * caller can continue parsing. IndexVal also appends the time and value to per-name intraday
 * lists, which ICount, ITime and IPrice read. BeginUpdate and EndUpdate bracket a batch of these
 * calls so that at most one IndicesUpdate is posted for it.
 */
using System.Collections;
using System.Collections.Generic;
using Symbols;
using Core;
using System;

namespace Data
{
public class Index
{
	/// <summary>
	/// Every per-index array has this length, and ValidPosition rejects any position outside
	/// 0..N-1.
	/// </summary>
	const int N = 110;
	static System.Collections.Hashtable ht;
	static string[] name;
	static int[] index;
	static int[] open;
	static int[] high;
	static int[] low;
	static int[] close;
	static bool doUpdate = false;
	static int nidx = 0;
	// Time & Price for Intraday Graph

	static Dictionary<string, List<int>> itime;
	static Dictionary<string, List<int>> iprice;

	/// <summary>
	/// Holds the distinct non-empty names in first-seen slot order; NameList only appends to it, so
	/// ordinals stay stable as names are added.
	/// </summary>
	static List<string> Idxn =  new List<string>();

	static Index()
	{
		Init();
	}
	public static void Init()
	{
		ht = new System.Collections.Hashtable();
		name = new string [N];
		index = new int [N];
		open = new int [N];
		high = new int [N];
		low = new int [N];
		close = new int [N];

		InitHt();

		nidx = 0;
		for (int i = 0; i < name.Length; i++)
			name[i] = "";

		string[] list = NameList();
	}
	static void InitHt()
	{
		// Each column id wraps the shared arrays themselves, so later writes into them are visible
		// without re-registering; Change and ChangePC are derived from the current value against
		// close.
		ht.Add("Indexname", new AText(name));
		ht.Add("IndexTicks", new APrice(index));
		// The option chain reads an index underlying's value under the symbols' last-price id.
		ht.Add("PRICE", new APrice(index));
		ht.Add("Open", new APrice(open));
		ht.Add("High", new APrice(high));
		ht.Add("Low", new APrice(low));
		ht.Add("Close", new APrice(close));
		ht.Add("Change", new AChange(index, close));
		ht.Add("ChangePC", new AChangePC(index, close));

		itime = new Dictionary<string, List<int>>(N);
		iprice = new Dictionary<string, List<int>>(N);
	}
	public static int Count()
	{
		return Idxn.Count;
	}
	/// <summary>
	/// The token is used directly as the array position; unknown column ids give "" for Indexname
	/// and "-" for anything else.
	/// </summary>
	public static string Value(int token, string id)
	{
		string iname = IndexName(token);
		int i = token;
		AValue val = ht[id] as AValue;
		if (val == null)
		{
			if (id == "Indexname")
				return "";
			return "-";
		}

		return val.Value(i, iname);
	}
	public static string[] NameList()
	{
		foreach (String t in name)
			if ((!Idxn.Contains(t)) && t != "")
				Idxn.Add(t);
		return Idxn.ToArray();
	}
	/// <summary>
	/// Ordinals count over Idxn, not raw slots, so ordinal 0 is the first name seen even if it sits
	/// in slot 5; past the end it returns "".
	/// </summary>
	public static string Name(int ordinalIndex)
	{
		string[] nl = NameList();
		if (ordinalIndex < Idxn.Count)
			return Idxn[ordinalIndex];
		return "";
	}
	public static void SensexClose(int sclose)
	{
		// Writes the close of slot 100 directly, without any name lookup.
		close[100] = sclose;
	}
	/// <summary>
	/// Compares both names upper-cased; empty input or no match returns 0, the same value as a
	/// match in slot 0.
	/// </summary>
	public static int IndexPosition(string indexName)
	{
		if (string.IsNullOrEmpty(indexName))
			return 0;
		for (int i = 0; i < name.Length; i++)
		{
			if (name[i] != null)
				if (!name[i].Equals(""))
					if (indexName.ToUpper().Equals(name[i].ToUpper()))         // case insensitive
						return i;
		}

		return 0;
	}
	public static string IndexName(int indexposition)
	{
		if (!ValidPosition(indexposition))
			return "";
		return name[indexposition];
	}
	public static int IndexPosition(int ordinalIndex)
	{
		return IndexPosition(Name(ordinalIndex));
	}

	/// <summary>
	/// Reads a fixed 22-byte field, keeps only printable ASCII characters, and trims the result.
	/// </summary>
	static string GetName(byte[] b, int p)
	{
		string n = "";
		for (int i = 0; i < 22; i++)
		{
			char c = (char)b[p + i];
			if (c >= ' ' && c <= '~')
				n = n + c;
		}
		return n.Trim();
	}

	static bool ValidPosition(int snum)
	{
		return snum >= 0 && snum < N;
	}

	/// <summary>
	/// Decodes a price into a scratch variable only to move the offset past it.
	/// </summary>
	static int SkipPrice(byte[] d, int p)
	{
		int skipped = 0;
		return Utils.DecPrice(d, p, ref skipped);
	}

	public static void IndexName(int snum, string n)
	{
		if (!ValidPosition(snum))
			return;
		name[snum] = n;
		string[] nl = NameList();

		// nidx keeps the highest slot ever named.
		if (snum > nidx)
			nidx = snum;

		doUpdate = true;
	}

	public static int IndexOpen(byte[] d, int p, int snum)
	{
		// DecQty overwrites snum with the slot read from the buffer, so the argument passed in is
		// ignored; for an out-of-range slot the price is still consumed, keeping p aligned with
		// the next field.
		p = Utils.DecQty(d, p, ref snum);
		if (!ValidPosition(snum))
			return SkipPrice(d, p);
		p = Utils.DecPrice(d, p, open, snum);
		doUpdate = true;
		return p;
	}
	public static int IndexHigh(byte[] d, int p, int snum)
	{
		p = Utils.DecQty(d, p, ref snum);

		int newhigh = 0;
		// The price is decoded before the range check so the offset advances even when the slot is
		// invalid.
		p = Utils.DecPrice(d, p, ref newhigh);
		if (!ValidPosition(snum))
			return p;
		int oldhigh = high[snum];
		if (oldhigh == newhigh)
			return p;

		high[snum] = newhigh;
		try
		{
			// No HighLowUpdate is posted when the old high was 0, so the first high after Init is
			// stored silently; a failed post is logged and the update still completes.
			if (oldhigh != 0)
				UpCalls.Post((int)UpCalls.MCode.HighLowUpdate, snum);
		}
		catch (Exception ex)
		{
			AppLogs.Logs.Write(ex);
		}

		doUpdate = true;
		return p;
	}
	public static int IndexLow(byte[] d, int p, int snum)
	{
		p = Utils.DecQty(d, p, ref snum);

		int newlow = 0;
		p = Utils.DecPrice(d, p, ref newlow);
		if (!ValidPosition(snum))
			return p;
		int oldlow = low[snum];
		if (oldlow == newlow)
			return p;

		low[snum] = newlow;

		try
		{
			// Applies the same rule as IndexHigh, but posts LowUpdate.
			if (oldlow != 0)
				UpCalls.Post((int)UpCalls.MCode.LowUpdate, snum);
		}
		catch (Exception ex)
		{
			AppLogs.Logs.Write(ex);
		}

		doUpdate = true;
		return p;
	}
	public static int IndexClose(byte[] d, int p, int snum)
	{
		p = Utils.DecQty(d, p, ref snum);
		if (!ValidPosition(snum))
			return SkipPrice(d, p);
		p = Utils.DecPrice(d, p, close, snum);
		doUpdate = true;
		return p;
	}
	/// <summary>
	/// ltd is stored as the intraday time for the decoded value; any exception is logged and the
	/// offset reached so far is returned.
	/// </summary>
	public static int IndexVal(byte[] d, int p, int ltd)
	{
		try
		{
			int snum = 0;
			p = Utils.DecQty(d, p, ref snum);
			if (!ValidPosition(snum))
				return SkipPrice(d, p);
			p = Utils.DecPrice(d, p, index, snum);
			PutIndexValue(snum, ltd, index[snum]);
			doUpdate = true;
		}
		catch (Exception ex)
		{
			AppLogs.Logs.Write(ex);
		}
		return p;
	}

	/// <summary>
	/// Keys are upper-cased names so lookups by ICount, ITime and IPrice ignore case. A name's
	/// first point creates both lists, pre-sized for 10000 entries, and later points append to
	/// both, keeping the time and price lists index-aligned.
	/// </summary>
	static void PutIndexValue(int snum, int tm, int iv)
	{
		/* Now store with dictionary for ITime and IPrice sections*/

		string indexname = name[snum].ToUpper();

		if (itime.ContainsKey(indexname))
		{
			itime[indexname].Add(tm);
			iprice[indexname].Add(iv);
		}
		else
		{
			List<int> times, prices;
			List<int> titem = new List<int>(10000);
			titem.Add(tm);
			times = titem;
			itime.Add(indexname, times);

			List<int> piten = new List<int>(10000);
			piten.Add(iv); 
			prices = piten;

			iprice.Add(indexname, prices);
		}
	}

	public static int ICount(string indexName)
	{
		if (itime == null || indexName == null || indexName.Trim() == "")
			return 0;
		indexName = indexName.ToUpper();
		if (!itime.ContainsKey(indexName))
			return 0;
		return itime[indexName].Count;
	}
	public static string ITime(int n, string indexName)
	{
		if (itime == null || indexName == null || indexName.Trim() == "")
			return "";
		indexName = indexName.ToUpper();
		if (itime.ContainsKey(indexName))
		{
			if (itime[indexName].Count <= n)
				return "";
			int time = itime[indexName][n];
			return TValue(time);
		}
		return "";
	}
	static string TValue(int time)
	{
		// Reduces the value to seconds within a day, then pads each part to two digits by adding
		// 100 and dropping the first character: 45296 gives 112, 134 and 156, which become
		// 12:34:56.
		int secs = time%(24*60*60);
		string t1 = ((long)(secs/3600)+100).ToString();
		int t2 = secs % 3600;
		string t2m = ((long)(t2 / 60)+100).ToString();
		string t2s = ((long)(t2 % 60)+100).ToString();
		string t3 = t1.Substring(1)+":"+t2m.Substring(1)+":"+t2s.Substring(1);
		return t3;
	}
	public static string IPrice(int n, string indexName)
	{
		indexName = indexName.ToUpper();
		if (iprice.ContainsKey(indexName))
		{
			if (iprice[indexName].Count <= n)
				return "";
			// Stored prices are in hundredths, so 1234567 is returned as 12345.67.
			float price = (float)(iprice[indexName][n])/100;
			return price.ToString();
		}
		return "";
	}

	public static void BeginUpdate()
	{
		doUpdate = false;
	}
	/// <summary>
	/// Posts one IndicesUpdate for the whole batch, and only if some setter ran since BeginUpdate.
	/// </summary>
	public static void EndUpdate()
	{
		if (doUpdate)
			UpCalls.Post((int)UpCalls.MCode.IndicesUpdate, 0);
		doUpdate = false;
	}
}
}
