using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Core.Table;
using AppLogs;

namespace Prog
{
    /// <summary>
    /// The put/call figures of one underlying's options through the session: every 15 seconds, as
    /// in the put/call ratio windows, the traded contracts and open interest of its puts and calls
    /// are read through Controls.Putcallratios, and a row is added at the top whenever they have
    /// changed since the last one.
    /// </summary>
    public class PutCallHistory : WndFrame
    {
        /// <summary>
        /// One reading: the time it was taken, the traded contracts and the open interest.
        /// </summary>
        internal sealed class Sample
        {
            public readonly DateTime Time;
            public readonly PutCallInfo Traded;
            public readonly PutCallInfo Oi;

            public Sample(DateTime time, PutCallInfo traded, PutCallInfo oi)
            {
                Time = time;
                Traded = traded;
                Oi = oi;
            }
        }

        private readonly int _tok;
        /// <summary>
        /// Newest first, so the latest reading is the top row.
        /// </summary>
        internal readonly List<Sample> Rows = new List<Sample>();
        private readonly Controls.Putcallratios _pc = new Controls.Putcallratios();
        private readonly TableManager _tm;
        private readonly Table _tbl;
        private readonly Timer _timer;

        private readonly TableColumn[] _col =
        {
            new TableColumn("Time", 70, 0, true, false),
            new TableColumn("Puts", 65, 1, true, true),
            new TableColumn("Calls", 65, 2, true, true),
            new TableColumn("Put/Call Ratio", 91, 3, true, true),
            new TableColumn("PutOPi", 75, 4, true, true),
            new TableColumn("CallOPi", 75, 5, true, true),
            new TableColumn("OI Put/Call Ratio", 91, 6, true, true)
        };

        /// <summary>
        /// A token with no options of its own (a future or option contract) stands for its
        /// underlying.
        /// </summary>
        public PutCallHistory(int tok)
        {
            _tok = tok;
            if (Symbols.Symbols.UnderlyingOptions(tok) == null)
            {
                int utok;
                if (int.TryParse(Symbols.Symbols.UnderLyingToken(tok), out utok) && utok != 0)
                    _tok = utok;
            }
            CaptionText = Symbols.Symbols.Ticker(_tok);
            // The window's title names the symbol, so the view's own caption bar stays hidden.
            ToolBarVisible = false;
            _tm = TableManagers.Get(GetType().Name);
            _tbl = new Table(_tm, _col);
            _tbl.PaintCell += tbl_PaintCell;
            AddTableControl(_tbl.Grid);

            _timer = new Timer();
            _timer.Interval = 15000;
            _timer.Tick += timer_Tick;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TakeSample();
            _timer.Enabled = true;
            Logs.WriteFeatureCount("Options history");
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            _timer.Enabled = false;
            base.OnHandleDestroyed(e);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            TakeSample();
        }

        private void TakeSample()
        {
            try
            {
                int calls = 0, puts = 0, oicalls = 0, oiputs = 0;
                float ratio = _pc.DisplayPutCallRatios(_tok, ref calls, ref puts);
                float oiratio = _pc.DisplayPutCallRatiosoi(_tok, ref oicalls, ref oiputs);
                if (AddSample(new Sample(DateTime.Now, new PutCallInfo(calls, puts, ratio),
                    new PutCallInfo(oicalls, oiputs, oiratio))))
                {
                    _tbl.RowCount = Rows.Count;
                    _tbl.InvalidateTable();
                }
            }
            catch (Exception ex)
            {
                // A failed reading is only logged; the next tick tries again.
                Logs.Write(ex, "PutCallHistory.TakeSample");
            }
        }

        /// <summary>
        /// Puts the reading at the top unless its figures equal the newest row's, so that each row
        /// marks a change. Returns whether a row was added.
        /// </summary>
        internal bool AddSample(Sample s)
        {
            if (Rows.Count > 0)
            {
                Sample last = Rows[0];
                if (last.Traded.puts == s.Traded.puts && last.Traded.calls == s.Traded.calls
                    && last.Oi.puts == s.Oi.puts && last.Oi.calls == s.Oi.calls)
                    return false;
            }
            Rows.Insert(0, s);
            return true;
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || e.Row >= Rows.Count)
                return;
            Sample s = Rows[e.Row];
            switch (e.ID)
            {
                case "Time":
                    e.CellValue = s.Time.ToString("HH:mm:ss");
                    break;
                case "Puts":
                    e.CellValue = s.Traded.puts + "";
                    break;
                case "Calls":
                    e.CellValue = s.Traded.calls + "";
                    break;
                case "Put/Call Ratio":
                    e.CellValue = s.Traded.pcr.ToString("0.00");
                    break;
                case "PutOPi":
                    e.CellValue = s.Oi.puts + "";
                    break;
                case "CallOPi":
                    e.CellValue = s.Oi.calls + "";
                    break;
                case "OI Put/Call Ratio":
                    e.CellValue = s.Oi.pcr.ToString("0.00");
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
