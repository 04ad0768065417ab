/*
 * SnapQuoteIDX is a user control showing a headerless two-column table for one index, chosen by
 * its position. Column 0 holds labels from Functions and column 1 holds values. Index and
 * Functions are parallel by row: in the first seven rows Index holds a field key read straight
 * through Data.Index.Value. In the remaining rows that key is empty, and the value is either
 * computed from two parsed Data.Index fields or fetched from ExData.LiveScannerData by the index's
 * upper-cased name. An EventManager event triggers repaints, marshalled onto the UI thread.
 * ProfitORLossVector sorts ProfitAndLoss entries by one field and keeps the resulting row order as
 * a list of original positions; PItems pairs each position with its sort key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Core;
using Core.Res;
using Core.Table;
using Data;
using ExData;
using Symbols;
using System.Reflection;


namespace Controls
{
    public class SnapQuoteIDX:UserControl
    {
        public int mid,SecurityId;
        TableManager tm;
        public Table table;
        private string idx;
        public int position;
        /// <summary>
        /// Fifteen entries, seven keys then eight empty strings, matching the fifteen Functions;
        /// row r reads Index[r], and an empty entry sends the row to the computed branch in
        /// tbl_PaintCell.
        /// </summary>
        private string[] Index= {ViewProvider.QuoteMenuItem(9190), ViewProvider.QuoteMenuItem(9234), ViewProvider.QuoteMenuItem(9262), ViewProvider.QuoteMenuItem(29880), ViewProvider.QuoteMenuItem(29677), ViewProvider.QuoteMenuItem(29698),ViewProvider.QuoteMenuItem(29917),
          "","","","","","","",""};
        /// <summary>
        /// Gives each row's label, passed through Strings.Strings.Get. For rows with an empty Index
        /// entry it also picks the computation, and its length sets RowCount.
        /// </summary>
        private string[] Functions = {ViewProvider.QuoteMenuItem(9190), ViewProvider.QuoteMenuItem(9234), ViewProvider.QuoteMenuItem(9262), 
            ViewProvider.QuoteMenuItem(29880),ViewProvider.QuoteMenuItem(29677), ViewProvider.QuoteMenuItem(29698),ViewProvider.QuoteMenuItem(29917),
            ViewProvider.QuoteMenuItem(29745),ViewProvider.QuoteMenuItem(29769),ViewProvider.QuoteMenuItem(29784),ViewProvider.QuoteMenuItem(29807),
            ViewProvider.QuoteMenuItem(29717), ViewProvider.QuoteMenuItem(29728),ViewProvider.QuoteMenuItem(29828),ViewProvider.QuoteMenuItem(29851)};
        /// <summary>
        /// tbl_PaintCell skips one special ID and parses every other e.ID with int.Parse; the value
        /// 0 selects the label column.
        /// </summary>
        private TableColumn[] col = new TableColumn[] 
         {
             new TableColumn(ViewProvider.QuoteMenuItem(594),160,0,true,false),
             new TableColumn(ViewProvider.QuoteMenuItem(666),70,1,true,false)
         };

        /// <summary>
        /// The name read for position t is upper-cased before use as the LiveScannerData key, so
        /// every lookup in tbl_PaintCell uses that form.
        /// </summary>
        public SnapQuoteIDX(int t)
        {
            position = t;
                    
            idx = Data.Index.Value(t, ViewProvider.QuoteMenuItem(20467));
            idx = idx.ToUpper();
            Get52HighLowValue(idx);
            Init();

        }
        private void Init()
        {
            tm = TableManagers.Get();
            table = new Table(tm, col);
            table.ShowGrid = false;
            table.HeaderVisible = false;
            table.AllowColumnResize = false;
            
            table.ItemsFont = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 9.5F, System.Drawing.FontStyle.Bold);
            
            table.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
            table.RowCount = Functions.Length;
            Controls.Add(table.Grid);
            Dock = DockStyle.Fill;
            // The same event name and handler are passed to EventManager.Remove in
            // OnHandleDestroyed; keep both places in step.
            EventManager.Add(ViewProvider.QuoteMenuItem(29647), new EventManager.CommandEventHandler(UpdateIndex));

       }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(ViewProvider.QuoteMenuItem(29647), new EventManager.CommandEventHandler(UpdateIndex));
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// May be called off the UI thread; Invoke runs the repaint request on the UI thread and
        /// waits for it before returning.
        /// </summary>
        private void UpdateIndex(Object obj)
        {
            if (InvokeRequired)
            {

                object ret = Invoke(new MethodInvoker(() =>
                {
                     table.InvalidateTable();
                }));

                return;
            }
            table.InvalidateTable();
        }

        /// <summary>
        /// Expects at least eight characters laid out year(4) month(2) day(2) and rebuilds them day
        /// first: "abcdefgh" becomes "gh", separator, "ef", separator, "abcd", where the separator
        /// is QuoteMenuItem(2261). Empty, short or one special input returns that separator string
        /// alone.
        /// </summary>
        string GetDateFormat(string date)
        {
            if (date == "" || date.Length < 8 || date == ViewProvider.QuoteMenuItem(29670))
            {
                return ViewProvider.QuoteMenuItem(2261);
            }
            string year = date.Substring(0, 4);
            string month = date.Substring(4, 2);
            string day = date.Substring(6, 2);
            string formDat = day + ViewProvider.QuoteMenuItem(2261) + month + ViewProvider.QuoteMenuItem(2261) + year;
            return formDat;
        }

         void tbl_PaintCell(PaintCellArgs e)
        {
            // Cells are never painted as selected, so clicking does not highlight a row.
            e.Selected = false;
            if (e.ID == ViewProvider.QuoteMenuItem(18367))
            {
                return;

            }
            if (int.Parse(e.ID) == 0)
            {
                e.CellValue =Strings.Strings.Get( Functions[e.Row]);
                return;
            }
            else
            {
                string val = Index[e.Row];
                if (val.Length > 0)
                {
                        string f = Data.Index.Value(position, val);
                        double d;
                        bool flag = double.TryParse(f, out d);
                        // For these two keys the text color depends on whether the value starts
                        // with QuoteMenuItem(2261); the second key also gets the
                        // QuoteMenuItem(1649) suffix.
                        if (val == ViewProvider.QuoteMenuItem(9234) || val == ViewProvider.QuoteMenuItem(9262))
                        {
                            if (f.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                            {
                                e.TextColor = TableDefaults.ChangeDownColor;
                            }
                            else
                            {
                                e.TextColor = TableDefaults.ChangeUpColor;
                            }
                        }
                        if (val == ViewProvider.QuoteMenuItem(9262))
                        {
                            f = f + ViewProvider.QuoteMenuItem(1649);
                        }
                        e.CellValue = f;
                       

                }
                else
                {
                    string fun = Functions[e.Row];
                    float LTP;
                    // A failed parse leaves the value at 0, and a zero in either value shows
                    // QuoteMenuItem(2305) instead of a result; the cp check also keeps the percent
                    // division from dividing by zero.
                    bool f = float.TryParse(Data.Index.Value(position, ViewProvider.QuoteMenuItem(29677)), out LTP);
                    float cp;
                    bool p = float.TryParse(Data.Index.Value(position, ViewProvider.QuoteMenuItem(29698)), out cp);

                    if (fun.Equals(ViewProvider.QuoteMenuItem(29717)))
                    {
                        if (LTP != 0 && cp != 0)
                        {
                            float pointChange = LTP - cp;
                            e.CellValue = pointChange.ToString(ViewProvider.QuoteMenuItem(2256));
                        }
                        else
                        {
                            e.CellValue = ViewProvider.QuoteMenuItem(2305);
                        }

                    }
                    else if (fun.Equals(ViewProvider.QuoteMenuItem(29728)))
                    {
                        if (LTP != 0 && cp != 0)
                        {
                            // Example: LTP 105 and cp 100 give a point change of 5 and a percent
                            // change of (5 / 100) * 100 = 5.
                            float percentChange = (((LTP - cp) / cp) * 100);
                            e.CellValue = percentChange.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
                        }
                        else
                        {
                            e.CellValue = ViewProvider.QuoteMenuItem(2305);
                        }
                    }
                    else if (fun.Equals(ViewProvider.QuoteMenuItem(29745)))
                    {//52 week high
                        // When the high equals QuoteMenuItem(2261), the placeholder
                        // QuoteMenuItem(2305) is shown; otherwise the value, the
                        // QuoteMenuItem(29762) joiner and the formatted date.
                        string h = ExData.LiveScannerData.GetW52High(idx);
                        if (h == ViewProvider.QuoteMenuItem(2261))
                        {
                            e.CellValue = ViewProvider.QuoteMenuItem(2305);
                        }
                        else
                        {
                            e.CellValue = h + ViewProvider.QuoteMenuItem(29762) + GetDateFormat(ExData.LiveScannerData.GetW52HighDate(idx));
                        }
                    }
                    else if (fun.Equals(ViewProvider.QuoteMenuItem(29769)))
                    {//52 week low
                        string h = ExData.LiveScannerData.GetW52Low(idx);
                        if (h == ViewProvider.QuoteMenuItem(2261))
                        {
                            // For the low, a value equal to QuoteMenuItem(2261) is shown as it is.
                            e.CellValue = h;
                        }
                        else
                        {
                            e.CellValue = h + ViewProvider.QuoteMenuItem(29762) + GetDateFormat(ExData.LiveScannerData.GetW52LowDate(idx));
                        }

                    }
                    else if (fun.Equals(ViewProvider.QuoteMenuItem(29784)))
                    {//All time High
                        // All-time values have no placeholder check; a short or empty date still
                        // goes through GetDateFormat, which returns the separator string.
                        e.CellValue = ExData.LiveScannerData.GetAllTimeHigh(idx) + ViewProvider.QuoteMenuItem(29762) + GetDateFormat(ExData.LiveScannerData.GetAllTimeHighDate(idx));
                    }
                    else if (fun.Equals(ViewProvider.QuoteMenuItem(29807)))
                    {//All time Low
                        e.CellValue = ExData.LiveScannerData.GetAllTimeLow(idx) + ViewProvider.QuoteMenuItem(29762) + GetDateFormat(ExData.LiveScannerData.GetAllTimeLowDate(idx));
                    }
                    else if (fun.Equals(ViewProvider.QuoteMenuItem(29828)))
                    {

                        // Return rows are colored by whether the text starts with
                        // QuoteMenuItem(2261), and the QuoteMenuItem(1649) suffix is always
                        // appended.
                        string op = ExData.LiveScannerData.GetOYReturn(idx);
                        if (op.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                        {
                            e.TextColor = TableDefaults.ChangeDownColor;
                        }
                        else
                        {
                            e.TextColor = TableDefaults.ChangeUpColor;
                        }
                        e.CellValue = op + ViewProvider.QuoteMenuItem(1649);
                    }
                    else if (fun.Equals(ViewProvider.QuoteMenuItem(29851)))
                    {//YTD Returns
                        string ytd = ExData.LiveScannerData.GetYTDReturn(idx);
                        if (ytd.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                        {
                            e.TextColor = TableDefaults.ChangeDownColor;
                        }
                        else
                        {
                            e.TextColor = TableDefaults.ChangeUpColor;
                        }
                        e.CellValue = ytd + ViewProvider.QuoteMenuItem(1649);
                    }
                }
            }
        }
        private void Get52HighLowValue(string tok)
        {
            // An empty name returns at once without any LiveScannerData lookup.
            if (tok == "")
            {
                return;
            }
            string high = ExData.LiveScannerData.GetW52High(tok);
            string low = ExData.LiveScannerData.GetW52Low(tok);
        }

    }
   
    /// <summary>
    /// Holds a row order: after a sort, index[r] is the position in the ProfitAndLoss list to show
    /// at row r. Add, Remove and ClearIndex edit that order directly.
    /// </summary>
    internal sealed class ProfitORLossVector
    {
        /// <summary>
        /// The capacity of 500 is only an initial size; each sort replaces the list.
        /// </summary>
        private List<int> index = new List<int>(500);
        private Sorter st = new Sorter();
        /// <summary>
        /// The sign sets the direction in Compare: negative gives ascending and positive gives
        /// descending, assuming the usual Comparison convention in Sorter.
        /// </summary>
        private int SortOrder = -1;
        private bool IsNumber;

        /// <summary>
        /// NSort compares keys as numbers; ASort compares them as strings.
        /// </summary>
        public void NSort(List<ProfitAndLoss> pl, string fieldId, int sortOrder)
        {
            Sort(pl, fieldId, sortOrder, true);

        }
        public void ASort(List<ProfitAndLoss> pl, string fieldId, int sortOrder)
        {
            Sort(pl, fieldId, sortOrder, false);
        }

        private void Sort(List<ProfitAndLoss> pl, string fieldId, int sortOrder, bool isNum)
        {
            SortOrder = sortOrder;
            this.IsNumber = isNum;
            // One string key is built for each entry from fieldId; an unrecognised fieldId gives
            // every entry an empty key.
            List<PItems> items = new List<PItems>(500);



            for (int i = 0; i < pl.Count; i++)
            {
                string v = "";
                if (fieldId == ViewProvider.QuoteMenuItem(14891))
                {
                    v = pl[i].SellTrans.TransDate.ToString(ViewProvider.QuoteMenuItem(29948));
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(6004))
                {
                    v = pl[i].SellTrans.Portfolio.Name;
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(6023))
                {
                    v = Symbols.Symbols.Name(pl[i].SellTrans.Token);
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(6048))
                {
                    v = Symbols.Symbols.Series(pl[i].SellTrans.Token);
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(6061))
                {
                    v = Symbols.Symbols.MarketName(pl[i].SellTrans.Token);
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(14908))
                {
                    v = pl[i].BuyTrans.TransDate.ToString(ViewProvider.QuoteMenuItem(29948));
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(15622))
                {
                    // Numeric fields are formatted to strings here and parsed back in Compare, so
                    // their format must stay parseable by double.TryParse.
                    v = pl[i].BuyTrans.CommAdjPrice.ToString(ViewProvider.QuoteMenuItem(2256));
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(15669))
                {
                    v = string.Format(ViewProvider.QuoteMenuItem(15784), pl[i].BuyTrans.CommAdjPrice * pl[i].AdjQty);
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(15662))
                {
                    v = pl[i].AdjQty.ToString();
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(15825))
                {
                    v = pl[i].SellTrans.CommAdjPrice.ToString(ViewProvider.QuoteMenuItem(2256));
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(15844))
                {
                    v = string.Format(ViewProvider.QuoteMenuItem(15784), pl[i].SellTrans.CommAdjPrice * pl[i].AdjQty);
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(15859))
                {
                    double amt = 0.0;
                    // Example: sell price 120, buy price 100 and quantity 10 give 1200 - 1000 =
                    // 200.
                    amt = (pl[i].SellTrans.CommAdjPrice * pl[i].AdjQty) - (pl[i].BuyTrans.CommAdjPrice * pl[i].AdjQty); // (sell total price - buy total price)
                    v = amt.ToString(ViewProvider.QuoteMenuItem(2256));
                }
                else if (fieldId == ViewProvider.QuoteMenuItem(15880))
                {
                    double rat = 0.0;
                    // Example: sell 120 and buy 100 give 120 / 100 * 100 - 100 = 20; a zero buy
                    // price gives an infinite or NaN double rather than an exception.
                    rat = pl[i].SellTrans.CommAdjPrice / pl[i].BuyTrans.CommAdjPrice * 100 - 100.0;
                    v = rat.ToString(ViewProvider.QuoteMenuItem(2256));
                }
                items.Add(new PItems(i, v));
            }

            st.InsertionSort(items, Compare);

            // The old order is replaced with the original positions in sorted order: keys "5",
            // "1", "3" sorted ascending give 1, 2, 0.
            index = items.ConvertAll<int>(w => w.Index);

        }

        private int Compare(PItems x, PItems y)
        {
            string s1 = x.Val;
            string s2 = y.Val;

            // A key that fails to parse counts as 0. Example with SortOrder -1: d1 = 2 and d2 = 5
            // become -2 and -5, and (-5).CompareTo(-2) is negative, so x sorts first (ascending).
            // A SortOrder of 0 makes every pair equal.
            if (this.IsNumber)
            {
                double d1;
                bool f1 = double.TryParse(s1, out d1);

                double d2;
                bool f2 = double.TryParse(s2, out d2);

                d1 *= SortOrder;
                d2 *= SortOrder;
                return d2.CompareTo(d1);
            }
            else
            {
                if (SortOrder < 0)
                {
                    return s1.CompareTo(s2);
                }
                else
                {
                    return s2.CompareTo(s1);
                }
            }
        }

        /// <summary>
        /// Duplicates are ignored; Contains scans the whole list on each call.
        /// </summary>
        public void Add(int idx)
        {
            if (!this.index.Contains(idx))
            {
                this.index.Add(idx);
            }
        }
        public void Remove(int idx)
        {
            if (this.index.Contains(idx))
            {
                bool f = this.index.Remove(idx);
            }
        }
        /// <summary>
        /// Returns 0 for a negative r or an empty order; an r at or past Count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int Index(int r)
        {
            if (r > -1)
            {
                if (this.index.Count > 0)
                {
                    return index[r];
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns the internal list itself, so a caller's changes alter this order; an empty order
        /// gives null instead.
        /// </summary>
        public List<int> Index()
        {
            if (this.index.Count > 0)
            {
                return this.index;
            }
            return null;
        }
        public int IndexCount()
        {
            return this.index.Count;
        }
        public int Count
        {
            get
            {
                return this.index.Count;
            }
        }
        public void ClearIndex()
        {
            index.Clear();
        }
    }

    /// <summary>
    /// Pairs an entry's original position in the ProfitAndLoss list with the string key it is
    /// sorted by.
    /// </summary>
    internal sealed class PItems
    {
        public int Index;
        public string Val;

        public PItems(int idx, string val)
        {
            Index = idx;
            Val = val;
        }
    }
}
