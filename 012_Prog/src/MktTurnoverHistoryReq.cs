/*
 * Downloads a market's turnover history for a date range from the data server and caches it per
 * market id in a static dictionary. MktTurnOverHistoryUC builds the request URL from the base
 * address set in the static constructor, fetches the text and hands it to ProcessData. ProcessData
 * splits the text into records and fields, converts dates, scales the turnover figures and appends
 * MarketTOhistory entries. GetData only reads this cache, so it returns results for a market only
 * after a fetch has filled that market's entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
namespace Prog
{
    public class  MktTurnoverHistoryReq
    {
        /// <summary>
        /// Keyed by market id; each list keeps its records in the order they were parsed, and the
        /// same dictionary serves both writes and reads.
        /// </summary>
        private static readonly Dictionary<int, List<MarketTOhistory>> CashTurnoverhistory;
        static readonly string Hurl;
        static MktTurnoverHistoryReq()
        {
            Hurl = String.Concat(MenuItemDesignerPartitionSite.QuoteMenuItem(15143), Core.LoginManager.DataServerIP);

            CashTurnoverhistory = new Dictionary<int, List<MarketTOhistory>>();
        }
        public static List<MarketTOhistory> GetData(int mid)
        {
            // Returns null rather than an empty list for a market never loaded; otherwise it
            // returns the cached list itself, so a caller's changes to it show in later reads.
            if (!CashTurnoverhistory.ContainsKey(mid))
            {
                return null;
            }

            return CashTurnoverhistory[mid];

        }
        public static void MktTurnOverHistoryUC(int m,string sdt,string edt )
        {
            // Any existing key stops the request, so a later call for the same market with other
            // dates fetches nothing new.
            if (CashTurnoverhistory.ContainsKey(m))
            {
                return;
            }
            string url = String.Concat(Hurl, MenuItemDesignerPartitionSite.QuoteMenuItem(15655), m, MenuItemDesignerPartitionSite.QuoteMenuItem(15736), sdt, MenuItemDesignerPartitionSite.QuoteMenuItem(15747), edt);

            var turl = url;
            var curl = new Core.CWC();
            var marketdata = "";
            try
            {
                marketdata = Core.WC.GetWebClient(curl, turl);
            }
            catch (System.Exception ex)
            {
                AppLogs.Logs.Write(ex, MenuItemDesignerPartitionSite.QuoteMenuItem(15758));
            }
            finally
            {
                if (curl != null)
                {
                    curl.Dispose();
                }
            }
     
            
            
       // This also runs after a failed download, and then marketdata is still the empty string set
       // above.
       ProcessData( marketdata);
        }
        static void ProcessData(string marketdata)
        {

            if (Core.UC.isempty(marketdata))
            {
                return;
            }

            CultureInfo m = CultureInfo.CreateSpecificCulture(MenuItemDesignerPartitionSite.QuoteMenuItem(15823));

            var cashdatas = marketdata.Split(new string[] { MenuItemDesignerPartitionSite.QuoteMenuItem(15332) }, StringSplitOptions.None);
            if (cashdatas.Length > 0)
            {
                foreach (var d in cashdatas)
                {
                    var fd = d.Split(new string[] { MenuItemDesignerPartitionSite.QuoteMenuItem(15834) }, StringSplitOptions.None);
                    // Records with fewer than four fields are skipped, and any fields after the
                    // fourth are ignored.
                    if (fd.Length >= 4)
                    {
                        var marketcode = Core.UC.Ntrim(fd[0]);
                        var mid = Core.UC.GetMarketID(marketcode);
                        var date = fd[1];
                        // The date is parsed with the culture built above and then reformatted, so
                        // each stored Date uses the output format rather than the feed's.
                        var datetime = Core.UC.ToDateTime(date, MenuItemDesignerPartitionSite.QuoteMenuItem(15259), m);
                        date = datetime.ToString(MenuItemDesignerPartitionSite.QuoteMenuItem(15337));

                        double cashturenover = 0;
                        // A field that fails to parse leaves its turnover at 0.
                        bool r1 = Double.TryParse(Core.UC.Ntrim(fd[2]), out cashturenover);

                        double FOTurenover = 0;
                        bool r2 = Double.TryParse(Core.UC.Ntrim(fd[3]), out FOTurenover);

                        // For example, a raw value of 25000000 becomes 2.5.
                        cashturenover = (cashturenover)/10000000.00;
                        FOTurenover = (FOTurenover)/10000000.00;
                        // Rows are grouped by the market id read from each row, which may differ
                        // from the id the request was made for.
                        if (CashTurnoverhistory.ContainsKey(mid))
                        {
                            var data = CashTurnoverhistory[mid];
                            data.Add(new MarketTOhistory(mid, date, cashturenover, FOTurenover));
                        }
                        else
                        {
                            var cashturenoverhistory = new List<MarketTOhistory>();
                            cashturenoverhistory.Add(new MarketTOhistory(mid, date, cashturenover, FOTurenover));
                            CashTurnoverhistory.Add(mid, cashturenoverhistory);
                        }
                        
                    }
                }
            }
        }
    }
}
