// Part of the live-feed stand-in (not the real feed): reads the request text the client's
// DataReq.MkReq writes and answers in the tagged binary form DataReq.ProcessData reads.
//
// Requests (sections end in 'c'; the segment is a market's name, e.g. NSE):
//   0bj<user>,<tokens, 4 characters each as Core.Encode.encode4 writes them>c   the user's token list
//   1c                                   start of a data request, then:
//   vbj<segment>i<nval>c                 index values after sequence nval
//   tbj<segment>l<nsym>n<nseq>c          the segment's instruments after sequence nseq
//   q<token>l<nsym>n<nseq>c | q<token>ososc   best prices of a future/option (ososc: first time)
//   wbj<user>l<nsym>k<nseq>c             the user the request is for
//   mbpbj<token>l2c | mbpnbj<token>l2c   five-level depth of a token (mbpn: with a time stamp)
//   xbj4l2c, /<c>c                       market breadth, top stocks (breadth is sent anyway)
// Answers: 'd' feed time; 'I' index names; 'c','o','h','l','i' index figures; 'C','O','H','L',
// 'W','N' symbol figures; 'T' trades; 'B' best prices; 'P' depth; 'X' breadth; 'V' and 'S' the
// sequence numbers to send back. nsym is this stand-in's session number: a request whose nsym
// differs (a new client, or a client of an earlier run) gets every segment whole again, as does
// a segment the user has not had yet; after that only what changed after nseq/nval is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Stubs.Feed
{
	class Answer
	{
		class User
		{
			public int Session;
			public readonly HashSet<string> Whole = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			public List<int> Tokens = new List<int>();
		}

		readonly Book book;
		readonly int session;
		readonly Dictionary<string, User> users = new Dictionary<string, User>();
		readonly List<byte> o = new List<byte>();

		public Answer(Book book, int session)
		{
			this.book = book;
			this.session = session;
		}

		static readonly Regex Section = new Regex(
			@"\G(?:1c|vbj(?<vseg>.*?)i(?<nval>\d+)c|tbj(?<tseg>.*?)l(?<nsym>\d+)n(?<nseq>\d+)c|q|(?<qtok>\d+)(?:l\d+n(?<qseq>\d+)|(?<first>osos))c" +
			@"|wbj(?<user>.*?)l\d+k\d+c|(?<mbp>mbpn|mbp)bj(?<mtok>\d+)l2c|xbj4l2c|/.c)");

		User UserOf(string name)
		{
			User u;
			if (!users.TryGetValue(name ?? "", out u))
				users[name ?? ""] = u = new User();
			return u;
		}

		public byte[] Of(string req, DateTime now)
		{
			o.Clear();
			if (req.StartsWith("0bj"))
				return TokenList(req);

			string seg = null, user = "";
			int nval = 0, nsym = 0, nseq = 0;
			var best = new List<KeyValuePair<int, bool>>();
			var depth = new List<KeyValuePair<int, bool>>();
			int p = 0;
			while (p < req.Length)
			{
				Match m = Section.Match(req, p);
				if (!m.Success) { p++; continue; }
				p += Math.Max(1, m.Length);
				if (m.Groups["vseg"].Success) { seg = m.Groups["vseg"].Value; nval = int.Parse(m.Groups["nval"].Value); }
				else if (m.Groups["tseg"].Success)
				{
					seg = m.Groups["tseg"].Value;
					nsym = int.Parse(m.Groups["nsym"].Value);
					nseq = int.Parse(m.Groups["nseq"].Value);
				}
				else if (m.Groups["qtok"].Success) best.Add(new KeyValuePair<int, bool>(int.Parse(m.Groups["qtok"].Value), m.Groups["first"].Success));
				else if (m.Groups["user"].Success) user = m.Groups["user"].Value;
				else if (m.Groups["mbp"].Success) depth.Add(new KeyValuePair<int, bool>(int.Parse(m.Groups["mtok"].Value), m.Groups["mbp"].Value == "mbpn"));
			}

			int mid = book.Mk.Markets.Where(x => string.Equals(x.Value, seg, StringComparison.OrdinalIgnoreCase)).Select(x => x.Key).FirstOrDefault();
			User u = UserOf(user);
			if (nsym != session || u.Session != session)
			{
				u.Session = session;
				u.Whole.Clear();
			}
			bool whole = mid != 0 && u.Whole.Add(seg);
			if (mid != 0 && !whole) book.Move(mid, now);

			Tag('d'); Q(Book.FeedTime(now));
			if (mid != 0)
			{
				foreach (IndexQuote x in book.Indices.Where(i => i.D.Mid == mid))
				{
					if (whole)
					{
						Tag('I'); Q(x.Pos); o.AddRange(Encoding.ASCII.GetBytes(x.D.Name)); o.Add((byte)'\n');
						IndexFig('c', x.Pos, x.Prev);
						IndexFig('o', x.Pos, x.Open);
					}
					if (whole || x.HighLowChanged > nval)
					{
						IndexFig('h', x.Pos, x.High);
						IndexFig('l', x.Pos, x.Low);
					}
					if (whole || x.Changed > nval) IndexFig('i', x.Pos, x.Value);
				}
				foreach (Quote q in book.Of(mid))
				{
					if (whole) Whole(q);
					else if (q.Changed > nseq) Changes(q, nseq);
				}
				Breadth(mid);
			}
			foreach (var b in best)
			{
				Quote q;
				if (!book.Quotes.TryGetValue(b.Key, out q)) continue;
				if (b.Value)
				{
					Fig('C', q.I.Token, q.Prev); Fig('O', q.I.Token, q.Open);
					Fig('H', q.I.Token, q.High); Fig('L', q.I.Token, q.Low);
				}
				Best(q);
			}
			foreach (var d in depth)
			{
				Quote q;
				if (book.Quotes.TryGetValue(d.Key, out q)) Depth(q, d.Value, now);
			}
			Tag('V'); Q(book.Seq);
			Tag('S'); Q(session); Q(book.Seq);
			return o.ToArray();
		}

		/// <summary>
		/// The user's token list: kept, and each listed instrument answered whole.
		/// </summary>
		byte[] TokenList(string req)
		{
			int comma = req.IndexOf(',');
			int end = req.LastIndexOf('c');
			string user = comma < 0 ? req.Substring(3, Math.Max(0, end - 3)) : req.Substring(3, comma - 3);
			var toks = new List<int>();
			if (comma >= 0)
				for (int i = comma + 1; i + 4 <= end; i += 4)
					toks.Add(Decode(req.Substring(i, 4)));
			UserOf(user).Tokens = toks;
			foreach (int t in toks)
			{
				Quote q;
				if (book.Quotes.TryGetValue(t, out q)) Whole(q);
			}
			return o.ToArray();
		}

		/// <summary>The inverse of Core.Encode.encode4: six bits a character, A-Z a-z 0-9 $ .</summary>
		static int Decode(string s)
		{
			const string ec = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789$.";
			int n = 0;
			foreach (char c in s)
				n = (n << 6) + Math.Max(0, ec.IndexOf(c));
			return n;
		}

		void Whole(Quote q)
		{
			int t = q.I.Token;
			Fig('C', t, q.Prev);
			Fig('O', t, q.Open);
			Fig('H', t, q.High);
			Fig('L', t, q.Low);
			if (q.Vol > 0)
			{
				Fig('W', t, q.Avg);
				Trade(q, q.LastTime, q.Last, q.LastQty, q.Vol);
			}
			if (q.I.Segment != "C") Fig('N', t, q.OI);
			Best(q);
		}

		void Changes(Quote q, int after)
		{
			int t = q.I.Token;
			foreach (Tick k in q.Ticks.Skip(Math.Max(0, q.Ticks.Count - 200)).Where(k => k.Seq > after))
				Trade(q, k.Time, k.Price, k.Qty, k.Vol);
			// Only the side that moved: the client takes each high or low it gets as a new one.
			if (q.HighChanged > after) Fig('H', t, q.High);
			if (q.LowChanged > after) Fig('L', t, q.Low);
			if (q.Vol > 0) Fig('W', t, q.Avg);
			if (q.I.Segment != "C") Fig('N', t, q.OI);
			Best(q);
		}

		void Trade(Quote q, int time, int price, int qty, int vol)
		{
			Tag('T'); Q(q.I.Token); U16(time); P(price); Q(qty); Q(vol);
		}

		void Best(Quote q)
		{
			Tag('B'); Q(q.I.Token); P(q.Bid); Q(q.BidQty); P(q.Ask); Q(q.AskQty);
		}

		void Depth(Quote q, bool stamped, DateTime now)
		{
			Tag('P'); Q(q.I.Token);
			if (stamped) Q(Book.FeedTime(now));
			Q(q.Bq.Sum() * 4); Q(q.Aq.Sum() * 4);
			for (int j = 0; j < 5; j++)
			{
				o.Add(0);
				P(q.Bp[j]); Q(q.Bq[j]); Q(q.Bo[j]);
				P(q.Ap[j]); Q(q.Aq[j]); Q(q.Ao[j]);
			}
		}

		/// <summary>
		/// Advances, declines and unchanged of the market's cash instruments ('C' for the first
		/// market, 'B' for the second, as the breadth window reads them), with volume and value.
		/// </summary>
		void Breadth(int mid)
		{
			var cash = book.Of(mid).Where(q => q.I.Segment == "C").ToList();
			if (cash.Count == 0 || mid > 2) return;
			char exg = mid == 1 ? 'C' : 'B';
			long vol = cash.Sum(q => (long)q.Vol);
			long val = cash.Sum(q => q.Turnover) / 100;
			int adv = cash.Count(q => q.Last > q.Prev), dec = cash.Count(q => q.Last < q.Prev);
			foreach (var lv in new[] { new { L = 'A', N = adv }, new { L = 'D', N = dec }, new { L = 'U', N = cash.Count - adv - dec } })
			{
				Tag('X'); o.Add((byte)exg); o.Add((byte)lv.L); Q(lv.N); o.Add(0); o.Add(0);
				o.AddRange(Encoding.ASCII.GetBytes(vol + ";" + val + ";"));
			}
		}

		void Fig(char tag, int token, int price) { Tag(tag); Q(token); P(price); }
		void IndexFig(char tag, int pos, int value) { Tag(tag); Q(pos); P(value); }
		void Tag(char c) { o.Add((byte)c); }
		void U16(int v) { o.Add((byte)(v >> 8)); o.Add((byte)v); }

		/// <summary>7-bit groups, most significant first; the last group has bit 7 set.</summary>
		void Q(int v)
		{
			if (v < 0) v = 0;
			int start = o.Count;
			do { o.Insert(start, (byte)(v & 0x7F)); v >>= 7; } while (v > 0);
			o[o.Count - 1] |= 0x80;
		}

		/// <summary>A price: the value without its low byte as an integer, then the low byte.</summary>
		void P(int v)
		{
			if (v < 0) v = 0;
			Q(v >> 8);
			o.Add((byte)(v & 0xFF));
		}
	}
}
