namespace Prog
{
    partial class MovingAverage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.tableLayoutPanel2 = new Core.CTableLayoutPanel();
            this.cbmarket = new System.Windows.Forms.ComboBox();
            this.label1 = new Core.CLabel();
            this.panel1 = new Core.CPanel();
            this.btnapply = new System.Windows.Forms.Button();
            this.pnlImage = new Core.CPanel();
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.pnlImage);
            this.tableContainer.Controls.Add(this.tableLayoutPanel2);
            this.tableContainer.Controls.Add(this.tableLayoutPanel1);
            this.tableContainer.Location = new System.Drawing.Point(0, 30);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(517, 276);
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(517, 30);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(513, 24);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 302F));
            this.tableLayoutPanel2.Controls.Add(this.cbmarket, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnapply, 2, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 26);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(513, 248);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // cbmarket
            // 
            this.cbmarket.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbmarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmarket.FormattingEnabled = true;
            this.cbmarket.Location = new System.Drawing.Point(108, 222);
            this.cbmarket.Margin = new System.Windows.Forms.Padding(0);
            this.cbmarket.Name = "cbmarket";
            this.cbmarket.Size = new System.Drawing.Size(100, 22);
            this.cbmarket.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 226);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "MARKET WATCH";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel1, 3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(516, 219);
            this.panel1.TabIndex = 4;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btnapply
            // 
            this.btnapply.Location = new System.Drawing.Point(217, 222);
            this.btnapply.Name = "btnapply";
            this.btnapply.Text = "Visible";
            this.btnapply.Size = new System.Drawing.Size(92, 22);
            this.btnapply.TabIndex = 5;
            this.btnapply.UseVisualStyleBackColor = true;
            this.btnapply.Click += new System.EventHandler(this.btnapply_Click);
            // 
            // pnlImage
            // 
            this.pnlImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlImage.Location = new System.Drawing.Point(490, 0);
            this.pnlImage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(28, 22);
            this.pnlImage.TabIndex = 6;
            this.pnlImage.Visible = false;
            // 
            // MovingAverage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MovingAverage";
            this.Size = new System.Drawing.Size(517, 306);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        private Core.CTableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox cbmarket;
        private Core.CLabel label1;
        private Core.CPanel panel1;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CPanel pnlImage;
        private System.Windows.Forms.Button btnapply;

        #endregion
        private readonly bool iswks;
        private int count;
        private int so;

        public int t;
        private Core.Table.Table tbl1;
        private Core.Table.TableManager tm1;
        private readonly Controls.SymCMenu cMenuSym = new Controls.SymCMenu();
        private readonly System.Collections.Generic.List<int> ftoken = new System.Collections.Generic.List<int>();
        private string sc = "";
        private string wlName = "";
        private System.Collections.Generic.List<int> token;
        private bool _isMenu;

        private readonly Core.Table.TableColumn[] col = new Core.Table.TableColumn[]
                                                            {
                                                                new Core.Table.TableColumn(Other.cc(8753), 15, 0, true, false),
                                                                new Core.Table.TableColumn(Other.cc(7505), 150, 1, true, false),
                                                                new Core.Table.TableColumn(Other.cc(8837), 65, 2, true, true, Core.Table.TableDefaults.PriceLight, Core.Table.TableDefaults.PriceDark),
                                                                new Core.Table.TableColumn(Other.cc(9709), 20, 3, true, true),
                                                                new Core.Table.TableColumn(Other.cc(9378), 65, 4, true, true),
                                                                new Core.Table.TableColumn(Other.cc(8869), 65, 5, true, true),
                                                                new Core.Table.TableColumn(Other.cc(24760), 75, 6, true, true),
                                                                new Core.Table.TableColumn(Other.cc(24775), 75, 7, true, true),
                                                                new Core.Table.TableColumn(Other.cc(24788), 80, 8, true, true),
                                                                new Core.Table.TableColumn(Other.cc(24803), 65, 9, true, true),

                                                            };

        
        public MovingAverage()
        {
            InitializeComponent();
            InitTable();
            ToolBarVisible = true;
            CaptionText = Strings.Strings.Get(Other.cc(1607));
        }
        public MovingAverage(int tok)
        {
            t = tok;
            
            InitializeComponent();
            InitTable();
            ToolBarVisible = true;
            CaptionText = Strings.Strings.Get(Other.cc(1607));
        }

        public MovingAverage(System.Collections.Generic.List<int> t, string wl, bool isMenu)
        {
            InitializeComponent();
            _isMenu = isMenu;
            iswks = true;
            token = t;
            wlName = wl;
            InitTable();
            if (Core.FeatureMaster.AcceptedSilent(Other.cc(24949)))
            {
                tableLayoutPanel1.Visible = true;
                pnlImage.Visible = true;
                LoadXL();
            }
        }

        private void InitTable()
        {
            tm1 = Core.Table.TableManagers.Get(GetType().Name);
            tbl1 = new Core.Table.Table(tm1, col) { IsDragDropEnable = true };
            tbl1.FillLastColumn = _isMenu;

            tbl1.PaintCell += tbl_PaintCell;
            tbl1.DoubleClick += tbl_DoubleClick;
            tbl1.RowSelectionChanged += tbl1_RowSelectionChanged;
            tbl1.SortColumn += tbl1_SortColumn;
            tbl1.ContextMenuStripRow = cMenuSym.MkMenu();

            Core.EventManager.Add(Other.cc(7103), UpdateSymbol);

            panel1.Controls.Add(tbl1.Grid);
        }

        private void tbl1_SortColumn()
        {
            Core.Sorter mysorter = new Core.Sorter();

            sc = tbl1.SortColumnId;
            if (sc == null) return;
            so = tbl1.SortOrderColumn;
            
            mysorter.InsertionSort(ftoken, SortNumber);

        }
        private int SortNumber(int x, int y)
        {
            double xx = 0, yy = 0;
            string xstr = "", ystr = "";

            if (sc.Equals(Other.cc(7505)))
            {
                xstr = Symbols.Symbols.Name(x);
                ystr = Symbols.Symbols.Name(y);
                if (so < 0)
                {
                    return (string.CompareOrdinal(xstr, ystr));
                }
                else
                {
                    return (string.CompareOrdinal(ystr, xstr));
                }
            }
            else if (sc.Equals(Other.cc(8837)))
            {
                xx = Mathx.Val(Data.Symbol.Value(x, Other.cc(8837)));
                yy = Mathx.Val(Data.Symbol.Value(y, Other.cc(8837)));
            }
            else if (sc.Equals(Other.cc(9378)))
            {
                xx = Mathx.Val(Data.Symbol.Value(x, Other.cc(9378)));
                yy = Mathx.Val(Data.Symbol.Value(y, Other.cc(9378)));
            }
            else if (sc.Equals(Other.cc(8869)))
            {
                xx = Mathx.Val(Data.Symbol.Value(x, Other.cc(8869)));
                yy = Mathx.Val(Data.Symbol.Value(y, Other.cc(8869)));
            }
            else if (sc.Equals(Other.cc(24760)))
            {
                xx = ExData.LiveScannerData.GetMovingAvg(x, 14);
                yy = ExData.LiveScannerData.GetMovingAvg(y, 14);
            }
            else if (sc.Equals(Other.cc(24775)))
            {
                xx = ExData.LiveScannerData.GetMovingAvg(x, 50);
                yy = ExData.LiveScannerData.GetMovingAvg(y, 50);
            }
            else if (sc.Equals(Other.cc(24788)))
            {
                xx = ExData.LiveScannerData.GetMovingAvg(x, 100);
                yy = ExData.LiveScannerData.GetMovingAvg(y, 100);
            }
            else if (sc.Equals(Other.cc(24803)))
            {
                xx = ExData.LiveScannerData.GetMovingAvg(x, 200);
                yy = ExData.LiveScannerData.GetMovingAvg(y, 200);
            }

            if (so < 0)
                return xx.CompareTo(yy);
            return yy.CompareTo(xx);
        }
        private void tbl1_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex <0 || rowIndex > ftoken.Count-1)
                return;

            cMenuSym.selectedToken = ftoken[rowIndex];
            tbl1.selectedToken=ftoken[rowIndex];
            Core.LoginManager.LastTokenSelected = ftoken[rowIndex];
            Core.EventManager.Invoke(Other.cc(7548), cMenuSym.selectedToken);
        }
        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex > ftoken.Count - 1)
                return;

            int tok = ftoken[rowIndex];
            cMenuSym.DoubleClickEvent(tok);
        }
        private void LoadXL()
        {
            System.Windows.Forms.ToolStripButton cxl =
                new System.Windows.Forms.ToolStripButton(Images.Images.Get(Other.cc(7779)));

            cxl.ToolTipText = Strings.Strings.Get(Other.cc(7779));
            cxl.Click += OnCopyExcel;

            System.Windows.Forms.ToolStrip ts = new System.Windows.Forms.ToolStrip();
            ts.Items.Add(cxl);
            

            ts.ImageScalingSize = Other.MenuIconSize();
            ts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;

            ts.BackColor = Other.MenuLightColor();
            
            pnlImage.Controls.Add(ts);
        }
        private void OnCopyExcel(object sender, System.EventArgs e)
        {

            if (!Core.FeatureMaster.Accepted(Other.cc(7779)))
            {
                return;
            }


            string fpath = "";

            System.Windows.Forms.SaveFileDialog fdlg = new System.Windows.Forms.SaveFileDialog();
            fdlg.AddExtension = true;
            fdlg.DefaultExt = "csv";
            if (fdlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;


            fpath = fdlg.FileName;
            if (fpath.Trim() == "")
                return;
   
            string fnames = "";
            System.Text.StringBuilder dc = new System.Text.StringBuilder();
            for (int i = 0; i < col.Length; i++)
            {
                fnames = fnames + Strings.Strings.Get(col[i].ID) + Other.cc(7641);
            }

            for (int i = 0; i < ftoken.Count; i++)
            {
                int tok = ftoken[i];

                dc.Append(Symbols.Symbols.MarketName(tok) + Other.cc(7641) +
                          Symbols.Symbols.Name(tok) + Other.cc(7641) +
                          Data.Symbol.Value(tok, Other.cc(8837)) + Other.cc(7641) +
                          Data.Symbol.Value(tok, Other.cc(9709)) + Other.cc(7641) +
                          Data.Symbol.Value(tok, Other.cc(9378)) + Other.cc(7641) +
                          Data.Symbol.Value(tok, Other.cc(8869)) + Other.cc(24915) +
                          ExData.LiveScannerData.GetMovingAvg(tok,14).ToString(Other.cc(7016)) + Other.cc(7641) +
                          ExData.LiveScannerData.GetMovingAvg(tok,50).ToString(Other.cc(7016)) + Other.cc(7641) +
                          ExData.LiveScannerData.GetMovingAvg(tok,100).ToString(Other.cc(7016)) + Other.cc(7641) +
                          ExData.LiveScannerData.GetMovingAvg(tok,200).ToString(Other.cc(7016)) + Other.cc(15332));

            }


            string csv = string.Concat(fnames, Other.cc(15332), dc);

            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(fpath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.Unicode))
                {
                    sw.Write(csv);
                }

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            if (!iswks)
            {
                LoadWatchList();
            }
            else
            {
                label1.Visible = false;
                cbmarket.Visible = false;
                btnapply.Visible = false;
                tableLayoutPanel1.SetRowSpan(panel1, 2);
            }

            btnapply1();
            GetToken();

            AppLogs.Logs.WriteFeatureCount(Other.cc(1607));

        }
        private void GetToken()
        {
            if (!iswks)
            {
                token = WL.WList.GetWLItems(wlName);
            }

            LoadData();
        }
        private void btnapply1()
        {
            try
            {
                if (!iswks)
                {
                    if (cbmarket.SelectedIndex < 0)
                        return;

                    string wlname = cbmarket.SelectedItem.ToString();
                    token = WL.WList.GetWLItems(wlname);
                    wlName = wlname;
                }

                SetCaption();

                ftoken.Clear();


                if (token == null || token.Count == 0)
                {
                    tbl1.RowCount = 0;
                    tbl1.InvalidateTable();
                    return;
                }

                LoadData();

                
               
            }
            catch (System.Exception ex)
            {
                AppLogs.Logs.Write(ex, Other.cc(2829));
            }


        }
        private void btnapply_Click(object sender, System.EventArgs e)
        {
            btnapply1();
        }
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            Core.EventManager.Remove(Other.cc(7103), UpdateSymbol);
            base.OnHandleDestroyed(e);
        }
        private void UpdateSymbol(object obj)
        {
            object invk = BeginInvoke(new System.Windows.Forms.MethodInvoker(fb));
        }

        private void cbmarket_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (cbmarket.SelectedIndex < 0)
                return;

            wlName = cbmarket.SelectedItem.ToString().Trim();

            GetToken();

        }
        private void LoadWatchList()
        {
            string[] wl = WL.WList.GetWL();

            if (wl == null || wl.Length <= 0)
                return;

            foreach (string w in wl)
            {
                int x = cbmarket.Items.Add(w);
            }

            if (cbmarket.Items.Contains(wlName))
            {
                cbmarket.SelectedItem = wlName;
            }
            else
                cbmarket.SelectedIndex = 0;


        }
        private void LoadData()
        {
            ftoken.Clear();

            SetCaption();

            if (token == null)
                return;

            for (int i = 0; i < token.Count; i++)
            {
                bool addsymbol = ExData.LiveScannerData.IsTokenAvailable(token[i]);
                if(addsymbol)
                    ftoken.Add(token[i]);
            }

            tbl1.RowCount = ftoken.Count;
            tbl1.InvalidateTable();
        }
        private void tbl_PaintCell(Core.Table.PaintCellArgs e)
        {
            if (ftoken == null || ftoken.Count <= 0 || e.Row >= ftoken.Count)
                return;

            int tok = ftoken[e.Row];
            ExData.LSDataStructute ds = ExData.LiveScannerData.GetLSItems(tok);
            if (ds == null)
                return;

            string strValue = "";


            if (e.ID.Equals(Other.cc(8753)))
            {
                strValue = Symbols.Symbols.MarketName(tok);
            }
            else if (e.ID.Equals(Other.cc(7505)))
            {
                strValue = Symbols.Symbols.Name(tok);
            }
            else if (e.ID.Equals(Other.cc(8837)))
            {
                strValue = Data.Symbol.Value(tok, e.ID);
            }
            else if (e.ID.Equals(Other.cc(9709)))
            {
                strValue = Data.Symbol.Value(tok, e.ID);
            }
            else if (e.ID.Equals(Other.cc(9378)))
            {
                strValue = Data.Symbol.Value(tok, e.ID);
            }
            else if (e.ID.Equals(Other.cc(8869)))
            {
                strValue = Data.Symbol.Value(tok, e.ID);
            }
            else if (e.ID.Equals(Other.cc(24760)))
            {
                double myvalue = ExData.LiveScannerData.GetMovingAvg(tok, 14);
                strValue = myvalue.ToString(Other.cc(7016));
            }
            else if (e.ID.Equals(Other.cc(24775)))
            {
                double myvalue = ExData.LiveScannerData.GetMovingAvg(tok, 50);
                strValue = myvalue.ToString(Other.cc(7016));
            }
            else if (e.ID.Equals(Other.cc(24788)))
            {
                double myvalue = ExData.LiveScannerData.GetMovingAvg(tok, 100);
                strValue = myvalue.ToString(Other.cc(7016));
            }
            else if (e.ID.Equals(Other.cc(24803)))
            {
                double myvalue = ExData.LiveScannerData.GetMovingAvg(tok, 200);
                strValue = myvalue.ToString(Other.cc(7016));
            }

            if (e.ID.Equals(Other.cc(9378)))
            {
                if (strValue.Equals(Other.cc(8683)))
                {
                    e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
                }
                else if (strValue.Equals(Other.cc(9405)))
                {
                }
                else if (strValue.Equals(Other.cc(9267)))
                {
                }
                else
                {
                    e.TextColor = Core.Table.TableDefaults.ChangeUpColor;
                }
            }
            
            e.CellValue = strValue;
        }
        private void SetCaption()
        {
            this.FindForm().Text = Other.ConCat(Strings.Strings.Get(Other.cc(1607)), Other.cc(24920), wlName, Other.cc(8680));
        }
        private void fb()
        {
            if (count == 3)
            {
                count = 0;
                tbl1.InvalidateTable();
                return;
            }
            ++count;
        }

    }
}
