// Stand-in for the data server and the DAD server (not the real services). It answers, on
// 127.0.0.1 only, the requests the client makes at start and in its windows, building every
// answer from the made-up data in data/ and the request's parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;

namespace Stubs.DataServer
{
	class Program
	{
		static Market mk;

		static void Main(string[] args)
		{
			// The client adds :12001 to the data server's host for the scrip masters, so the main
			// port is the plain HTTP one unless told otherwise.
			var ports = new List<int> { 80, 12001, 8082 };
			for (int i = 0; i + 1 < args.Length; i += 2)
				if (args[i] == "--ports") ports = args[i + 1].Split(',').Select(int.Parse).ToList();
			mk = new Market(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dataserver"));
			var listener = new HttpListener();
			foreach (int p in ports)
				listener.Prefixes.Add("http://127.0.0.1:" + p + "/");
			listener.Start();
			Console.WriteLine("data-server stand-in on 127.0.0.1:" + string.Join(",", ports));
			while (true)
			{
				HttpListenerContext ctx = listener.GetContext();
				byte[] body;
				try
				{
					body = Answer(ctx.Request);
					if (body == null) { ctx.Response.StatusCode = 404; body = new byte[0]; }
				}
				catch (Exception ex)
				{
					ctx.Response.StatusCode = 500;
					body = Encoding.UTF8.GetBytes(ex.Message);
				}
				ctx.Response.ContentLength64 = body.Length;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}
		}

		static byte[] Text(string s) { return Encoding.UTF8.GetBytes(s); }

		static byte[] Answer(HttpListenerRequest req)
		{
			string path = req.Url.AbsolutePath;
			string[] seg = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (req.Url.Port == 12001 && seg.Length == 1 && seg[0].EndsWith("seg.dat"))
				return Encoding.Default.GetBytes(SegFile(int.Parse(seg[0].Substring(0, seg[0].Length - 7))));
			if (path == "/" && req.QueryString["marketid"] != null)
				return Text(Announcements(int.Parse(req.QueryString["marketid"]), req.QueryString["seqno"]));
			if (Uri.UnescapeDataString(path).StartsWith("/\"op\":\"vu\""))
				return Text(ClientVersion(Uri.UnescapeDataString(path)));
			if (path == "/PSCNA.dll" && req.Url.Query.Contains("BoardMeetingsAresult"))
				return Encoding.UTF8.GetBytes(BoardMeetings(int.Parse(req.QueryString["market"].Split(',')[0]), req.Url.GetLeftPart(UriPartial.Path)));
			if (seg.Length == 2 && seg[0] == "update")
				return Text(ExcelSheet(seg[1]));
			if (path == "/ClientSaveFile")
				return Backup(req);
			if (path.Equals("/News/News.aspx", StringComparison.OrdinalIgnoreCase))
				return Encoding.Unicode.GetBytes(News(req.QueryString["id"], req.QueryString["Count"], req.QueryString["RowNumber"]));
			switch (path)
			{
				case "/getversions": return Text(Versions());
				case "/getfeatures": return Text(Features());
				case "/worldindices": return Text(WorldIndices(DateTime.Now));
				case "/getfii": return Text(Flows("FII"));
				case "/getdii": return Text(Flows("DII"));
				case "/getbrokerdata": return Gzip(BrokerLists());
				case "/versionno.xml": return Text(ExcelFiles());
				case "/AdminMsgUrl": return Text(AdminMessage(req.QueryString["id"]));
				case "/GroupMap.dat": return Text(GroupMap());
			}
			if (seg.Length == 2 && seg[0] == "getfile")
				return Text(SymbolFile(seg[1]));
			if (seg.Length == 2 && seg[0] == "getca")
				return Text(CorporateActions(seg[1]));
			if (seg.Length == 4 && seg[0] == "symbolfiles" && seg[2] == "History")
				return Text(seg[3] == "File.list" ? HistoryList(int.Parse(seg[1])) : History(int.Parse(seg[1]), seg[3]));
			int mid;
			if (seg.Length >= 2 && int.TryParse(seg[0], out mid) && mk.Markets.ContainsKey(mid))
			{
				string name = seg[seg.Length - 1];
				if (name == mid + "_idx.txt") return Text(IndexList(mid));
				if (name == mid + "indextokens.dat") return Text(IndexTokens(mid));
				if (name == mid + "groups.grp") return GroupFile(mid);
				if (name.StartsWith(mid + "_assoc")) return Text(Association(mid, int.Parse(name.Substring((mid + "_assoc").Length, 1))));
				if (name == mid + "holiday.txt") return Text(Holidays(mid));
				if (name == mid + "lsdata.txt") return Text(ScannerFigures(mid));
				if (name == mid + "eoddata.txt") return Text(PreviousDay(mid));
				if (seg.Length == 3 && seg[1] == "sector")
					return Gzip(Classification(mid, name == mid + "sector.gz"));
			}
			return null;
		}

		static byte[] Gzip(string s)
		{
			var ms = new MemoryStream();
			using (var gz = new GZipStream(ms, CompressionMode.Compress))
			{
				byte[] b = Encoding.UTF8.GetBytes(s);
				gz.Write(b, 0, b.Length);
			}
			return ms.ToArray();
		}

		/// <summary>
		/// One "^" block a market: a header whose second tab field is the market's name, then a
		/// "name\tversion" line for each file the client keeps a version of.
		/// </summary>
		static string Versions()
		{
			var sb = new StringBuilder();
			foreach (var m in mk.Markets)
			{
				int inst = mk.Version("instruments.txt"), idx = mk.Version("indices.txt");
				sb.Append("^VER\t").Append(m.Value).Append('\n');
				foreach (string k in new[] { "Scrip", "Index", "Future", "Option", "Sector" })
					sb.Append(k).Append('\t').Append(inst).Append('\n');
				foreach (string k in new[] { "Idx", "IdxAssocia1", "IdxAssocia2", "IdxAssocia3", "IdxAssocia4" })
					sb.Append(k).Append('\t').Append(idx).Append('\n');
				sb.Append("Holiday\t").Append(mk.Version("holidays.txt")).Append('\n');
				sb.Append("CA\t").Append(mk.Version("corporate_actions.txt")).Append('\n');
				sb.Append("LTDate\t").Append(mk.LastTradingDay(m.Key, DateTime.Today).ToString("yyyyMMdd")).Append('\n');
			}
			return sb.ToString();
		}

		/// <summary>
		/// The login's version check, "op":"vu" with the client's version in "pref": a marker
		/// character, then the current version. This stand-in has no newer build than the
		/// client's own, so it answers that one and no update is offered.
		/// </summary>
		static string ClientVersion(string request)
		{
			string pref = request.Substring(request.IndexOf("\"pref\":") + 7);
			return "V" + int.Parse(new string(pref.TakeWhile(char.IsDigit).ToArray()));
		}

		static IEnumerable<Instrument> Of(int mid, string segments)
		{
			return mk.Instruments.Where(i => i.Mid == mid && segments.Contains(i.Segment));
		}

		/// <summary>
		/// A market's markets.txt row: id, name, the code its derivatives carry in the exchange-code
		/// field, its cash segment and its F&amp;O segment.
		/// </summary>
		static string[] MarketRow(int mid)
		{
			return mk.Rows("markets.txt", '\t').First(f => f[0] == mid.ToString());
		}

		/// <summary>
		/// The 21 "|" fields of a scrip master line, as Symbols.drow reads them: [0] market name
		/// (the token's market, as Symbols.MarketID reads it),
		/// [1] token, [2] underlying token, [3] ticker, [4] name, [5] exchange code (the market's
		/// name on cash and index lines, on derivatives the code whose list FODerivative(mid)
		/// returns: FUTIDX market 1, FUTSTK market 2), [6] segment code (CM cash, &lt;market&gt;FO
		/// derivatives, IDX indices), [7] series (XX on derivatives), [8] strike, [9] lot, [10] option
		/// type (CE/PE, XX for futures), [11] expiry yyyyMMdd (99991231 for none), [12] T2T,
		/// [13] instrument (EQ, FUTSTK, FUTIDX, OPTSTK, OPTIDX, IDX; CashInFO takes the underlyings
		/// of FUTIDX lines), [14] price segment (Helper.Segment: 1 NSE cash, 2 NSE F&amp;O, 4 BSE cash),
		/// [15] original token, [16] asset class (IN on an index or its derivatives, else EQ),
		/// [17] instrument number (Symbols.Instrument: 1 equity, 2 FUTSTK, 3 OPTSTK, 4 FUTIDX,
		/// 5 OPTIDX), [18] contract month (1 near, 2 next, 3 far), [19] tick size, [20] multiplier.
		/// </summary>
		static string MasterLine(Instrument i)
		{
			string[] m = MarketRow(i.Mid);
			bool cash = i.Segment == "C";
			string instrument = cash ? "EQ" : i.Series;
			// Cash lines carry the far date the master uses for "no expiry".
			int expiry = i.Expiry == 0 ? 99991231 : i.Expiry;
			// The contract month the client reads: 1 near, 2 next, 3 far among the underlying's expiries.
			int month = i.Expiry == 0 ? 0 : mk.Instruments.Where(x => x.Mid == i.Mid && x.Underlying == i.Underlying
				&& x.Segment == i.Segment && x.Expiry != 0 && x.Expiry <= i.Expiry).Select(x => x.Expiry).Distinct().Count();
			return string.Join("|", new string[] {
				m[1], i.Token.ToString(), i.Underlying.ToString(), i.Ticker, i.Name, cash ? m[1] : m[2], cash ? "CM" : m[1] + "FO",
				cash ? i.Series : "XX", i.Strike.ToString("0.00"), i.Lot.ToString(), cash ? "" : i.OptionType == "" ? "XX" : i.OptionType,
				expiry.ToString(), "N", instrument, cash ? m[3] : m[4], i.Token.ToString(),
				mk.Indices.Any(x => x.Token == i.Underlying) ? "IN" : "EQ",
				(Array.IndexOf(new[] { "EQ", "FUTSTK", "OPTSTK", "FUTIDX", "OPTIDX" }, instrument) + 1).ToString(),
				month.ToString(), "0.05", "1" });
		}

		/// <summary>An index's scrip master line: segment, series and instrument IDX, no underlying.</summary>
		static string IndexLine(IndexDef x)
		{
			string[] m = MarketRow(x.Mid);
			return string.Join("|", new string[] {
				m[1], x.Token.ToString(), "0", x.Name.Replace(" ", ""), x.Name, m[1], "IDX", "IDX", "0.00", "1", "", "99991231", "N",
				"IDX", m[3], x.Token.ToString(), "IN", "0", "0", "0.05", "1" });
		}

		static string SegFile(int mid)
		{
			return string.Join("\r\n", Of(mid, "CFO").Select(MasterLine).Concat(mk.Indices.Where(x => x.Mid == mid).Select(IndexLine))) + "\r\n";
		}

		/// <summary>
		/// /getfile/&lt;kind&gt;&lt;mid&gt;_&lt;version&gt;: the records of that kind changed since the
		/// client's version, "#"-separated, or ERROR! when it is up to date.
		/// </summary>
		static string SymbolFile(string name)
		{
			int us = name.LastIndexOf('_');
			string head = name.Substring(0, us);
			int ver = int.Parse(name.Substring(us + 1));
			string kind = new string(head.TakeWhile(char.IsLetter).ToArray());
			int mid = int.Parse(head.Substring(kind.Length));
			if (!mk.Markets.ContainsKey(mid) || ver >= mk.Version("instruments.txt"))
				return "ERROR!";
			switch (kind)
			{
				case "scrip": return string.Join("#", Of(mid, "CF").Select(MasterLine));
				case "option": return string.Join("#", Of(mid, "O").Select(MasterLine));
				case "index": return string.Join("#", mk.Indices.Where(x => x.Mid == mid).Select(IndexLine));
				// No token has changed and none is disabled in this data.
				case "future":
				case "scripdel": return "ERROR!";
			}
			return null;
		}

		// The groups the market's sectors are listed under: the circuit breaker's sector lists, the
		// market galaxy's lists after its default indices and the volume window's second part.
		static readonly string[] SectorGroups = { "sector", "USERINDEX", "idxms" };

		// The market's sector names, upper-case as the client keys the names of its lists.
		static IEnumerable<string> Sectors(int mid)
		{
			return Of(mid, "C").Select(i => i.Sector.ToUpper()).Distinct();
		}

		/// <summary>
		/// "~" groups: the group name, then "^name\ttoken" for each index in it (the groups each
		/// index names in indices.txt, e.g. ALL INDICES, DEFAULT, cash), and "^name" for each
		/// sector in the sector groups.
		/// </summary>
		static string IndexList(int mid)
		{
			var entries = mk.Indices.Where(x => x.Mid == mid).SelectMany(x => x.Group.Split(',').Select(g => new { g, e = x.Name + "\t" + x.Token }))
				.Concat(SectorGroups.SelectMany(g => Sectors(mid).Select(s => new { g, e = s })));
			return string.Join("~", entries.GroupBy(a => a.g, a => a.e).Select(g => g.Key + "^" + string.Join("^", g)));
		}

		/// <summary>
		/// Association n: the client keys names to symbols from association 4 (the one of the ALL
		/// INDICES group): "~" entries of list name, ticker and series, a member each, for every
		/// index, every sector and CASH (the market's cash symbols). The others answer X, nothing.
		/// </summary>
		static string Association(int mid, int n)
		{
			var cash = Of(mid, "C").ToList();
			if (n != 4 || cash.Count == 0) return "X";
			var lists = mk.Indices.Where(x => x.Mid == mid).Select(x => new { n = x.Name, m = cash.Where(i => x.Constituents.Contains(i.Ticker)) })
				.Concat(Sectors(mid).Select(s => new { n = s, m = cash.Where(i => i.Sector.ToUpper() == s) }))
				.Concat(new[] { new { n = "CASH", m = (IEnumerable<Instrument>)cash } });
			return string.Join("~", lists.SelectMany(l => l.m.Select(i => l.n + "\t" + i.Ticker + "\t" + i.Series)));
		}

		/// <summary>
		/// The market's indices as the client's index-token list reads them: Base64 of "|"-joined
		/// "number&lt;TAB&gt;name" entries, the number being the token less the market's offset.
		/// </summary>
		static string IndexTokens(int mid)
		{
			int offset = int.Parse(MarketRow(mid)[5]);
			return Convert.ToBase64String(Encoding.ASCII.GetBytes(string.Join("|",
				mk.Indices.Where(x => x.Mid == mid).Select(x => (x.Token - offset) + "\t" + x.Name))));
		}

		// Peer groups are the instruments' industries and sectors their sectors (upper-case, as the
		// index lists name them), numbered from 1 across the markets in file order.
		static List<string> Industries() { return mk.Instruments.Where(i => i.Segment == "C").Select(i => i.Industry).Distinct().ToList(); }
		static List<string> AllSectors() { return mk.Instruments.Where(i => i.Segment == "C").Select(i => i.Sector.ToUpper()).Distinct().ToList(); }

		/// <summary>
		/// GroupMap.dat: "~" sections of peer groups and sectors ("name&lt;TAB&gt;number" entries,
		/// "|"-joined), then the exchange groups of groups.txt after a heading entry.
		/// </summary>
		static string GroupMap()
		{
			Func<List<string>, string> numbered = l => string.Join("|", l.Select((n, k) => n + "\t" + (k + 1)));
			return numbered(Industries()) + "~" + numbered(AllSectors()) + "~GROUP|"
				+ string.Join("|", mk.Rows("groups.txt", '|').Select(f => f[3]).Where(g => g != "").Distinct());
		}

		/// <summary>
		/// The market's group file: "|"-joined records of ten tab fields (ticker, scrip code,
		/// alternate ticker, peer group, sector, exchange group, shares, ISIN, Reuters code, face
		/// value) for its cash instruments in groups.txt, encrypted as the client's Symbols.Encrypt
		/// reads them (Triple DES, ECB, PKCS7, key the MD5 of "Symbols.Groups").
		/// </summary>
		static byte[] GroupFile(int mid)
		{
			var recs = mk.Rows("groups.txt", '|').Where(f => f[0] == mid.ToString()).Select(f =>
			{
				Instrument i = Of(mid, "C").First(x => x.Ticker == f[1]);
				return string.Join("\t", f[1], f[2], f[1], Industries().IndexOf(i.Industry) + 1, AllSectors().IndexOf(i.Sector.ToUpper()) + 1,
					f[3], f[6], f[4], f[5], f[7]);
			});
			byte[] text = Encoding.UTF8.GetBytes(string.Join("|", recs));
			using (var des = new System.Security.Cryptography.TripleDESCryptoServiceProvider())
			{
				using (var md5 = System.Security.Cryptography.MD5.Create())
					des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes("Symbols.Groups"));
				des.Mode = System.Security.Cryptography.CipherMode.ECB;
				des.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
				using (var t = des.CreateEncryptor())
					return t.TransformFinalBlock(text, 0, text.Length);
			}
		}

