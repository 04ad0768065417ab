/*
 * Keeps portfolios and trades in static lists shared by all callers and saves them as binary files
 * plus CSV copies in a PortfolioProject folder. LoadPortfolios reads the trades, calls
 * RebuildTables and only then adds the portfolios that have no trades; SavePortfolios writes the
 * two binary files in that same split. RebuildTables replays trades in list order, sending each
 * sale through updatePandLs, which matches it first-in-first-out against held lots, before
 * updateConsHoldings refreshes per-portfolio, per-token quantities and average prices. The
 * remaining members are stored totals and per-portfolio sums.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Symbols;
using System.Windows.Forms;
using Core;
using System.Text;

namespace Controls
{
    public class PortfolioManagement
    {
        /// <summary>
        /// This starts as the login user path, and the static constructor turns it into the data
        /// folder before any other member runs.
        /// </summary>
        static string path = LoginManager.UserPath;
        /// <summary>
        /// RebuildTables rebuilds this from the trades, and LoadPortfolios then extends it with
        /// trade-less portfolios read from the portfolio file.
        /// </summary>
        public static List<Portfolio> portfolios = new List<Portfolio>();
        /// <summary>
        /// Trades are treated as being in the order they happened, and HoldingQty on each entry is
        /// changed in place as sales consume lots.
        /// </summary>
        public static List<Transaction> Transactions = new List<Transaction>();
        public static List<Transaction> TransHoldings = new List<Transaction>();
        /// <summary>
        /// This holds one entry per portfolio name and token, with the quantity still held and its
        /// average price.
        /// </summary>
        public static List<ConsolidatedHoldings> ConsHoldings = new List<ConsolidatedHoldings>();
        /// <summary>
        /// This holds one record per lot slice matched to a sale, and RebuildTables clears and
        /// refills it.
        /// </summary>
        public static List<ProfitAndLoss> PandLs = new List<ProfitAndLoss>();

        /// <summary>
        /// Holds distinct portfolio names collected while loading. Contains checks prevent
        /// duplicates, and nothing in this class removes or clears entries.
        /// </summary>
        public static List<string> tport = new List<string>();

        private static string _filelocation;
        public static string _portnam;
        public static bool _portclr;
        private static double selectPFbuyval,selectPFmarval,selectPFgl,selectPFglper,selectPFtodayg;
        private static double totbuyvalofCH,totmarvalofCH,totglofCH,totglperofCH,tottodaygofCH;
        private static double totbuyvalofHT,totmatvalofHT,totglofHT,totglperofHT;
        private static double totbuyvalofPL,totsellvalofPL,totplofPL,totplperofPL;
        private static DateTime _fromdate = new DateTime();
        public static Dictionary<string,double> totCHV = new Dictionary<string,double>();

        /// <summary>
        /// Runs once before first use. It drops the last segment of UserPath and puts
        /// PortfolioProject in its place, so a user path ending in \User1 becomes \PortfolioProject
        /// in the same parent folder. The folder is created when missing. UserPath must contain a
        /// backslash for the Substring call to succeed.
        /// </summary>
        static PortfolioManagement()
        {
            path = path.Substring(0, path.LastIndexOf(@"\"));
            path += @"\PortfolioProject";

            if (!Directory.Exists(path))
            {
                DirectoryInfo di = Directory.CreateDirectory(path);
            }
         
        }

        /// <summary>
        /// These selected-portfolio totals are only stored; nothing in this class assigns them, so
        /// they hold whatever a caller last set, or zero until then.
        /// </summary>
        public static double selectPFBuyValue
        {
            get
            {
                return selectPFbuyval;
            }
            set
            {
                selectPFbuyval = value;
            }
        }

        public static double selectPFMarketValue
        {
            get
            {
                return selectPFmarval;
            }
            set
            {
                selectPFmarval = value;
            }
        }

        public static double selectPFGainLoss
        {
            get
            {
                return selectPFgl;
            }
            set
            {
                selectPFgl = value;
            }
        }

        public static double selectPFGainLossPC
        {
            get
            {
                return selectPFglper;
            }
            set
            {
                selectPFglper = value;
            }
        }

        public static double selectPFTodayGain
        {
            get
            {
                return selectPFtodayg;
            }
            set
            {
                selectPFtodayg = value;
            }
        }

        /// <summary>
        /// Adds each consolidated holding's share of selectPFMarketValue when its portfolio name is
        /// in tport, and the break stops one holding from being counted twice. Example: holdings
        /// worth 300 and 200 against a value of 1000 give 30 + 20 = 50. A stored value of zero
        /// makes the double division yield infinity or NaN instead of throwing.
        /// </summary>
        public static double selectPFPCHolding
        {
            get
            {
                double totval = selectPFMarketValue;
                double result = 0.0;

                for (int i = 0; i < ConsHoldings.Count; i++)
                {
                    for (int j = 0; j < tport.Count; j++)
                    {
                        if (tport[j] == ConsHoldings[i].Portfolio.Name)
                        {
                            result += ((ConsHoldings[i].MarketValue / totval) * 100.0);
                            break;
                        }
                    }
                }

                return result;
            }                                              
        }

        /// <summary>
        /// These grand totals over consolidated holdings are likewise only stored here and set by
        /// callers.
        /// </summary>
        public static double totalBuyValueofCH
        {
            get
            {
                return totbuyvalofCH;
            }
            set
            {
                totbuyvalofCH = value;
            }
        }

        public static double totalMarketValueofCH
        {
            get
            {
                return totmarvalofCH;
            }
            set
            {
                totmarvalofCH = value;
            }
        }

        public static double totalGainLossofCH
        {
            get
            {
                return totglofCH;
            }
            set
            {
                totglofCH = value;
            }
        }

        public static double totalGainLossPCofCH
        {
            get
            {
                return totglperofCH;
            }
            set
            {
                totglperofCH = value;
            }
        }

        public static double totalTodaysGainofCH
        {
            get
            {
                return tottodaygofCH;
            }
            set
            {
                tottodaygofCH = value;
            }
        }

        /// <summary>
        /// Sums every holding's percentage of totalMarketValueofCH. If the stored total equals the
        /// sum of the holdings' market values the result is 100, otherwise it shows the mismatch.
        /// </summary>
        public static double totalPCHoldingofCH
        {
            get
            {
                double totval = totalMarketValueofCH;
                double result = 0.0;

                foreach (ConsolidatedHoldings con in ConsHoldings)
                {
                    result += ((con.MarketValue / totval) * 100);
                }

                return result;
            }
        }

        /// <summary>
        /// The stored totals with the HT and PL suffixes are plain values set by callers; no method
        /// here computes them.
        /// </summary>
        public static double totalBuyValueofHT
        {
            get
            {
                return totbuyvalofHT;
            }
            set
            {
                totbuyvalofHT = value;
            }
        }

        public static double totalMarketValueofHT
        {
            get
            {
                return totmatvalofHT;
            }
            set
            {
                totmatvalofHT = value;
            }
        }

        public static double totalGainLossofHT
        {
            get
            {
                return totglofHT;
            }
            set
            {
                totglofHT = value;
            }
        }

        public static double totalGainLossPCofHT
        {
            get
            {
                return totglperofHT;
            }
            set
            {
                totglperofHT = value;
            }
        }

        public static double totalBuyValueofPL
        {
            get
            {
                return totbuyvalofPL;
            }
            set
            {
                totbuyvalofPL = value;
            }
        }

        public static double totalSellValueofPL
        {
            get
            {
                return totsellvalofPL;
            }
            set
            {
                totsellvalofPL = value;
            }
        }

        public static double totalProfitLossofPL
        {
            get
            {
                return totplofPL;
            }
            set
            {
                totplofPL = value;
            }
        }

        public static double totalProfitLossPCofPL
        {
            get
            {
                return totplperofPL;
            }
            set
            {
                totplperofPL = value;
            }
        }

        /// <summary>
        /// Any exception is logged and swallowed, so a failure part-way keeps whatever was loaded
        /// before it.
        /// </summary>
        public static void LoadPortfolios()
        {
            try
            {
                // OpenOrCreate makes an empty file on first run. An empty file ends the load
                // before the portfolio file is read, leaving every list as it was.
                FileStream Tfile = new FileStream(path + @"\ProjPortTrans.ppt", FileMode.OpenOrCreate);

                if (Tfile.Length == 0)
                {
                    Tfile.Close();
                    return;
                }

                BinaryFormatter bnFormat = new BinaryFormatter();
               
                // This replaces the whole trade list with the saved one instead of merging.
                Transactions = (List<Transaction>)bnFormat.Deserialize(Tfile);
                Tfile.Close();

                if(Transactions!=null)
                {
                    foreach (Transaction t in Transactions)
                    {
                        if (t.Portfolio != null)
                        {
                            if (!tport.Contains(t.Portfolio.Name))
                            {
                                tport.Add(t.Portfolio.Name);
                            }
                        }
                    }
                }

                // This must run before the portfolio file is read, because it clears portfolios
                // and would discard anything added earlier.
                RebuildTables();

                List<Portfolio> tPfolio = new List<Portfolio>();

                // This file holds only portfolios that no trade names (see SavePortfolios), so
                // appending them does not duplicate those rebuilt from trades. An empty file makes
                // Deserialize throw, which the catch logs.
                Tfile = new FileStream(path + @"\ProjPortPortfolios.ppt", FileMode.OpenOrCreate);
                tPfolio = (List<Portfolio>)bnFormat.Deserialize(Tfile);
                portfolios.AddRange(tPfolio);
                Tfile.Close();               

                if (portfolios != null)
                {
                    foreach (Portfolio p in portfolios)
                    {
                        if (p != null)
                        {
                            if (!tport.Contains(p.Name))
                            {
                                tport.Add(p.Name);
                            }
                        }
                    }
                }                
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e);
            }
        }

        /// <summary>
        /// Writes four files in the data folder: the binary trade list with its CSV copy, then the
        /// binary and CSV lists of portfolios without trades. FileMode.Create and append set to
        /// false overwrite earlier contents. Exceptions are logged and swallowed, so a failure can
        /// leave some files new and others old.
        /// </summary>
        public static void SavePortfolios()
        {
            try
            {
                FileStream fs = new FileStream(path + @"\ProjPortTrans.ppt", FileMode.Create);
                BinaryFormatter bnFormat = new BinaryFormatter();

                bnFormat.Serialize(fs, Transactions);
                fs.Close();

                StringBuilder strTransaction = new StringBuilder();
                // The header order must match the append order below. Trades without a portfolio
                // are still in the binary file but are left out of the CSV.
                strTransaction.Append("TName,Token,TDate,TransType,Price,Quantity,HoldingQty,GainLoss,GainLossPC,GainLossofHoldings,CommAdjPrice,CommPaid\n");
                
                foreach (Transaction t in Transactions)
                {                    
                    if (t.Portfolio != null)
                    {
                        strTransaction.Append(t.Portfolio.Name + ",");
                        strTransaction.Append(Symbols.Symbols.Name(t.Token) + ",");
                        strTransaction.Append(t.TransDate.ToString("yyyy-MM-dd") + ",");
                        strTransaction.Append(t.TransType + ",");
                        strTransaction.Append(t.Price + ",");
                        strTransaction.Append(t.Quantity + ",");
                        strTransaction.Append(t.HoldingQty + ",");
                        strTransaction.Append(t.GainLoss + ",");
                        strTransaction.Append(t.GainLossPC + ",");
                        strTransaction.Append(t.GainLossofHoldings + ",");
                        strTransaction.Append(t.CommAdjPrice + ",");
                        strTransaction.Append(t.CommPaid + "\n");
                    }
                }

                StreamWriter TsFile = new StreamWriter(path + @"\PortTrans.csv", false);

                try
                {
                    TsFile.WriteLine(strTransaction.ToString());
                }
                finally
                {
                    if (TsFile != null)
                    {
                        ((IDisposable)TsFile).Dispose();
                    }
                }

                // FileMode.Create empties this file at once, before the list to store in it is
                // built.
                fs = new FileStream(path + @"\ProjPortPortfolios.ppt", FileMode.Create);

                List<Portfolio> onlyPortfolios = new List<Portfolio>();

                // This empties the builder so the portfolio CSV can reuse it.
                strTransaction = strTransaction.Remove(0, strTransaction.Length);
                strTransaction.Append("PName,TotalDeposit,TotalWithdraw,NetAmount,IsDefault,IsVisible\n");

                // A portfolio is written only when no trade names it, because LoadPortfolios
                // rebuilds the others from the trades. Names are compared, not references.
                foreach (Portfolio p in portfolios)
                {
                    bool flag = true;

                    foreach (Transaction t in Transactions)
                    {
                        if (t.Portfolio != null)
                        {
                            if (t.Portfolio.Name == p.Name)
                            {
                                flag = false;
                                break;
                            }
                        }
                    }

                    if (flag == true)
                    {
                        onlyPortfolios.Add(p);
                        strTransaction.Append(p.Name + ",");
                        strTransaction.Append(p.TotalDeposit + ",");
                        strTransaction.Append(p.TotalWithdraw + ",");
                        strTransaction.Append(p.NetAmount + ",");
                        strTransaction.Append(p.IsDefault + ",");
                        strTransaction.Append(p.IsVisible + "\n");
                    }
                }
                                                                
                bnFormat.Serialize(fs, onlyPortfolios);
                fs.Close();

                StreamWriter TpFile = new StreamWriter(path + @"\Portfolios.csv", false);

                try
                {
                    TpFile.WriteLine(strTransaction.ToString());
                }
                finally
                {
                    if (TpFile != null)
                    {
                        ((IDisposable)TpFile).Dispose();
                    }
                }
            }            
            catch (Exception e)
            {
                AppLogs.Logs.Write(e);
            }
        }

        /// <summary>
        /// Recomputes portfolios, profit records and consolidated holdings by replaying
        /// Transactions in list order; neither Transactions nor tport is cleared. Trades without a
        /// portfolio are skipped, except that the first trade's date always seeds the earliest-date
        /// search.
        /// </summary>
        public static void RebuildTables()
        {
            DateTime tfrDate = new DateTime();

            if (Transactions.Count > 0)
            {
                tfrDate = Transactions[0].TransDate;
            }

            portfolios.Clear();
            PandLs.Clear();
            ConsHoldings.Clear();
            foreach (Transaction t in Transactions)
            {
                if (t.Portfolio != null)
                {
                    if (!portfolios.Contains(t.Portfolio))
                    {
                        portfolios.Add(t.Portfolio);
                    }

                    // A sale runs updatePandLs before updateConsHoldings so the lot quantities it
                    // reduces are current when the remaining holding is repriced. Every non-SELL
                    // trade starts with its whole quantity held.
                    if (t.TransType == TransactionType.SELL)
                    {
                        updatePandLs(t);
                    }
                    else
                    {
                        // Resetting HoldingQty undoes what an earlier replay took from this lot,
                        // so each rebuild starts a purchase at its full quantity.
                        t.HoldingQty = t.Quantity;
                    }

                    updateConsHoldings(t);                    

                    // Keeps the earliest date: trades on days 5, 2 and 9 leave day 2.
                    if (tfrDate > t.TransDate)
                    {
                        tfrDate = t.TransDate;
                    }

                    t.IsVisible = true;
                }
            }

            // PeriodFromDate stays unchanged when there are no trades.
            if (Transactions.Count > 0)
            {
                PeriodFromDate = tfrDate;
            }
        }

        /// <summary>
        /// Holds the earliest trade date from the last rebuild that had trades, or the default
        /// DateTime value until then.
        /// </summary>
        public static DateTime PeriodFromDate
        {
            get
            {
                return _fromdate;
            }
            set
            {
                _fromdate = value;
            }
        }

        public static string filelocation
        {
            get
            {

                return _filelocation;
            }
            set
            {
                _filelocation = value;
            }
        }

        /// <summary>
        /// _portnam and _portclr are also public fields, so these properties and the fields read
        /// and write the same values.
        /// </summary>
        public static string portnam
        {
            get
            {
                return _portnam;
            }
            set
            {
                _portnam = value;
            }
        }

        public static bool portclr
        {
            get
            {
                return _portclr;
            }
            set
            {
                _portclr = value;
            }
        }

        /// <summary>
        /// Matches a sale first-in-first-out, walking Transactions from the start and skipping
        /// entries with no portfolio, another portfolio name or token, or nothing held. It adds one
        /// ProfitAndLoss record per lot it draws from. The index never moves back, so each lot is
        /// drawn at most once per sale, and if lots run out the rest of the sale is left unmatched.
        /// The sale must have a portfolio; RebuildTables passes only such sales.
        /// </summary>
        public static void updatePandLs(Transaction sellTrans)
        {
            uint sellQty = sellTrans.Quantity;

            int index = 0;

            while (sellQty > 0)
            {
                while (index < Transactions.Count &&
                    (Transactions[index].Portfolio == null || Transactions[index].Portfolio.Name != sellTrans.Portfolio.Name ||
                    Transactions[index].Token != sellTrans.Token || Transactions[index].HoldingQty <= 0)
                    )
                {
                    index++;
                }

                if (index >= Transactions.Count)
                {
                    break;
                }

                // Example: lots of 10 and 5 and a sale of 12 give a record for 10 from the first
                // lot, which is left at 0, and one for 2 from the second, which is left at 3.
                if (Transactions[index].HoldingQty >= sellQty)
                {
                    PandLs.Add(new ProfitAndLoss(Transactions[index], sellTrans, sellQty));
                    Transactions[index].HoldingQty -= sellQty;
                    sellQty = 0;
                }
                else
                {
                    PandLs.Add(new ProfitAndLoss(Transactions[index], sellTrans, Transactions[index].HoldingQty));
                    sellQty -= Transactions[index].HoldingQty;
                    Transactions[index].HoldingQty = 0;
                }
            }
        }

        /// <summary>
        /// Folds one trade into the entry for its portfolio name and token. A BUY recomputes the
        /// weighted average price. Any other type is handled as a sale and reprices the remainder
        /// from lots still held, relying on updatePandLs having already reduced them. With no
        /// matching entry, a new one starts from this trade's token, quantity, price and portfolio.
        /// </summary>
        public static void updateConsHoldings(Transaction newT)
        {
            uint sum = newT.Quantity;

            for (int i = 0; i < ConsHoldings.Count; i++)
            {
                if (ConsHoldings[i].Portfolio.Name == newT.Portfolio.Name)
                {
                    if (ConsHoldings[i].Token == newT.Token)
                    {
                        if (newT.TransType == TransactionType.BUY)
                        {
                            ConsolidatedHoldings tC = ConsHoldings[i];

                            // Example: 10 held at 100 plus a buy of 5 at 130 gives (1000 + 650) /
                            // 15 = 110 for 15 units.
                            tC.Price = ((tC.Price * tC.Qty) + (newT.Price * newT.Quantity)) / (newT.Quantity + ConsHoldings[i].Qty);

                            tC.Qty += newT.Quantity;
                            // Storing the copy back at index i keeps the change in the list
                            // whether ConsolidatedHoldings is a class or a struct.
                            ConsHoldings[i] = tC;
                           
                        }
                        else
                        {
                            ConsolidatedHoldings tempConsHolding = ConsHoldings[i];
                            // remQty is the quantity left after the sale; this unsigned
                            // subtraction assumes the sale does not exceed the held quantity.
                            uint remQty = tempConsHolding.Qty - newT.Quantity;
                            double diffprice = 0.0;

                            int j = 0;

                            // Adds quantity times purchase price over held lots, oldest first,
                            // until remQty is covered, so the new price is the average cost of
                            // what remains. Example: after a sale of 12 from lots of 10 at 100 and
                            // 5 at 130, the lots hold 0 and 3, so diffprice is 3 × 130 = 390 and
                            // the price becomes 130.
                            while (remQty > 0)
                            {
                                if (tempConsHolding.Portfolio.Name == Transactions[j].Portfolio.Name &&
                                    Transactions[j].Token == newT.Token && Transactions[j].HoldingQty != 0)
                                {
                                  
                                    if (remQty >= Transactions[j].HoldingQty)
                                    {
                                         remQty -= Transactions[j].HoldingQty;
                                         diffprice += Transactions[j].HoldingQty * Transactions[j].Price;
                                    }
                                    else
                                    {
                                        diffprice += remQty * Transactions[j].Price;
                                        remQty = 0;
                                    }
                                    
                                }

                                // This stops after the last trade even if remQty is still
                                // uncovered.
                                if (j >= Transactions.Count - 1)
                                {
                                    break;
                                }
                                
                                j++;
                            }

                            tempConsHolding.Qty -= newT.Quantity;

                            // When the quantity reaches 0 this is 0 / 0, giving NaN, but that
                            // entry is removed just below.
                            tempConsHolding.Price = diffprice / tempConsHolding.Qty;

                            if (tempConsHolding.Qty != 0)
                            {
                                ConsHoldings[i] = tempConsHolding;
                            }
                            else
                            {
                                ConsHoldings.RemoveAt(i);
                            }
                        }
                        // Only the first matching entry is changed, and returning here skips
                        // creating a new entry.
                        return;
                    }
                }
            }

            ConsolidatedHoldings tempCon = new ConsolidatedHoldings();

            tempCon.Token = newT.Token;
            tempCon.Qty = newT.Quantity;
            tempCon.Price = newT.Price;
            tempCon.Portfolio = newT.Portfolio;

            ConsHoldings.Add(tempCon);
        }

        /// <summary>
        /// Sums CommPaid over trades whose portfolio name matches, so an unknown name or no trades
        /// gives 0.
        /// </summary>
        public static double getTotalCommPaid(string pName)
        {
            double tot = 0.0;

            foreach (Transaction t in Transactions)
            {
                if (t.Portfolio != null)
                {
                    if (t.Portfolio.Name == pName)
                    {
                        tot += t.CommPaid;
                    }
                }
            }

            return tot;
        }

        /// <summary>
        /// Exposes the shared totCHV dictionary. The setter replaces the instance, so references
        /// taken earlier keep the old one.
        /// </summary>
        public static Dictionary<string, double> getTotalCHV
        {
            get
            {
                return totCHV;
            }
            set
            {
                totCHV = value;
            }
        }

        /// <summary>
        /// Gives the gross purchase value, using Price rather than CommAdjPrice: BUY trades of 10
        /// at 100 and 5 at 130 give 1650.
        /// </summary>
        public static double getTotalBuyValue(string pName)
        {
            double tot = 0.0;

            foreach (Transaction t in Transactions)
            {
                if (t.Portfolio != null)
                {
                    if (t.Portfolio.Name == pName)
                    {
                        if (t.TransType == TransactionType.BUY)
                        {
                            tot += (t.Price * t.Quantity);
                        }
                    }
                }
            }

            return tot;
        }

        /// <summary>
        /// The same sum, taken over SELL trades.
        /// </summary>
        public static double getTotalSellValue(string pName)
        {
            double tot = 0.0;

            foreach (Transaction t in Transactions)
            {
                if (t.Portfolio != null)
                {
                    if (t.Portfolio.Name == pName)
                    {
                        if (t.TransType == TransactionType.SELL)
                        {
                            tot += (t.Price * t.Quantity);
                        }
                    }
                }
            }

            return tot;
        }

        /// <summary>
        /// Builds a label from symbol lookups. Tokens of 0 or below give an empty string, and a
        /// null lookup becomes empty text. Example: name AB, series XY and market M1 give "AB-XY
        /// (M1", with no closing parenthesis added.
        /// </summary>
        public static string FrameScripToken(int tok)
        {
            if (tok <= 0)
            {
                return "";
            }

            string s;
            string m = Symbols.Symbols.MarketName(tok) ?? "";
            string name = Symbols.Symbols.Name(tok) ?? "";
            string series = Symbols.Symbols.Series(tok) ?? "";

            string x = name + "-" + series + " (" + m;

            s = x;

            return s;
        }
    }
}
