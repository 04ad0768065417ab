// Stand-in for the live market feed (not the real service): the CFS / publisher address that the
// login answer gives (code 10, e.g. 127.0.0.1:8083). It listens on 127.0.0.1 only and answers,
// from the made-up instruments and indices of the data server stand-in's data/ files:
//   POST /    body: the request text of the client's DataReq.MkReq (see Answer.cs); answer: the
//             tagged binary reply that DataReq.ProcessData reads. Each data request moves the
//             market asked for one step, so trades, highs/lows, best prices and depth change.
//   GET  /fs/servlet/TSMovementServlet?DateID=&RID=<token>   (Range: bytes=<offset>-)
//             the token's trades of the day, 10 bytes each: u16 time, i32 price, i32 quantity
//   GET  /python/TQ_greeks/TQJ_SERVER/t8k.py?LTD=&TOKEN=&RANGE=<offset>
//             the same trades, 10 bytes each: u16 time, i32 price, i32 cumulative volume
//   GET  /commonunit   commodity units: empty, as the made-up markets hold no commodities
// Numbers are big-endian, prices in hundredths, times in seconds since 06:00.
// Usage: Feed.exe [--port 8083]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Stubs.DataServer;

namespace Stubs.Feed
{
	class Program
	{
		static Market mk;
		static Book book;
		static Answer answer;

		static void Main(string[] args)
		{
			int port = 8083;
			for (int i = 0; i + 1 < args.Length; i += 2)
				if (args[i] == "--port") port = int.Parse(args[i + 1]);
			mk = new Market(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feed"));
			NewDay(DateTime.Now);
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("feed stand-in on 127.0.0.1:" + port);
			while (true)
			{
				HttpListenerContext ctx = listener.GetContext();
				byte[] body;
				try
				{
					body = Serve(ctx.Request, DateTime.Now);
					if (body == null) { ctx.Response.StatusCode = 404; body = new byte[0]; }
				}
				catch (Exception ex)
				{
					ctx.Response.StatusCode = 500;
					body = Encoding.UTF8.GetBytes(ex.Message);
				}
				try
				{
					ctx.Response.ContentLength64 = body.Length;
					ctx.Response.OutputStream.Write(body, 0, body.Length);
					ctx.Response.Close();
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
			}
		}

		/// <summary>A new day starts a new book and a new session number.</summary>
		static void NewDay(DateTime now)
		{
			int session = (int)(DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond % 1000000) + 1;
			book = new Book(mk, now, session);
			answer = new Answer(book, session);
		}

		static byte[] Serve(HttpListenerRequest req, DateTime now)
		{
			if (now.Date != book.Day) NewDay(now);
			string path = req.Url.AbsolutePath;
			if (path == "/" && req.HttpMethod == "POST")
			{
				string text;
				using (var r = new StreamReader(req.InputStream, Encoding.UTF8))
					text = r.ReadToEnd();
				return answer.Of(text, now);
			}
			if (path == "/commonunit") return new byte[0];
			if (path == "/fs/servlet/TSMovementServlet")
				return Ticks(req.QueryString["RID"], RangeStart(req.Headers["Range"]), false);
			if (path == "/python/TQ_greeks/TQJ_SERVER/t8k.py")
			{
				int from;
				int.TryParse(req.QueryString["RANGE"], out from);
				return Ticks(req.QueryString["TOKEN"], from, true);
			}
			return null;
		}

		static int RangeStart(string range)
		{
			// "bytes=<offset>-"
			int from = 0;
			if (range != null && range.StartsWith("bytes="))
				int.TryParse(range.Substring(6).Split('-')[0], out from);
			return from;
		}

		/// <summary>The token's trades from a byte offset: u16 time, i32 price, i32 quantity or volume.</summary>
		static byte[] Ticks(string token, int from, bool cumulative)
		{
			int tok;
			Quote q;
			if (!int.TryParse(token, out tok) || !book.Quotes.TryGetValue(tok, out q)) return new byte[0];
			var o = new List<byte>();
			foreach (Tick k in q.Ticks)
			{
				o.Add((byte)(k.Time >> 8)); o.Add((byte)k.Time);
				Int(o, k.Price);
				Int(o, cumulative ? k.Vol : k.Qty);
			}
			if (from < 0 || from >= o.Count) return new byte[0];
			return o.Skip(from).ToArray();
		}

		static void Int(List<byte> o, int v)
		{
			o.Add((byte)(v >> 24)); o.Add((byte)(v >> 16)); o.Add((byte)(v >> 8)); o.Add((byte)v);
		}
	}
}
