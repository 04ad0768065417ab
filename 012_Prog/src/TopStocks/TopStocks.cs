/*
 * Shows a top-stocks grid whose rows are read at paint time from TS.n, TS.tk, TS.tp and TS.tv.
 * Choosing an exchange and then a filter writes one character to TS.tsChar and refreshes the
 * table. Later refreshes arrive through the "TopStocks" event, which is moved to the UI thread
 * before the row count is reset and the table redrawn. Selecting a row publishes its token as the
 * current symbol. When the handle is destroyed the character is cleared and the event handler is
 * removed, pairing with the registration in the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Core;
using Core.Table;
using Controls;
using Strings;
using AppLogs;
using Data;
using Symbols;
using Prog.TopStocks;

namespace Prog.TopStocks
{
    /// <summary>
    /// TopStocks is the userControl which has all the changes<br/>
    /// in the Frontpage.
    /// </summary>
    public class TopStocks : UserControl
    {
        /// <summary>
        /// Row context menu; tbl_RowSelectionChanged stores the current token in it.
        /// </summary>
        private readonly SymCMenu cMenuSym = new SymCMenu();
        /// <summary>
        /// Resource keys for the filter combo. Their positions must match the cases in Selection,
        /// which map index 0 to 'g' through index 4 to 'v'.
        /// </summary>
        private readonly string[] comboitems = new string[] { "UPPER_CIRCUIT", "LOWER_CIRCUIT", "52_WEEK_HIGH", "52_WEEK_LOW", "VOLUME" };
        /// <summary>
        /// Stays -1 until a filter is chosen; Selection does nothing while it is negative.
        /// </summary>
        int selOpt = -1;
        readonly bool colfill;

        //to store the values in the list to bind in the Datagridview
        readonly List<TopStockData> ts;
        int mid;

        /// <summary>
        /// IDs are the strings PaintValue matches, so a renamed column paints empty.
        /// </summary>
        readonly TableColumn[] col = new TableColumn[]{
			new TableColumn("Country", 15, 0, true, false),
			new TableColumn("Symbol", 150, 1, true, false),
			new TableColumn("Last", 65, 2, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
			new TableColumn("Best Qty1", 20, 3, true, true),
			new TableColumn("Net Change", 55, 4, true, true),
			new TableColumn("% Change", 55, 5, true, true),
			new TableColumn("Volume", 80, 6, true, true)
		};
        Table tbl;
        TableManager tm;

        private IContainer components;
        private ComboBox cboExchange;
        private ComboBox cboOptions;
        private CLabel lblmain;
        private CPanel pnlMain;
        private CTableLayoutPanel tlTop;

        /// <summary>
        /// This is used to Create TopStocks<br/>
        /// </summary>
        /// <param name="col">true to fill last column</param>
        public TopStocks(bool col)
        {
            colfill = col;
            ts = new List<TopStockData>();
            InitializeComponent();

            InitTable();
            PopulateOptions();
            // Stays registered until OnHandleDestroyed removes it.
            EventManager.Add("TopStocks", UpdateTopStocks);
        }

        private void UpdateTopStocks(object obj)
        {
            // The event may be raised off the UI thread, so the update is posted with BeginInvoke
            // instead of running directly.
            if (InvokeRequired) BeginInvoke(new MethodInvoker(TBUpdate));
            else TBUpdate();
        }

        /// <summary>
        /// This functions implements the Table<br/>
        /// Initializes with the details all the things in tabletypes for Grid.
        /// </summary>
        void InitTable()
        {
            tm = TableManagers.Get(GetType().Name);
            tbl = new Table(tm, col) { IsDragDropEnable = true };
            tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            tbl.DoubleClick += tbl_DoubleClick;
            tbl.ContextMenuStripRow = cMenuSym.MkMenu();
            tbl.PaintCell += tbl_PaintCell;
            // Comes from the constructor argument, so callers decide whether the last column
            // stretches.
            tbl.FillLastColumn = colfill;
            pnlMain.Controls.Add(tbl.Grid);
            Dock = DockStyle.Fill;
        }

        void tbl_RowSelectionChanged(int rowIndex)
        {
            // The index must fit both TS.n and the length of TS.tk before it is read.
            if (rowIndex < 0 || TS.tk == null || rowIndex >= TS.n || rowIndex >= TS.tk.Length) return;

            int token = TS.tk[rowIndex];
            // Rows whose token is zero or negative are ignored and publish nothing.
            if (token <= 0) return;
            cMenuSym.selectedToken = token;
            tbl.selectedToken = token;
            // The token is stored before SymbolSelected is raised, so handlers of that event can
            // read LoginManager.LastTokenSelected.
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke("SymbolSelected", token);
        }

        void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || TS.tk == null || rowIndex >= TS.n || rowIndex >= TS.tk.Length) return;
            int token = TS.tk[rowIndex];
            cMenuSym.DoubleClickEvent(token);
        }

        /// <summary>
        /// Populates the filters for the TopStockForm.
        /// </summary>
        void PopulateOptions()
        {
            if (cboExchange != null)
            {
                cboExchange.Items.Clear();

                // Combo position i corresponds to UC.GetBrokerMktID(i), which
                // cboExchange_SelectedIndexChanged relies on to map the selection back.
                for (int i = 0; i < UC.GetBrokerMktCount(); i++)
                    cboExchange.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }

            if (cboOptions != null)
            {
                cboOptions.Items.Clear();
                foreach (string x in comboitems)
                    cboOptions.Items.Add(Strings.Strings.Get(x));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Selecting the first exchange starts a chain. The exchange handler picks the first
            // filter, and that filter's handler sets the data and repaints.
            if (cboExchange.Items.Count > 0) cboExchange.SelectedIndex = 0;
        }

        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboExchange.SelectedIndex < 0) return; // If not anything selected

            mid = UC.GetBrokerMktID(cboExchange.SelectedIndex);
            string marketName = UC.GetMarketName(mid);

            // An inactive market only brings up a notice; the filter is still selected below.
            if (!UC.IsActiveMarket(mid))
            {
                string message = String.Concat(Strings.Strings.Get("NO_STOCKS_TO_SHOW_IN"), " ", marketName, " ", Strings.Strings.Get("AT_THAT_INSTANT"));
                DialogResult r = ConfirmBox.Show(message);
            }

            // Setting index 0 raises SelectedIndexChanged only if the index actually changes. When
            // the first filter is already selected, this line does not rerun Selection.
            if (cboOptions.Items.Count > 0) cboOptions.SelectedIndex = 0;
        }

        private void cboOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboOptions.SelectedIndex < 0) return;

            selOpt = cboOptions.SelectedIndex;
            Selection();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Resets the filter character to '\0' when the control goes away. The handler is
            // removed so it no longer posts updates to a destroyed handle.
            char a = '\0';
            TS.tsChar = a;
            EventManager.Remove("TopStocks", UpdateTopStocks);
            base.OnHandleDestroyed(e);
        }

        void Selection()
        {
            if (selOpt < 0) return;

            switch (selOpt)
            {
                case 0:
                    InitData('g');
                    break; // UpperCircuits

                case 1:
                    InitData('l');
                    break; // LowerCircuits

                case 2:
                    InitData('G');
                    break; // 52 week high

                case 3:
                    InitData('L');
                    break; // 52 week low

                case 4:
                    InitData('v');
                    break; // Volume
            }

            // Repaints right away with the current TS.n, without waiting for the next "TopStocks"
            // event.
            if (InvokeRequired) BeginInvoke(new MethodInvoker(TBUpdate));
            else TBUpdate();
        }

        void InitData(char c)
        {
            TS.tsChar = c;
        }

        static float CalChg(int tok, float price, string c)
        {
            float priceOpen;
            // Open is read from Symbol.Value as text. If it fails to parse, priceOpen is 0 and the
            // percent stays 0.
            float.TryParse(Symbol.Value(tok, "Open"), out priceOpen);
            float f = price - priceOpen;
            float fper = 0.00f;

            if (priceOpen > 0)
                fper = (f / priceOpen) * 100;

            // For example, price 105.50 with open 100.00 gives 5.50 for "Change" and 5.5 for
            // "ChangePer". "ChangePer" returns 0 when price is not positive, and any other key
            // returns 0.
            if (c == "Change")
                return f;
            else if (c == "ChangePer" && price > 0)
                return fper;

            return 0;
        }

        void TBUpdate()
        {
            if (tbl != null)
            {
                // The row count is refreshed from TS.n each time, then the whole table is redrawn.
                tbl.RowCount = TS.n;
                tbl.InvalidateTable();
            }
        }

        void tbl_PaintCell(PaintCellArgs e)
        {
            PaintValue(e);
        }

        static void PaintValue(PaintCellArgs e)
        {
            // Rows at or past TS.n are left unpainted, which covers a table row count larger than
            // the current data.
            if (TS.n <= e.Row) return;

            string value = "";
            int tok = TS.tk[e.Row];
            // The stored price is divided by 100, so 10550 shows in Last as 105.50.
            float pr = TS.tp[e.Row] / 100.0f;

            if (e.ID == "Country") value = Symbols.Symbols.MarketName(tok);
            else if (e.ID == "Symbol") value = Symbols.Symbols.Name(tok);
            else if (e.ID == "Last") value = pr.ToString("f2");
            else if (e.ID == "Best Qty1") value = Symbol.Value(tok, "Best Qty1");
            else if (e.ID == "Net Change") { float chg = CalChg(tok, pr, "Change"); value = chg.ToString("f2"); }
            else if (e.ID == "% Change") { float chgper = CalChg(tok, pr, "ChangePer"); value = chgper.ToString("f2"); }
            else if (e.ID == "Volume") value = TS.tv[e.Row].ToString();

            // Only Net Change is coloured. Text starting with "-" gets the down colour, text not
            // starting with "0" gets the up colour, and "0.00" keeps the default; for example
            // "-1.25" is down and "2.40" is up.
            if (e.ID.StartsWith("Net Change"))
            {
                if (value.StartsWith("-")) e.TextColor = TableDefaults.ChangeDownColor;
                else if (!value.StartsWith("0.00") && !value.StartsWith("0")) e.TextColor = TableDefaults.ChangeUpColor;
            }

            e.CellValue = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            cboExchange = new ComboBox();
            cboOptions = new ComboBox();
            lblmain = new CLabel();
            pnlMain = new CPanel();
            tlTop = new CTableLayoutPanel();
            tlTop.SuspendLayout();
            SuspendLayout();
            // 
            // cboExchange
            // 
            cboExchange.Anchor = AnchorStyles.Left;
            cboExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            cboExchange.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboExchange.FormattingEnabled = true;
            cboExchange.Location = new Point(2, 0);
            cboExchange.Margin = new Padding(2, 0, 0, 0);
            cboExchange.Name = "cboExchange";
            cboExchange.Size = new Size(100, 22);
            cboExchange.TabIndex = 1;
            cboExchange.SelectedIndexChanged += cboExchange_SelectedIndexChanged;
            // 
            // cboOptions
            // 
            cboOptions.Anchor = AnchorStyles.Left;
            cboOptions.DropDownStyle = ComboBoxStyle.DropDownList;
            cboOptions.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboOptions.FormattingEnabled = true;
            cboOptions.Location = new Point(110, 0);
            cboOptions.Margin = new Padding(0);
            cboOptions.Name = "cboOptions";
            cboOptions.Size = new Size(160, 22);
            cboOptions.TabIndex = 2;
            cboOptions.SelectedIndexChanged += cboOptions_SelectedIndexChanged;
            // 
            // lblmain
            // 
            lblmain.AutoSize = true;
            lblmain.Dock = DockStyle.Top;
            lblmain.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblmain.ForeColor = Color.Black;
            lblmain.Location = new Point(0, 0);
            lblmain.Name = "lblmain";
            lblmain.Size = new Size(26, 13);
            lblmain.TabIndex = 4;
            lblmain.Text = "Top Stocks";
            // 
            // pnlMain
            // 
            pnlMain.BorderStyle = BorderStyle.FixedSingle;
            tlTop.SetColumnSpan(pnlMain, 2);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            pnlMain.Location = new Point(2, 23);
            pnlMain.Margin = new Padding(2, 0, 2, 2);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(378, 280);
            pnlMain.TabIndex = 9;
            // 
            // tlTop
            // 
            tlTop.ColumnCount = 2;
            tlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlTop.Controls.Add(pnlMain, 0, 1);
            tlTop.Controls.Add(cboExchange, 0, 0);
            tlTop.Controls.Add(cboOptions, 1, 0);
            tlTop.Dock = DockStyle.Fill;
            tlTop.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tlTop.Location = new Point(0, 0);
            tlTop.Margin = new Padding(0);
            tlTop.Name = "tlTop";
            tlTop.RowCount = 2;
            tlTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tlTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlTop.Size = new Size(382, 305);
            tlTop.TabIndex = 8;
            // 
            // TopStocks
            // 
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(224, 224, 224);
            Controls.Add(tlTop);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(0);
            Name = "TopStocks";
            Size = new Size(382, 305);
            tlTop.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
