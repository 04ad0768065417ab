using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The exchange's recent trading dates.
    /// </summary>
    public static class ExchangeDate
    {
        /// <summary>
        /// How many trading dates are kept.
        /// </summary>
        private const int Count = 30;

        /// <summary>
        /// The last 30 weekdays up to today, newest first, as yyyyMMdd (callers read the list from
        /// newest to oldest and stop at the first date before theirs).
        /// </summary>
        public static List<string> LoadDates()
        {
            List<string> dates = new List<string>(Count);
            DateTime day = DateTime.Today;
            while (dates.Count < Count)
            {
                if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday)
                    dates.Add(day.ToString("yyyyMMdd"));
                day = day.AddDays(-1);
            }
            return dates;
        }
    }
}
