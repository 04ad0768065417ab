using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using AppLogs;

namespace Charting.ChartData
{
    /// <summary>
    /// Keeps the end-of-day history files current with the corporate actions the start-up
    /// download hands over (CAList, one text per market id). Each action line reads
    /// "token,yyyyMMdd,factor": every bar of that token before the date has its prices divided
    /// and its volume multiplied by the factor, and the line is then dropped.
    /// </summary>
    public static class HistDataDownload
    {
        public static bool DoCorpAction;

        public static readonly Dictionary<int, string> CAList = new Dictionary<int, string>();

        private static readonly object Locker = new object();

        public static void StartProcess()
        {
            var t = new Thread(Run) { IsBackground = true, Name = "HistDataDownload" };
            t.Start();
        }

        private static void Run()
        {
            try
            {
                lock (Locker)
                {
                    if (!DoCorpAction)
                        return;
                    foreach (KeyValuePair<int, string> market in CAList.ToList())
                    {
                        foreach (string line in (market.Value ?? "").Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                            ApplyAction(market.Key, line);
                        CAList.Remove(market.Key);
                    }
                    DoCorpAction = false;
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        /// <summary>Adjusts one token's history file for one action line; other lines are skipped.</summary>
        public static bool ApplyAction(int mid, string line)
        {
            string[] f = line.Split(',');
            int token;
            DateTime date;
            double factor;
            if (f.Length < 3 || !int.TryParse(f[0].Trim(), out token)
                || !DateTime.TryParseExact(f[1].Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || !double.TryParse(f[2].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out factor) || factor <= 0)
                return false;
            string path = Eod.HistoryFile(mid, token);
            if (!System.IO.File.Exists(path))
                return false;
            var rows = new List<string>();
            foreach (string row in System.IO.File.ReadAllLines(path))
            {
                SymbolData bar = Eod.Parse(row);
                if (bar == null || bar.DateTime >= date)
                {
                    rows.Add(row);
                    continue;
                }
                rows.Add(string.Join(",", new[]
                {
                    bar.DateTime.ToString("yyyyMMdd"),
                    (bar.Open / factor).ToString("0.####", CultureInfo.InvariantCulture),
                    (bar.High / factor).ToString("0.####", CultureInfo.InvariantCulture),
                    (bar.Low / factor).ToString("0.####", CultureInfo.InvariantCulture),
                    (bar.Close / factor).ToString("0.####", CultureInfo.InvariantCulture),
                    (bar.Vol * factor).ToString("0", CultureInfo.InvariantCulture),
                }));
            }
            System.IO.File.WriteAllLines(path, rows.ToArray());
            return true;
        }
    }
}
