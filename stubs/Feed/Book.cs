// Part of the live-feed stand-in (not the real feed): the day's moving prices of the made-up
// instruments and indices in the data server stand-in's data/ files. Prices are integers in
// hundredths (paise), as the client holds them. Every change takes the next number of one
// sequence, so that an answer can carry what changed after the sequence number the client
// sends back.
using System;
using System.Collections.Generic;
using System.Linq;
using Stubs.DataServer;

namespace Stubs.Feed
{
	class Tick
	{
		public int Seq, Time, Price, Qty, Vol;
	}

	class Quote
	{
		public Instrument I;
		public int Prev, Open, High, Low, Last, LastQty, LastTime, Vol, Avg, OI;
		public long Turnover;
		public int Bid, BidQty, Ask, AskQty;
		public readonly int[] Bp = new int[5], Bq = new int[5], Bo = new int[5], Ap = new int[5], Aq = new int[5], Ao = new int[5];
		public int Changed, HighChanged, LowChanged;
		public readonly List<Tick> Ticks = new List<Tick>();
	}

	class IndexQuote
	{
		public IndexDef D;
		public int Pos, Prev, Open, High, Low, Value, Changed, HighLowChanged;
		public List<Quote> Members = new List<Quote>();
	}

	class Book
	{
		public const int TickSize = 5;
		public readonly Market Mk;
		public readonly DateTime Day;
		public readonly Dictionary<int, Quote> Quotes = new Dictionary<int, Quote>();
		public readonly List<IndexQuote> Indices = new List<IndexQuote>();
		public int Seq;
		readonly Random rnd;
		readonly Dictionary<string, string> sides = new Dictionary<string, string>();

		public Book(Market mk, DateTime day, int seed)
		{
			Mk = mk;
			Day = day.Date;
			rnd = new Random(seed);
			foreach (string[] f in mk.Rows("single_side.txt", '|'))
				sides[f[0] + "|" + f[1]] = f[2];
			foreach (Instrument i in mk.Instruments.Where(x => "CFO".Contains(x.Segment)))
			{
				DateTime tradeDay = mk.LastTradingDay(i.Mid, Day);
				// A derivative moves with its underlying: a stock's walks with the stock (the walk
				// its token seeds), an index's stays at its base from day to day, as the index does.
				int prev = mk.Indices.Any(x => x.Token == i.Underlying) ? Paise(i.BasePrice)
					: Paise(Market.DayClose(i.BasePrice, i.Underlying, mk.LastTradingDay(i.Mid, tradeDay.AddDays(-1))));
				var q = new Quote { I = i, Prev = prev };
				// The day opens a little away from the previous close.
				q.Open = q.High = q.Low = q.Last = Round(prev * (1 + (rnd.NextDouble() - 0.5) * 0.01));
				q.OI = i.Segment == "C" ? 0 : i.Lot * (200 + rnd.Next(800));
				// The opening trade.
				q.LastQty = q.Vol = (i.Segment == "C" ? 1 : Math.Max(1, i.Lot)) * rnd.Next(1, 50);
				q.LastTime = TradeTime(Day.AddHours(9).AddMinutes(15));
				q.Turnover = (long)q.Last * q.Vol;
				q.Avg = q.Last;
				q.Ticks.Add(new Tick { Seq = 0, Time = q.LastTime, Price = q.Last, Qty = q.LastQty, Vol = q.Vol });
				Requote(q);
				Quotes[i.Token] = q;
			}
			foreach (var g in mk.Indices.GroupBy(x => x.Mid))
			{
				int n = 0;
				foreach (IndexDef d in g)
				{
					// The feed numbers a market's indices from (market - 1) * 100 + 1, so the second
					// market's first index takes position 101 (the client keeps 110 positions, and
					// reads position 0 as no index and an index number as one past its place in
					// its name list).
					int pos = (d.Mid - 1) * 100 + ++n;
					if (pos >= 110) continue;
					var x = new IndexQuote { D = d, Pos = pos };
					x.Members = Quotes.Values.Where(q => q.I.Mid == d.Mid && q.I.Segment == "C" && d.Constituents.Contains(q.I.Ticker)).ToList();
					x.Prev = Paise(d.BaseValue);
					x.Open = x.High = x.Low = x.Value = Level(x, x.Prev);
					Indices.Add(x);
				}
			}
		}

		static int Paise(decimal v) { return (int)Math.Round(v * 100); }

		static int Round(double p)
		{
			int v = (int)Math.Round(p / TickSize) * TickSize;
			return Math.Max(TickSize, v);
		}