		/// <summary>
		/// /getca/&lt;mid&gt;_&lt;version&gt;: "token,ex-date,factor" lines of the market's actions, or
		/// ERROR! when the client's version is current.
		/// </summary>
		static string CorporateActions(string name)
		{
			int us = name.IndexOf('_');
			string mid = name.Substring(0, us);
			if (int.Parse(name.Substring(us + 1)) >= mk.Version("corporate_actions.txt"))
				return "ERROR!";
			return string.Join("\n", mk.Rows("corporate_actions.txt", '|').Where(f => f[0] == mid).Select(f => f[1] + "," + f[2] + "," + f[3]));
		}

		/// <summary>The market's history files, "name,size" a line.</summary>
		static string HistoryList(int mid)
		{
			return string.Join("\n", Of(mid, "C").Select(i => i.Token + ".txt," + History(mid, i.Token + ".txt").Length));
		}

		/// <summary>
		/// A year of daily bars of one instrument, "yyyyMMdd,open,high,low,close,volume" a line,
		/// worked out from its base price; null for an unknown one.
		/// </summary>
		static string History(int mid, string file)
		{
			var inst = Of(mid, "C").FirstOrDefault(i => i.Token + ".txt" == file);
			return inst == null ? null : History(inst);
		}

		/// <summary>
		/// The daily bars of a stock or a stock future, in the history files' form: a future walks
		/// with its stock (the walk the underlying's token seeds), as the feed moves it.
		/// </summary>
		static string History(Instrument inst)
		{
			var sb = new StringBuilder();
			DateTime last = mk.LastTradingDay(inst.Mid, DateTime.Today.AddDays(-1));
			for (DateTime d = last.AddYears(-1); d <= last; d = d.AddDays(1))
			{
				if (mk.LastTradingDay(inst.Mid, d) != d) continue;
				decimal open = Market.DayClose(inst.BasePrice, inst.Underlying, d.AddDays(-1));
				decimal close = Market.DayClose(inst.BasePrice, inst.Underlying, d);
				decimal hi = Math.Max(open, close) * 1.01m, lo = Math.Min(open, close) * 0.99m;
				long vol = 10000 + (inst.Token * 7919L + d.DayOfYear * 104729L) % 90000;
				sb.Append(d.ToString("yyyyMMdd")).Append(',').Append(open.ToString("0.00")).Append(',').Append(hi.ToString("0.00"))
					.Append(',').Append(lo.ToString("0.00")).Append(',').Append(close.ToString("0.00")).Append(',').Append(vol).Append('\n');
			}
			return sb.ToString();
		}

