using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Core;
using System.IO;
using System.Threading;
using Symbols;
using Converters;
using AppLogs;
using System.Windows.Forms;

#pragma warning disable 1591

namespace DradeVel
{
    public class TickData
    {
        public int time;
        public int tprice;
        public int qty;
        public int openint;
        public int tdate;

        public TickData (int t, int tp, int qt, int oi)
        {
            this.time = t;
            this.tprice = tp;
            this.qty = qt;
            this.openint = oi;
        }

        public TickData(int t, int tp, int qt, int oi, int date):this(t,tp,qt,oi)
        {
            this.tdate = date;
        }
    }

    class Request
    {
        static readonly CWC Req;
        static readonly object SyncObject;

        static Request()
        {
            SyncObject = new object();
            Req = new CWC();
        }

        public static List<TickData> GetServerData(string tok, int range, string ltd, ref int prevVol)
        {
            byte[] data;
            string url;

            // FeatureMaster names the service's intraday folder kind; a service that has one gets
            // the 16-byte records.
            if (!string.IsNullOrEmpty(FeatureMaster.Intradayfolder))
            {
                url = @"http://" + LoginManager.CurrentPubIP + "/python/TQ_greeks/TQJ_SERVER/t8k.py?TOKEN=" + tok + "&RANGE=" + range;
                // Requests go one at a time through the single shared CWC instance, because both
                // the polling thread and chart initialisation call in here.
                lock (SyncObject)
                {
                    data = GetData(url);
                }
                // Anything shorter than one 16-byte record carries no tick, including an empty
                // reply or a failed request.
                if (data == null || data.Length < 16)
                    return null;
                return TProcessN(data, ref prevVol, tok);
            }
            else
            {
                url = "http://" + LoginManager.CurrentPubIP + "/python/TQ_greeks/TQJ_SERVER/t8k.py?LTD=" + ltd + "&TOKEN=" + tok + "&RANGE=" + range;
                lock (SyncObject)
                {
                    data = GetData(url);
                }
                // Anything shorter than one 10-byte record carries no tick.
                if (data == null || data.Length < 10)
                    return null;
                return TProcess(data, ref prevVol, tok);
            }
        }

        static byte[] GetData(string url)
        {
            try
            {
                var Octets = Req.RequestHostServer(url);
                return Octets;
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "Request.GetData() ");
            }
            return null;
        }

        static List<TickData> TProcess(byte[] data, ref int Pvol, string tok)
        {
            var Td = new List<TickData>();
            
            int i = 0;
            // Each record is 10 bytes: a 2-byte big-endian time, a 4-byte big-endian price and a
            // 4-byte big-endian cumulative volume. Trailing bytes shorter than a full record are
            // ignored.
            while (i + 10 <= data.Length)
            {
                int x = data[i++] << 8;
                x += data[i++];
                int t = x;

                int y = data[i++] << 24;
                y += data[i++] << 16;
                y += data[i++] << 8;
                y += data[i++];
                int tprice = y;

                int z = data[i++] << 24;
                z += data[i++] << 16;
                z += data[i++] << 8;
                z += data[i++];
                // The server sends a running total, so the tick quantity is the rise since the
                // last kept total. For example, Pvol 500 and z 530 give a quantity of 30.
                int vol = z - Pvol;

                int m = SIMap.IndexMarketID(tok);
                // A record is kept only when the volume rose or the token maps to a market ID.
                // Pvol moves forward only for kept records, so a skipped record's volume counts
                // toward the next kept one.
                if (vol >= 1 || m >= 0)
                {
                    Pvol = z;
                    Td.Add(new TickData(t, tprice, vol, 0));
                }

            }

            return Td;
        }

