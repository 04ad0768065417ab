using System;


using Core;
using AppLogs;

namespace Data
{
    public class DateUpdater
    {
        public DateUpdater()
        {
        }

        public static void UpdateDateTime(string dt)
        {
            // When this check holds, nothing is stored and no event is raised.
            if (ActivatorSitePartitionSite.QuoteMenuItem(dt))
                return;
            string jdates = dt;

         
            // On this branch the server clock falls back to the fallback value rather than being
            // parsed.
            if (PackageFactoryPartitionSite.QuoteMenuItem(jdates, ""))
            {
                LoginManager.ServerDateTime[0] = TextFileInvokerPartitionSite.QuoteMenuItem();
            }
            else
            {
                try
                {
                    // The code is six two-digit fields in the order year, month, day, hour,
                    // minute, second; the year pair is offset by 2000, so "07" gives 2007.
                    int year = NetworkSetPartitionSite.QuoteMenuItem(DatabaseInfoPartitionSite.QuoteMenuItem(jdates, 0, 2)) + 2000;
                    int month = NetworkSetPartitionSite.QuoteMenuItem(DatabaseInfoPartitionSite.QuoteMenuItem(jdates, 2, 2));
                    int day = NetworkSetPartitionSite.QuoteMenuItem(DatabaseInfoPartitionSite.QuoteMenuItem(jdates, 4, 2));
                    int hour = NetworkSetPartitionSite.QuoteMenuItem(DatabaseInfoPartitionSite.QuoteMenuItem(jdates, 6, 2));
                    int min = NetworkSetPartitionSite.QuoteMenuItem(DatabaseInfoPartitionSite.QuoteMenuItem(jdates, 8, 2));
                    int sec = NetworkSetPartitionSite.QuoteMenuItem(DatabaseInfoPartitionSite.QuoteMenuItem(jdates, 10, 2));

                    // An out-of-range field, such as month 13, makes this constructor throw and
                    // lands in the catch below.
                    LoginManager.ServerDateTime[0] = new DateTime(year, month, day, hour, min, sec);
                }
                catch (Exception ex)
                {
                    // Bad input still leaves a value set, so readers of ServerDateTime[0] never
                    // see a stale parse.
                    LoginManager.ServerDateTime[0] = TextFileInvokerPartitionSite.QuoteMenuItem();
                    Logs.Write(ex, ToolboxQueuePartitionSite.QuoteMenuItem(1549));
                }
            }
            // Raised on both branches, and only after ServerDateTime[0] has been set, with the raw
            // input string.
            EventManager.Invoke(ToolboxQueuePartitionSite.QuoteMenuItem(1574), dt);
        }

        public static void UpdateLTDate(int lastdate)
        {
            // The two-digit-based Julian number is converted first, so listeners posted below see
            // both fields already set.
            LoginManager.LastTradeDate = DTConverter.DateTimeFromJulian(lastdate);
            LoginManager.JDTime = lastdate;  
            UpCalls.Post(10, lastdate);
        }
    }
}
