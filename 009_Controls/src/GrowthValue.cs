#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Core;
using Core.Table;
using Data;
using X.Pack;

#endregion

namespace Controls
{
    /// <summary>
    /// The growth value portfolio, MoneyMomentum's sibling: a compressed file from the data server,
    /// read on load and every updateFreq minutes, lists the holdings, the closed holdings and the
    /// month-end performance. They are shown in three tabs and kept in static lists, which the
    /// sector view reads through the static getters.
    /// </summary>
    public class GrowthValue : UserControl
    {
        string curl = ViewProvider.QuoteMenuItem(1094) + LoginManager.DADIPs[0];
        int updateFreq = 15;	// in minutes
        /// <summary>
        /// Shared by all instances, like MoneyMomentum's lists: each load replaces their rows, so
        /// the getters answer what the last load read.
        /// </summary>
        static readonly List<Growthval> EntryData = new List<Growthval>();
        static readonly List<Growthval> ExitData = new List<Growthval>();
        static readonly List<Growthval> PerfData = new List<Growthval>();
        /// <summary>
        /// Brokerage in percent, charged on the buy and on the sale, from the settings section.
        /// </summary>
        static float brokerage = 0.0F;

        TableColumn[] colEntry = new TableColumn[]
        {
            new TableColumn(ViewProvider.QuoteMenuItem(1838), 90, 0, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(2434), 110, 1, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(1812), 100, 2, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(1859), 60, 3, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(1922), 60, 4, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 65, 5, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(2231), 60, 6, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(2198), 60, 7, true, true)
        };
        TableColumn[] colExit = new TableColumn[]
        {
            new TableColumn(ViewProvider.QuoteMenuItem(1838), 90, 0, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(2434), 110, 1, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(1812), 100, 2, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(1859), 60, 3, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(1922), 60, 4, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(1948), 90, 5, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(2140), 60, 6, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(2231), 60, 7, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(2198), 60, 8, true, true)
        };
        // Month end, status, growth value net return, benchmark return, alpha, portfolio NAV,
        // benchmark NAV, monthly portfolio return.
        TableColumn[] colPerf = new TableColumn[]
        {
            new TableColumn(ViewProvider.QuoteMenuItem(54040), 90, 0, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(54060), 70, 1, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(54080), 75, 2, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(54100), 75, 3, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(47847), 60, 4, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(54120), 75, 5, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(54140), 75, 6, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(54160), 75, 7, true, true)
        };
        Table tblEntry;
        Table tblExit;
        Table tblPerf;
        TabControl tabControl1 = new TabControl();
        CLabel lblDwd = new CLabel();
        System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();
        BackgroundWorker bw = new BackgroundWorker();
        readonly object lk = new object();
        byte[] b;

        public GrowthValue()
        {
            tabControl1.Dock = DockStyle.Fill;
            lblDwd.Dock = DockStyle.Top;
            tblEntry = AddTable(colEntry, ViewProvider.QuoteMenuItem(2600));
            tblExit = AddTable(colExit, ViewProvider.QuoteMenuItem(2635));
            tblPerf = AddTable(colPerf, ViewProvider.QuoteMenuItem(3388));
            tblEntry.PaintCell += new Table.OnPaintCell(tblEntry_PaintCell);
            tblExit.PaintCell += new Table.OnPaintCell(tblExit_PaintCell);
            tblPerf.PaintCell += new Table.OnPaintCell(tblPerf_PaintCell);
            Controls.Add(tabControl1);
            Controls.Add(lblDwd);
            updateTimer.Tick += new EventHandler(updateTimer_Tick);
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // Live prices move the return columns, so the tables repaint on every symbol update.
            EventManager.Add(ViewProvider.QuoteMenuItem(1624), UpdateSymbol);
        }

        Table AddTable(TableColumn[] col, string title)
        {
            Table tbl = new Table(TableManagers.Get(), col);
            TabPage page = new TabPage(title);
            page.Controls.Add(tbl.Grid);
            tabControl1.TabPages.Add(page);
            return tbl;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblDwd.Text = ViewProvider.QuoteMenuItem(47038);
            lblDwd.Visible = true;
            bw.RunWorkerAsync();
            updateTimer.Interval = 1000 * 60 * updateFreq;
            updateTimer.Enabled = true;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(ViewProvider.QuoteMenuItem(1624), UpdateSymbol);
            updateTimer.Enabled = false;
            base.OnHandleDestroyed(e);
        }

