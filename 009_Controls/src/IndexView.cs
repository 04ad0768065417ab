/*
 * Three controls for a workspace. SectorMap builds a table of advancing, declining and unchanged
 * counts for each index list of one market. It recomputes the table when a market is picked and
 * again every minute on a background thread, and a click on a count column opens that group of
 * scrips and a quote window. SectorPerfData carries one row's totals and token lists from the
 * calculation to the painter and the click handler. KeyRates lists a fixed set of rate names with
 * values looked up in RBIRate.KeyRt, and FrmPFAlertManager is a workspace form that hosts a
 * PFAlertManager filling its client area.
 */
using System;
using System.Collections.Generic;
using Core;
using Strings;
using Core.Table;
using Strings;
using Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Controls;
using Symbols;
using System.Threading;
using System.Diagnostics;
using SDlg;
using Data;
using System.Linq;
using System.Data.SqlClient;
using AppLogs;

namespace Controls
{
    #region SectorMap

    /// <summary>
    /// Picking a market in cboXch or a minute tick rebuilds Toks through CalculateSectorMap, and
    /// the table then reads Toks on each paint and click. Toks is the only row store, so RowCount
    /// must always be set from Toks.Count after a rebuild.
    /// </summary>
    public class SectorMap : UserControl
    {
        //************* Start Table
        TableManager tm;
        Table tbl;
        /// <summary>
        /// The column order matters: ColCursor gives the hand cursor by index to 2–5, which are the
        /// four count columns that tbl_CellClick handles by ID.
        /// </summary>
        TableColumn[] col = new TableColumn[]  {
						new TableColumn(ViewProvider.QuoteMenuItem(6061) , 19,0, true, false),
                        new TableColumn(ViewProvider.QuoteMenuItem(21275) , 140,1, true, false),
                        new TableColumn(ViewProvider.QuoteMenuItem(21206) , 50,2,true,true),
                        new TableColumn(ViewProvider.QuoteMenuItem(21219) , 45,3,true,true),
                        new TableColumn(ViewProvider.QuoteMenuItem(21226) , 45,4,true,true),
                        new TableColumn(ViewProvider.QuoteMenuItem(21233) , 45, 5, true, true),
                        new TableColumn(ViewProvider.QuoteMenuItem(21290) , 60,6,true,true),
                        new TableColumn(ViewProvider.QuoteMenuItem(21321) , 60,7,true,true),
                        new TableColumn(ViewProvider.QuoteMenuItem(21343) , 65,8,true,true),
						};
        //************ End Table
        List<SectorPerfData> Toks;
        /// <summary>
        /// The market whose lists are shown. It is set from the combo, reset to 0 when an inactive
        /// market is picked, and read by the minute thread.
        /// </summary>
        int mid = 0;
        /// <summary>
        /// Created in InitCombo and started once in OnLoad. A Thread cannot be started twice, so
        /// OnLoad must run only once.
        /// </summary>
        Thread t;
        /// <summary>
        /// Cleared in OnHandleDestroyed. Run stops after its current sleep, so at most one more
        /// rebuild can follow the close.
        /// </summary>
        bool proceed = true;
        /// <summary>
        /// The kind of index list the rows are read from: the sector lists here, the index lists
        /// in IndicesMap.
        /// </summary>
        protected string groupType = ViewProvider.QuoteMenuItem(7949);

        /// <summary>
        /// Makes minute rebuilds run one at a time through Process.
        /// </summary>
        object lk = new object();
        /// <summary>
        /// Guards setting RowCount and invalidating the table in TableInvalidate.
        /// </summary>
        object lkt = new object();

        /// <summary>
        /// Builds the layout, adds the grid in row 1 and fills the market combo. The background
        /// thread is created here but starts only in OnLoad.
        /// </summary>
        public SectorMap()
        {
            InitializeComponent();
            Toks = new List<SectorPerfData>();

            this.TableCreation();
            this.InitCombo();
        }

        public SectorMap(bool secmap)
        {
            InitializeComponent();
            Toks = new List<SectorPerfData>();

            this.TableCreation();
            this.InitCombo();
        }

        /// <summary>
        /// The style of the map as a pane of a workspace, which names the map in its own title:
        /// the note line under the table is hidden and the table takes its row.
        /// </summary>
        public void SetStyle()
        {
            lblNote.Visible = false;
            // RowStyles[2] is the absolute 20-pixel note row from InitializeComponent. At height 0
            // the percent row holding the grid takes the space.
            tableLayoutPanel1.RowStyles[2].Height = 0;
        }

