/*
 * Keeps a list of positions into a transaction list, in display order, and can rebuild it by
 * sorting on one column. Sort turns each transaction into a text key for the given field id, pairs
 * the key with the transaction's position, sorts those pairs with Compare, and keeps only the
 * positions. Compare reads the direction and numeric flag that Sort stores in fields just before
 * sorting, so it depends on that call having set them. Add, Remove and the Index accessors then
 * edit or read the stored positions, and Index(r) maps a display row to a list position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core;
namespace Controls
{
    internal sealed class TransactionVector
    {
        /// <summary>
        /// Each entry is a position in the list last passed to Sort, held in display order.
        /// </summary>
        private List<int> index = new List<int>(500);
        private Sorter st = new Sorter();
        /// <summary>
        /// IsNumber and SortOrder are written by Sort and read by Compare. A negative SortOrder
        /// gives ascending order and a positive one descending.
        /// </summary>
        private bool IsNumber = false;
        private int SortOrder =-1;
        public TransactionVector()
        {
        }

        /// <summary>
        /// NSort compares keys as numbers and ASort compares them as text. Both replace the whole
        /// index.
        /// </summary>
        public void  NSort(List<Transaction> tT, string fieldId, int sortOrder)
        {
            Sort(tT, fieldId, sortOrder, true);
        }

        public void ASort(List<Transaction> tT, string fieldId, int sortOrder)
        {
            Sort(tT, fieldId, sortOrder, false);
        }

        private void Sort(List<Transaction> tT, string fieldId,int sortOrder, bool isNum)
        {
            SortOrder = sortOrder;
            IsNumber = isNum;
            // Each key is paired with its position iCtr so that the sorted pairs can be turned
            // back into positions.
            List<PItems> values = new List<PItems>(500);
            for (int iCtr = 0; iCtr < tT.Count; iCtr++)
            {
                string val = "";
                // A field id with no matching case leaves val empty for that row, so every row
                // gets the same key.
                switch (fieldId)
                {
                    case "14827":    // Transaction Date             
                        val = tT[iCtr].TransDate.ToString("dd/MM/yy");
                        break;
                    case "14876":    // Fill Date    
                        val = tT[iCtr].TransDate.ToString("dd/MM/yy");
                        break;
                    case "6023":    // Description                  
                        val = Symbols.Symbols.Name(tT[iCtr].Token);
                        break;
                    case "6048":    // Symbol                  
                        val = Symbols.Symbols.Series(tT[iCtr].Token);
                        break;
                    case "6061":    // Name                  
                        val = Symbols.Symbols.MarketName(tT[iCtr].Token);
                        break;
                    case "14846":    // Action                              
                        val = Strings.Strings.Get(tT[iCtr].TransType.ToString());
                        break;
                    case "15984":    // Price of Order                                    
                        val = tT[iCtr].Price.ToString("USD");
                        break;
                    case "15622":    // Fill Price 
                        val = tT[iCtr].Price.ToString("USD");
                        break;
                    case "15639":    // Current Price                 
                        val = Data.Symbol.Value(tT[iCtr].Token, "2");
                        break;
                     case "15662":    // Quantity  
                        val = tT[iCtr].Quantity.ToString();
                        break;
                     case "16003":    // Commissions Paid                                  
                        val = tT[iCtr].CommPaid.ToString("USD");
                        break;
                    case "16024":    // Commission Adjusted Price                    
                        val = tT[iCtr].CommAdjPrice.ToString("USD");
                        break;
                    case "1592":    // Approx Value       
                        val = String.Format("{0:C}", (tT[iCtr].Price * tT[iCtr].Quantity));
                        break;
                    case "15669":    // Market Value Holdings                                     
                        val = String.Format("{0:C}", (tT[iCtr].Price * tT[iCtr].HoldingQty));
                        break;
                    case "6004":    // Portfolio                    
                        val = tT[iCtr].Portfolio.Name;
                        break;
                    case "14865":    // Note                                     
                        val = tT[iCtr].Note;
                        break;
                    case "15682":    // Market Value Total                                  
                        val = tT[iCtr].MarketValueofHoldings.ToString("USD");
                        break;
                    case "15701":    // Gain/Loss Holding                               
                        string val1 = Data.Symbol.Value(tT[iCtr].Token, "2");
                        if (val1 == "1746")
                        {
                            val = "5506"; 
                        }
                        else
                        {
                            val = tT[iCtr].GainLossofHoldings.ToString("USD");
                        }
                        break;
                    case "15718":    // Gain/Loss Current %                                       
                        string val2 = Data.Symbol.Value(tT[iCtr].Token, "2");
                        if (val2 == "1746")
                        {
                            val = "5506";
                        }
                        else
                        {
                            val = tT[iCtr].GainLossPC.ToString("USD");
                        }
                        break;
                    case "15750":    // Age of Investment                                      
                        TimeSpan ctrTimeSpan = LoginManager.CurrentDate - tT[iCtr].TransDate;
                        // Adding one counts the transaction's own day, so a transaction dated on
                        // the current date gets an age of 1.
                        Int32 ctrDay = ctrTimeSpan.Days + 1;
                        val = ctrDay.ToString();
                        break;
                    case "15743":    // Annualised Return %            
                        double returnVal = tT[iCtr].GainLossPC;
                        if (returnVal.ToString() == "5486")
                        {
                            val = "5506";
                            break;
                        }
                        TimeSpan ctrTimeSpan1 = LoginManager.CurrentDate - tT[iCtr].TransDate;
                        double yearPC = 0;
                        double year = 0;
                        // The day count goes through a string and TryParse only to become a
                        // double. For example, with GainLossPC 10 and 72 days elapsed, year is 73
                        // and yearPC is 10 * 365 / 73 = 50.
                        bool isYear = Double.TryParse((ctrTimeSpan1.Days + 1).ToString(), out year);
                        // When the current date is at least one day before the transaction date,
                        // year is zero or less. That case exits here, before the division.
                        if (year <= 0)
                        {
                            val = "5506";
                            break;
                        }
                        yearPC = (returnVal * 365) / year;
                        val = yearPC.ToString("USD");
                        break;
                }
                // A row is added even when its case left val empty, so the index always gets one
                // entry per transaction.
                values.Add(new PItems(iCtr, val));
            }
            st.InsertionSort<PItems>(values, Compare);
            // After sorting, only the positions are kept, in their new order, and the keys are
            // dropped.
            index = values.ConvertAll(w => w.Index);
        }
       
        
        /// <summary>
        /// In numeric mode, both values are multiplied by SortOrder and then compared in reverse.
        /// For example, with SortOrder -1, x "2" and y "5" become -2 and -5, and (-5).CompareTo(-2)
        /// is negative, so x comes first and the order is ascending. With SortOrder 0, every
        /// numeric pair compares as equal.
        /// </summary>
        private int Compare(PItems x, PItems y)
        {
            if (IsNumber)
            {
                double a;
                // A key that does not parse, such as an empty string or a formatted date, is
                // compared as 0 because TryParse sets its output to 0 on failure.
                bool isA = Double.TryParse(x.Val, out a);
                double b;
                bool isB = Double.TryParse(y.Val, out b);
                a *= SortOrder;
                b *= SortOrder;
                return b.CompareTo(a);
            }
            // In text mode, a negative SortOrder compares x with y for ascending order, and any
            // other value reverses the comparison.
            if (SortOrder < 0)
            {
                return x.Val.CompareTo(y.Val);
            }
            return y.Val.CompareTo(x.Val);
        }

        /// <summary>
        /// Duplicates are ignored, and a new position is appended at the end rather than placed in
        /// sort order.
        /// </summary>
        public  void Add(int idx)
        {
            if (!index.Contains(idx))
            {
                index.Add(idx);
            }
        }

        public void Remove(int idx)
        {
            if (index.Contains(idx))
            {
                bool isSuccess = index.Remove(idx);
            }
        }
        
        /// <summary>
        /// A negative r, or an empty index, gives 0. Otherwise r must be below Count, or the list
        /// indexer throws.
        /// </summary>
        public int Index(int r)
        {
            if (r > -1)
            {
                if (index.Count > 0)
                {
                    return index[r];
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so a caller's edits change this index. An
        /// empty index gives null instead of an empty list.
        /// </summary>
        public List<int> Index()
        {
            if (index.Count > 0)
            {
                return index;
            }
            return null;
        }

        public int IndexCount()
        {
            return index.Count;
        }

        public int Count
        {
            get
            {
                return index.Count;
            }
        }

        public void ClearIndex()
        {
             index.Clear();
        }
    }
}