        void updateTimer_Tick(object sender, EventArgs e)
        {
            // A tick during a running download is dropped.
            if (!bw.IsBusy)
            {
                lblDwd.Visible = true;
                bw.RunWorkerAsync();
            }
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            lock (lk)
            {
                b = null;
                try
                {
                    using (CWC wc = new CWC())
                    {
                        b = wc.DownloadData(new Uri(curl + ViewProvider.QuoteMenuItem(54000)));
                    }
                }
                catch (Exception ex)
                {
                    AppLogs.Logs.Write(ex, ViewProvider.QuoteMenuItem(1677));
                }
            }
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FileProcess();
        }

        /// <summary>
        /// Reads the payload in MoneyMomentum's layout: records, then sections; a one-field section
        /// names the kind of the sections after it. Settings give brokerage and the update
        /// frequency; holdings and closed holdings have market, sector, scrip, date added, price
        /// and weight (closed ones also exit date and exit rate); performance rows have month end,
        /// status and six figures. Holdings are built after the whole file is read, so their
        /// brokerage figures use this file's brokerage whatever the order of the sections.
        /// </summary>
        void FileProcess()
        {
            try
            {
                lblDwd.Visible = false;
                if (b == null || b.Length <= 0) return;
                string str = Compression.Decompress(b);
                if (str == null || str.Trim() == "") return;
                List<string[]> ent = new List<string[]>();
                List<string[]> ext = new List<string[]>();
                List<Growthval> perf = new List<Growthval>();
                foreach (string rec in str.Split(new string[] { ViewProvider.QuoteMenuItem(1732) }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string secID = "";
                    foreach (string sec in rec.Split(new string[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] inf = sec.Split(',');
                        if (inf.Length == 1)
                            secID = inf[0].Trim();
                        else if (secID == ViewProvider.QuoteMenuItem(2810))
                        {
                            float.TryParse(inf[0].Trim(), out brokerage);
                            int.TryParse(inf[1].Trim(), out updateFreq);
                        }
                        else if (secID == ViewProvider.QuoteMenuItem(47137) && inf.Length >= 6)
                            ent.Add(inf);
                        else if (secID == ViewProvider.QuoteMenuItem(47160) && inf.Length >= 8)
                            ext.Add(inf);
                        else if (secID == ViewProvider.QuoteMenuItem(54020) && inf.Length >= 8)
                        {
                            float[] f = new float[6];
                            for (int i = 0; i < 6; i++)
                                float.TryParse(inf[i + 2].Trim(), out f[i]);
                            string monthend = LoginManager.GetTime(inf[0].Trim()).ToString(ViewProvider.QuoteMenuItem(2845));
                            perf.Add(new Growthval(monthend, inf[1].Trim(), f[0], f[1], f[2], f[3], f[4], f[5]));
                        }
                    }
                }
                EntryData.Clear();
                ExitData.Clear();
                PerfData.Clear();
                PerfData.AddRange(perf);
                foreach (string[] inf in ent)
                    AddHolding(inf, false);
                foreach (string[] inf in ext)
                    AddHolding(inf, true);
                updateTimer.Interval = 1000 * 60 * updateFreq;
                TableInvalidate();
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, ViewProvider.QuoteMenuItem(47185));
            }
        }

        /// <summary>
        /// Scrips that do not resolve to a token are left out, as in MoneyMomentum.
        /// </summary>
        void AddHolding(string[] inf, bool exit)
        {
            int token = Symbols.Symbols.Token(UC.GetMarketID(inf[0].Trim()), inf[2].Trim(), ViewProvider.QuoteMenuItem(2310));
            if (token <= 0) return;
            string add_time = LoginManager.GetTime(inf[3].Trim()).ToString(ViewProvider.QuoteMenuItem(2845));
            float price, weight;
            float.TryParse(inf[4].Trim(), out price);
            float.TryParse(inf[5].Trim(), out weight);
            if (!exit)
            {
                EntryData.Add(new Growthval(token, inf[1].Trim(), inf[2].Trim(), add_time, price, WithBrokerage(price, 1), weight));
                return;
            }
            float rate;
            float.TryParse(inf[7].Trim(), out rate);
            string exitdate = LoginManager.GetTime(inf[6].Trim()).ToString(ViewProvider.QuoteMenuItem(2845));
            ExitData.Add(new Growthval(token, inf[1].Trim(), inf[2].Trim(), add_time, price, weight, exitdate, rate, WithBrokerage(rate, -1)));
        }

        /// <summary>
        /// A price with brokerage added (a buy, side 1) or taken off (a sale, side -1). Example:
        /// 200 with brokerage 0.5 gives 201 and 199.
        /// </summary>
        static float WithBrokerage(float price, int side)
        {
            return price + side * (price / 100 * brokerage);
        }

        /// <summary>
        /// Return in percent against the buy price with brokerage: a holding at the live price, a
        /// closed holding at its exit rate less brokerage. Without a live price the holding reads
        /// -100.
        /// </summary>
        static float Return(Growthval g, bool exit)
        {
            float cost = WithBrokerage(g.Price, 1);
            float sale = g.Exitratewithbrok;
            if (!exit)
                float.TryParse(Symbol.Value(g.Token, ViewProvider.QuoteMenuItem(1785)), out sale);
            return (sale - cost) / cost * 100;
        }

        void UpdateSymbol(object obj)
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(TableInvalidate));
            else
                TableInvalidate();
        }