        /// <summary>
        /// The grid goes into row 1 of the layout, between the combo row and the note row. The
        /// handlers are attached before any rows exist, and the table has no rows until
        /// TableInvalidate sets RowCount.
        /// </summary>
        void TableCreation()
        {
            tm = TableManagers.Get();
            tbl = new Core.Table.Table(tm, col);
            tbl.PaintCell += new Core.Table.Table.OnPaintCell(tbl_PaintCell);
            tbl.CellClick += new Core.Table.Table.OnCellClick(tbl_CellClick);
            tbl.MouseEntered += new Core.Table.Table.OnCellMouseEnter(tbl_MouseEntered);
            tbl.MouseLeaved += new Core.Table.Table.OnCellMouseLeave(tbl_MouseLeaved);

            tbl.RowSelectionChanged += new Core.Table.Table.OnRowSelectionChanged(tbl_RowSelectionChanged);
            tableLayoutPanel1.Controls.Add(tbl.Grid, 0, 1);
        }

        #region Table Functions

        void tbl_RowSelectionChanged(int rowIndex)
        {
        }

        void tbl_MouseEntered(int rowIndex, int colIndex)
        {
            ColCursor(colIndex);
        }

        void tbl_MouseLeaved(int rowIndex, int colIndex)
        {
            ColCursor(colIndex);
        }

        /// <summary>
        /// The hand marks the four clickable count columns, indices 2 to 5. Every other column,
        /// including −1 from a leave, gets the default cursor.
        /// </summary>
        void ColCursor(int colIndex)
        {
            if (colIndex == 2 || colIndex == 3 || colIndex == 4 || colIndex == 5)
            {
                tbl.Grid.Cursor = Cursors.Hand;
            }
            else
            {
                tbl.Grid.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Out-of-range rows and every column other than the four count columns return without
        /// doing anything. For a count column, the row's token list goes to SList. Then a quote
        /// window is created, and an event is raised carrying the list name and a label built from
        /// the column ID. For the Scrips column, the label uses a separate string instead.
        /// </summary>
        void tbl_CellClick(int rowIndex, int columnIndex, string columnId)
        {
            // Toks can be rebuilt between the click and this check, so the row index is checked
            // against the current count before indexing.
            if (rowIndex < 0 || columnIndex < 0 || columnId == "" || Toks.Count <= 0 || rowIndex >= Toks.Count)
                return;

            List<int> sl = new List<int>();

            string name = columnId;

            if (columnId == ViewProvider.QuoteMenuItem(21206))  // Scrips
            {
                sl = Toks[rowIndex].ScripList;
                name = ViewProvider.QuoteMenuItem(329);
            }
            else if (columnId == ViewProvider.QuoteMenuItem(21219))  // Advanced
            {
                sl = Toks[rowIndex].AdvancedList;
            }
            else if (columnId == ViewProvider.QuoteMenuItem(21226))  // Declined
            {
                sl = Toks[rowIndex].DeclinedList;
            }
            else if (columnId == ViewProvider.QuoteMenuItem(21233))  // Unchanged
            {
                sl = Toks[rowIndex].UnChangedList;
            }
            else
            {
                return;
            }

            SList.DisplayScripList(sl);

            // Load Quote
            WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(521), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(521)));

            string[] eData = new string[] { Toks[rowIndex].sec, ViewProvider.QuoteMenuItem(7280) + name };
            EventManager.Invoke(ViewProvider.QuoteMenuItem(546), eData);
        }

        /// <summary>
        /// Items are added in broker-market order, so combo index i maps back to
        /// UC.GetBrokerMktID(i) in cboXch_SelectedIndexChanged.
        /// </summary>
        void InitCombo()
        {
            cboXch.Items.Clear();

            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                int a = cboXch.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }

            t = new Thread(new ThreadStart(Run));
            t.IsBackground = true;
            t.Name = ViewProvider.QuoteMenuItem(21240);
        }

        /// <summary>
        /// The first pass runs immediately when the thread starts, then one pass follows each
        /// 60,000 ms sleep until proceed is cleared.
        /// </summary>
        void Run()
        {
            while (proceed)
            {
                Process();
                Thread.Sleep(60 * 1000);
            }
        }