		/// <summary>
		/// The live-scanner figures of each cash instrument, worked out from its daily history
		/// (History): "T|token|" then the highs and lows of 5 days, 2 weeks, a month, 3 months and
		/// 52 weeks, the dates of the 52-week high and low, the 1-year and year-to-date returns, the
		/// price band (the smallest of 2, 5, 10, 20 % above every daily move of the year), the week's
		/// change, the annualised volatility, the P/E ("-": no earnings here), the all-time high, low
		/// and their dates (the history's year), the 14, 50, 100 and 200-day averages, the 5 and
		/// 30-day average volumes, the 5-day and 1-month returns.
		/// </summary>
		static string ScannerFigures(int mid)
		{
			var sb = new StringBuilder();
			foreach (Instrument i in Of(mid, "C"))
			{
				List<string[]> bars = Bars(History(i));
				if (bars.Count < 2) continue;
				Func<string[], decimal> hi = b => decimal.Parse(b[2]), lo = b => decimal.Parse(b[3]), cl = b => decimal.Parse(b[4]);
				Func<int, List<string[]>> last = n => bars.Skip(Math.Max(0, bars.Count - n)).ToList();
				decimal close = cl(bars[bars.Count - 1]);
				Func<decimal, string> ret = from => ((close / from - 1) * 100).ToString("0.00");
				Func<int, string> back = n => ret(cl(bars[Math.Max(0, bars.Count - 1 - n)]));
				var f = new List<string> { "T", i.Token.ToString() };
				foreach (int n in new[] { 5, 10, 21, 63, bars.Count })
				{
					f.Add(last(n).Max(hi).ToString("0.00"));
					f.Add(last(n).Min(lo).ToString("0.00"));
				}
				string[] top = bars.First(b => hi(b) == bars.Max(hi)), bottom = bars.First(b => lo(b) == bars.Min(lo));
				string[] lastYear = bars.LastOrDefault(b => b[0].Substring(0, 4) != bars[bars.Count - 1][0].Substring(0, 4));
				List<double> moves = bars.Skip(1).Select((b, k) => (double)(cl(b) / cl(bars[k]) - 1)).ToList();
				double mean = moves.Average();
				f.AddRange(new[] { top[0], bottom[0], back(bars.Count - 1), ret(lastYear != null ? cl(lastYear) : decimal.Parse(bars[0][1])),
					new[] { 2, 5, 10, 20 }.Where(band => band > moves.Max(m => Math.Abs(m)) * 100).DefaultIfEmpty(20).First().ToString(),
					back(5), (Math.Sqrt(moves.Sum(m => (m - mean) * (m - mean)) / moves.Count * 252) * 100).ToString("0.00"), "-",
					f[10], f[11], top[0], bottom[0] });
				foreach (int n in new[] { 14, 50, 100, 200 })
					f.Add(last(n).Average(cl).ToString("0.00"));
				f.Add(((long)last(5).Average(b => long.Parse(b[5]))).ToString());
				f.Add(((long)last(30).Average(b => long.Parse(b[5]))).ToString());
				f.Add(back(5));
				f.Add(back(21));
				sb.Append(string.Join("|", f)).Append('\n');
			}
			return sb.ToString();
		}