        void TableInvalidate()
        {
            tblEntry.RowCount = EntryData.Count;
            tblEntry.InvalidateTable();
            tblExit.RowCount = ExitData.Count;
            tblExit.InvalidateTable();
            tblPerf.RowCount = PerfData.Count;
            tblPerf.InvalidateTable();
        }

        void tblEntry_PaintCell(PaintCellArgs e)
        {
            if (e.Row >= 0 && e.Row < EntryData.Count)
                CommonPaint(e, EntryData[e.Row], false);
        }

        void tblExit_PaintCell(PaintCellArgs e)
        {
            if (e.Row >= 0 && e.Row < ExitData.Count)
                CommonPaint(e, ExitData[e.Row], true);
        }

        void CommonPaint(PaintCellArgs e, Growthval g, bool exit)
        {
            string fmt = ViewProvider.QuoteMenuItem(2256);
            string val = "";
            if (e.ID == ViewProvider.QuoteMenuItem(1838)) val = g.AddDate;
            else if (e.ID == ViewProvider.QuoteMenuItem(2434)) val = g.Scrip;
            else if (e.ID == ViewProvider.QuoteMenuItem(1812)) val = g.Sector;
            else if (e.ID == ViewProvider.QuoteMenuItem(1859)) val = g.Price.ToString(fmt);
            else if (e.ID == ViewProvider.QuoteMenuItem(1922)) val = g.Weightage.ToString(fmt) + ViewProvider.QuoteMenuItem(1649);
            else if (e.ID == ViewProvider.QuoteMenuItem(1948)) val = g.ExitDate;
            else if (e.ID == ViewProvider.QuoteMenuItem(2140)) val = g.ExitRate.ToString(fmt);
            else if (e.ID == ViewProvider.QuoteMenuItem(1785))
            {
                float ltp;
                float.TryParse(Symbol.Value(g.Token, e.ID), out ltp);
                val = ltp.ToString(fmt);
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(2231) || e.ID == ViewProvider.QuoteMenuItem(2198))
            {
                float chg = Return(g, exit);
                // -100 or worse is what a missing live price gives: shown as the no-value marker.
                if (chg <= -100)
                {
                    e.CellValue = ViewProvider.QuoteMenuItem(2264);
                    return;
                }
                // The weighted column is the return times the weight. Example: 8 percent at
                // weight 10 gives 0.8.
                if (e.ID == ViewProvider.QuoteMenuItem(2198))
                    chg = chg * g.Weightage / 100;
                ColorBySign(e, chg);
                val = chg.ToString(fmt) + ViewProvider.QuoteMenuItem(1649);
            }
            e.CellValue = val;
        }

        void tblPerf_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || e.Row >= PerfData.Count) return;
            Growthval g = PerfData[e.Row];
            if (e.ID == colPerf[0].ID) { e.CellValue = g.Perfmonthend; return; }
            if (e.ID == colPerf[1].ID) { e.CellValue = g.status; return; }
            float[] f = { g.Growthnetrtn, g.Bse100Rtn, g.Alphartn, g.Portnav, g.Bse100Nav, g.Monthlyport };
            for (int i = 0; i < f.Length; i++)
            {
                if (e.ID != colPerf[i + 2].ID) continue;
                // The returns and alpha are coloured by sign; the two NAVs (i 3 and 4) are not.
                if (i != 3 && i != 4)
                    ColorBySign(e, f[i]);
                e.CellValue = f[i].ToString(ViewProvider.QuoteMenuItem(2256));
            }
        }

        static void ColorBySign(PaintCellArgs e, float v)
        {
            if (v > 0) e.TextColor = TableDefaults.ChangeUpColor;
            else if (v < 0) e.TextColor = TableDefaults.ChangeDownColor;
        }

        /// <summary>
        /// Returns the shared static list, not a copy, so callers see later loads.
        /// </summary>
        public static List<Growthval> GetEntryData()
        {
            return EntryData;
        }

        public static float GetBrokerage()
        {
            return brokerage;
        }
    }
}
