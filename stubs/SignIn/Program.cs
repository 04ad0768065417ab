// Stand-in for the sign-in server. It is not the real service: it answers GET /Authentication.aspx
// for the accounts in its own users.txt, in the line format UsersControl.GetAuthentication reads,
// and reports every account as NOT paid for this product, so the client's payment check refuses
// the login. A password change holds while it runs (users.txt is not written). It also answers the
// login dialog's forgotten-password renewal (?op=udrenew) with a text from users.txt, changing
// nothing. It listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Stubs.SignIn
{
	class Program
	{
		// A product code below the client's own ("G"): the account has not paid for this product.
		const string NotPaidProduct = "A";

		static string dir;
		static string dataServer = "127.0.0.1:8082";
		static string feedServer = "127.0.0.1:8083";
		// New passwords by user, from the change requests since the start.
		static readonly Dictionary<string, string> changed = new Dictionary<string, string>();

		static void Main(string[] args)
		{
			int port = 8081;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port") port = int.Parse(args[i + 1]);
				else if (args[i] == "--data") dataServer = args[i + 1];
				else if (args[i] == "--feed") feedServer = args[i + 1];
			}
			dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "signin");
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("sign-in stand-in on 127.0.0.1:" + port);
			while (true)
			{
				HttpListenerContext ctx = listener.GetContext();
				string body = "";
				try
				{
					if (ctx.Request.Url.AbsolutePath.Equals("/Authentication.aspx", StringComparison.OrdinalIgnoreCase))
						body = Answer(Decode(ctx.Request.QueryString["a"] ?? ""));
					else if (ctx.Request.QueryString["op"] == "udrenew")
						body = Renew(ctx.Request.QueryString["uname"] ?? "");
					else if (ctx.Request.Url.AbsolutePath.Equals("/MsgUrl", StringComparison.OrdinalIgnoreCase))
						body = Message(ctx.Request.QueryString["id"]);
					else
						ctx.Response.StatusCode = 404;
				}
				catch (Exception ex)
				{
					ctx.Response.StatusCode = 400;
					body = ex.Message;
				}
				byte[] b = Encoding.ASCII.GetBytes(body);
				ctx.Response.ContentType = "text/plain";
				ctx.Response.ContentLength64 = b.Length;
				ctx.Response.OutputStream.Write(b, 0, b.Length);
				ctx.Response.Close();
			}
		}

		// The client writes each char as two letters: 'A' + high nibble, 'A' + low nibble.
		static string Decode(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i + 1 < s.Length; i += 2)
				sb.Append((char)(((s[i] - 'A') << 4) | (s[i + 1] - 'A')));
			return sb.ToString();
		}

		// user^password^type^product+version^publisher
		static string Answer(string req)
		{
			string[] f = req.Split('^');
			if (f.Length < 3 || f[2].Length != 1)
				throw new ArgumentException("bad request");
			char type = f[2][0];
			string[] user = FindUser(f[0]);
			bool passwordOk = user != null && user[1] == f[1];
			switch (type)
			{
				case 'T':
					if (user == null) return "01002";
					if (!passwordOk) return "01003";
					if (user[2] == "inactive") return "01005";
					if (user[2] == "expired") return "01006";
					if (user[2] == "locked") return "01008";
					return Granted(user);
				case 'C':
					// The new password comes in the password field; only known users may change it.
					if (user == null) return "01002";
					changed[user[0]] = f[1];
					return "01OK";
				case 'H':
					return Heartbeat(user, passwordOk);
				case 'X':
					// Nothing to report: the client ignores an empty answer.
					return "";
				default:
					throw new ArgumentException("unknown request type " + type);
			}
		}

		// The renewal's reply text, which the client shows as it is; nothing is changed or sent.
		static string Renew(string name)
		{
			string[] user = FindUser(name);
			if (user == null) return "User " + name + " does not exist.";
			if (user[2] == "inactive") return "The account " + name + " is inactive; its password cannot be renewed.";
			return "A new password for " + name + " goes to the contact registered for the account.";
		}

		static string Granted(string[] user)
		{
			var sb = new StringBuilder();
			sb.Append("01OK\n");
			sb.Append("02").Append(user[0]).Append('\n');
			sb.Append("03").Append(NotPaidProduct).Append('\n');
			sb.Append("04").Append(user[3]).Append('\n');
			sb.Append("05").Append(user[4]).Append('\n');
			sb.Append("06").Append(DateTime.Now.ToString("yyyyMMdd")).Append('\n');
			var ids = new List<string>();
			foreach (string m in Lines("markets.txt"))
			{
				sb.Append("08").Append(m).Append('\n');
				ids.Add(m.Split(',')[0]);
			}
			sb.Append("09").Append(dataServer).Append(',').Append(dataServer).Append('\n');
			sb.Append("10").Append(feedServer).Append(',').Append(feedServer).Append('\n');
			sb.Append("11").Append(string.Join(",", ids)).Append('\n');
			return sb.ToString();
		}

		// The session stops being valid once the account no longer passes the sign-in check; the
		// newest message of messages.txt is announced by its id. Nothing to report: empty.
		static string Heartbeat(string[] user, bool passwordOk)
		{
			var sb = new StringBuilder();
			if (!passwordOk || user[2] != "active")
				sb.Append("STInvalid\n");
			string last = null;
			foreach (string m in Lines("messages.txt"))
				last = m.Split('\t')[0];
			if (last != null)
				sb.Append("MS").Append(last).Append('\n');
			return sb.ToString();
		}

		// GET /MsgUrl?id=N: the text of message N of messages.txt, empty when there is none.
		static string Message(string id)
		{
			foreach (string m in Lines("messages.txt"))
			{
				string[] p = m.Split(new[] { '\t' }, 2);
				if (p[0] == id && p.Length == 2)
					return p[1];
			}
			return "";
		}

		static string[] FindUser(string name)
		{
			foreach (string l in Lines("users.txt"))
			{
				string[] p = l.Split('\t');
				if (p.Length >= 5 && p[0] == name)
				{
					// A changed password replaces the file's, and an expired account is active again.
					if (changed.ContainsKey(name)) { p[1] = changed[name]; if (p[2] == "expired") p[2] = "active"; }
					return p;
				}
			}
			return null;
		}

		static IEnumerable<string> Lines(string file)
		{
			foreach (string l in File.ReadAllLines(Path.Combine(dir, file)))
				if (l.Length > 0 && l[0] != '#')
					yield return l;
		}
	}
}
