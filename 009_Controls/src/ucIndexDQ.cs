/*
 * Shows a headerless two-column table of figures for one index. Each row's first column holds a
 * label from Functions, and the second column is filled when the table's paint callback runs. A
 * row with a non-empty Index entry reads a stored value from Data.Index by that label. Every other
 * row is built from two stored values or from ExData.LiveScannerData, chosen by comparing the
 * row's Functions text. A registered command event only invalidates the table, so each repaint
 * reads the data again, and the subscription is removed when the window handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Core;
using Core.Table;

namespace Controls
{
    public class ucIndexDQ : WndFrame
    {
        /// <summary>
        /// Row labels, one per table row. RowCount is set from this array's length, and the paint
        /// callback compares a row's entry against the same looked-up texts to choose how its value
        /// is built.
        /// </summary>
        string[] Functions = {
            ViewProvider.QuoteMenuItem(9190), ViewProvider.QuoteMenuItem(9234), 
            ViewProvider.QuoteMenuItem(9262), ViewProvider.QuoteMenuItem(29880), 
            ViewProvider.QuoteMenuItem(29917), ViewProvider.QuoteMenuItem(35341), 
            ViewProvider.QuoteMenuItem(35493), ViewProvider.QuoteMenuItem(35450), 
            ViewProvider.QuoteMenuItem(29745), ViewProvider.QuoteMenuItem(29769), 
            ViewProvider.QuoteMenuItem(29784), ViewProvider.QuoteMenuItem(29807), 
            ViewProvider.QuoteMenuItem(35391), ViewProvider.QuoteMenuItem(35414), 
            ViewProvider.QuoteMenuItem(29717), ViewProvider.QuoteMenuItem(29828), 
            ViewProvider.QuoteMenuItem(29851)
        };
        
        /// <summary>
        /// Matches Functions row by row. The first five entries repeat the first five of Functions
        /// and serve as keys read directly from Data.Index, while an empty entry sends the row to
        /// the computed branch of tbl_PaintCell.
        /// </summary>
        string[] Index = {
            ViewProvider.QuoteMenuItem(9190), ViewProvider.QuoteMenuItem(9234), 
            ViewProvider.QuoteMenuItem(9262), ViewProvider.QuoteMenuItem(29880), 
            ViewProvider.QuoteMenuItem(29917), "", "", "", "", "", "", "", "", "", "", "", "",""
        };     
   
        /// <summary>
        /// A label column 140 wide and a value column 70 wide; tbl_PaintCell treats column id 0 as
        /// labels and any other id as values.
        /// </summary>
        TableColumn[] col =
       {
            new TableColumn(ViewProvider.QuoteMenuItem(594), 140, 0, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(666), 70, 1, true, false)
        };
        private SecCmenu cMenuInd = new SecCmenu();
        /// <summary>
        /// Position of the index in Data.Index, passed to every Data.Index.Value lookup; it stays 0
        /// when the parameterless constructor is used.
        /// </summary>
        public int position;
        /// <summary>
        /// Upper-cased before being passed to LiveScannerData and to the context menu.
        /// </summary>
        public string idxName = "";

        private System.ComponentModel.IContainer components;
        private TableManager tm;
        private Table tbl;
       public ucIndexDQ()
        {
           InitializeComponent(); 
           Init();
        }

       /// <summary>
       /// Init runs before idxName and position are set, so they are only read later, when cells
       /// paint or the grid is clicked.
       /// </summary>
       public ucIndexDQ(string idx) 
       {
           InitializeComponent();
           Init();
           idxName = idx;
           position = Data.Index.IndexPosition(idx);
       }

       protected override void Dispose(bool disposing)
       {
           if (disposing)
           {
               if (components != null)
               {
                   components.Dispose();
               }
           }

           base.Dispose(disposing);
       }
       
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// Builds the table, sizes it to Functions, hosts its grid in the frame and subscribes
        /// UpdateIndex to a named command event, which OnHandleDestroyed later removes.
        /// </summary>
        private void Init()
        {
            tm = TableManagers.Get();

            tbl = new Table(tm, col);
            tbl.ShowGrid = false;
            tbl.HeaderVisible = false;
            tbl.ItemsFont = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 10, System.Drawing.FontStyle.Bold);
            tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
            tbl.Grid.MouseClick += new MouseEventHandler(Grid_MouseClick);
            tbl.ContextMenuStripRow = cMenuInd.MkMenu();
            tbl.RowCount = Functions.Length;
            AddTableControl(tbl.Grid);
            EventManager.Add(ViewProvider.QuoteMenuItem(29647), new EventManager.CommandEventHandler(UpdateIndex)); 
            AppLogs.Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem(35304));
        }

        /// <summary>
        /// Only for the mouse button whose name matches the looked-up text, this hands the row
        /// context menu the current position and upper-cased name, so its commands act on this
        /// index.
        /// </summary>
        void Grid_MouseClick(object sender, MouseEventArgs e)
        {
            string whichButton = (e.Button).ToString();
            if (whichButton == ViewProvider.QuoteMenuItem(18295))
            {
                cMenuInd.selectedToken = this.position;
                cMenuInd.idxname = idxName.ToUpper();
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // A new delegate over the same instance method compares equal to the one added in
            // Init, so this removal matches that subscription.
            EventManager.Remove(ViewProvider.QuoteMenuItem(29647), new EventManager.CommandEventHandler(UpdateIndex));
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// The event may arrive on another thread. Invoke blocks until the UI thread has
        /// invalidated the table, and the repaint then reads every value again through
        /// tbl_PaintCell.
        /// </summary>
        private void UpdateIndex(object obj)
        {
            if (this.InvokeRequired)
            {
                object o = Invoke(new MethodInvoker(delegate { tbl.InvalidateTable(); }));
                return;
            }
            tbl.InvalidateTable();
        }

        /// <summary>
        /// Expects four characters of year, two of month and two of day, and reorders them day
        /// first. For example, "12345678" gives year "1234", month "56" and day "78", joined as 78,
        /// 56, 1234 with the separator text between them. An empty or shorter input returns the
        /// separator text alone.
        /// </summary>
        private string GetDateFormat(string date)
        { 
            if (date == "" || date.Length < 8)
            {
                return ViewProvider.QuoteMenuItem(2261);
            }
            string year = date.Substring(0, 4);
            string month = date.Substring(4, 2);
            string day = date.Substring(6, 2);
            string d = day + ViewProvider.QuoteMenuItem(2261) + month + ViewProvider.QuoteMenuItem(2261) + year ;
            return d; 
        }

        void tbl_PaintCell(PaintCellArgs e)
        {
            // Clears the selected state of every cell before anything else runs.
            e.Selected = false;
            if (e.ID == ViewProvider.QuoteMenuItem(18367))
            {
                return;
            }
            string idx = idxName.ToUpper();
            // Int32.Parse throws if the column id is not numeric. Column 0 shows the row's label
            // translated by Strings.Strings.Get, falling back to the raw label when the
            // translation is empty.
            if (Int32.Parse(e.ID) == 0)
            {
                e.CellValue = Strings.Strings.Get(Functions[e.Row]);
                if (String.IsNullOrEmpty(e.CellValue))
                {
                    if (!String.IsNullOrEmpty(Functions[e.Row]))
                    {
                        e.CellValue = Functions[e.Row];
                    }
                }
                return;
            }
            // Only rows 0 to 4 have a non-empty entry here and take this branch.
            string l = Index[e.Row];
            if (l.Length > 0)
            {
                string data = Data.Index.Value(position, l);
                double i;
                bool b = double.TryParse(data, out i);
                // These two labels are colored by sign: a value starting with the separator text
                // used in GetDateFormat gets the down color, and any other value gets the up
                // color.
                if (l == ViewProvider.QuoteMenuItem(9234) || l == ViewProvider.QuoteMenuItem(9262))
                {
                    if (data.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                    {
                        e.TextColor = TableDefaults.ChangeDownColor;
                    }
                    else
                    {
                        e.TextColor = TableDefaults.ChangeUpColor;
                    }
                }
                // Only the second of these two labels has a suffix appended.
                if (l == ViewProvider.QuoteMenuItem(9262))
                {
                    data += ViewProvider.QuoteMenuItem(1649);
                }
                e.CellValue = data;

                return;         
                
            }
            string v = Functions[e.Row];
            // Both values are parsed for every computed row, not only the rows that use them. A
            // value that does not parse as a float counts as zero.
            float low;
            float.TryParse(Data.Index.Value(position, ViewProvider.QuoteMenuItem(29677)), out low);
            float high;
            float.TryParse(Data.Index.Value(position, ViewProvider.QuoteMenuItem(29698)), out high);
            // Each branch below matches one label; a label that matches none leaves the cell value
            // unchanged.
            if (v.Equals(ViewProvider.QuoteMenuItem(35341)))
            {
                e.CellValue = Data.Index.Value(position, ViewProvider.QuoteMenuItem(29677)) + ViewProvider.QuoteMenuItem(29762) + Data.Index.Value(position, ViewProvider.QuoteMenuItem(29698));
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(29717)))
            {
                // A zero from a failed parse hides the figure, and the check on high keeps the
                // division from running with a zero divisor. With low 90 and high 100, v1 is -10
                // and v2 is (-10 / 100) * 100 = -10.
                if (low != 0 && high != 0)
                {
                    float v1 = low - high;
                    float v2 = ((low - high) / high) * 100;
                    e.CellValue = v1.ToString(ViewProvider.QuoteMenuItem(2256)) +  ViewProvider.QuoteMenuItem(35386) + v2.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(9303);
                }
                else
                {
                    e.CellValue = ViewProvider.QuoteMenuItem(2305);
                }
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(29745)))
            {
                // When the returned high equals the separator text, a placeholder replaces it.
                // Otherwise the value is followed by its date as reformatted by GetDateFormat.
                string at = ExData.LiveScannerData.GetW52High(idx);
                if (at == ViewProvider.QuoteMenuItem(2261))
                {
                    e.CellValue = ViewProvider.QuoteMenuItem(2305);
                }
                else
                {
                    e.CellValue = at + ViewProvider.QuoteMenuItem(29762) + GetDateFormat(ExData.LiveScannerData.GetW52HighDate(idx));
                }
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(29769)))
            {
                string at = ExData.LiveScannerData.GetW52Low(idx);
                // Unlike the high branch, a low value matching the separator text is shown exactly
                // as returned.
                if (at == ViewProvider.QuoteMenuItem(2261))
                {
                    e.CellValue = at;
                }
                else
                {
                    e.CellValue = at + ViewProvider.QuoteMenuItem(29762) + GetDateFormat(ExData.LiveScannerData.GetW52LowDate(idx));
                }
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(29784)))
            {
                   // All-time high and low are joined with their dates without the check that the
                   // 52-week rows make first.
                   e.CellValue = ExData.LiveScannerData.GetAllTimeHigh(idx) + ViewProvider.QuoteMenuItem(29762) + GetDateFormat(ExData.LiveScannerData.GetAllTimeHighDate(idx));
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(29807)))
            {
                   e.CellValue = ExData.LiveScannerData.GetAllTimeLow(idx) + ViewProvider.QuoteMenuItem(29762) + GetDateFormat(ExData.LiveScannerData.GetAllTimeLowDate(idx));
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(35391)))
            {
                // Uses periods 14 and 50 here; the next branch uses 100 and 200 and joins them
                // with a different separator.
                e.CellValue = ExData.LiveScannerData.GetMovingAvg(idx, 14) + ViewProvider.QuoteMenuItem(29762) + ExData.LiveScannerData.GetMovingAvg(idx, 50);
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(35414)))
            {
                    e.CellValue = ExData.LiveScannerData.GetMovingAvg(idx, 100) + ViewProvider.QuoteMenuItem(35441) + ExData.LiveScannerData.GetMovingAvg(idx, 200);
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(29828)))
            {
                // Both return rows are colored by a leading sign character, as the direct rows
                // are, and get the same suffix appended.
                string extra = ExData.LiveScannerData.GetOYReturn(idx);
                if (extra.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
                e.CellValue = extra + ViewProvider.QuoteMenuItem(1649);
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(29851)))
            {
                string extra = ExData.LiveScannerData.GetYTDReturn(idx);
                if (extra.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
                e.CellValue = extra + ViewProvider.QuoteMenuItem(1649);
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(35450)))
            {
                // Range rows show the high value first and the low value second, joined by the
                // same separator as the other pairs.
                e.CellValue = ExData.LiveScannerData.Getidx1MonthHigh(idx) + ViewProvider.QuoteMenuItem(29762) + ExData.LiveScannerData.Getidx1MonthLow(idx);
            }
            else if (v.Equals(ViewProvider.QuoteMenuItem(35493)))
            {
                e.CellValue = ExData.LiveScannerData.Getidx5DaysHigh(idx) + ViewProvider.QuoteMenuItem(29762) + ExData.LiveScannerData.Getidx5DaysLow(idx);
            }
        }
    }
}