		/// <summary>Seconds since 06:00, as the client's trade times count.</summary>
		public static int TradeTime(DateTime t)
		{
			return Math.Max(0, Math.Min(65535, (int)(t.TimeOfDay.TotalSeconds - 6 * 3600)));
		}

		/// <summary>Seconds since 1 Jan 1980, the client's feed clock.</summary>
		public static int FeedTime(DateTime t)
		{
			return (int)(t - new DateTime(1980, 1, 1)).TotalSeconds;
		}

		public IEnumerable<Quote> Of(int mid)
		{
			return Quotes.Values.Where(q => q.I.Mid == mid).OrderBy(q => q.I.Token);
		}

		/// <summary>
		/// An index follows the average move of its members since their previous close; one
		/// without members of its market walks on its own.
		/// </summary>
		int Level(IndexQuote x, int current)
		{
			if (x.Members.Count == 0)
				return (int)Math.Round(current * (1 + (rnd.NextDouble() - 0.5) * 0.002));
			double move = x.Members.Average(q => (q.Last - q.Prev) / (double)q.Prev);
			return (int)Math.Round(x.Prev * (1 + move));
		}

		/// <summary>New best prices and depth around the last price.</summary>
		void Requote(Quote q)
		{
			int unit = q.I.Segment == "C" ? 1 : Math.Max(1, q.I.Lot);
			int bid = q.Last - TickSize * rnd.Next(1, 3);
			int ask = q.Last + TickSize * rnd.Next(1, 3);
			for (int j = 0; j < 5; j++)
			{
				q.Bp[j] = Math.Max(TickSize, bid - j * TickSize);
				q.Ap[j] = ask + j * TickSize;
				q.Bq[j] = unit * rnd.Next(1, 400);
				q.Aq[j] = unit * rnd.Next(1, 400);
				q.Bo[j] = rnd.Next(1, 30);
				q.Ao[j] = rnd.Next(1, 30);
			}
			// A stock quoted on one side only keeps no offers (only buyers) or no bids (only sellers).
			string side;
			if (q.I.Segment == "C" && sides.TryGetValue(q.I.Mid + "|" + q.I.Ticker, out side))
				for (int j = 0; j < 5; j++)
					if (side == "B") q.Ap[j] = q.Aq[j] = q.Ao[j] = 0; else q.Bp[j] = q.Bq[j] = q.Bo[j] = 0;
			q.Bid = q.Bp[0]; q.BidQty = q.Bq[0];
			q.Ask = q.Ap[0]; q.AskQty = q.Aq[0];
		}

		/// <summary>
		/// One step of the market: about half its instruments trade (each by up to its step), every
		/// instrument's depth changes, and its indices follow.
		/// </summary>
		public void Move(int mid, DateTime now)
		{
			int time = TradeTime(now);
			foreach (Quote q in Of(mid))
			{
				if (rnd.NextDouble() < 0.5)
				{
					int step = (int)Math.Round(q.Last * (rnd.NextDouble() - 0.5) * (double)q.I.Step / 50 / TickSize) * TickSize;
					if (step == 0) step = rnd.Next(2) == 0 ? -TickSize : TickSize;
					int price = Math.Max(TickSize, q.Last + step);
					int qty = (q.I.Segment == "C" ? 1 : Math.Max(1, q.I.Lot)) * rnd.Next(1, 50);
					q.Last = price;
					q.LastQty = qty;
					q.LastTime = time;
					q.Vol += qty;
					q.Turnover += (long)price * qty;
					q.Avg = (int)(q.Turnover / q.Vol);
					if (q.I.Segment != "C")
						q.OI = Math.Max(0, q.OI + q.I.Lot * rnd.Next(-3, 4));
					Seq++;
					if (price > q.High)
					{
						q.High = price;
						q.HighChanged = Seq;
					}
					if (price < q.Low)
					{
						q.Low = price;
						q.LowChanged = Seq;
					}
					q.Ticks.Add(new Tick { Seq = Seq, Time = time, Price = price, Qty = qty, Vol = q.Vol });
				}
				else
					Seq++;
				Requote(q);
				q.Changed = Seq;
			}
			foreach (IndexQuote x in Indices.Where(i => i.D.Mid == mid))
			{
				int v = Level(x, x.Value);
				if (v == x.Value) continue;
				Seq++;
				x.Value = v;
				x.Changed = Seq;
				if (v > x.High || v < x.Low)
				{
					x.High = Math.Max(x.High, v);
					x.Low = Math.Min(x.Low, v);
					x.HighLowChanged = Seq;
				}
			}
		}
	}
}
