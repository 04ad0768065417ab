/*
 * Shows a table of listing records for one market at a time. Picking a market in the drop-down
 * reads two compressed per-market files and merges them by symbol token, and the grid paints each
 * row from the merged records. Loaddata fills IPOdata from the first file. Replace then overwrites
 * five fields from the second file and builds Token, the row order, so Loaddata must run first,
 * and both depend on the market id held in mid. Column sorts go through Tbl_SortColumn, which
 * sorts Token in place with Compareall using the column and order it stored in sc and so. The
 * chosen market name is saved when the handle is destroyed and reselected on load.
 */
using Core;
using Core.Table;
using static Core.WorkSpace;
using Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;


namespace Controls
{
    /// <summary>
    /// Summary description for IPO
    /// </summary>
    public class Ipo : WndFrame
    {
        private System.ComponentModel.IContainer components;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CPanel panel1;
        private System.Windows.Forms.ComboBox cboxch;
        private Core.CLabel label1;

        /// <summary>
        /// Records of the selected market keyed by token; each Ipo instance holds its own map.
        /// </summary>
        private Dictionary<int, IPOData> IPOdata;
        /// <summary>
        /// Row order of the grid: entry i is the token painted, selected or opened for row i. Only
        /// Replace adds to it, and only tokens that appear in both per-market files.
        /// </summary>
        private List<int> Token;
        /// <summary>
        /// Base for both per-market file names; the market id and a suffix are appended to it.
        /// Being static, it is computed once for the class, not once per window.
        /// </summary>
        static string path = LoginManager.AllUsersPath + ViewProvider.QuoteMenuItem(9350);
        /// <summary>
        /// Market id of the current combo selection; cboxch_SelectedIndexChanged sets it before
        /// Loaddata uses it to build the file name.
        /// </summary>
        int mid;
 
        private TableManager tm;
        private Table Tbl;
       
        /// <summary>
        /// Id of the column last sorted, set by Tbl_SortColumn and matched against column ids in
        /// Compareall; empty until the first sort.
        /// </summary>
        string sc = "";
        /// <summary>
        /// Ten grid columns, each with a localized id, a width and a position index; the same
        /// QuoteMenuItem values are the ids that Tbl_PaintCell and Compareall compare against.
        /// </summary>
        private TableColumn[] col ={
                                        new TableColumn(ViewProvider.QuoteMenuItem(22774), 120, 0, true, false),
                                        new TableColumn(ViewProvider.QuoteMenuItem(22707), 85, 1, true, true), 
                                        new TableColumn(ViewProvider.QuoteMenuItem(22930), 40, 2, true, true),
                                        new TableColumn(ViewProvider.QuoteMenuItem(22955), 65, 3, true, true),
                                        new TableColumn(ViewProvider.QuoteMenuItem(22819), 65, 4, true, true),
                                        new TableColumn(ViewProvider.QuoteMenuItem(22976), 65, 5, true, true),
                                        new TableColumn(ViewProvider.QuoteMenuItem(22730), 65, 6, true, true),
                                        new TableColumn(ViewProvider.QuoteMenuItem(22753), 65, 7, true, true),
                                        new TableColumn(ViewProvider.QuoteMenuItem(23005), 65, 8, true, true),
                                        new TableColumn(ViewProvider.QuoteMenuItem(23040), 65, 9, true, true),
                                        

                                     };
        /// <summary>
        /// Row context menu; Tbl_RowSelectionChanged keeps its selectedToken in step with the
        /// selected row.
        /// </summary>
        SymCMenu cMenuSym = new SymCMenu();
        Sorter st;
       


        /// <summary>
        /// constructor for IPO
        /// </summary>
       
        public Ipo()
        {
            // The designer layout must exist before LoadCombox and TableCreation, which fill
            // cboxch and add the grid to panel1.
            InitializeComponent();
            Token = new List<int>();
            IPOdata = new Dictionary<int, IPOData>();
            st = new Sorter();
            // Filling the combo selects nothing, so no file is read during construction; the first
            // load happens when OnLoad sets a selection.
            LoadCombox();
            TableCreation();

            ToolBarContainer.Visible = false;
        }

