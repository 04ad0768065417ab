/*
 * Builds per-interval price bars for one token from the trade list held by Trades, grouping trades
 * whose times fall in the same bucket of _tRange minutes. StartProcess sets the token and
 * interval, groups any trades already present, and subscribes UpdateSTS to "UpdateSym". Each later
 * update groups only the rows past _rows. Each group becomes a SymbolMovementData bar: it is
 * appended when its bucket is later than the newest one and otherwise replaces the last bar, and
 * "SymMovCount" is raised after each change. StopProcess unsubscribes and clears the state so the
 * object can be started again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DradeVel;
using Core;
using AppLogs;

namespace Prog
{
    public class SymbolMovement
    {
        #region Private variables

        /// <summary>
        /// Start time ("H:m") of the newest bar's bucket; a group with a later start appends, and
        /// any other group replaces the last bar.
        /// </summary>
        private string _lt;
        /// <summary>
        /// Bucket index of the group currently being gathered in _rVal.
        /// </summary>
        private int _mOld;

        private readonly List<SymbolMovementData> _fData = new List<SymbolMovementData>();
        private readonly object _obj = new object();

        /// <summary>
        /// Trade count last read from Trades; _rows counts the rows already grouped, so GetRows
        /// resumes there.
        /// </summary>
        private int _rCount;
        private int _rows;

        /// <summary>
        /// Row indices of the still-open bucket, kept between updates so a bucket that gains trades
        /// is rebuilt from all its rows.
        /// </summary>
        private readonly List<int> _rVal = new List<int>();
        private bool _isFirstUpdate = true;
       
        private int _tRange;
        private int _token;
       
        #endregion

        #region Constructor

        public SymbolMovement()
        {
        }

        public void StartProcess(int tok, string tRan)
        {
            _token = tok;
            // Throws if tRan is not an integer; a value of 0 makes every bucket lookup fail and
            // fall back to "0".
            _tRange = Convert.ToInt32(tRan);

            Trades.InitToken(_token);
            Trades.AddTqToken(_token.ToString());
            _rCount = Trades.Count(_token);
            // Existing trades are grouped at once, with the first bucket taken from row 0; with
            // none, UpdateSTS does this on its first update.
            if (_rCount != 0)
            {
                _mOld = Convert.ToInt32(GetTimeRange(0, false));
                _lt = GetTimeRange(0, true);
                _isFirstUpdate = false;
                ClearValues();
                GetRows();
            }
            EventManager.Add("UpdateSym", UpdateSTS);
        }

        /// <summary>
        /// Minutes since midnight divided by _tRange give the bucket index, and with isString the
        /// bucket start is rebuilt as "H:m". Example: "10:17:45" with _tRange 5 gives 617 / 5 =
        /// 123, and 123 * 5 = 615 gives "10:15". Minutes are not padded, so 10:05 gives "10:5".
        /// </summary>
        private string GetTimeRange(int pos, bool isString)
        {
            try
            {
                string[] timeArr = Trades.Value(_token, pos, "Time").Split(new[] { ':' });
                int time = (Convert.ToInt32(timeArr[0]) * 60 + Convert.ToInt32(timeArr[1])) / _tRange;
                if (!isString)
                {
                    return time.ToString();
                }
                else
                {
                    int hh = (time * _tRange) / 60;
                    int mm = (time * _tRange) % 60;
                    return hh + ":" + mm;
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
                // Any failure, including a malformed time or a _tRange of 0, yields "0", which
                // callers read as bucket 0 or 00:00.
                return "0";
            }
        }

        public List<SymbolMovementData> Symdata
        {
            get { return _fData; }
        }

        #endregion

        #region Private methods

        private void ClearValues()
        {
            _rows = 0;
            _rVal.Clear();
            _fData.Clear();
        }

        private void UpdateSTS(object obj)
        {
            int toke;
            Int32.TryParse(obj.ToString(), out toke);
            // Updates for other tokens are ignored, and so are payloads that are not a positive
            // integer, for which TryParse leaves 0.
            if (_token != toke || toke <= 0) return;
            _token = toke;
            _rCount = Trades.Count(_token);

            if (_rCount < 1) return;
            if (_isFirstUpdate)
            {
                _mOld = Convert.ToInt32(GetTimeRange(0, false));
                _lt = GetTimeRange(0, true);
                _isFirstUpdate = false;
            }
            GetRows();
        }

        /// <summary>
        /// Walks the new rows in order and flushes the finished group when the bucket changes. The
        /// group still open at the end is flushed too, so the newest bar reflects its trades so
        /// far. Example with _tRange 5 and rows at 10:01, 10:03 and 10:06: rows 0 and 1 form
        /// "10:0", and row 2 flushes them and starts "10:5". The final flush then appends "10:5" as
        /// a new bar.
        /// </summary>
        private void GetRows()
        {
            lock (_obj)
            {
                for (var i = _rows; i < _rCount; i++)
                {
                    int tInt = Convert.ToInt32(GetTimeRange(i, false));

                    if (_mOld == tInt)
                    {
                        _rVal.Add(i);
                    }
                    else
                    {
                        string ft = GetTimeRange(_rVal[0], true);
                        GetValues(_rVal, ft);
                        _mOld = tInt;
                        _rVal.Clear();
                        _rVal.Add(i);
                    }
                    _rows += 1;
                }

                if (_rVal.Count > 0)
                {
                    string ft = GetTimeRange(_rVal[0],true);
                    GetValues(_rVal, ft);
                }
            }
        }

        private void GetValues(List<int> rVal, string ft)
        {
            // GetTime places both strings on one fixed day, so they compare by hour and minute
            // only. The first group of a run has ft equal to _lt, so it takes the replace path,
            // which simply adds it when _fData is empty.
            if (GetTime(_lt) < GetTime(ft))
            {
                _lt = ft;
                GetFValues(rVal, ft, true);
            }
            else
            {
                GetFValues(rVal, ft, false);
            }
        }

        /// <summary>
        /// Open is the first row's price, close and open interest come from the last row, and high
        /// and low scan every row. Example: prices 100, 102, 99 and 101 with quantities 10, 5, 5
        /// and 10 give high 102, low 99, volume 30, value 3015, average 100.5 and open-to-close 1.
        /// </summary>
        private void GetFValues(List<int> rVal, string ft, bool isAdd)
        {
            var tVol = 0d;
            var stmVal = 0d;
            try
            {
                string tim = GetTime(ft).ToString("HH:mm") + "-" +
                    GetTime(ft).AddMinutes(_tRange).ToString("HH:mm");

                double opn = Convert.ToDouble(Trades.Value(_token, rVal[0], "Trade Price"));
                double high = opn;
                double low = opn;

                double cls = Convert.ToDouble(Trades.Value(_token, rVal[rVal.Count - 1], "Trade Price"));
                int oi = Convert.ToInt32(Trades.Value(_token, rVal[rVal.Count - 1], "Open Interest"));
                for (var i = 0; i < rVal.Count; i++)
                {
                    double prc = Convert.ToDouble(Trades.Value(_token, rVal[i], "Trade Price"));
                    if (prc > high)
                    {
                        high = prc;
                    }
                    if (prc < low)
                    {
                        low = prc;
                    }

                    double ntVal = Convert.ToDouble(Trades.Value(_token, rVal[i], "Trade Quantity"));
                    tVol = tVol + ntVal;

                    stmVal += (ntVal * prc);
                    // The running value is rounded to a whole number after each trade, not once at
                    // the end.
                    stmVal = Math.Round(stmVal, 0);
                }

                var dpFormat = Symbols.Symbols.PriceFormatString(_token);
                var avgPri = stmVal / tVol;
                // Formatting with the symbol's price format and parsing back rounds the average to
                // that format's decimals.
                double avgPric = Convert.ToDouble(avgPri.ToString(dpFormat));

                double opCl = cls - opn;

                int oiDiff = 0;

                // The change compares against the previous bar's Openint text, parsed back from
                // "#,##0" with any "(" turned into a minus sign. For example, a previous "1,200"
                // and an oi of 1250 give 50. With no previous bar the change is 0.
                if (isAdd)
                {
                    if (_fData.Count > 0)
                    {
                        SymbolMovementData sdata = _fData[_fData.Count - 1];
                        string oi1 = sdata.Openint;
                        oi1 = oi1.Replace("(", "-");
                        int oiVal = 0;
                        int.TryParse(oi1, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out oiVal);
                        oiDiff = oi - oiVal;
                    }
                    _fData.Add(new SymbolMovementData(_token, tim, opn.ToString(dpFormat), cls.ToString(dpFormat),
                        high.ToString(dpFormat), low.ToString(dpFormat),
                        tVol.ToString(), stmVal.ToString("#,##0"), avgPric.ToString(dpFormat), opCl.ToString(dpFormat),
                        oi.ToString("#,##0"), oiDiff.ToString("#,##0")));
                }
                else
                {
                    // Replacing drops the last bar before re-adding it, so its change is measured
                    // against the bar before it.
                    if (_fData.Count == 1) _fData.RemoveAt(0);
                    if (_fData.Count > 0)
                    {
                       _fData.RemoveAt(_fData.Count - 1);
                        // A lone row was already removed above and is re-added with a change of
                        // 0, so a row remains here.
                        SymbolMovementData sdata = _fData[_fData.Count - 1];
                        string oi2 = sdata.Openint;
                        oi2 = oi2.Replace("(", "-");
                        int oiVal = 0;
                        int.TryParse(oi2, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out oiVal);
                        oiDiff = oi - oiVal;
                    }
                    _fData.Add(new SymbolMovementData(_token, tim, opn.ToString(dpFormat), cls.ToString(dpFormat),
                        high.ToString(dpFormat), low.ToString(dpFormat),
                        tVol.ToString(), stmVal.ToString("#,##0"), avgPric.ToString(dpFormat), opCl.ToString(dpFormat),
                        oi.ToString("#,##0"), oiDiff.ToString("#,##0")));
                }
                // Raised after every append or replace so listeners can re-read Count and
                // MovementData.
                EventManager.Invoke("SymMovCount", null);
            }
            catch (Exception ex)
            {
                // All values are read before anything is removed or added, so a parse failure
                // skips this group and leaves _fData as it was.
                Logs.Write(ex);
            }
        }
        #endregion

        public int Count()
        {
            return _fData.Count;
        }

        public SymbolMovementData MovementData(int rowIndex)
        {
            // An index at or past the end gives null; a negative index makes the list throw.
            if (rowIndex >= _fData.Count) return null;
            return _fData[rowIndex];
        }

        public void StopProcess()
        {
            // Resetting _isFirstUpdate makes the next start re-read the first bucket, and clearing
            // _rows lets a restart regroup from row 0.
            _isFirstUpdate = true;
            EventManager.Remove("UpdateSym", UpdateSTS);
            Trades.RemoveToken(_token);
            ClearValues();
        }

        private DateTime GetTime(string time)
        {
            string[] timeArray = time.Split(':');
            int hours = 0;
            int.TryParse(timeArray[0], out hours);
            int mins = 0;
            int.TryParse(timeArray.Length > 1 ? timeArray[1] : "0", out mins);
            // The date is fixed so only hour and minute matter; missing minutes count as 0, and an
            // out-of-range hour or minute makes the constructor throw.
            return new DateTime(2009, 9, 1, hours, mins, 0);
        }
    }
}