        /// <summary>
        /// Each cell is built from Toks[e.Row] by matching the column ID. Rows outside Toks are
        /// left unpainted, which covers a paint that arrives while Toks is being rebuilt.
        /// </summary>
        void tbl_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || Toks.Count <= 0 || e.Row >= Toks.Count)
                return;

            int index = e.Row;

            string cellValue = "";
            if (e.ID == ViewProvider.QuoteMenuItem(6061))
            {
                cellValue = UC.GetMarketName(Toks[index].mid);
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(21275))
            {
                cellValue = Toks[index].sec;
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(21206))
            {
                cellValue = Toks[index].scrips.ToString();
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(21219))
            {
                cellValue = Toks[index].adv.ToString();
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(21226))
            {
                cellValue = Toks[index].dec.ToString();
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(21233))
            {
                cellValue = Toks[index].unchg.ToString();
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(21290))
            {
                // Turnover, the change column and the ratio are all formatted with the same format
                // string, and the change column also gets a suffix.
                cellValue = Toks[index].to.ToString(ViewProvider.QuoteMenuItem(2256));
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(21321))
            {
                cellValue = Toks[index].achgpc.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(21338);
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(21343))
            {
                cellValue = Toks[index].advdecratio.ToString(ViewProvider.QuoteMenuItem(2256));
            }

            // The colour comes from the leading text of the formatted change value. One prefix
            // gives the down colour, two others keep the default, and anything else gets the up
            // colour.
            if (e.ID.StartsWith(ViewProvider.QuoteMenuItem(21321)))
            {
                if (cellValue.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else if (cellValue.StartsWith(ViewProvider.QuoteMenuItem(2264)) || cellValue.StartsWith(ViewProvider.QuoteMenuItem(2305)))
                {
                    // nothing
                }
                else
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
            }

            e.CellValue = cellValue;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged, which computes the first map on the
        /// window's thread before the minute thread starts. A saved default index at or past the
        /// item count falls back to the first market.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (cboXch.Items.Count > LoginManager.SetDefaultExchangeID)
            {
                cboXch.SelectedIndex = LoginManager.SetDefaultExchangeID;
            }
            else
            {
                cboXch.SelectedIndex = 0;
            }

            t.Start();

            AppLogs.Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem(7156));
        }

        /// <summary>
        /// The combo index becomes a market ID through the same broker-market order used to fill
        /// the combo. For an inactive market, a message is shown and mid becomes 0. The rows
        /// already shown stay in the table, and later minute runs read lists for market 0.
        /// </summary>
        private void cboXch_SelectedIndexChanged(object sender, EventArgs e)
        {
            mid = UC.GetBrokerMktID(cboXch.SelectedIndex);

            string mkt = UC.GetMarketName(mid);

            if (!UC.IsActiveMarket(mid))
            {
                string str2 = Strings.Strings.Get(ViewProvider.QuoteMenuItem(7881)) + ViewProvider.QuoteMenuItem(6686) + mkt + ViewProvider.QuoteMenuItem(6686) + Strings.Strings.Get(ViewProvider.QuoteMenuItem(7902));

                DialogResult res = ConfirmBox.Show(str2);

                mid = 0;
                return;
            }

            CalculateSectorMap();
        }

        /// <summary>
        /// Runs on the minute thread. Rebuilds done through the combo call CalculateSectorMap
        /// directly, without this lock.
        /// </summary>
        void Process()
        {
            lock (lk)
            {
                this.CalculateSectorMap();
            }
        }

        /// <summary>
        /// A rebuild clears Toks, then adds one row per non-null list name and fills each row from
        /// the symbols of that list's tokens. Lists that map to no tokens keep the zeros and empty
        /// lists from the SectorPerfData constructor.
        /// </summary>
        void CalculateSectorMap()
        {
            string[] Sectors = SIMap.Indices(mid, groupType);

            Toks.Clear();

            // With no lists for the market, the table is still refreshed so that it shows zero
            // rows.
            if (Sectors == null || Sectors.Length <= 0)
            {
                TableInvalidate();
                return;
            }

            for (int i = 0; i < Sectors.Length; i++)
            {
                if (Sectors[i] != null)
                {
                    Toks.Add(new SectorPerfData(mid, Sectors[i]));
                }
            }

            if (Toks == null)
                return;

            foreach (SectorPerfData d in Toks)
            {
                int[] tokens = SIMap.MappedTokensList(d.mid, d.sec).ToArray();

                if (tokens == null || tokens.Length <= 0)
                    continue;

                int tScrips = 0;
                int tAdv = 0;
                int tDec = 0;
                int tUnChg = 0;
                List<int> sl = new List<int>();
                List<int> ad = new List<int>();
                List<int> dc = new List<int>();
                List<int> unc = new List<int>();

                double tTO = 0;
                double tTap = 0, achgpc = 0;

                // Tokens at or below zero are skipped entirely. Every other token counts as a
                // scrip, but only tokens whose trade-count field parses above zero add to the
                // advance, decline and unchanged counts and to the sums.
                foreach (int tok in tokens)
                {
                    if (tok <= 0)
                        continue;

                    tScrips++;

                    sl.Add(tok);

                    int noTrds = 0;
                    bool b = Int32.TryParse(Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(396)), out noTrds);

                    if (noTrds > 0)
                    {
                        float netchg = 0;
                        // A net change that fails to parse leaves 0, so that scrip counts as
                        // unchanged.
                        bool b2 = Single.TryParse(Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(7431)), out netchg); //net change

                        if (netchg > 0)
                        {
                            tAdv++;
                            ad.Add(tok);
                        }
                        else if (netchg < 0)
                        {
                            tDec++;
                            dc.Add(tok);
                        }
                        else if (netchg == 0)
                        {
                            tUnChg++;
                            unc.Add(tok);
                        }

                        float oldClose = 0;
                        bool b5 = Single.TryParse(Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(7541)), out oldClose); //old close

                        tTap += netchg;
                        tTO += oldClose;
                    }
                }

                d.scrips = tScrips;
                d.ScripList = sl;

                if (tScrips > 0)
                {
                    // The average spreads the summed net change over all scrips, traded or not.
                    // For example, 4 scrips with net changes +2, −1 and 0 and one untraded scrip
                    // give 1 / 4 = 0.25.
                    achgpc = tTap / tScrips;
                }

                d.adv = tAdv;
                d.dec = tDec;
                d.unchg = tUnChg;

                // For example, 6 advances and 3 declines give a ratio of 2. With no declines the
                // ratio is 0, not infinity, even if some scrips advanced.
                if (tDec != 0)
                {
                    d.advdecratio = (double)tAdv / tDec;
                }
                else
                {
                    d.advdecratio = 0;
                }

                d.AdvancedList = ad;
                d.DeclinedList = dc;
                d.UnChangedList = unc;

                // The summed old-close values are divided by 10,000,000. A sum of 25,000,000 gives
                // 2.5.
                d.to = tTO / 10000000;
                d.achgpc = achgpc;
            }

            // The rebuild may run on the minute thread, so the table refresh is marshalled to the
            // window's thread when needed.
            if (InvokeRequired)
            {
                MethodInvoker mi = delegate()
                {
                    TableInvalidate();

                    return;
                };
                // A map closed meanwhile takes no repaint: Invoke fails once its handle is gone.
                try { object res = Invoke(mi); }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            }
            else
            {
                TableInvalidate();
            }
        }

        /// <summary>
        /// Sets the row count from Toks and repaints. It marshals itself to the window's thread and
        /// returns there if called from elsewhere.
        /// </summary>
        void TableInvalidate()
        {
            // The minute thread also comes here directly when the market has no lists; the table
            // is set on the window's thread.
            if (InvokeRequired)
            {
                try { Invoke(new MethodInvoker(TableInvalidate)); }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
                return;
            }
            // Without a handle (the minute thread after the map is closed) the table is left alone.
            if (!IsHandleCreated)
                return;
            lock (lkt)
            {
                if (tbl != null)
                {
                    tbl.RowCount = Toks.Count;
                    tbl.InvalidateTable();
                }
            }
        }

        /// <summary>
        /// Ends the minute loop. The thread is a background thread, so it does not keep the process
        /// alive while it sleeps.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            proceed = false;
            base.OnHandleDestroyed(e);
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cboXch;
        private Core.CLabel lblNote;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The layout has three rows: the market combo in a 22-pixel row, the grid in the percent
        /// row (added later by TableCreation), and the note in a 20-pixel row that SetStyle can
        /// collapse.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.lblNote = new Core.CLabel();
            this.cboXch = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblNote, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboXch, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = ViewProvider.QuoteMenuItem(694);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(331, 285);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblNote
            // 
            this.lblNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.ForeColor = System.Drawing.Color.Blue;
            this.lblNote.Location = new System.Drawing.Point(0, 268);
            this.lblNote.Margin = new System.Windows.Forms.Padding(0);
            this.lblNote.Name = ViewProvider.QuoteMenuItem(9002);
            this.lblNote.Size = new System.Drawing.Size(246, 14);
            this.lblNote.TabIndex = 1;
            this.lblNote.Text = ViewProvider.QuoteMenuItem(21366);
            // 
            // cboXch
            // 
            this.cboXch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboXch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXch.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboXch.FormattingEnabled = true;
            this.cboXch.Location = new System.Drawing.Point(0, 1);
            this.cboXch.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.cboXch.Name = ViewProvider.QuoteMenuItem(7006);
            this.cboXch.Size = new System.Drawing.Size(72, 22);
            this.cboXch.TabIndex = 0;
            this.cboXch.SelectedIndexChanged += new System.EventHandler(this.cboXch_SelectedIndexChanged);
            // 
            // SectorMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = ViewProvider.QuoteMenuItem(21451);
            this.Size = new System.Drawing.Size(331, 285);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// One row of the sector map. Its counts, sums and lists are filled by CalculateSectorMap.
    /// ScripList holds every positive token of the list, and the other three lists split the traded
    /// ones by the sign of their net change.
    /// </summary>
    public class SectorPerfData
    {
        public int mid = 0;
        public string sec = "";
        public int scrips;
        public int adv;
        public int dec;
        public int unchg;
        public double to;
        public double achgpc;
        public double advdecratio;

        public List<int> ScripList;
        public List<int> AdvancedList;
        public List<int> DeclinedList;
        public List<int> UnChangedList;

        /// <summary>
        /// The counts start at zero and the lists start empty but non-null, so a click on a list
        /// that mapped to no tokens still passes SList a valid list.
        /// </summary>
        public SectorPerfData(int mid, string sec)
        {
            this.mid = mid;
            this.sec = sec;

            this.scrips = this.adv = this.dec = this.unchg = 0;
            this.to = this.achgpc = this.advdecratio = 0;

            this.ScripList = new List<int>();
            this.AdvancedList = new List<int>();
            this.DeclinedList = new List<int>();
            this.UnChangedList = new List<int>();
        }
    }
    #endregion

    #region Key Rates
    /// <summary>
    /// The rows are the fixed names in KeyRtVal1, in that order, and the values come from the
    /// static RBIRate.KeyRt dictionary at paint time. The refresh button reloads that dictionary
    /// and repaints the table.
    /// </summary>
    public class KeyRates : UserControl
    {
        //************* Start Table
        Table tbl1;
        TableManager tm1;
        //************ End Table
        string i = "";
        RBIRate rr = new RBIRate();
        /// <summary>
        /// The first paint uses whatever RBIRate.KeyRt already holds, because the constructor only
        /// builds the table and sets the row count.
        /// </summary>
        public KeyRates()
        {
            InitializeComponent();
            TableCreation();
            TblUpdate();
        }
        /// <summary>
        /// The row order of the table. Names missing from RBIRate.KeyRt still get a row, but their
        /// cells are not given a value.
        /// </summary>
        readonly string[] KeyRtVal1 = new string[] { ViewProvider.QuoteMenuItem(21586),
        ViewProvider.QuoteMenuItem(21605),
        ViewProvider.QuoteMenuItem(21624),
        ViewProvider.QuoteMenuItem(21659),
         ViewProvider.QuoteMenuItem(21722),
         ViewProvider.QuoteMenuItem(21729),
         ViewProvider.QuoteMenuItem(21736),
        ViewProvider.QuoteMenuItem(21759), 
        ViewProvider.QuoteMenuItem(21784), 
        ViewProvider.QuoteMenuItem(21821), 
        ViewProvider.QuoteMenuItem(21866), 
        ViewProvider.QuoteMenuItem(21885),
        ViewProvider.QuoteMenuItem(21926)};

        readonly TableColumn[] col = new TableColumn[]  {
						new TableColumn(ViewProvider.QuoteMenuItem(21470) , 190,0, true, false),
                        new TableColumn(ViewProvider.QuoteMenuItem(1592) , 120, 1, true, true),
						};

        void TableCreation()
        {
            tm1 = TableManagers.Get();
            tbl1 = new Core.Table.Table(tm1, col);
            tbl1.PaintCell += new Core.Table.Table.OnPaintCell(tbl1_PaintCell);
            pnlval.Controls.Add(tbl1.Grid);
        }

        /// <summary>
        /// The row count is the fixed name count, not the dictionary size. Invalidating makes every
        /// cell read KeyRt again.
        /// </summary>
        void TblUpdate()
        {
            tbl1.RowCount = KeyRtVal1.Length;
            tbl1.InvalidateTable();
        }

        /// <summary>
        /// Stores the row's name in the field i before the lookup. The name column is filled only
        /// when the dictionary has a value for that name.
        /// </summary>
        void tbl1_PaintCell(PaintCellArgs e)
        {
            if (e.Row < KeyRtVal1.Length)
            {
                i = KeyRtVal1[e.Row];

                if (RBIRate.KeyRt.ContainsKey(i))
                {
                    string kVal = RBIRate.KeyRt[i];
                    PaintValue(e, i, kVal);
                }
            }
        }

        #region PaintValue

        /// <summary>
        /// The name column shows the key and the value column shows the looked-up value. Any other
        /// column ID gets an empty string.
        /// </summary>
        static void PaintValue(PaintCellArgs e, string i, string kval)
        {
            string str = "";

            if (e.ID == ViewProvider.QuoteMenuItem(21470))
            {
                str = i;
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(1592))
            {
                str = kval;
            }
            e.CellValue = str;
        }
        #endregion

        /// <summary>
        /// The reload runs on the window's thread, and the repaint comes after it, so the table
        /// shows the refreshed values.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RBIRate.RBIRefRate();
            TblUpdate();
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CLabel lblNote;
        private System.Windows.Forms.Button btnRefresh;
        private Core.CPanel pnlval;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The layout is two by two: the table panel spans both columns on top, and a 24-pixel
        /// bottom row holds the note on the left and the refresh button in an 80-pixel column.
        /// </summary>
        void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.lblNote = new Core.CLabel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlval = new Core.CPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Controls.Add(this.lblNote, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlval, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = ViewProvider.QuoteMenuItem(694);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(304, 194);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblNote
            // 
            this.lblNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNote.AutoSize = true;
            this.lblNote.ForeColor = System.Drawing.Color.Blue;
            this.lblNote.Location = new System.Drawing.Point(0, 175);
            this.lblNote.Margin = new System.Windows.Forms.Padding(0);
            this.lblNote.Name = ViewProvider.QuoteMenuItem(9002);
            this.lblNote.Size = new System.Drawing.Size(150, 14);
            this.lblNote.TabIndex = 1;
            this.lblNote.Text = ViewProvider.QuoteMenuItem(21495);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRefresh.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(239, 170);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = ViewProvider.QuoteMenuItem(2896);
            this.btnRefresh.Size = new System.Drawing.Size(65, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = ViewProvider.QuoteMenuItem(2917);
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnlval
            // 
            this.pnlval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.pnlval, 2);
            this.pnlval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlval.Location = new System.Drawing.Point(0, 0);
            this.pnlval.Margin = new System.Windows.Forms.Padding(0);
            this.pnlval.Name = ViewProvider.QuoteMenuItem(21556);
            this.pnlval.Size = new System.Drawing.Size(304, 170);
            this.pnlval.TabIndex = 2;
            // 
            // KeyRates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = ViewProvider.QuoteMenuItem(21569);
            this.Size = new System.Drawing.Size(304, 194);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
    #endregion

    #region Price Filter Alert
    /// <summary>
    /// The form only frames a PFAlertManager, and the hosted control is added in the constructor
    /// after InitializeComponent.
    /// </summary>
    public class FrmPFAlertManager : WSForm
    {
        private PFAlertManager pfam;
        private System.ComponentModel.IContainer components;

        public FrmPFAlertManager()
        {
            InitializeComponent();

            // This replaces the placeholder title that InitializeComponent sets with the text from
            // Strings.Strings.Get.
            this.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(15167));

            pfam = new PFAlertManager();
            pfam.Dock = DockStyle.Fill;
            this.Controls.Add(pfam);
        }

        /// <summary>
        /// Returns true for every event source, whatever its kind.
        /// </summary>
        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = ViewProvider.QuoteMenuItem(21961);
        }
    }
    #endregion
}