        /// <summary>
        /// Clear the resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.panel1 = new Core.CPanel();
            this.cboxch = new System.Windows.Forms.ComboBox();
            this.label1 = new Core.CLabel();
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(598, 30);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.tableLayoutPanel1);
            this.tableContainer.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F);
            this.tableContainer.Location = new System.Drawing.Point(0, 30);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(598, 314);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboxch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = ViewProvider.QuoteMenuItem(694);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(594, 310);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 23);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = ViewProvider.QuoteMenuItem(3144);
            this.panel1.Size = new System.Drawing.Size(594, 287);
            this.panel1.TabIndex = 0;
            // 
            // cboxch
            // 
            this.cboxch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboxch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxch.FormattingEnabled = true;
            this.cboxch.Location = new System.Drawing.Point(0, 1);
            this.cboxch.Margin = new System.Windows.Forms.Padding(0);
            this.cboxch.Name = ViewProvider.QuoteMenuItem(22596);
            this.cboxch.Size = new System.Drawing.Size(70, 22);
            this.cboxch.TabIndex = 1;
            this.cboxch.SelectedIndexChanged += new System.EventHandler(this.cboxch_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(479, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = ViewProvider.QuoteMenuItem(740);
            this.label1.Size = new System.Drawing.Size(39, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = ViewProvider.QuoteMenuItem(740);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IPO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = ViewProvider.QuoteMenuItem(22609);
            this.Size = new System.Drawing.Size(598, 344);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Adds one market name per broker market index, so combo position i maps back to a market
        /// id through UC.GetBrokerMktID(i); cboxch_SelectedIndexChanged relies on that match.
        /// </summary>
        private void LoadCombox()
        {
            cboxch.Items.Clear();

            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                int index = cboxch.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)).ToString());        
            }
        }

        private void TableCreation()
        {

            // The table manager is looked up by the runtime type name, so a derived class would
            // get an entry of its own.
            tm = TableManagers.Get(GetType().Name);
            Tbl = new Table(tm, col);
            Tbl.PaintCell += new Table.OnPaintCell(Tbl_PaintCell);
            Tbl.DoubleClick += new Table.OnCellDoubleClick(Tbl_DoubleClick);
            Tbl.SortColumn += new Table.OnSortColumn(Tbl_SortColumn);
            Tbl.RowSelectionChanged += new Table.OnRowSelectionChanged(Tbl_RowSelectionChanged);
            Tbl.ContextMenuStripRow = cMenuSym.MkMenu();
            panel1.Controls.Add(Tbl.Grid);
        }

        /// <summary>
        /// Passes the token of the newly selected row to the context menu and the table, then
        /// raises an event carrying it. A negative index means no row and is ignored.
        /// </summary>
        private void Tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            int t = Token[rowIndex];
            cMenuSym.selectedToken = t;
            Tbl.selectedToken = t;
            EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), cMenuSym.selectedToken);
        }
        /// <summary>
        /// Opens another window for the double-clicked row's token at its saved bounds, but only
        /// when the feature check passes; a negative index is ignored.
        /// </summary>
        private void Tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0)
              return;

            int t = Token[rowIndex];

            if (!FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2315)))
                return;
            Manager.Create(ViewProvider.QuoteMenuItem(2342), t, WindowsBound.Get(ViewProvider.QuoteMenuItem(2342)));

        }

        /// <summary>
        /// Stores the clicked column and its order in sc and so before sorting, because Compareall
        /// reads them from these fields. A null column id leaves Token as it is.
        /// </summary>
        void Tbl_SortColumn()
        {
            Core.Sorter s = new Sorter();
            sc = Tbl.SortColumnId;
            if (sc == null)
                return;         
            so = Tbl.SortOrderColumn;
            // Reorders Token in place; the records in IPOdata are untouched, and only which row
            // shows which token changes.
            s.InsertionSort<int>(Token, Compareall);


        }
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Uses the default exchange index only when the combo has that many entries; setting
            // SelectedIndex raises cboxch_SelectedIndexChanged, which loads that market.
            if (cboxch.Items.Count > Core.LoginManager.SetDefaultExchangeID)
                cboxch.SelectedIndex = Core.LoginManager.SetDefaultExchangeID;

            // Runs after the default choice, so a saved market name takes over when it matches a
            // combo item.
            Setcontrols();

            AppLogs.Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem(22616));


        }
        /// <summary>
        /// Reads the value OnHandleDestroyed saved, splits it on a separator and selects the first
        /// piece as the combo item. A missing or empty value keeps the current choice.
        /// </summary>
        void Setcontrols()
        {

            string s = Store.Get(ViewProvider.QuoteMenuItem(22631));
            if (string.IsNullOrEmpty(s))
                return;
            string[] profiles = s.Split(new string[] { ViewProvider.QuoteMenuItem(7878) },StringSplitOptions.RemoveEmptyEntries);
            if (profiles.Length < 1)
                return;
            cboxch.SelectedItem = profiles[0];
        }

        /// <summary>
        /// Runs whenever the selection changes, whether the user or OnLoad changes it. The combo
        /// index becomes a market id, kept in mid for the file loaders.
        /// </summary>
        private void cboxch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxch.SelectedIndex < 0)
                return;

            int selectedindex = cboxch.SelectedIndex;

            mid = UC.GetBrokerMktID(cboxch.SelectedIndex);

            string mktname = UC.GetMarketName(mid);

            if (UC.IsActiveMarket(mid) == false)
            {
                string msg = Strings.Strings.Get(ViewProvider.QuoteMenuItem(7881)) + ViewProvider.QuoteMenuItem(6686) + mktname + ViewProvider.QuoteMenuItem(6686) + Strings.Strings.Get(ViewProvider.QuoteMenuItem(7902));
                DialogResult result1 = ConfirmBox.Show(msg);

                // For an inactive market the table is emptied, so it does not keep showing the
                // previous market's rows.
                IPOdata.Clear();
                Token.Clear();
                label1.Text = ViewProvider.QuoteMenuItem(22638);
                Tbl.RowCount = Token.Count;
                Tbl.InvalidateTable();
                return;
            }

            // Order matters: Loaddata fills IPOdata, then Replace updates those records and builds
            // Token, and only then are the row count and repaint set.
            Loaddata(selectedindex);

            Replace(mid);
            label1.Text = ViewProvider.QuoteMenuItem(22669) + LoginManager.GetLTDateFromServer(mid).ToString(ViewProvider.QuoteMenuItem(16528));
            Tbl.RowCount = Token.Count;
            Tbl.InvalidateTable();            
        }     

        /// <summary>
        /// Any exception, such as a missing file, is logged and leaves IPOdata empty or partly
        /// filled. Replace then finds no matches for the absent records.
        /// </summary>
        private void Loaddata(int t)
        {
            try
            {
                IPOdata.Clear();

                string file = path + mid + ViewProvider.QuoteMenuItem(22684);
                byte[] inputBytes = System.IO.File.ReadAllBytes(file);

                var decompressed = X.Pack.Compression.Decompress(inputBytes);
                // Blank content returns with IPOdata empty, so Replace adds no tokens and the
                // table shows no rows.
                if (decompressed.Trim() == "")
                    return;
                string line = "";

                using (StringReader reader = new StringReader(decompressed))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] str = line.Split(new string[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.None);
                        // Lines with fewer than 14 fields are skipped, and extra fields are
                        // ignored. Fields 0 to 13 go to the IPOData constructor in its parameter
                        // order, so field 0 is the symbol used to find the token.
                        if (str.Length >= 14)
                        {
                            int tok = GetToken(mid, str[0]);
                            // When two lines resolve to the same token, the first one is kept. An
                            // empty symbol gives token 0, which can be stored here, though Replace
                            // never adds 0 to Token.
                            if (IPOdata.ContainsKey(tok) == false)
                            {
                                IPOdata.Add(tok, new IPOData(str[0], str[1], str[2], str[3], str[4], str[5], str[6], str[7], str[8], str[9], str[10],str[11], str[12], str[13]));
                            }
                        }
                    }
                }
            }
            catch (Exception e) { AppLogs.Logs.Write(e); }
        }

        /// <summary>
        /// Initial sort key used by Replace. It parses both listing dates as integers, with a
        /// failed parse counting as 0, and returns q.CompareTo(p), the reverse of x against y.
        /// Example: x = 20240315 and y = 20231001 give -1, ranking x ahead of y.
        /// </summary>
        private int Compare(int x, int y)
        {
            int p, q, r;
            bool r1 = int.TryParse(IPOdata[x].Listingdate, out p);
            bool r2 = int.TryParse(IPOdata[y].Listingdate, out q);
            bool r3 = int.TryParse(q.CompareTo(p).ToString(), out r);
            return r;
        }

        /// <summary>
        /// Sort order from the table; a negative value sorts ascending in Compareall, and zero or
        /// positive sorts descending.
        /// </summary>
        int so;
        /// <summary>
        /// Comparer for column sorts. Three columns compare as floats, with empty or non-numeric
        /// text counting as 0. The symbol column compares names as strings. Any other column leaves
        /// both values at 0, so its rows compare equal. Example: with so = -1 and values "12.5" and
        /// "-3", the result is 1.
        /// </summary>
        private int Compareall(int x, int y)
        {

            float res1 = 0;
            float res2 = 0;
            string s = "";
            string b = ""; 

            if (sc == ViewProvider.QuoteMenuItem(22707))
            {
                // An empty or non-numeric field counts as 0.
                float.TryParse(IPOdata[x].Listingdate, out res1);
                float.TryParse(IPOdata[y].Listingdate, out res2);
            }
            else if (sc == ViewProvider.QuoteMenuItem(22730))
            {
                float.TryParse(IPOdata[x].varperofferprice, out res1);
                float.TryParse(IPOdata[y].varperofferprice, out res2);
            }
            else if (sc == ViewProvider.QuoteMenuItem(22753))
            {

                float.TryParse(IPOdata[x].varperlistprice, out res1);
                float.TryParse(IPOdata[y].varperlistprice, out res2);
            }
            else if (sc == ViewProvider.QuoteMenuItem(22774))
            {
                 // Compares the symbol names with culture-aware string ordering and returns at
                 // once, skipping the float comparison below.
                 s = Symbols.Symbols.Name(x);
                 b = Symbols.Symbols.Name(y);

                 if (so < 0)
                     return s.CompareTo(b);
                 else
                     return b.CompareTo(s);
            }


            if (so < 0)
                return res1.CompareTo(res2);
            else return res2.CompareTo(res1);


        }

        /// <summary>
        /// Second pass over the per-market file: it overwrites the since-listing high and low, both
        /// percentage moves and the last closing price, and builds Token. A missing or blank file
        /// leaves Token empty.
        /// </summary>
        private void Replace(int mid)
        {
            Token.Clear();

            string file = path + mid + ViewProvider.QuoteMenuItem(22797);
            if (System.IO.File.Exists(file) == false)
                return;

            byte[] bytes = System.IO.File.ReadAllBytes(file);

            var decompressed = X.Pack.Compression.Decompress(bytes);
            if (decompressed.Trim() == "")
                return;

            using (StringReader reader = new StringReader(decompressed))
            {
                string line = "";
                while ((line = reader.ReadLine()) != null)
                {
                    string[] velNames = line.Split('\t');
                    // Needs at least six tab-separated fields, with the symbol in field 0. A
                    // symbol that resolves to 0 or less, or that has no record in IPOdata, is
                    // skipped.
                    if (velNames.Length >= 6)
                    {
                        int tok = GetToken(mid, velNames[0]);
                        if (tok > 0)
                        {
                            if (IPOdata.ContainsKey(tok))
                            {
                                IPOdata[tok].highfromlistdate = velNames[1];
                                IPOdata[tok].lowfromlistdate = velNames[2];
                                IPOdata[tok].varperofferprice = velNames[3];
                                IPOdata[tok].varperlistprice = velNames[4];
                                IPOdata[tok].LTClosingprice = velNames[5];

                                // A symbol repeated in this file adds its token once for each
                                // line.
                                Token.Add(tok);
                            }
                        }
                    }
                }
                // The starting order is always by listing date through Compare, whatever column
                // was sorted before.
                Core.Sorter srt = new Sorter();
                srt.InsertionSort<int>(Token, Compare);
            }

        }
        /// <summary>
        /// Resolves a symbol to a token within a market. It tries one lookup kind, then a second
        /// when the first gives 0 or less. A null or empty symbol gives 0 without any lookup.
        /// </summary>
        private int GetToken(int mid, string p)
        {
            if (p == null || p == "")
                return 0;
            int tok = Symbols.Symbols.Token(mid, p, ViewProvider.QuoteMenuItem(2310));
            if (tok <= 0)
            {
                tok = Symbols.Symbols.Token(mid, p, ViewProvider.QuoteMenuItem(22814));
            }

            return tok;
        }

        /// <summary>
        /// Sets the text for one cell, chosen by column id. A row past the end of Token, or a token
        /// with no record in IPOdata, leaves the cell untouched.
        /// </summary>
        private void Tbl_PaintCell(PaintCellArgs e)
        {
            if (Token == null || Token.Count <= 0 ||  e.Row >= Token.Count)
                return;

            string val = "";

            int t = Token[e.Row];
            if (IPOdata.ContainsKey(t) == false)
                return;

            float res = 0;

            if (e.ID == ViewProvider.QuoteMenuItem(22774))
            {
                val = Symbols.Symbols.Name(t);
            }

            else if (e.ID == ViewProvider.QuoteMenuItem(22707))
            {
                val = getdateformat(IPOdata[t].Listingdate);
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(22819))
            {
                // A value of 0 shows a fixed placeholder instead of a number, and so does text
                // that fails to parse, since that also leaves 0. Other values use a fixed numeric
                // format. The same pattern repeats for each price column below.
                bool res1 = float.TryParse(IPOdata[t].open, out res);
                if (res == 0)
                    val = ViewProvider.QuoteMenuItem(2261);
                else
                    val = res.ToString(ViewProvider.QuoteMenuItem(9336));
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(22842))
            {
                bool res1 = float.TryParse(IPOdata[t].close, out res);
                if (res == 0)
                    val = ViewProvider.QuoteMenuItem(2261);
                else
                    val = res.ToString(ViewProvider.QuoteMenuItem(9336));
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(22867))
            {
                bool res1 = float.TryParse(IPOdata[t].high, out res);
                if (res == 0)
                    val = ViewProvider.QuoteMenuItem(2261);
                else
                    val = res.ToString(ViewProvider.QuoteMenuItem(9336));
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(22890))
            {
                bool res1 = float.TryParse(IPOdata[t].low, out res);
                if (res == 0)
                    val = ViewProvider.QuoteMenuItem(2261);
                else
                    val = res.ToString(ViewProvider.QuoteMenuItem(9336));
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(22911))
            {
                val = getdateformat(IPOdata[t].closedate);
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(22930))
            {
                // Shown as stored text, without parsing or formatting.
                val = IPOdata[t].timeoversub;
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(22955))
            {
                bool res1 = float.TryParse(IPOdata[t].offerprice, out res);
                if (res == 0)
                    val = ViewProvider.QuoteMenuItem(2261);
                else
                    val = res.ToString(ViewProvider.QuoteMenuItem(9336));
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(22976))
            {
                bool res1 = float.TryParse(IPOdata[t].LTClosingprice, out res);
                if (res == 0)
                    val = ViewProvider.QuoteMenuItem(2261);
                else
                    val = res.ToString(ViewProvider.QuoteMenuItem(9336));
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(23005))
            {
                bool res1 = float.TryParse(IPOdata[t].highfromlistdate, out res);
                if (res == 0)
                    val = ViewProvider.QuoteMenuItem(2261);
                else
                    val = res.ToString(ViewProvider.QuoteMenuItem(9336));
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(23040))
            {
                bool res1 = float.TryParse(IPOdata[t].lowfromlistdate, out res);
                if (res == 0)
                    val = ViewProvider.QuoteMenuItem(2261);
                else
                    val = res.ToString(ViewProvider.QuoteMenuItem(9336));
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(22730))
            {
                // Percentage moves are shown as stored text with a suffix appended and are not
                // parsed, so non-numeric text still appears.
                val = IPOdata[t].varperofferprice + ViewProvider.QuoteMenuItem(1649);
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(22753))
            {
                val = IPOdata[t].varperlistprice + ViewProvider.QuoteMenuItem(1649);

            }


            // Colour applies only to columns whose id starts with a given prefix. Text starting
            // with the first marker gets the down colour, text starting with neither of two other
            // markers gets the up colour, and text starting with either of those two keeps the
            // default colour.
            if (e.ID.StartsWith(ViewProvider.QuoteMenuItem(23063)))
            {
                if (val.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }

                else if (!val.StartsWith(ViewProvider.QuoteMenuItem(2264)) && !val.StartsWith(ViewProvider.QuoteMenuItem(2305)))
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
            }

            e.CellValue = val;

        }

        /// <summary>
        /// Saves the selected market name under the key Setcontrols reads on the next load; nothing
        /// is saved when no item is selected.
        /// </summary>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (cboxch.SelectedItem != null)
                Store.Insert(ViewProvider.QuoteMenuItem(22631), cboxch.SelectedItem.ToString());
        }

        /// <summary>
        /// Expects a date string of at least 8 characters, with the year, month and day at fixed
        /// positions, e.g. "20240315" becomes 2024, 3, 15. A shorter string, or one that does not
        /// form a valid date, gives an empty string.
        /// </summary>
        private string getdateformat(string p)
        {
            DateTime dt;
            dt = new DateTime();
            if (p != null && p.Length >= 8)
            {

                int year, month, day;
                bool b1 = int.TryParse(p.Substring(0, 4), out year);
                bool b2 = int.TryParse(p.Substring(4, 2), out month);
                bool b3 = int.TryParse(p.Substring(6, 2), out day);
                // A part that fails to parse stays 0, which the DateTime constructor rejects, so
                // "2024AB15" also gives an empty string.
                try { dt = new DateTime(year, month, day); }
                catch (ArgumentOutOfRangeException) { return ""; }
                return dt.ToString(ViewProvider.QuoteMenuItem(16585));
            }
            return "";
        }

    }

    /// <summary>
    /// One row's values, each kept as text exactly as read. Numbers are parsed only when painted or
    /// sorted, and every field starts as an empty string.
    /// </summary>
    public class IPOData
    {
        public string Ticker = "";
        public string Listingdate = "";
        public string timeoversub = "";
        public string closedate = "";
        public string open = "";
        public string close = "";
        public string high = "";
        public string low = "";

        public string offerprice = "";
        public string LTClosingprice = "";
        public string varperofferprice = "";
        public string varperlistprice = "";

        public string highfromlistdate = "";
        public string lowfromlistdate = "";
        


        /// <summary>
        /// Parameters map to fields 0 to 13 of the first data file in this order: Ticker,
        /// Listingdate, open, close, high, low, closedate, timeoversub, offerprice, LTClosingprice,
        /// highfromlistdate, lowfromlistdate, varperofferprice, varperlistprice. This differs from
        /// the declaration order above, so keep both in step when editing.
        /// </summary>
        public IPOData(string Tic, string Listdate, string op, string clos, string hig, string lo, string closedat, string timeovers, string offerpric, string LTClosingpric, string highfromlistdat, string lowfromlistdat,string varperofferpric,string varperlistpric)
        {
            this.Ticker = Tic;
            this.Listingdate = Listdate;
            this.open = op;
            this.close = clos;
            this.high = hig;
            this.low = lo;
            this.closedate = closedat;
            this.timeoversub = timeovers;
            this.offerprice = offerpric;
            this.LTClosingprice = LTClosingpric;
            this.highfromlistdate = highfromlistdat;
            this.lowfromlistdate = lowfromlistdat;
            this.varperofferprice = varperofferpric;
            this.varperlistprice = varperlistpric;
        }
    }


}
