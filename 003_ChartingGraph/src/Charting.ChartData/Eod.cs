using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Core;

namespace Charting.ChartData
{
    /// <summary>
    /// End-of-day bars of one symbol, read from the market's history folder that the history
    /// backlog download fills (AllUsersPath\hlftpDatabuddy\&lt;mid&gt;\History\&lt;token&gt;.txt, an
    /// index under its name):
    /// one comma row a day, date (yyyyMMdd), open, high, low, close, volume. Only the chosen
    /// number of months back from the last row is kept.
    /// </summary>
    public class Eod : ChartDataBase
    {
        public Eod(CancellationToken cancellationToken) : base(cancellationToken)
        {
        }

        protected override bool IsEod
        {
            get { return true; }
        }

        public static string HistoryFile(int mid, int token)
        {
            return HistoryFile(mid, token.ToString());
        }

        public static string HistoryFile(int mid, string key)
        {
            return LoginManager.AllUsersPath + "/hlftpDatabuddy/" + mid + "/History/" + key + ".txt";
        }

        protected override List<SymbolData> Load()
        {
            List<SymbolData> bars = new List<SymbolData>();
            string path = Token > 0 ? HistoryFile(Mid, Token) : HistoryFile(Mid, Name);
            if (!System.IO.File.Exists(path)) return bars;
            foreach (string line in System.IO.File.ReadAllLines(path))
            {
                SymbolData bar = Parse(line);
                if (bar != null) bars.Add(bar);
            }
            if (bars.Count == 0) return bars;
            DateTime from = bars[bars.Count - 1].DateTime.AddMonths(-HistoryMonths);
            return bars.FindAll(b => b.DateTime > from);
        }

        /// <summary>A row "yyyyMMdd,open,high,low,close,volume"; anything else gives null.</summary>
        public static SymbolData Parse(string line)
        {
            string[] f = line.Split(',');
            if (f.Length < 6) return null;
            DateTime date;
            double open, high, low, close, vol;
            if (!DateTime.TryParseExact(f[0].Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return null;
            if (!double.TryParse(f[1], NumberStyles.Float, CultureInfo.InvariantCulture, out open)
                || !double.TryParse(f[2], NumberStyles.Float, CultureInfo.InvariantCulture, out high)
                || !double.TryParse(f[3], NumberStyles.Float, CultureInfo.InvariantCulture, out low)
                || !double.TryParse(f[4], NumberStyles.Float, CultureInfo.InvariantCulture, out close)
                || !double.TryParse(f[5], NumberStyles.Float, CultureInfo.InvariantCulture, out vol)) return null;
            return new SymbolData(date, open, high, low, close, vol);
        }
    }
}
