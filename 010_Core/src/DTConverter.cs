using System;

namespace Core
{
    /// <summary>
    /// Converts exchange times counted in seconds since 1 Jan 1980.
    /// </summary>
    public class DTConverter
    {            
        /// <summary>
        /// Julian day number of 1 Jan 1980.
        /// </summary>
        const int jan1_1980 = 2444240;
        /// <summary>
        /// Turns days since 1980 into a yyyyMMdd integer using the integer Julian-day-to-Gregorian
        /// algorithm. Day 0 gives 19800101.
        /// </summary>
        static int sdate(int j)
        {
            j += jan1_1980;
            
            int j_plus_68569 = j + 68569;
            int Qj = (int)(4 * j_plus_68569 / 146097);
            int L0 =  j_plus_68569 - (146097 * Qj + 3) / 4;
            int I = (int)(4000 * (L0 + 1) / 1461001);
            
            int L1 = L0 - 1461 * I / 4 + 31;
            int J = (int)(80 * L1 / 2447);
            
            int day = (int)(L1 - 2447 * J / 80);
            int L2 = (int)(J / 11);
            
            int month = (int)(J + 2 - 12 * L2);			
			int year = (int)(100 * (Qj - 49) + I + L2);
			
            return  (year * 100 * 100 + month * 100 + day );
			
        }

        /// <summary>
        /// Formats the seconds within a day as two-digit hours, minutes and seconds. For example,
        /// 3725 gives 01, 02 and 05 joined by PageManager.colon.
        /// </summary>
        static string Time(int time)
        {
            int t = time % 86400;
            int hr = t/3600;
            string	str_hr = hr.ToString();
            if(str_hr.Length < 2)
                str_hr = "0" + str_hr;
                
            t = t % 3600;
            int min = t/60;
            string	str_min = min.ToString();
            if(str_min.Length < 2)
                str_min = "0" + str_min;
                
            int sec = t % 60;
            string	str_sec = sec.ToString();
            if(str_sec.Length < 2)
                str_sec = "0" + str_sec;
            
            string _time = String.Join(PageManager.colon, new string[] {str_hr, str_min , str_sec});
            return _time;
        }            
        
        static string Date(int time)
        {
            return (sdate(time / 86400)).ToString();
            
        }

        public static string TimeFromJulian(int dateTime)
        {
            return DTConverter.Time(dateTime);
        }
        public static string DateFromJulian(int dateTime)
        {
            return DTConverter.Date(dateTime);
        }
        public static string DateTimeFromJulian(int dateTime)
        {
            return String.Concat(DTConverter.Date(dateTime), " ", DTConverter.Time(dateTime));
        }
        /// <summary>
        /// Unlike Date and Time, this keeps the full offset, so 86400 gives 2 Jan 1980 00:00:00.
        /// </summary>
        public static DateTime ToDateTime(int dateTime)
        {
            DateTime epoch = new DateTime(1980, 01, 01); 
            return epoch.AddSeconds(dateTime);                    
        }
        
        public static string TradeTime(int t)
        {
            // Adds a fixed 6 hours (21600 s) before formatting. A result past midnight wraps
            // through the % 86400 in Time.
            t += (6 * 3600);
            return Time(t);
        }    
    }
    
}
