/*
 * Loads the logged-in user's portfolio.ini and shows each position in a table. Each
 * semicolon-separated line becomes a PortfolioData entry in a static list. Cell text is not
 * stored: tbl_Paintcell builds it on every paint from that list and from live quotes read through
 * Data.Symbol.Value. The constructor must build the panel, then the table, then load the file. The
 * grid is refreshed on every fourth UpdateLTDateTime event, and that subscription is removed when
 * the handle is destroyed.
 */
using AppLogs;
using Core;
using Core.Table;
using Data;
using Symbols;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Prog
{
    using Core;
    using Core.Table;
    using Data;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    public class MyPortfolio : UserControl
    {
        /// <summary>
        /// Column names are also the e.ID keys matched in tbl_Paintcell and PaintValue, so renaming
        /// a column here means changing those case labels too.
        /// </summary>
        private readonly TableColumn[] col = new TableColumn[] { new TableColumn("Symbol", 170, 0, true, false), new TableColumn("LTP", 70, 1, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark), new TableColumn("Change", 60, 2, true, true), new TableColumn("Change %", 60, 3, true, true), new TableColumn("Holding Qty", 80, 4, true, true), new TableColumn("Avg Cost Price", 70, 5, true, true), new TableColumn("Cost Value", 100, 6, true, true), new TableColumn("Market Price", 100, 7, true, true), new TableColumn("Unrealized pnl", 100, 8, true, true), new TableColumn("Unrealized pnl %", 60, 9, true, true) };
        /// <summary>
        /// Static, so every MyPortfolio instance shows the same list, and each successful Process
        /// call replaces it; null until a file has been read.
        /// </summary>
        private static List<PortfolioData> pdata;
        /// <summary>
        /// Number of UpdateLTDateTime events seen since the last grid refresh.
        /// </summary>
        private int count;
        /// <summary>
        /// Holds the entry for the row being painted; overwritten on each cell paint.
        /// </summary>
        private PortfolioData obj;
        private IContainer components;
        private CPanel panel1;
        private Table tbl;
        private TableManager tm;

        public MyPortfolio()
        {
            // InitTable adds the grid to panel1, which InitializeComponent creates, and Process
            // sets tbl.RowCount, which needs the table from InitTable.
            this.InitializeComponent();
            this.InitTable();
            this.Process();
        }

        private void Process()
        {
            try
            {
                // If the file is absent, pdata and the row count keep their earlier values.
                string path = LoginManager.AllUsersPath + @"\" + Core.LoginManager.UserName + @"\portfolio.ini";
                if (!File.Exists(path))
                {
                    return;
                }
                string s = "";
                using (StreamReader reader = File.OpenText(path))
                {
                    s = reader.ReadToEnd();
                }
                // Lines are split only on CRLF pairs.
                string[] strArray = s.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                pdata = new List<PortfolioData>();
                foreach (string str2 in strArray)
                {
                    // Fields are read in this order: an integer, a symbol name turned into a
                    // token, a second integer and a decimal number; fields after the fourth are
                    // ignored.
                    string[] strArray2 = str2.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    if (strArray2.Length < 4)
                    {
                        // A short line is skipped and the remaining lines are still loaded.
                        continue;
                    }
                    int num3 = this.GetToken(strArray2[1]);
                    pdata.Add(new PortfolioData(Convert.ToInt32(strArray2[0]), num3, Convert.ToInt32(strArray2[2]), Convert.ToDouble(strArray2[3])));
                }
                // RowCount tells the table how many rows to request through PaintCell.
                this.tbl.RowCount = pdata.Count;
                this.tbl.InvalidateTable();
            }
            catch (Exception exception)
            {
                // A conversion error ends the loop. pdata then keeps the lines read before the
                // error, while RowCount keeps its earlier value.
                Logs.Write(exception);
            }
        }

        private int GetToken(string p)
        {
            if ((p == null) || (p == ""))
            {
                // An empty name gives token 0 without asking Symbols.
                return 0;
            }
            return Symbols.Symbols.Token(1, p, ",");
        }

        private void InitializeComponent()
        {
            this.panel1 = new CPanel();
            base.SuspendLayout();
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x1ce, 0xa6);
            this.panel1.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel1);
            base.Name = "MyPortfolio";
            base.Size = new System.Drawing.Size(0x1ce, 0xa6);
            base.ResumeLayout(false);
        }

        private void InitTable()
        {
            // The manager is looked up by the type name, "MyPortfolio".
            this.tm = TableManagers.Get(GetType().Name);
            this.tbl = new Table(this.tm, this.col);
            this.tbl.PaintCell += new Table.OnPaintCell(this.tbl_Paintcell);
            this.panel1.Controls.Add(this.tbl.Grid);
            // Undone in OnHandleDestroyed.
            EventManager.Add("UpdateLTDateTime", new EventManager.CommandEventHandler(this.UpdateLTDateTime));
        }

        private void UpdateLTDateTime(object obj)
        {
            // Starting from 0, the first three events raise count to 3, and the fourth refreshes
            // the grid and resets count to 0.
            if (this.count == 3)
            {
                // Without a handle, Invoke cannot run, so the refresh is skipped and count stays
                // at 3; the next event tries again.
                if (base.IsHandleCreated)
                {
                    // Invoke runs the refresh and the reset on the control's UI thread and waits
                    // for them to finish.
                    base.Invoke(new MethodInvoker(delegate {
                        this.tbl.Grid.Refresh();
                        this.count = 0;
                    }));
                }
            }
            else
            {
                this.count++;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unsubscribes before the handle goes, so later events no longer reach this control.
            EventManager.Remove("UpdateLTDateTime", new EventManager.CommandEventHandler(this.UpdateLTDateTime));
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Colours only the four change and P&amp;L columns. A down arrow or a negative number gets
        /// the down colour; anything else except "-" or "→" gets the up colour.
        /// </summary>
        private void PaintValue(PaintCellArgs e, string s)
        {
            if (e.ID.Equals("Change") || (e.ID.Equals("Change %") || (e.ID.Equals("Unrealized pnl") || e.ID.Equals("Unrealized pnl %"))))
            {
                if (s.Equals("\x2193") || (s.StartsWith("-") && !s.Equals("-")))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else if (!s.Equals("-") && !s.Equals("→"))
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
            }
        }

        private void tbl_Paintcell(PaintCellArgs e)
        {
            // A negative row, or a list that is null or empty, leaves the cell value unset.
            if ((e.Row >= 0) && ((pdata != null) && (pdata.Count > 0)))
            {
                // The row index is used directly as the list index, so it relies on RowCount
                // matching pdata.Count.
                this.obj = pdata[e.Row];
                if (this.obj != null)
                {
                    string str3;
                    string str4;
                    string str5;
                    string str6;
                    double num2 = 0.0;
                    
                    switch (e.ID)
                    {
                        case "Symbol":
                            e.CellValue = Symbols.Symbols.Ticker(this.obj.token);
                            break;

                        case "LTP":
                            // Quotes are read at paint time, so prices follow the market without
                            // reloading the file.
                            e.CellValue = Data.Symbol.Value(this.obj.token, e.ID);
                            break;

                        case "Change":
                            str3 = Data.Symbol.Value(this.obj.token, e.ID);
                            this.PaintValue(e, str3);
                            e.CellValue = str3;
                            break;

                        case "Change %":
                            str4 = Data.Symbol.Value(this.obj.token, e.ID);
                            this.PaintValue(e, str4);
                            e.CellValue = str4;
                            break;

                        case "Holding Qty":
                            e.CellValue = this.obj.holdingqty.ToString();
                            break;

                        case "Avg Cost Price":
                            e.CellValue = this.obj.Avgcostprice.ToString("0.00");
                            break;

                        case "Cost Value":
                            // Cost value is quantity times average cost, e.g. 10 × 125.5 =
                            // 1255.00.
                            e.CellValue = ((double)(this.obj.holdingqty * this.obj.Avgcostprice)).ToString("0.00");
                            break;

                        case "Market Price":
                            double n;
                            // If the LTP text does not parse, n is 0 and the market value shows
                            // 0.00.
                            bool flag = double.TryParse(Data.Symbol.Value(this.obj.token, "LTP"), out n);
                            e.CellValue = ((double)(this.obj.holdingqty * n)).ToString("0.00");
                            break;

                        case "Unrealized pnl":
                            bool flag2 = double.TryParse(Data.Symbol.Value(this.obj.token, "LTP"), out n);
                            num2 = this.obj.holdingqty * this.obj.Avgcostprice;
                            // P&L is market value minus cost, e.g. 10 × 130 − 1255 = 45.00; a
                            // negative result gets the down colour from PaintValue.
                            str5 = ((double)((this.obj.holdingqty * n) - num2)).ToString("0.00");
                            this.PaintValue(e, str5);
                            e.CellValue = str5;
                            break;

                        case "Unrealized pnl %":
                            bool flag3 = double.TryParse(Data.Symbol.Value(this.obj.token, "LTP"), out n);
                            num2 = this.obj.holdingqty * this.obj.Avgcostprice;
                            // The percentage is taken relative to cost, e.g. 45 / 1255 × 100 =
                            // 3.59 %. PaintValue still sees the leading minus of a loss, because "
                            // %" is only appended at the end.
                            str6 = ((double)((((this.obj.holdingqty * n) - num2) / num2) * 100.0)).ToString("0.00") + " %";
                            this.PaintValue(e, str6);
                            e.CellValue = str6;
                            break;
                    }
                }
            }
        }
    }
}