		/// <summary>A history text's bars, split into their fields (date, open, high, low, close, volume).</summary>
		static List<string[]> Bars(string history)
		{
			return history.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split(',')).ToList();
		}

		/// <summary>
		/// An index's daily bars: its members' open, high, low and close, each against the member's
		/// last close, averaged and put on the index's base value (the previous close the feed opens
		/// the index from); the volume is the members' sum.
		/// </summary>
		static List<string[]> IndexBars(IndexDef x)
		{
			var members = Of(x.Mid, "C").Where(i => x.Constituents.Contains(i.Ticker)).Select(i => Bars(History(i))).ToList();
			return members.Count == 0 ? new List<string[]>() : members[0].Select((b, k) => new[] { b[0] }
				.Concat(Enumerable.Range(1, 4).Select(f => (x.BaseValue * members.Average(m => Num(m[k][f]) / Num(m[m.Count - 1][4]))).ToString("0.00")))
				.Concat(new[] { members.Sum(m => long.Parse(m[k][5])).ToString() }).ToArray()).ToList();
		}

		static decimal Num(string s) { return decimal.Parse(s, CultureInfo.InvariantCulture); }

		static DateTime Day(string s) { return DateTime.ParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture); }

		/// <summary>
		/// A future's open interest at the close of bar k: its lot times 200 to 999 by the day's
		/// volume, the range the feed opens it in.
		/// </summary>
		static long OpenInterest(Instrument f, List<string[]> bars, int k)
		{
			return f.Lot * (200 + long.Parse(bars[k][5]) % 800);
		}

		/// <summary>
		/// The last bar's figures in the T and N lines' order: open, high, low, close, volume,
		/// delivery (none in this data: 0), change and change % against the bar before, open
		/// interest and its change, delivery average (0).
		/// </summary>
		static IEnumerable<object> DayFigures(List<string[]> b, long oi, long oiChange)
		{
			string[] d = b[b.Count - 1];
			decimal prev = Num(b[b.Count - 2][4]), chg = Num(d[4]) - prev;
			return new object[] { d[1], d[2], d[3], d[4], d[5], 0, chg.ToString("0.00"), (chg * 100 / prev).ToString("0.00"), oi, oiChange, 0 };
		}

		/// <summary>
		/// Floor pivots of bars by the chart's formula (ChartCtrl.DrawRSI) from their high, low and
		/// last close: pp = (h + l + c) / 3, r1 = 2pp - l, s1 = 2pp - h, r2 = pp + (h - l),
		/// s2 = pp - (h - l); in the M line's order sl2, sl1, pp, rl1, rl2.
		/// </summary>
		static string[] Pivots(List<string[]> bars)
		{
			decimal h = bars.Max(b => Num(b[2])), l = bars.Min(b => Num(b[3])), pp = (h + l + Num(bars[bars.Count - 1][4])) / 3;
			return new[] { pp - (h - l), 2 * pp - h, pp, 2 * pp - l, pp + (h - l) }.Select(v => v.ToString("0.00")).ToArray();
		}

		static DateTime WeekOf(DateTime d) { return d.AddDays(-(((int)d.DayOfWeek + 6) % 7)); }

		static DateTime MonthOf(DateTime d) { return new DateTime(d.Year, d.Month, 1); }

		/// <summary>The bars of the last full week or month before the one of the next weekday.</summary>
		static List<string[]> LastPeriod(List<string[]> bars, Func<DateTime, DateTime> period)
		{
			DateTime next = Day(bars[bars.Count - 1][0]).AddDays(1);
			while (next.DayOfWeek == DayOfWeek.Saturday || next.DayOfWeek == DayOfWeek.Sunday) next = next.AddDays(1);
			var before = bars.Where(b => period(Day(b[0])) < period(next)).ToList();
			return before.Where(b => period(Day(b[0])) == period(Day(before[before.Count - 1][0]))).ToList();
		}

		/// <summary>The 34-period exponential average (smoothing 2/35) of each period's last close.</summary>
		static string Ema34(List<string[]> bars, Func<DateTime, DateTime> period)
		{
			decimal? e = null;
			foreach (decimal c in bars.GroupBy(b => period(Day(b[0]))).Select(g => Num(g.Last()[4])))
				e = e == null ? c : e + (c - e) * 2 / 35;
			return e.Value.ToString("0.00");
		}

		/// <summary>
		/// The last trading day's figures of a market in the line layout ExData.EODDatas reads,
		/// worked out from the daily histories (History; IndexBars for indices): D the day; T each
		/// stock's DayFigures, its open interest its futures' sum; N each index's by name; R high,
		/// low, close and volume under each key its readers build, by ticker and by name: the 52
		/// weeks' high and low under "&lt;name&gt;SERIETYPE&lt;series&gt;" and "&lt;name&gt;,&lt;series&gt;",
		/// the day's under "&lt;name&gt;.Rs&lt;series&gt;" and an index's name, the day's with the open
		/// interest as volume under "&lt;name&gt;,8903,&lt;series&gt;" (a stock, each future: the near one
		/// comes first); M the day's Pivots by ticker and series (a stock, each future, an index) and
		/// an index's name;
		/// W a stock's weekly then monthly Pivots of the last full week and month; V a stock's day
		/// change, change % and volume (ofdifference, ofpercentchange, ofvolume), its daily second
		/// levels (RL2, SL2) and the 34EMA of daily, weekly and monthly closes; F the flash text:
		/// the day's advances and declines, each index's close and change.
		/// </summary>
		static string PreviousDay(int mid)
		{
			var sb = new StringBuilder();
			Action<string, IEnumerable<object>> line = (tag, f) => sb.Append(tag).Append('|').Append(string.Join("|", f)).Append('\n');
			var stocks = Of(mid, "C").ToDictionary(i => i, i => Bars(History(i)));
			var futures = Of(mid, "F").Where(f => stocks.Keys.Any(s => s.Token == f.Underlying)).ToDictionary(f => f, f => Bars(History(f)));
			var indices = mk.Indices.Where(x => x.Mid == mid).ToDictionary(x => x, IndexBars);
			if (stocks.Count == 0) return "";
			int n = stocks.Values.First().Count - 1;
			line("D", new[] { stocks.Values.First()[n][0] });
			foreach (var s in stocks)
			{
				Func<int, long> oi = k => futures.Where(f => f.Key.Underlying == s.Key.Token).Sum(f => OpenInterest(f.Key, f.Value, k));
				line("T", new object[] { s.Key.Token }.Concat(DayFigures(s.Value, oi(n), oi(n) - oi(n - 1))));
			}
			foreach (var x in indices)
				line("N", new object[] { x.Key.Name }.Concat(DayFigures(x.Value, 0, 0)));
			foreach (var s in stocks)
			{
				string[] d = s.Value[n];
				object[] year = { s.Value.Max(b => Num(b[2])).ToString("0.00"), s.Value.Min(b => Num(b[3])).ToString("0.00"), d[4], d[5] };
				foreach (string name in new[] { s.Key.Ticker, s.Key.Name }.Distinct())
				{
					line("R", new object[] { name + "SERIETYPE" + s.Key.Series }.Concat(year));
					line("R", new object[] { name + "," + s.Key.Series }.Concat(year));
					line("R", new object[] { name + ".Rs" + s.Key.Series, d[2], d[3], d[4], d[5] });
				}
				line("R", new object[] { s.Key.Name + ",8903," + s.Key.Series, d[2], d[3], d[4],
					futures.Where(f => f.Key.Underlying == s.Key.Token).Sum(f => OpenInterest(f.Key, f.Value, n)) });
			}
			foreach (var f in futures)
				line("R", new object[] { f.Key.Name + ",8903,XX", f.Value[n][2], f.Value[n][3], f.Value[n][4], OpenInterest(f.Key, f.Value, n) });
			foreach (var x in indices)
				line("R", new object[] { x.Key.Name }.Concat(x.Value[n].Skip(2)));
			foreach (var s in stocks)
				line("M", new object[] { s.Key.Ticker + s.Key.Series }.Concat(Pivots(s.Value.Skip(n).ToList())));
			foreach (var f in futures)
				line("M", new object[] { f.Key.Ticker + "XX" }.Concat(Pivots(f.Value.Skip(n).ToList())));
			foreach (var x in indices)
				foreach (string key in new[] { x.Key.Name, x.Key.Name.Replace(" ", "") + "IDX" })
					line("M", new object[] { key }.Concat(Pivots(x.Value.Skip(n).ToList())));
			foreach (var s in stocks)
				line("W", new object[] { s.Key.Token }.Concat(Pivots(LastPeriod(s.Value, WeekOf))).Concat(Pivots(LastPeriod(s.Value, MonthOf))));
			foreach (var s in stocks)
			{
				string series = s.Key.Ticker + s.Key.Series;
				object[] day = DayFigures(s.Value, 0, 0).ToArray();
				string[] levels = Pivots(s.Value.Skip(n).ToList());
				line("V", new object[] { series, "ofdifference", "D", day[6] });
				line("V", new object[] { series, "ofpercentchange", "D", day[7] });
				line("V", new object[] { series, "ofvolume", "D", day[4] });
				line("V", new object[] { series, "RL2", "D", levels[4] });
				line("V", new object[] { series, "SL2", "D", levels[0] });
				line("V", new object[] { series, "34EMA||", "D", Ema34(s.Value, d => d) });
				line("V", new object[] { series, "34EMA||", "W", Ema34(s.Value, WeekOf) });
				line("V", new object[] { series, "34EMA||", "M", Ema34(s.Value, MonthOf) });
			}
			var moves = stocks.Values.Select(b => Num(b[n][4]).CompareTo(Num(b[n - 1][4]))).ToList();
			line("F", new[] { mk.Markets[mid] + " " + Day(stocks.Values.First()[n][0]).ToString("dd-MM-yyyy") + ": advances " + moves.Count(m => m > 0)
				+ " declines " + moves.Count(m => m < 0) + " unchanged " + moves.Count(m => m == 0) });
			foreach (var x in indices)
			{
				object[] day = DayFigures(x.Value, 0, 0).ToArray();
				line("F", new[] { x.Key.Name + " closed at " + day[3] + " (" + day[6] + " / " + day[7] + "%)" });
			}
			return sb.ToString();
		}

		static string Holidays(int mid)
		{
			return string.Join("\n", mk.Rows("holidays.txt", '|').Where(f => f[0] == mid.ToString()).Select(f => f[1] + "\t" + f[2]));
		}

		static string Classification(int mid, bool sector)
		{
			return string.Join("\n", Of(mid, "C").Select(i => i.Token + "\t" + i.Ticker + "\t" + (sector ? i.Sector : i.Industry)));
		}

		/// <summary>What the broker grants, one entry a line: a code, or a name and a value.</summary>
		static string Features()
		{
			return string.Join("\n", mk.Rows("features.txt", '\n').Select(f => f[0]));
		}

		/// <summary>
		/// The broker's watch lists, packed: one a line, its name, a tab, then the tokens of its
		/// tickers in that market's cash segment separated by commas.
		/// </summary>
		static string BrokerLists()
		{
			return string.Concat(mk.Rows("brokerlists.txt", '|').Select(f => f[0] + "\t" + string.Join(",",
				f[2].Split(',').Select(t => Of(int.Parse(f[1]), "C").First(i => i.Ticker == t).Token)) + "\n"));
		}

		/// <summary>"name,value,change,percent,time" rows, worked out for the moment asked.</summary>
		static string WorldIndices(DateTime now)
		{
			var rows = new List<string>();
			int n = 0;
			foreach (string[] f in mk.Rows("world.txt", '|'))
			{
				decimal b = decimal.Parse(f[1]);
				DateTime local = now.ToUniversalTime().AddMinutes(int.Parse(f[2]));
				decimal prev = Market.DayClose(b, 9000 + n, local.Date.AddDays(-1));
				decimal val = Market.PriceAt(b, 9000 + n, local);
				decimal chg = val - prev;
				rows.Add(string.Join(",", f[0], val.ToString("0.00"), chg.ToString("0.00"), (chg * 100 / prev).ToString("0.00"), local.ToString("HH:mm")));
				n++;
			}
			return string.Join("\n", rows) + "~";
		}

		/// <summary>Tab rows: date, category, buy, sell, net, then the net in the other sign form.</summary>
		static string Flows(string who)
		{
			string date = mk.LastTradingDay(1, DateTime.Today.AddDays(-1)).ToString("yyyyMMdd");
			var rows = mk.Rows("flows.txt", '|').Where(f => f[0] == who).Select(f =>
			{
				decimal net = decimal.Parse(f[2]) - decimal.Parse(f[3]);
				return string.Join("\t", date, f[1], f[2], f[3], net.ToString("0.00"), net < 0 ? "(" + (-net).ToString("0.00") + ")" : net.ToString("0.00"), who);
			});
			return string.Join("\n", rows) + "\n";
		}

		/// <summary>
		/// Announcements after the client's sequence number: "^" records of 11 tab fields (market,
		/// language, sequence, number, ticker, date, time, headline, rss flag, link, category), or
		/// EROR when there is none. Without a sequence number: the market's last one.
		/// </summary>
		static string Announcements(int mid, string seqno)
		{
			if (seqno == null)
				return mk.Rows("announcements.txt", '|').Where(f => f[0] == mid.ToString()).Select(f => f[1]).LastOrDefault() ?? "EROR";
			int after;
			int.TryParse(seqno, out after);
			DateTime day = mk.LastTradingDay(mid, DateTime.Today);
			var recs = mk.Rows("announcements.txt", '|').Where(f => f[0] == mid.ToString() && int.Parse(f[1]) > after)
				.Select(f => string.Join("\t", f[0], "E", f[1], f[2], f[3], day.ToString("yyyyMMdd"),
					new TimeSpan(9, 30 + int.Parse(f[1]), 0).ToString(@"hh\:mm\:ss"), f[4], "0", "", f[5])).ToList();
			return recs.Count == 0 ? "EROR" : string.Join("^", recs);
		}

		/// <summary>
		/// The admin poll: the first message of admin_messages.txt after the id the client last
		/// showed, as "id~text"; empty when there is none.
		/// </summary>
		static string AdminMessage(string id)
		{
			int after;
			int.TryParse(id, out after);
			var next = mk.Rows("admin_messages.txt", '|').FirstOrDefault(f => int.Parse(f[0]) > after);
			return next == null ? "" : next[0] + "~" + next[1];
		}

		/// <summary>
		/// GETNEWS: items after Count, a line each of 8 tab fields in the client's order (id, row
		/// key, headline, ticker, date, time, scrip code, category codes); GETDETAILEDNEWS: the
		/// story of one row.
		/// </summary>
		static string News(string id, string count, string row)
		{
			DateTime day = mk.LastTradingDay(2, DateTime.Today);
			var items = mk.Rows("news.txt", '|').ToList();
			if (id == "GETDETAILEDNEWS")
			{
				var it = items.FirstOrDefault(f => RowKey(day, f[0]) == row);
				return it == null ? "No-News" : it[4] + "\n" + it[5];
			}
			int after;
			int.TryParse(count, out after);
			var lines = items.Where(f => int.Parse(f[0]) > after).Select(f => string.Join("\t", f[0], RowKey(day, f[0]), f[4], f[1],
				day.ToString("yyyyMMdd"), new TimeSpan(10, int.Parse(f[0]) * 5, 0).ToString(@"hh\:mm"), f[2], f[6])).ToList();
			return lines.Count == 0 ? "No-News" : string.Join("\n", lines);
		}

		/// <summary>
		/// Board meetings of a market from today on, one line of "\u00d2"-separated records of five
		/// "~" fields: number, ticker, purpose, link (this market's meetings page), date yyyyMMdd.
		/// </summary>
		static string BoardMeetings(int mid, string page)
		{
			int n = 0;
			return string.Join("\u00d2", mk.Rows("board_meetings.txt", '|').Select(f => new { f, n = ++n }).Where(r => r.f[0] == mid.ToString())
				.Select(r => string.Join("~", r.n.ToString(), r.f[1], r.f[2], page + "?BoardMeetingsAresult&market=" + mid,
					DateTime.Today.AddDays(int.Parse(r.f[3])).ToString("yyyyMMdd"))));
		}

		/// <summary>versionno.xml: the Excel add-in's file names, a line each.</summary>
		static string ExcelFiles()
		{
			return string.Join("\r\n", mk.Rows("excel.txt", '|').Select(f => f[0])) + "\r\n";
		}

		/// <summary>
		/// update/&lt;file&gt;: the add-in sheet, a tab line of ticker, name and last close for each
		/// cash symbol of its market; null for a file not listed.
		/// </summary>
		static string ExcelSheet(string file)
		{
			string[] x = mk.Rows("excel.txt", '|').FirstOrDefault(f => f[0] == file);
			if (x == null) return null;
			int mid = int.Parse(x[1]);
			DateTime day = mk.LastTradingDay(mid, DateTime.Today.AddDays(-1));
			return "Ticker\tName\tClose\r\n" + string.Concat(Of(mid, "C").Select(i => i.Ticker + "\t" + i.Name + "\t"
				+ Market.DayClose(i.BasePrice, i.Token, day).ToString("0.00") + "\r\n"));
		}

		/// <summary>
		/// /ClientSaveFile?&lt;folder&gt;=&lt;name&gt;&amp;Save_Get=1: a POST keeps the body (the client's
		/// packed user files) under the name, a GET returns what was kept (empty when nothing).
		/// </summary>
		static byte[] Backup(HttpListenerRequest req)
		{
			var q = req.QueryString;
			string name = Enumerable.Range(0, q.Count).Where(k => q.GetKey(k) != "Save_Get").Select(k => q.Get(k)).FirstOrDefault();
			if (string.IsNullOrEmpty(name) || name != Path.GetFileName(name)) return null;
			string dir = Path.Combine(mk.Dir, "backup"), file = Path.Combine(dir, name);
			if (req.HttpMethod != "POST")
				return File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
			Directory.CreateDirectory(dir);
			using (var f = File.Create(file))
				req.InputStream.CopyTo(f);
			return new byte[0];
		}

		// The client asks for details with the key's first 8 characters as the news number.
		static string RowKey(DateTime day, string id) { return day.ToString("yyyyMMdd") + id.PadLeft(4, '0'); }
	}
}
