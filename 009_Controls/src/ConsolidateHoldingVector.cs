/*
 * Keeps a reordering of a list of consolidated holdings as a list of row positions, so the
 * holdings list itself is never moved. A sort builds a text key for each holding from the chosen
 * column, then orders the keys through Sorter with Compare. It stores the original positions in
 * their new order, and Index then maps a display row to a holdings row. Add and Remove edit that
 * position list directly, and the next sort replaces it entirely.
 */
using System;
using System.Collections.Generic;

using Core;
using C = Core.Constants;

using System.Windows.Forms;

namespace Controls
{
    public class ConsolidateHoldingVector
    {
        public ConsolidateHoldingVector()
        {

        }

        /// <summary>
        /// Original holdings positions in display order; it stays empty until a sort or Add fills
        /// it.
        /// </summary>
        private List<int> index = new List<int>(500);
        Sorter st = new Sorter();
        /// <summary>
        /// Shared with Compare: Sort stores the direction and the key kind here before sorting, so
        /// Compare gives the intended order only while a Sort call runs. A negative order sorts
        /// ascending and a positive one descending.
        /// </summary>
        int SortOrder = -1;
        bool IsNumber = false;

        /// <summary>
        /// Sorts by the column's value read as a number.
        /// </summary>
        public void NSort(List<ConsolidatedHoldings> ch, string fieldId, int sortOrder)
        {
            Sort(ch, fieldId, sortOrder, true);
        }

        /// <summary>
        /// Sorts by the column's text, compared as strings.
        /// </summary>
        public void ASort(List<ConsolidatedHoldings> ch, string fieldId, int sortOrder)
        {
            Sort(ch, fieldId, sortOrder, false);

        }

        /// <summary>
        /// Each holding becomes a PItems that pairs its position i with a key string. A column id
        /// not listed here leaves the key empty, so all rows tie. Numeric columns are formatted to
        /// text here and parsed back in Compare.
        /// </summary>
        private void Sort(List<ConsolidatedHoldings> ch, string fieldId, int sortOrder, bool isNum)
        {
            SortOrder = sortOrder;
            IsNumber = isNum;

            List<PItems> pl = new List<PItems>(500);

            for (int i = 0; i < ch.Count; i++)
            {
                string s = "";

                switch (fieldId)
                {
                    case C.PORTF_NAME:
                        s = ch[i].Portfolio.Name;
                        break;

                    case C.SCRIP_NAME:
                        s = Symbols.Symbols.Name(ch[i].Token);
                        break;

                    case C.SERIES:
                        s = Symbols.Symbols.Series(ch[i].Token);
                        break;

                    case C.EXCHANGE:
                        s = Symbols.Symbols.MarketName(ch[i].Token);
                        break;

                    case C.PRICE:
                        s = ch[i].Price.ToString(C.F2);
                        break;

                    case C.STATE:
                        s = Data.Symbol.Value(ch[i].Token, C.STATE);
                        break;

                    case C.QUANTITY:
                        s = ch[i].Qty.ToString();
                        break;

                    case C.BOOK_VALUE:
                        s = string.Format(C.NUM, ch[i].BuyValue);
                        break;

                    case C.MKT_VALUE:
                        s = string.Format(C.NUM, ch[i].MarketValue);
                        break;

                    case C.GAIN_LOSS:
                        {
                            string state = Data.Symbol.Value(ch[i].Token, C.STATE);
                            double val = 0;
                            // Holdings whose symbol state equals C.CLOSED report a gain of 0
                            // rather than their stored value; the percentage column below does the
                            // same.
                            if (state == C.CLOSED)
                            {
                                val = 0;
                            }
                            else
                            {
                                val = ch[i].GainLoss;
                            }
                            s = val.ToString(C.F2);
                        }
                        break;

                    case C.GAIN_LOSS_PC:
                        {
                            string state = Data.Symbol.Value(ch[i].Token, C.STATE);
                            double val = 0;
                            if (state == C.CLOSED)
                            {
                                val = 0;
                            }
                            else
                            {
                                val = ch[i].GainLossPC;
                            }
                            s = val.ToString(C.F2);
                        }
                        break;

                    case C.TODAYS_GAIN:
                        {
                            double val = ch[i].TodaysGain;
                            s = val.ToString(C.F2);
                        }
                        break;

                    case C.CREDIT_IN_PER:
                        {
                            string state = Data.Symbol.Value(ch[i].Token, C.STATE);
                            if (state == C.CLOSED)
                            {
                                s = C.NA;
                            }
                            else
                            {
                                // Share of the total book value, in percent: a buy value of 250
                                // against a total of 1000 gives 25.00.
                                double val = ((ch[i].BuyValue) / PortfolioManagement.totalBuyValueofCH * 100);
                                s = val.ToString(C.F2);
                            }
                        }
                        break;

                    default:
                        break;
                }

                pl.Add(new PItems(i, s));
            }

            st.InsertionSort<PItems>(pl, Compare);

            // The sorted items still carry their original positions, so projecting them gives
            // display row to holdings row. This replaces any earlier Add or Remove.
            index = pl.ConvertAll<int>(delegate(PItems w)    
                    {  
                        return w.Index;
                    });
        }

        /// <summary>
        /// In numeric mode a key that fails to parse counts as 0. Both values are multiplied by
        /// SortOrder and compared in reverse. With SortOrder -1, keys 3 and 5 become -3 and -5, and
        /// (-5).CompareTo(-3) is positive, so 3 comes first (ascending); with +1 the order flips. A
        /// SortOrder of 0 makes every numeric key equal.
        /// </summary>
        int Compare(PItems x, PItems y)
        {
            if (IsNumber)
            {
                double dx;
                bool b = double.TryParse(x.Val, out dx);

                double dy;
                b = double.TryParse(y.Val, out dy);

                dx *= SortOrder;
                dy *= SortOrder;

                return dy.CompareTo(dx);
            }
            else
            {
                if (SortOrder < 0)
                {
                    return x.Val.CompareTo(y.Val);
                }
                else
                {
                    return y.Val.CompareTo(x.Val);
                }
            }
        }

        /// <summary>
        /// Appends a position only if it is absent, so Add never creates duplicates.
        /// </summary>
        public void Add(int idx)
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
                bool b = index.Remove(idx);
            }
        }
        /// <summary>
        /// Returns 0 for a negative row or an empty list, which looks the same as a real row 0; r
        /// must stay below Count.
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
        /// Hands back the live list itself, so changes made by callers alter the order; an empty
        /// list comes back as null.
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
