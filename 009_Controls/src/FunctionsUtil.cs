/*
 * Helpers for derivatives that turn quantities into lot counts and pick futures by how many months
 * ahead they expire. The reference point is the last trade date and the last Thursday of its
 * month. Both are computed once in the constructor and stored in the instance. GetCashFUT scans
 * the underlying's futures and uses GetFUT, which relies on ValidatingDate to compare a futures
 * month number with the requested one.
 */
using System;
using System.Collections.Generic;
using Symbols;
using Core;
using Data;

namespace Controls
{
    public class FunctionsUtil
    {
        /// <summary>
        /// ltdate is the last Thursday of the reference month and ltddate is the reference date
        /// itself; both are set by the constructor.
        /// </summary>
        DateTime ltdate;//DateTime lastthu
        DateTime ltddate;//lastday

        public FunctionsUtil()
        {
            GetAllDate(ref ltdate, ref ltddate);
        }

        #region Covered

        /// <summary>
        /// Reads a symbol field and divides it by the market lot using integer division. For
        /// example, 1500 / 500 gives 3 and 1200 / 500 gives 2. The result is 0 when the lot is
        /// missing, unparsable or zero.
        /// </summary>
        public int GetContract(int t)
        {
            int q;
            bool str = int.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem(396)), out q);
            int l;
            bool k = int.TryParse(Symbols.Symbols.MktLot(t), out l);
            int ln = 0;
            if (l != 0)
            {
                ln = q / l;
            }
            return ln;
        }

        /// <summary>
        /// The underlying token of a derivative, read from the scrip master; 0 when the symbol
        /// has none or is unknown.
        /// </summary>
        public int GetUltoken(int t)
        {
            int ut;
            int.TryParse(Symbols.Symbols.UnderLyingToken(t), out ut);
            return ut;
        }

        /// <summary>
        /// Uses the same lot division as GetContract, applied to a different symbol field.
        /// </summary>
        public int GetoiContract(int t)
        {
            int q;
            bool str = int.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem(17840)), out q);
            int l;
            bool k = int.TryParse(Symbols.Symbols.MktLot(t), out l);
            int ln = 0;
            if (l != 0)
            {
                ln = q / l;
            }
            return ln;
        }

        /// <summary>
        /// Returns the first future of the underlying token whose month number from GetFUT equals
        /// fu. Returns 0 when the token has no futures or none matches.
        /// </summary>
        public int GetCashFUT(int ctok, int fu)
        {
            List<int> ctoks;
            ctoks = Symbols.Symbols.UnderlyingFutures(ctok);
            if (ctoks == null || ctoks.Count < 1)
            {
                return 0;
            }
            foreach (int t in ctoks)
            {
                if (GetFUT(t, fu))
                {
                    return t;
                }
            }
            return 0;
        }

        /// <summary>
        /// The expiry text is read as yyyyMMdd; anything shorter than 8 characters is not matched.
        /// Its month number relative to the reference date must equal fu.
        /// </summary>
        public bool GetFUT(int dtok, int fu)
        {
            string dt = Symbols.Symbols.ExpDate(dtok);
            if (dt == null || dt == "" || dt.Length < 8)
            {
                return false;
            }
            int m = int.Parse(dt.Substring(4, 2));
            int y = int.Parse(dt.Substring(0, 4));
            int d = int.Parse(dt.Substring(6, 2));
            DateTime exxpdate;
            exxpdate = new DateTime(y, m, d);
            int mon = ValidatingDate(exxpdate);
            if (mon == fu)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts how many months ahead the expiry is: expiry month - reference month + f. Here f
        /// is 1 up to and including the last Thursday, and 0 after it, so the next contract becomes
        /// number 1. For example, in month 3 before its last Thursday, a month-3 expiry gives 3 - 3
        /// + 1 = 1. After that Thursday, a month-4 expiry gives 4 - 3 + 0 = 1. An expiry in a later
        /// year adds 12, so month 1 against month 12 gives 13 - 12 + 1 = 2.
        /// </summary>
        int ValidatingDate(DateTime expdate)
        {
            int f = 1;
            if (ltddate > ltdate)
            {
                f = 0;
            }
            int bmon = expdate.Month;
            if (expdate.Year > ltddate.Year)
            {
                bmon = expdate.Month + 12;
            }
            return f = (bmon - ltddate.Month) + f;
        }

        /// <summary>
        /// Matches when the symbol's month number equals fu. Any month number above 3 is also
        /// accepted when fu is 3.
        /// </summary>
        public bool GetFOMth(int dtok, int fu)
        {
            int mon = Symbols.Symbols.FOMonth(dtok);
            if (mon == fu)
            {
                return true;
            }
            if (mon > 3 && fu == 3)
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// The reference date comes from LastTradeDate read as yyyyMMdd, or from today when that is
        /// empty.
        /// </summary>
        public void GetAllDate(ref DateTime ltdate, ref DateTime ltddate)
        {
            int mn;
            int yr;
            int dt;
            if (LoginManager.LastTradeDate != null && LoginManager.LastTradeDate.Trim() != "")
            {
                yr = int.Parse(LoginManager.LastTradeDate.Substring(0, 4));
                mn = int.Parse(LoginManager.LastTradeDate.Substring(4, 2));
                dt = int.Parse(LoginManager.LastTradeDate.Substring(6, 2));
            }
            else
            {
                mn = DateTime.Today.Month;
                yr = DateTime.Today.Year;
                dt = DateTime.Today.Date.Day;
            }
            ltdate = getLastThrusday(dt, mn, yr);
            ltddate = new DateTime(yr, mn, dt);
        }

        #region This is where the last thursday will be computed
        /// <summary>
        /// Starts at the month's last day and steps back one day at a time until it reaches a
        /// Thursday, which takes at most six steps.
        /// </summary>
        private DateTime getLastThrusday(int d, int m, int y)
        {
            int lastDay = DateTime.DaysInMonth(y, m);
            DateTime lan = new DateTime(y, m, lastDay);
            for (; lan.DayOfWeek != DayOfWeek.Thursday; lan = lan.AddDays(-1))
            { }
            return lan;
        }
        #endregion
    }
}
