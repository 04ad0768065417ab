// Part of the data-server stand-in (not the real service): the made-up market data it answers from,
// read from data/*.txt, and the prices it works out from them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Stubs.DataServer
{
	class Instrument
	{
		public int Mid, Token, Underlying;
		public string Ticker, Name, Segment, Series, OptionType, Sector, Industry;
		public decimal Strike, BasePrice, Step;
		public int Lot, Expiry;
	}

	class IndexDef
	{
		public int Mid, Token;
		public string Name, Group;
		public decimal BaseValue;
		public string[] Constituents;
	}

	class Market
	{
		public readonly string Dir;
		public readonly Dictionary<int, string> Markets = new Dictionary<int, string>();
		public readonly List<Instrument> Instruments = new List<Instrument>();
		public readonly List<IndexDef> Indices = new List<IndexDef>();

		public Market(string dir)
		{
			Dir = dir;
			foreach (string[] f in Rows("markets.txt", '\t'))
				Markets[int.Parse(f[0])] = f[1];
			foreach (string[] f in Rows("instruments.txt", '|'))
				Instruments.Add(new Instrument
				{
					Mid = int.Parse(f[0]), Token = int.Parse(f[1]), Underlying = int.Parse(f[2]), Ticker = f[3], Name = f[4],
					Segment = f[5], Series = f[6], Strike = decimal.Parse(f[7]), Lot = int.Parse(f[8]), OptionType = f[9],
					Expiry = f[10].StartsWith("next") ? NextExpiry(DateTime.Today, f[10] == "next" ? 1 : int.Parse(f[10].Substring(4))) : int.Parse(f[10]),
					BasePrice = decimal.Parse(f[11]), Sector = f[12], Industry = f[13],
					Step = f.Length > 14 ? decimal.Parse(f[14]) : 0.2m
				});
			foreach (string[] f in Rows("indices.txt", '|'))
				Indices.Add(new IndexDef
				{
					Mid = int.Parse(f[0]), Token = int.Parse(f[1]), Name = f[2], Group = f[3],
					BaseValue = decimal.Parse(f[4]), Constituents = f[5].Split(',')
				});
		}

		public IEnumerable<string[]> Rows(string file, char sep)
		{
			foreach (string l in File.ReadAllLines(Path.Combine(Dir, file)))
				if (l.Trim().Length > 0 && l[0] != '#')
					yield return l.Split(sep);
		}

		/// <summary>A data file's version: the minutes since 2020 of its last change.</summary>
		public int Version(string file)
		{
			return (int)(File.GetLastWriteTimeUtc(Path.Combine(Dir, file)) - new DateTime(2020, 1, 1)).TotalMinutes;
		}

		/// <summary>
		/// The n-th coming expiry: the last Thursday of the month, or of the next month once it has
		/// passed, for n = 1; the month after that for n = 2, and so on.
		/// </summary>
		public static int NextExpiry(DateTime d, int n)
		{
			for (int m = 0; ; m++)
			{
				DateTime first = new DateTime(d.Year, d.Month, 1).AddMonths(m);
				DateTime last = first.AddMonths(1).AddDays(-1);
				while (last.DayOfWeek != DayOfWeek.Thursday) last = last.AddDays(-1);
				if (last >= d.Date && --n == 0) return int.Parse(last.ToString("yyyyMMdd"));
			}
		}

		/// <summary>The last weekday that is not a holiday of the market, up to today.</summary>
		public DateTime LastTradingDay(int mid, DateTime d)
		{
			var holidays = new HashSet<string>(Rows("holidays.txt", '|').Where(f => f[0] == mid.ToString()).Select(f => f[1]));
			while (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday || holidays.Contains(d.ToString("yyyyMMdd")))
				d = d.AddDays(-1);
			return d.Date;
		}

		/// <summary>
		/// A close for a day: a walk from the base price whose steps come from the token and the
		/// day, so the same day always gives the same price.
		/// </summary>
		public static decimal DayClose(decimal basePrice, int token, DateTime day)
		{
			double p = (double)basePrice;
			var start = new DateTime(2026, 1, 1);
			int days = (int)(day.Date - start).TotalDays;
			var rnd = new Random(token);
			for (int i = 0; i < Math.Abs(days); i++)
				p *= 1 + (rnd.NextDouble() - 0.5) * 0.04;
			return Math.Round((decimal)p, 2);
		}

		/// <summary>The price at a moment of the day: the day's close moved by the minute.</summary>
		public static decimal PriceAt(decimal basePrice, int token, DateTime t)
		{
			decimal prev = DayClose(basePrice, token, t.Date.AddDays(-1));
			decimal close = DayClose(basePrice, token, t.Date);
			int minute = Math.Min(375, Math.Max(0, (int)(t.TimeOfDay - new TimeSpan(9, 15, 0)).TotalMinutes));
			double wobble = Math.Sin((minute + token) / 7.0) * 0.003;
			decimal p = prev + (close - prev) * minute / 375m;
			return Math.Round(p * (decimal)(1 + wobble), 2);
		}
	}
}