        static List<TickData> TProcessN(byte[] data, ref int Pvol, string tok)
        {
            var Td = new List<TickData>();
            
            int i = 0;
            // Each record is 16 bytes: time, price, volume and open-interest change, four bytes
            // each, read through Converts.BytesToInt.
            while (i + 16 <= data.Length)
            {
                int t = Converts.BytesToInt(data, i);
                i += 4;
                int tprice = Converts.BytesToInt(data, i);
                i += 4;
                int vol = Converts.BytesToInt(data, i);
                i += 4;
                // In this format the volume is used as sent, not as a difference. Pvol is
                // overwritten by every record, kept or not, so it ends holding the last record's
                // value.
                Pvol = vol;
                int deltaOI = Converts.BytesToInt(data, i);
                i += 4;

                int m = SIMap.IndexMarketID(tok);
                if (vol >= 1 || m >= 0)
                {
                    Td.Add(new TickData(t, tprice, vol, deltaOI));
                }
            }

            return Td;
        }
    }

    public class Trades
    {
        static readonly Dictionary<string, int> TokMain;
        static readonly List<string> Tokens;
        static readonly Dictionary<string, List<TickData>> FData;
        static readonly string Path;

        static Thread _t;
        static readonly Control Ctrl;
        static readonly object Locker;
        static readonly object InitLocker;
        static readonly Dictionary<string, bool> TokStartTq;
        static readonly Dictionary<string, int> PrevVolume;
        static readonly object FileLocker;
        // Maps a token's cache key to its int token, for tokens whose price is formatted by
        // segment.
        static readonly Dictionary<string, int> TokPdir;

        private delegate void DelegateTqUpcall(object tk);

        static Trades()
        {
            TokMain = new Dictionary<string, int>();
            Tokens = new List<string>();
            FData = new Dictionary<string, List<TickData>>();
            Path = LoginManager.AllUsersPath + @"\TQDB\";
            Locker = new object();
            InitLocker = new object();
            TokStartTq = new Dictionary<string, bool>();
            PrevVolume = new Dictionary<string, int>();
            FileLocker = new object();
            TokPdir = new Dictionary<string, int>();
            Ctrl = new Control();
            // Reading Handle creates the window handle on the thread that runs this constructor.
            // BeginInvoke from the polling thread needs that handle.
            IntPtr handle = Ctrl.Handle;
        }

        public static void Init()
        {
            EventManager.Add("MARKET_OPEN_EVENT", new EventManager.CommandEventHandler(MarketOpen));
            StartThreadProcess ();
        }

        static void MarketOpen(object obj)
        {
            if (!Directory.Exists(Path))
                return;
            // At market open, the saved tick files and the in-memory cache are both discarded.
            // Nothing happens if the folder does not exist.
            Directory.Delete(Path, true);
            lock (Locker)
                FData.Clear();
        }

        private static void StartThreadProcess()
        {
            var t = new Thread(StartRequest);
            t.IsBackground = true;
            t.Name = "StartTcpConnections";
            _t = t;
            _t.Start();
        }

        static void  StartRequest()
        {
             while (true)
            {
                // While disconnected, the loop only waits and polls nothing.
                if (LoginManager.DisConnect)
                {
                    System.Threading.Thread.Sleep(2000);
                    continue;
                }
                var t = System.DateTime.Now;
                if (Tokens.Count > 0)
                {
                    try
                    {
                        // The pass walks a copy taken under Locker, because the UI thread adds and
                        // removes tokens meanwhile.
                        string[] toks;
                        lock (Locker)
                            toks = Tokens.ToArray();
                        for (int i = 0; i < toks.Length; i++)
                        {
                            string tk = toks[i];
                            // Tokens containing "-N" are never polled.
                            if (tk.Contains("-N"))
                                continue;
                            // A false flag pauses polling for a token while InitToken reloads its
                            // data. A token removed since the copy has no flag and is skipped.
                            bool on;
                            lock (Locker)
                                TokStartTq.TryGetValue(tk, out on);
                            if (on)
                            {
                                int rng = GetRange(tk);
                                int Pvol = GetPrevVolume(tk); // to pass this to volumn check logic
                                var xs = Request.GetServerData(tk, rng, LoginManager.LTDatePart, ref Pvol);
                                if (xs != null)
                                {
                                    // The volume baseline is saved only when the server returned
                                    // data, so a failed request retries from the same baseline.
                                    lock (Locker)
                                    {
                                        PrevVolume[tk] = Pvol;
                                        if (FData.ContainsKey(tk))
                                            FData[tk].AddRange(xs);
                                        else
                                        {
                                            var newLs = new List<TickData>();
                                            newLs.AddRange(xs);
                                            FData.Add(tk, newLs);
                                        }
                                    }
                                    // BeginInvoke runs TQUpdate on the control's thread without
                                    // waiting, so screens get the event on that thread while
                                    // polling carries on.
                                    IAsyncResult asy = Ctrl.BeginInvoke(new DelegateTqUpcall(TQUpdate), new object[]{tk});
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logs.Write(ex, AppLogs.Logs.Level.ERROR);
                    }
                }

                var end = System.DateTime.Now;
                var diff = (end - t);
                // The loop sleeps only for what is left of 2000 ms, so passes start about two
                // seconds apart. A pass that took longer is followed at once by the next.
                int tmDelay = 2000 - (int)diff.TotalMilliseconds;
                if (tmDelay > 0)
                    System.Threading.Thread.Sleep(tmDelay);
            }
        }

        private static void TQUpdate(object tk)
        {
            EventManager.Invoke ("TQUPDATE_SYMBOL", tk);
        }

        public static void InitTokenForChart(object toks)
        {
            lock (InitLocker)
            {
                if (!Directory.Exists(Path))
                {
                    var di = Directory.CreateDirectory(Path);
                }

                // Polling for the token stays off until InitToken switches it on, or until the
                // request below fails.
                lock (Locker)
                    TokStartTq[Symbols.Symbols.SymbolToken(toks)] = false;
                var path = Path + toks + ".txt";
                // The server is asked for the full history, range 0, only when no local file
                // exists yet.
                if (!File.Exists(path))
                {
                    int vol = 0;
                    var ls 	= Request.GetServerData(Symbols.Symbols.SymbolToken(toks), 0, LoginManager.LTDatePart, ref vol);
                    // If the request fails, no file is written and the token is not registered;
                    // a token registered before is polled again.
                    if (ls == null)
                    {
                        lock (Locker)
                            TokStartTq[Symbols.Symbols.SymbolToken(toks)] = TokMain.ContainsKey(Symbols.Symbols.SymbolToken(toks));
                        return;
                    }
                    var sb = new StringBuilder();
                    List<TickData> tks = ls.OrderBy(t => t.time).ToList();
                    for (int i = 0; i < tks.Count; i++)
                    {
                        string t1 = Symbols.Symbols.FormatNumber (tks[i].time);
                        string t2 = Symbols.Symbols.FormatNumber (tks[i].tprice);
                        string t3 = Symbols.Symbols.FormatNumber (tks[i].qty);
                        string t4 = Symbols.Symbols.FormatNumber (tks[i].openint);
                        string xData = t1 + "*" + t2 + "*" + t3 + "*" + t4;
                        sb.AppendLine(xData);
                    }
                    WriteFile(path, sb);
                }
                // A numeric token goes through the overload that first checks the market is
                // active.
                if (toks is int)
                {
                    InitToken (Converts.ToInt32(Symbols.Symbols.SymbolToken(toks)));
                }
                else
                    InitToken (Symbols.Symbols.SymbolToken(toks));
            }
        }

        public static void InitToken(int toks)
        {
            // Tokens whose market is not active are never registered.
            int m = Symbols.Symbols.MarketID(toks);
            if (!Core.UC.IsActiveMarket(m))
                return;
            TokPdir[Symbols.Symbols.SymbolToken(toks)] = toks;
            InitToken(Symbols.Symbols.SymbolToken(toks));
        }

        static void InitToken(string toks)
        {
            string tok = toks;
            if (tok == null || tok.Contains("-N"))
                return;
            // Under Locker, as the polling thread reads and writes the same tables.
            lock (Locker)
            {
                // TokMain counts how many callers use a token. A repeat call only raises the count
                // and leaves the cached ticks alone.
                TokStartTq[tok] = true;
                if (TokMain.ContainsKey (tok))
                {
                    TokMain[tok] = TokMain[tok] + 1;
                    return;
                }

                // The flag stays false while the cache is dropped and reloaded from disk, then
                // becomes true again once the token is registered.
                TokStartTq [tok] = false;

                if (FData.ContainsKey(tok))
                    FData.Remove(tok);

                VerifyLocalData (tok);

                TokMain.Add(tok, 1);
                TokStartTq [tok] = true;
            }
        }

        public static void AddTqToken(string tok)
        {
            lock (Locker)
                if (!Tokens.Contains(tok))
                {
                    // Only tokens already registered through InitToken are added to polling, and
                    // each is added once.
                    if (TokMain.ContainsKey(tok))
                        Tokens.Add(tok);
                }
        }

        private static int GetRange (string tok)
        {
            if (tok == null)
                return 0;
            lock (Locker)
            {
                if (!FData.ContainsKey(tok))
                    return 0;

                // The range is the number of bytes already held for this token at the current
                // record size. For example, 25 cached ticks in the 10-byte format give 250.
                int scale = !string.IsNullOrEmpty(FeatureMaster.Intradayfolder) ? 16 : 10;
                // A token with no cached list gets range 0.
                return FData[tok].Count() *scale;
            }
        }

        private static int GetPrevVolume(string tok)
        {
            // Non-cachable tokens always start from a baseline of 0.
            if(Symbols.Symbols.IsNonCachableSymtk(tok))
                return 0;
            lock (Locker)
            {
                if (PrevVolume.ContainsKey(tok))
                    return PrevVolume[tok];
                else
                    PrevVolume.Add(tok, 0);
            }
            return 0;
        }

        private static void VerifyLocalData (string tok)
        {
            if (FData.ContainsKey(tok))
                return;

            try
            {
                string fPath = Path + tok + ".txt";
                if (!File.Exists(fPath))
                    return;
                var lst = new List<TickData>();
                using (var reader = new StreamReader(fPath))
                {
                    string s;
                    int prevVol = 0;
                    while ((s = reader.ReadLine()) != null)
                    {
                        string[] arr = s.Split ('*');
                        int t, tp, q, oi;
                        bool z1 = int.TryParse(arr[0], out t);
                        bool z2 = int.TryParse(arr[1], out tp);
                        bool z3 = int.TryParse(arr[2], out q);
                        bool z4 = int.TryParse(arr[3], out oi);
                        // The quantities are summed to rebuild the running-volume baseline for the
                        // next poll.
                        prevVol += q;
                        lst.Add(new TickData(t, tp, q, oi));
                    }
                    // Ticks are ordered by time before caching, whatever the file order.
                    var tmp = lst.OrderBy(t => t.time).ToList();
                    FData.Add(tok, tmp);
                    PrevVolume[tok] = prevVol;
                }
            }
            catch (Exception ex)
            {
                Logs.Write (ex, AppLogs.Logs.Level.ERROR);
            }
        }

        public static string Value(int toks, int row, string id)
        {
            return DradeVel.Trades.Value (Symbols.Symbols.SymbolToken(toks), row, id);
        }

        public static string Value(string toks, int row, string id)
        {
            string tok = toks;
            if (tok == null || tok.Contains("-N"))
                return "";
            // An uncached token yields an empty string. The row must be within the cached list.
            if (!FData.ContainsKey(tok))
                return "";

            var lst = FData[tok];
            switch (id)
            {
                case "Time":
                    // In intraday mode, 21600 is subtracted from the stored time before
                    // formatting.
                    int _t = !string.IsNullOrEmpty(FeatureMaster.Intradayfolder) ? lst[row].time - 21600 : lst[row].time;
					return Core.DTConverter.TradeTime(_t);
                case "LTT":
                    return Symbols.Symbols.FormatNumber(lst[row].time);
                case "Trade Price":
                    int sg;
                    // Tokens with an entry in TokPdir use segment formatting. The rest are treated
                    // as hundredths, so 12345 shows as 123.45.
                    if (TokPdir.TryGetValue(tok, out sg))
                    {
                        return Symbols.Symbols.FormatPriceForSegment(sg, (double)lst[row].tprice);
                    }
                    else
                    {
                        float priceRs = (float)lst[row].tprice / 100.0f;
                        return priceRs.FormatWithWPChange(Wp100.P0_100);
                    }
                case "Trade Quantity":
                    return Symbols.Symbols.FormatNumber(lst[row].qty);
                case "Open Interest":
                    return Symbols.Symbols.FormatNumber(lst[row].openint);
            }
            return "";
        }

        public static List<TickData> GetTickData(string sym, int fromCount)
        {
            List<TickData> fd;
            lock(Locker)
            {
                if (!FData.ContainsKey(sym))
                    return null;
                fd = FData[sym];
                fd = fd.OrderBy(t => t.time).ToList();
                // Returns null when there is nothing past fromCount. Otherwise it returns a
                // time-sorted copy of the ticks after the first fromCount.
                return (fd.Count <= fromCount) ? null: fd.Skip(fromCount).ToList();
            }
        }

        public static int Count(object toks)
        {
            string tok = toks.StrKey();
            if (Symbols.Symbols.IsNonCachableSymtk(tok) || tok.Contains("-N"))
                return 0;
            if (FData.ContainsKey(tok))
                return FData[tok].Count;
            return 0;
        }

        public static void RemoveToken(int toks)
        {
            RemoveToken(Symbols.Symbols.SymbolToken(toks));
        }

        public static void RemoveToken(string toks)
        {
            string tok = toks;
            if(Symbols.Symbols.IsNonCachableSymtk(tok) || tok.Contains("-N"))
                return;
            lock (Locker)
            {
                if (!TokMain.ContainsKey(tok))
                    return;
                // Only the last release removes the token from polling, saves its ticks to disk
                // and frees them from memory. Earlier releases only lower the count.
                if (TokMain[tok] == 1)
                {
                    if (Tokens.Contains(tok))
                        Tokens.Remove(tok);
                    if (TokStartTq.ContainsKey(tok))
                        TokStartTq.Remove(tok);
                    TokMain.Remove(tok);

                    if (FData.ContainsKey(tok))
                    {
                        WriteData(tok);
                        FData.Remove(tok);
                    }
                }
                else
                {
                    TokMain[tok] = TokMain[tok] - 1;
                }
            }
        }

        static void WriteData(string tok)
        {
            if (!Directory.Exists(Path))
            {
                var di = Directory.CreateDirectory(Path);
            }
            var fPath = Path + tok + ".txt";
            var sb = new StringBuilder();
            List<TickData> ls = FData[tok];
            // Ticks are written in time order so that a reload sees them sorted.
            var tx = ls.OrderBy(t => t.time).ToList();
            for (int i = 0; i < tx.Count; i++)
            {
                string t1 = Symbols.Symbols.FormatNumber(tx[i].time);
                string t2 = Symbols.Symbols.FormatNumber(tx[i].tprice);
                string t3 = Symbols.Symbols.FormatNumber(tx[i].qty);
                string t4 = Symbols.Symbols.FormatNumber(tx[i].openint);
                string xData = t1 + "*" + t2 + "*" + t3 + "*" + t4;
                sb.AppendLine(xData);
            }
            WriteFile(fPath, sb);
        }

        static void WriteFile(string fpath, StringBuilder sb)
        {
            lock (FileLocker)
            {
                // The false flag makes each write replace the whole file rather than append to it.
                using (var writer = new StreamWriter(fpath, false))
                {
                    writer.Write(sb);
                }
            }
        }

        static string Encode(string s)
        {
            var x = new SecurityManager();
            return Encoding.UTF8.GetString(x.Encrypt(s));
        }

        static string Decode(string s)
        {
            var x = new SecurityManager();
            return x.Decrypt(Encoding.UTF8.GetBytes(s));
        }
    }

    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
