/*
 * Shows moving-average cross results in a table: the user picks a market, a table type, a symbol
 * group, two period lengths and a buy or sell side. Apply goes through GetGo, which either starts
 * a background download via Loadsymdata or, when nothing that shapes the download has changed,
 * only re-filters the existing data for the current group via GetFilterData. Filtering copies
 * DMAReq.CrossTok into _crossTok and DMAReq.DMACrossdata into _dmaCrossVal. Table rows index into
 * _crossTok, and cell values are looked up by token in _dmaCrossVal, so sorting only reorders
 * _crossTok. Control choices are saved to Core.Store as one separator-joined string when the
 * handle is destroyed and restored on load, and a subscribed event redraws the table on every
 * fourth call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Core;
using Core.Table;
using Data;
using Images;
using Strings;
using SDlg;
using Symbols;
using X.Pack;
using WelroZo;

namespace Controls
{
    public class DMACrossOver : WndFrame
    {
        /// <summary>
        /// Row context menu, attached in TableCreation; tbl_RowSelectionChanged keeps its
        /// selectedToken on the selected row's token.
        /// </summary>
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        private IContainer components;
        private string _selxchName = "";
        private string _selwlName = "";
        /// <summary>
        /// Tokens of the selected group, set by GetTokens and handed to DMAReq.Getdata; may be null
        /// when the group has no mapping.
        /// </summary>
        private List<Int32> _ftoken = new List<Int32>();
        private string _period1 = "";
        private string _period2 = "";
        /// <summary>
        /// Values from the last filtering; GetGo compares them with the current inputs to decide
        /// whether a new download is needed.
        /// </summary>
        private string _oldPeriod1 = "";
        private string _oldPeriod2 = "";
        private string _tblname = "";
        private string _wlName = "";
        private Core.CLabel LblDate;
        /// <summary>
        /// Cross values keyed by token rather than row; tbl_PaintCell and SortDerivative reach them
        /// through the token at a row of _crossTok.
        /// </summary>
        private Dictionary<Int32, DMACross> _dmaCrossVal = new Dictionary<Int32, DMACross>();
        /// <summary>
        /// Each open instance of this panel holds its own result list.
        /// </summary>
        private List<Int32> _crossTok = new List<Int32>();

        private StatusStrip img;
        private ToolStripStatusLabel toolStripStatusLabel2;

        public DMACrossOver()
        {
            Init();
        }

        private CTableLayoutPanel tableLayoutPanel1;
        private ComboBox cbtbname;
        private ComboBox cbxch;
        private Button btnaddWL;
        private ComboBox cbwl;
        private Button btnApply;
        private CPanel pnldisplay;
        private CFlowLayoutPanel flowLayoutPanel1;
        private CRadioButton rdobuy;
        private CRadioButton rdosell;
        private CLabel lblp1;
        private TextBox txtprd1;
        private CLabel lblp2;
        private TextBox txtprd2;
        /// <summary>
        /// Market id from UC.GetBrokerMktID; every symbol lookup and DMAReq call is scoped by it.
        /// </summary>
        private int _mid;
        private int _selxch;
        private int _selwl;
        /// <summary>
        /// Filled from DMAReq after a download; GetDate expects a four-digit year, two-digit month
        /// and two-digit day in that order.
        /// </summary>
        private string _ldate;
        private string _pdate;
        private bool _isBuy;
        private bool _oldIsBuy;
        /// <summary>
        /// True forces the next Apply to download: it starts true, is set again on exchange or
        /// table-type change, and is cleared only after a download succeeds.
        /// </summary>
        private bool _dwldstart = true;
        private string _fieldId = "";
        private Table _tbl;
        private Sorter _st;
        private TableManager _tm;
        private ToolStripStatusLabel _tslblProgress;

        #region Table and columns

        /// <summary>
        /// The header strings here are the same ids tested in tbl_PaintCell and SortDerivative, so
        /// a change to a column id must be mirrored there.
        /// </summary>
        private readonly TableColumn[] _col =
        {
            new TableColumn(ViewProvider.QuoteMenuItem(6061), 35, 0, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 95, 1, true, false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 65, 2, true, true, TableDefaults.PriceLight,
                TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7431), 65, 3, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(30862), 65, 4, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(30881), 65, 5, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(30900), 65, 6, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(30919), 60, 7, true, true)
        };

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LblDate = new Core.CLabel();
            this.img = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.flowLayoutPanel1 = new Core.CFlowLayoutPanel();
            this.rdobuy = new Core.CRadioButton();
            this.rdosell = new Core.CRadioButton();
            this.lblp1 = new Core.CLabel();
            this.txtprd1 = new System.Windows.Forms.TextBox();
            this.lblp2 = new Core.CLabel();
            this.txtprd2 = new System.Windows.Forms.TextBox();
            this.pnldisplay = new Core.CPanel();
            this.btnApply = new System.Windows.Forms.Button();
            this.cbwl = new System.Windows.Forms.ComboBox();
            this.btnaddWL = new System.Windows.Forms.Button();
            this.cbxch = new System.Windows.Forms.ComboBox();
            this.cbtbname = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.tableContainer.SuspendLayout();
            this.img.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(567, 24);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.tableLayoutPanel1);
            this.tableContainer.Size = new System.Drawing.Size(567, 309);
            // 
            // LblDate
            // 
            this.LblDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblDate.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.LblDate, 3);
            this.LblDate.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDate.Location = new System.Drawing.Point(563, 287);
            this.LblDate.Margin = new System.Windows.Forms.Padding(0);
            this.LblDate.Name = ViewProvider.QuoteMenuItem(30223);
            this.LblDate.Size = new System.Drawing.Size(0, 14);
            this.LblDate.TabIndex = 1;
            this.LblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // img
            // 
            this.img.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tableLayoutPanel1.SetColumnSpan(this.img, 2);
            this.img.Dock = System.Windows.Forms.DockStyle.None;
            this.img.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2});
            this.img.Location = new System.Drawing.Point(0, 284);
            this.img.Name = ViewProvider.QuoteMenuItem(25646);
            this.img.Size = new System.Drawing.Size(135, 21);
            this.img.TabIndex = 10;
            this.img.Text = ViewProvider.QuoteMenuItem(25653);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = ViewProvider.QuoteMenuItem(30238);
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(118, 16);
            this.toolStripStatusLabel2.Text = ViewProvider.QuoteMenuItem(25678);
            // 
            // flowLayoutPanel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 5);
            this.flowLayoutPanel1.Controls.Add(this.rdobuy);
            this.flowLayoutPanel1.Controls.Add(this.rdosell);
            this.flowLayoutPanel1.Controls.Add(this.lblp1);
            this.flowLayoutPanel1.Controls.Add(this.txtprd1);
            this.flowLayoutPanel1.Controls.Add(this.lblp2);
            this.flowLayoutPanel1.Controls.Add(this.txtprd2);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 25);
            this.flowLayoutPanel1.Name = ViewProvider.QuoteMenuItem(6935);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(296, 19);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // rdobuy
            // 
            this.rdobuy.AutoSize = true;
            this.rdobuy.Checked = true;
            this.rdobuy.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdobuy.Location = new System.Drawing.Point(3, 3);
            this.rdobuy.Name = ViewProvider.QuoteMenuItem(30281);
            this.rdobuy.Size = new System.Drawing.Size(44, 18);
            this.rdobuy.TabIndex = 0;
            this.rdobuy.TabStop = true;
            this.rdobuy.Text = ViewProvider.QuoteMenuItem(30294);
            this.rdobuy.UseVisualStyleBackColor = true;
            // 
            // rdosell
            // 
            this.rdosell.AutoSize = true;
            this.rdosell.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdosell.Location = new System.Drawing.Point(53, 3);
            this.rdosell.Name = ViewProvider.QuoteMenuItem(30301);
            this.rdosell.Size = new System.Drawing.Size(42, 18);
            this.rdosell.TabIndex = 1;
            this.rdosell.TabStop = true;
            this.rdosell.Text = ViewProvider.QuoteMenuItem(30316);
            this.rdosell.UseVisualStyleBackColor = true;
            // 
            // lblp1
            // 
            this.lblp1.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblp1.Location = new System.Drawing.Point(101, 0);
            this.lblp1.Name = ViewProvider.QuoteMenuItem(30325);
            this.lblp1.Size = new System.Drawing.Size(66, 24);
            this.lblp1.TabIndex = 2;
            this.lblp1.Text = ViewProvider.QuoteMenuItem(30336);
            this.lblp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtprd1
            // 
            this.txtprd1.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtprd1.Location = new System.Drawing.Point(173, 3);
            this.txtprd1.MaxLength = 4;
            this.txtprd1.Name = ViewProvider.QuoteMenuItem(30361);
            this.txtprd1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtprd1.Size = new System.Drawing.Size(19, 20);
            this.txtprd1.TabIndex = 3;
            this.txtprd1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_KeyPress);
            // 
            // lblp2
            // 
            this.lblp2.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblp2.Location = new System.Drawing.Point(198, 0);
            this.lblp2.Name = ViewProvider.QuoteMenuItem(30376);
            this.lblp2.Size = new System.Drawing.Size(64, 24);
            this.lblp2.TabIndex = 4;
            this.lblp2.Text = ViewProvider.QuoteMenuItem(30387);
            this.lblp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtprd2
            // 
            this.txtprd2.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtprd2.Location = new System.Drawing.Point(268, 3);
            this.txtprd2.MaxLength = 4;
            this.txtprd2.Name = ViewProvider.QuoteMenuItem(30410);
            this.txtprd2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtprd2.Size = new System.Drawing.Size(23, 20);
            this.txtprd2.TabIndex = 5;
            this.txtprd2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_KeyPress);
            // 
            // pnldisplay
            // 
            this.pnldisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.pnldisplay, 5);
            this.pnldisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnldisplay.Location = new System.Drawing.Point(3, 50);
            this.pnldisplay.Name = ViewProvider.QuoteMenuItem(30425);
            this.pnldisplay.Size = new System.Drawing.Size(557, 231);
            this.pnldisplay.TabIndex = 2;
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(361, 0);
            this.btnApply.Margin = new System.Windows.Forms.Padding(0);
            this.btnApply.Name = ViewProvider.QuoteMenuItem(30446);
            this.btnApply.Size = new System.Drawing.Size(65, 22);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = ViewProvider.QuoteMenuItem(30463);
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cbwl
            // 
            this.cbwl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbwl.DropDownWidth = 171;
            this.cbwl.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbwl.FormattingEnabled = true;
            this.cbwl.Location = new System.Drawing.Point(159, 0);
            this.cbwl.Margin = new System.Windows.Forms.Padding(0);
            this.cbwl.Name = ViewProvider.QuoteMenuItem(30474);
            this.cbwl.Size = new System.Drawing.Size(200, 22);
            this.cbwl.TabIndex = 4;
            this.cbwl.SelectedIndexChanged += new System.EventHandler(this.cbwl_SelectedIndexChanged);
            // 
            // btnaddWL
            // 
            this.btnaddWL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnaddWL.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnaddWL.Location = new System.Drawing.Point(453, 0);
            this.btnaddWL.Margin = new System.Windows.Forms.Padding(0);
            this.btnaddWL.Name = ViewProvider.QuoteMenuItem(30483);
            this.btnaddWL.Size = new System.Drawing.Size(110, 22);
            this.btnaddWL.TabIndex = 6;
            this.btnaddWL.Text = ViewProvider.QuoteMenuItem(30500);
            this.btnaddWL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnaddWL.UseVisualStyleBackColor = true;
            this.btnaddWL.Click += new System.EventHandler(this.btnaddWL_Click);
            // 
            // cbxch
            // 
            this.cbxch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxch.DropDownWidth = 50;
            this.cbxch.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxch.FormattingEnabled = true;
            this.cbxch.Location = new System.Drawing.Point(0, 0);
            this.cbxch.Margin = new System.Windows.Forms.Padding(0);
            this.cbxch.Name = ViewProvider.QuoteMenuItem(30533);
            this.cbxch.Size = new System.Drawing.Size(50, 22);
            this.cbxch.TabIndex = 3;
            this.cbxch.SelectedIndexChanged += new System.EventHandler(this.cbxch_SelectedIndexChanged);
            // 
            // cbtbname
            // 
            this.cbtbname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbtbname.DropDownWidth = 50;
            this.cbtbname.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbtbname.FormattingEnabled = true;
            this.cbtbname.Location = new System.Drawing.Point(52, 0);
            this.cbtbname.Margin = new System.Windows.Forms.Padding(0);
            this.cbtbname.Name = ViewProvider.QuoteMenuItem(30544);
            this.cbtbname.Size = new System.Drawing.Size(105, 22);
            this.cbtbname.TabIndex = 7;
            this.cbtbname.SelectedIndexChanged += new System.EventHandler(this.cbtbname_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 202F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cbtbname, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbxch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnaddWL, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbwl, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnApply, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnldisplay, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LblDate, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.img, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = ViewProvider.QuoteMenuItem(694);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(563, 305);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // DMACrossOver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = ViewProvider.QuoteMenuItem(30561);
            this.Size = new System.Drawing.Size(567, 333);
            this.tableContainer.ResumeLayout(false);
            this.img.ResumeLayout(false);
            this.img.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Private ~:

        /// <summary>
        /// The designer controls must exist first, because TableCreation adds the grid to
        /// pnldisplay.
        /// </summary>
        private void Init()
        {
            InitializeComponent();
            TableCreation();
        }

        /// <summary>
        /// The four table types are added before the exchange is set to index 0, because that
        /// change runs PopulateSectors, which selects a cbtbname item by IndexOf and clears the
        /// watch lists added just before.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            img.Visible = false;
            base.OnLoad(e);
            if (cbxch.Items.Count > LoginManager.SetDefaultExchangeID)
            {
                cbxch.SelectedIndex = LoginManager.SetDefaultExchangeID;
            }
            LoadCombo();
            cbtbname.Items.Add(ViewProvider.QuoteMenuItem(30586));
            cbtbname.Items.Add(ViewProvider.QuoteMenuItem(30595));
            cbtbname.Items.Add(ViewProvider.QuoteMenuItem(30612));
            cbtbname.Items.Add(ViewProvider.QuoteMenuItem(30629));
            LoadWatchList();
            _isBuy = true;
            cbxch.SelectedIndex = 0;
            GetTokens();
            // Saved choices are applied after the defaults so they override what PopulateSectors
            // selected.
            SetControls();
            // Paired with the Remove in OnHandleDestroyed.
            Core.EventManager.Add(ViewProvider.QuoteMenuItem(1624), UpdateSymbol);
        }

        /// <summary>
        /// Needs at least seven parts, in SaveControls order: exchange, table type, group, buy
        /// flag, sell flag, period 1, period 2. Empty entries are dropped by the split, so if a
        /// period box was empty when saved, only six parts remain and nothing is restored.
        /// </summary>
        private void SetControls()
        {
            string str = Core.Store.Get(ViewProvider.QuoteMenuItem(30644));
            if (!String.IsNullOrEmpty(str))
            {
                var ar = str.Split(new[] { ViewProvider.QuoteMenuItem(7878) }, StringSplitOptions.RemoveEmptyEntries);
                var ri = ar;
                if (!(ri.Length < 7))
                {
                    // The exchange goes first because its change rebuilds cbwl and resets
                    // cbtbname, which the next lines then override.
                    cbxch.SelectedItem = ri[0];
                    if (cbwl.Items.Contains(ri[2])) cbwl.SelectedItem = ri[2];
                    cbtbname.SelectedItem = ri[1];
                    rdobuy.Checked = Boolean.Parse(ri[3]);
                    rdosell.Checked = Boolean.Parse(ri[4]);
                    txtprd1.Text = ri[5];
                    txtprd2.Text = ri[6];
                }
            }
        }
        /// <summary>
        /// Invoke runs UpdateOrders synchronously on the UI thread; the call is ignored until the
        /// table exists.
        /// </summary>
        private void UpdateSymbol(object obj)
        {
            if (_tbl == null) return;
            var o = Invoke(new MethodInvoker(UpdateOrders));
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Core.EventManager.Remove(ViewProvider.QuoteMenuItem(1624), UpdateSymbol);
            SaveControls();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Field order must match the indexes read in SetControls; Convert.ToString turns a null
        /// selection into an empty string.
        /// </summary>
        private void SaveControls()
        {
            string key = ViewProvider.QuoteMenuItem(30644);
            string value = Convert.ToString(cbxch.SelectedItem) + ViewProvider.QuoteMenuItem(7878) + Convert.ToString(cbtbname.SelectedItem)
                           + ViewProvider.QuoteMenuItem(7878) + Convert.ToString(cbwl.SelectedItem) + ViewProvider.QuoteMenuItem(7878) + rdobuy.Checked + ViewProvider.QuoteMenuItem(7878)
                           + rdosell.Checked + ViewProvider.QuoteMenuItem(7878) + txtprd1.Text + ViewProvider.QuoteMenuItem(7878) + txtprd2.Text;
            Core.Store.Insert(key, value);
        }

        /// <summary>
        /// Swaps the status strip content for a progress label; called at the start of each
        /// download.
        /// </summary>
        private void Imageload()
        {
            Image loadimage = Images.Images.Get(ViewProvider.QuoteMenuItem(25873));
            _tslblProgress = new ToolStripStatusLabel(ViewProvider.QuoteMenuItem(25896), loadimage)
            {
                ImageScaling = ToolStripItemImageScaling.SizeToFit,
                Font = new Font(ViewProvider.QuoteMenuItem(729), 8, FontStyle.Bold),
                ForeColor = Color.Blue,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Alignment = ToolStripItemAlignment.Left,
                Width = 70
            };
            img.Items.Clear();
            img.Items.Add(_tslblProgress);
        }

        /// <summary>
        /// A cleared list raises this with index -1, which is ignored. The index matches UC's
        /// broker-market order because LoadCombo filled the list in that order. For an inactive
        /// market the group list is emptied and disabled instead of populated.
        /// </summary>
        private void cbxch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxch.SelectedIndex < 0) return;
            _dwldstart = true;
            _selxch = cbxch.SelectedIndex;
            _selxchName = cbxch.SelectedItem.ToString();
            cbwl.Enabled = true;
            if (_selxch < UC.GetBrokerMktCount())
            {
                _mid = UC.GetBrokerMktID(_selxch);
                if (!UC.IsActiveMarket(_mid))
                {
                    var obj = ConfirmBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(7881)) + _selxchName + Strings.Strings.Get(ViewProvider.QuoteMenuItem(7902)));
                    cbwl.Items.Clear();
                    cbwl.Enabled = false;
                    return;
                }
                PopulateSectors();
            }
        }

        /// <summary>
        /// An item whose text starts with the QuoteMenuItem(30659) string is not kept selected:
        /// selection moves up one item, which runs this handler again.
        /// </summary>
        private void cbwl_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selwl = cbwl.SelectedIndex;
            _selwlName = cbwl.SelectedItem.ToString();
            _wlName = _selwlName;
            if (_selwlName.StartsWith(ViewProvider.QuoteMenuItem(30659))) cbwl.SelectedIndex = _selwl - 1;
        }

        /// <summary>
        /// Rebuilds the group list in a fixed order. When index names exist, it adds the cash item,
        /// each index, then the cash-in-FO item. Then come the sorted watch lists, preceded by a
        /// divider item when the list already has entries. Any group with more tokens than
        /// FeatureMaster.TotalSymbol is left out, so with a limit of 500 an index mapping 501
        /// tokens is skipped.
        /// </summary>
        private void PopulateSectors()
        {
            cbwl.Items.Clear();
            string[] idxNames = SIMap.Indices(_mid, ViewProvider.QuoteMenuItem(26066));
            string[] wlNames = SIMap.Indices(_mid, ViewProvider.QuoteMenuItem(7949));
            if (idxNames != null)
            {
                if (idxNames.Length > 0)
                {
                    List<Int32> cashToks = Symbols.Symbols.CashTokens(_mid);
                    if (cashToks != null)
                    {
                        if (cashToks.Count <= FeatureMaster.TotalSymbol)
                        {
                            cbwl.Items.Add(ViewProvider.QuoteMenuItem(26069));
                        }
                    }
                    foreach (var name in idxNames.Select(t => new
                    {
                        t,
                        idxTokens = SIMap.MappedTokensList(_mid, t)
                    }).Where(a => a.idxTokens != null && a.idxTokens.Count <= FeatureMaster.TotalSymbol).Select(a => a.t))
                    {
                        cbwl.Items.Add(name);
                    }
                    cashToks = Symbols.Symbols.CashInFO(_mid);
                    if (cashToks != null)
                    {
                        if (cashToks.Count <= FeatureMaster.TotalSymbol)
                        {
                            cbwl.Items.Add(ViewProvider.QuoteMenuItem(26092));
                        }
                    }
                }
            }
            if (wlNames != null && wlNames.Length > 0)
            {
                Array.Sort(wlNames);
                if (cbwl.Items.Count > 0)
                {
                    cbwl.Items.Add(ViewProvider.QuoteMenuItem(26135));
                }
                // Market 3 gets the cash item again among the watch lists.
                if (_mid == 3) cbwl.Items.Add(ViewProvider.QuoteMenuItem(26069));
                foreach (var name in wlNames.Select(t => new
                {
                    t,
                    idxTokens = SIMap.MappedTokensList(_mid, t)
                }).Where(a => a.idxTokens != null && a.idxTokens.Count <= FeatureMaster.TotalSymbol).Select(a => a.t))
                {
                    cbwl.Items.Add(name);
                }
            }
            // Markets 1 and 2 select a named group and the first table type; any other selects the
            // first group and the second type. A name missing from the list gives IndexOf -1 and
            // clears the selection.
            if (cbwl.Items.Count > 0)
            {
                switch (_mid)
                {
                    case 1:
                        cbwl.SelectedIndex = cbwl.Items.IndexOf(ViewProvider.QuoteMenuItem(26188));
                        cbtbname.SelectedIndex = cbtbname.Items.IndexOf(ViewProvider.QuoteMenuItem(30586));
                        break;
                    case 2:
                        cbwl.SelectedIndex = cbwl.Items.IndexOf(ViewProvider.QuoteMenuItem(26207));
                        cbtbname.SelectedIndex = cbtbname.Items.IndexOf(ViewProvider.QuoteMenuItem(30586));
                        break;
                    default:
                        cbwl.SelectedIndex = 0;
                        cbtbname.SelectedIndex = cbtbname.Items.IndexOf(ViewProvider.QuoteMenuItem(30595));
                        break;
                }
            }
        }

        /// <summary>
        /// The cash item reads CashTokens, the cash-in-FO item reads CashInFO, and any other name
        /// is looked up in SIMap. For the cash-in-FO name, the SIMap result is replaced.
        /// </summary>
        private void GetTokens()
        {
            _ftoken = ((_selwlName == ViewProvider.QuoteMenuItem(26069)) ? Symbols.Symbols.CashTokens(_mid) : SIMap.MappedTokensList(_mid, _selwlName));
            if (_selwlName == ViewProvider.QuoteMenuItem(26092))
                _ftoken = Symbols.Symbols.CashInFO(_mid);
        }

        private void LoadCombo()
        {
            cbxch.Items.Clear();
            for (int index = 0; index < UC.GetBrokerMktCount(); index++)
            {
                cbxch.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(index)));
            }
        }

        /// <summary>
        /// Re-selects _wlName if it is still listed, otherwise the first entry.
        /// </summary>
        private void LoadWatchList()
        {
            string[] wls = WL.WList.GetWL();
            if (wls != null && wls.Length > 0)
            {
                foreach (string wlName in wls)
                {
                    cbwl.Items.Add(wlName);
                }
                if (cbwl.Items.Contains(_wlName)) cbwl.SelectedItem = _wlName; else cbwl.SelectedIndex = 0;
            }
        }

        #region Table selection, double click, dropdown

        /// <summary>
        /// Publishes the row's token to the context menu, the table and LoginManager, so menu
        /// actions and other windows use the selected symbol.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0) return;
            if (_crossTok == null) return;
            if (_crossTok.Count <= 0) return;
            int tok = _crossTok[rowIndex];
            if (tok <= 0) return;
            _cMenuSym.selectedToken = tok;
            _tbl.selectedToken = tok;
            LoginManager.LastTokenSelected = tok;
        }
        #endregion

        #endregion

        #region Private Events:

        /// <summary>
        /// Rows are cleared before GetGo; when a download starts, the rows are refilled later by
        /// its continuation.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            _tbl.Grid.Rows.Clear();
            GetGo();
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// Offered only when there are results; every token in _crossTok is passed to
        /// SymbolsSelection for the chosen list.
        /// </summary>
        private void btnaddWL_Click(object sender, EventArgs e)
        {
            if (_crossTok.Count <= 0)
            {
                var msg = ConfirmBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(28608)));
                return;
            }
            var frm = new SelectWatchListDialog(true);
            if (frm.ShowDialog() != DialogResult.OK) return;
            _wlName = frm.SelectedWLName;
            if (_wlName == "") return;
            var goForm = new SymbolsSelection(_crossTok, _wlName);
            var result = goForm.ShowDialog();
        }

        /// <summary>
        /// Lets through backspace (char 8) and keys for which Char.IsNumber is true; with MaxLength
        /// 4 the largest period is 9999.
        /// </summary>
        private void txtbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8) e.Handled = !Char.IsNumber(e.KeyChar);
        }

        /// <summary>
        /// Requires both periods and period 1 below period 2: 20 and 50 pass, while 50 and 20 or 20
        /// and 20 are rejected. A group change does not set _dwldstart, so picking another group
        /// with the same side, periods and table only re-filters the data already downloaded.
        /// </summary>
        private void GetGo()
        {
            if (string.IsNullOrEmpty(txtprd1.Text) || string.IsNullOrEmpty(txtprd2.Text))
            {
                var message = ConfirmBox.Show(ViewProvider.QuoteMenuItem(30672));
                _crossTok = new List<Int32>();
                return;
            }
            int prd1 = Convert.ToInt32(txtprd1.Text);
            int prd2 = Convert.ToInt32(txtprd2.Text);
            if (prd1 >= prd2)
            {
                var message = ConfirmBox.Show(ViewProvider.QuoteMenuItem(30737));
                return;
            }
            _period1 = txtprd1.Text.ToString(CultureInfo.InvariantCulture);
            _period2 = txtprd2.Text.ToString(CultureInfo.InvariantCulture);
            _isBuy = rdobuy.Checked;
            if (_isBuy == _oldIsBuy && _oldPeriod1 == _period1
                && _oldPeriod2 == _period2 && _dwldstart == false)
            {
                GetFilterData();
            }
            else
            {
                Loadsymdata(_isBuy);
            }
        }

        /// <summary>
        /// selecting the table type
        /// </summary>
        private void Gettablename()
        {
            string curName = cbtbname.SelectedItem.ToString();
            if (curName == ViewProvider.QuoteMenuItem(30586))
                _tblname = ViewProvider.QuoteMenuItem(30844);
            else if (curName == ViewProvider.QuoteMenuItem(30595))
                _tblname = ViewProvider.QuoteMenuItem(30847);
            else if (curName == ViewProvider.QuoteMenuItem(30612))
                _tblname = ViewProvider.QuoteMenuItem(30852);
            else if (curName == ViewProvider.QuoteMenuItem(30629))
                _tblname = ViewProvider.QuoteMenuItem(30857);
        }
        /// <summary>
        /// DMAReq.LoadSymInfo runs on a pool thread, and its continuation marshals to the UI thread
        /// with Invoke. On a fault, only the progress label is hidden and _dwldstart stays true, so
        /// the next Apply downloads again.
        /// </summary>
        private void Loadsymdata(bool buy)
        {
            Imageload();
            img.Visible = true;
            Gettablename();
            var downloadthread = Task.Factory.StartNew(() => DMAReq.LoadSymInfo(_mid, _tblname, txtprd1.Text, txtprd2.Text, buy)).ContinueWith(t =>
            {
                var a = Invoke(new MethodInvoker(() =>
                  {
                      if (t.IsFaulted)
                      {
                          var ex = t.Exception;
                          img.Visible = false;
                          return;
                      }
                      GetFilterData();
                      _ldate = DMAReq.getdate;
                      _pdate = DMAReq.getpdate;
                      string lDate = GetDate(_ldate);
                      string pDate = GetDate(_pdate);
                      LblDate.Text = ViewProvider.QuoteMenuItem(30938) + lDate
                            + ViewProvider.QuoteMenuItem(30957) + pDate;
                      img.Visible = false;
                      _dwldstart = false;
                  }));
            });
        }

        /// <summary>
        /// The first eight characters are reordered from year-month-day to day, month, year, joined
        /// by the QuoteMenuItem(2261) string; anything after them is dropped, and shorter input
        /// comes back unchanged.
        /// </summary>
        private static string GetDate(string d)
        {
            if (d == "" || d.Length < 8) return d;
            string y = d.Substring(0, 4), m = d.Substring(4, 2), dd = d.Substring(6, 2);
            var ret = dd + ViewProvider.QuoteMenuItem(2261) + m + ViewProvider.QuoteMenuItem(2261) + y;
            return ret;
        }

        /// <summary>
        /// The baseline for GetGo's check is recorded before any early return, so it updates even
        /// when the group has no tokens. On null or empty tokens or data, the previous results and
        /// row count stay in place. The row count comes from the dictionary size, which
        /// tbl_PaintCell also guards against.
        /// </summary>
        private void GetFilterData()
        {
            _oldPeriod1 = _period1;
            _oldPeriod2 = _period2;
            _oldIsBuy = _isBuy;
            GetTokens();
            if (_ftoken == null) return;
            if (_ftoken.Count <= 0) return;
            DMAReq.Getdata(_ftoken, _mid);
            _crossTok = DMAReq.CrossTok;
            _dmaCrossVal = DMAReq.DMACrossdata;
            if (_dmaCrossVal == null) return;
            if (_dmaCrossVal.Count <= 0) return;
            _tbl.RowCount = _dmaCrossVal.Count;
            _tbl.InvalidateTable();
        }

        #region Table event handlers

        /// <summary>
        /// The table manager is keyed by this class's type name; the grid is hosted in pnldisplay.
        /// </summary>
        private void TableCreation()
        {
            _st = new Sorter();
            _tm = TableManagers.Get(GetType().Name);
            _tbl = new Table(_tm, _col) { IsDragDropEnable = true };
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.SortColumn += tbl_SortColumn;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
            pnldisplay.Controls.Add(_tbl.Grid);
        }

        /// <summary>
        /// Opens a detail window for the row's token, using the same row-to-token mapping as
        /// selection.
        /// </summary>
        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0) return;
            if (_crossTok == null) return;
            if (_crossTok.Count <= 0) return;
            int tok = _crossTok[rowIndex];
            if (tok > 0) ShowDetailQuote(tok);
        }

        /// <summary>
        /// Does nothing unless FeatureMaster accepts the feature; the window opens with the bounds
        /// stored for its kind.
        /// </summary>
        private void ShowDetailQuote(Int32 t)
        {
            if (!FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2315))) return;
            Core.WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(2342), t, WindowsBound.Get(ViewProvider.QuoteMenuItem(2342)));
        }

        /// <summary>
        /// The first two columns come from the symbol master and the next two are live values from
        /// Data.Symbol. The second live value turns the down color when it starts with the
        /// QuoteMenuItem(2261) string and the up color otherwise. The last four are DMACross fields
        /// looked up by token.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (_dmaCrossVal == null) return;
            if (_dmaCrossVal.Count <= 0) return;
            if (e.Row >= _dmaCrossVal.Count) return;
            if (_crossTok.Count <= 0) return;
            int tok = _crossTok[e.Row];
            if (tok <= 0) return;
            string id = e.ID;
            if (id == ViewProvider.QuoteMenuItem(6061))
            {
                e.CellValue = Symbols.Symbols.MarketName(tok);
            }
            else if (id == ViewProvider.QuoteMenuItem(1825))
            {
                e.CellValue = Symbols.Symbols.Ticker(tok);
            }
            else if (id == ViewProvider.QuoteMenuItem(1785))
            {
                e.CellValue = Data.Symbol.Value(tok, e.ID);
            }
            else if (id == ViewProvider.QuoteMenuItem(7431))
            {
                e.CellValue = Data.Symbol.Value(tok, e.ID);
                e.TextColor = (e.CellValue.StartsWith(ViewProvider.QuoteMenuItem(2261)) ? TableDefaults.ChangeDownColor : TableDefaults.ChangeUpColor);
            }
            else if (id == ViewProvider.QuoteMenuItem(30862))
            {
                e.CellValue = _dmaCrossVal[tok].p1lsclose;
            }
            else if (id == ViewProvider.QuoteMenuItem(30881))
            {
                e.CellValue = _dmaCrossVal[tok].p2lsclose;
            }
            else if (id == ViewProvider.QuoteMenuItem(30900))
            {
                e.CellValue = _dmaCrossVal[tok].p1pclose;
            }
            else if (id == ViewProvider.QuoteMenuItem(30919))
            {
                e.CellValue = _dmaCrossVal[tok].p2pclose;
            }
        }
        /// <summary>
        /// No sort for a missing id or the first column. The insertion sort reorders _crossTok in
        /// place, and because rows map to that list, the display order follows.
        /// </summary>
        private void tbl_SortColumn()
        {
            _st = new Sorter();
            _fieldId = _tbl.SortColumnId;
            if (_fieldId == null || _fieldId == ViewProvider.QuoteMenuItem(6061)) return;
            _sortOrder = _tbl.SortOrderColumn;
            _st.InsertionSort(_crossTok, SortDerivative);
        }
        /// <summary>
        /// Call counter for UpdateOrders.
        /// </summary>
        private int _count;
        /// <summary>
        /// Positive means descending; SortDerivative swaps its operands in that case.
        /// </summary>
        private int _sortOrder;

        /// <summary>
        /// Tickers compare ordinally, and live values use Double.Parse. Cross fields use TryParse,
        /// so unparsable text counts as 0: "12.5" against "abc" compares 12.5 with 0, and ascending
        /// order puts "abc" first. An unmatched field compares 0 with 0 and leaves order unchanged.
        /// </summary>
        private int SortDerivative(int x, int y)
        {
            if (string.IsNullOrEmpty(_fieldId)) return 0;
            double dbl1 = 0, dbl2 = 0;
            string field = _fieldId;
            if (field == ViewProvider.QuoteMenuItem(1825))
            {
                var s1 = Symbols.Symbols.Ticker(x);
                var s2 = Symbols.Symbols.Ticker(y);
                return _sortOrder > 0 ? String.Compare(s2, s1, StringComparison.Ordinal) : String.Compare(s1, s2, StringComparison.Ordinal);
            }
            if (field == ViewProvider.QuoteMenuItem(1785))
            {
                dbl1 = Double.Parse(Data.Symbol.Value(x, ViewProvider.QuoteMenuItem(1785)));
                dbl2 = Double.Parse(Data.Symbol.Value(y, ViewProvider.QuoteMenuItem(1785)));
            }
            else if (field == ViewProvider.QuoteMenuItem(7431))
            {
                dbl1 = Double.Parse(Data.Symbol.Value(x, ViewProvider.QuoteMenuItem(7431)));
                dbl2 = Double.Parse(Data.Symbol.Value(y, ViewProvider.QuoteMenuItem(7431)));
            }
            else if (field == ViewProvider.QuoteMenuItem(30862))
            {
                Double.TryParse(_dmaCrossVal[x].p1lsclose, out dbl1);
                Double.TryParse(_dmaCrossVal[y].p1lsclose, out dbl2);
            }
            else if (field == ViewProvider.QuoteMenuItem(30881))
            {
                Double.TryParse(_dmaCrossVal[x].p2lsclose, out dbl1);
                Double.TryParse(_dmaCrossVal[y].p2lsclose, out dbl2);
            }
            else if (field == ViewProvider.QuoteMenuItem(30900))
            {
                Double.TryParse(_dmaCrossVal[x].p1pclose, out dbl1);
                Double.TryParse(_dmaCrossVal[y].p1pclose, out dbl2);
            }
            else if (field == ViewProvider.QuoteMenuItem(30919))
            {
                Double.TryParse(_dmaCrossVal[x].p2pclose, out dbl1);
                Double.TryParse(_dmaCrossVal[y].p2pclose, out dbl2);
            }
            return _sortOrder > 0 ? dbl2.CompareTo(dbl1) : dbl1.CompareTo(dbl2);
        }

        #endregion

        /// <summary>
        /// A different table type needs a new download, not just re-filtering.
        /// </summary>
        private void cbtbname_SelectedIndexChanged(object sender, EventArgs e)
        {
            _dwldstart = true;
        }
        #endregion

        #region Web Queries
        /// <summary>
        /// Redraws on every fourth call: calls one to three raise _count to 3, and the fourth
        /// resets it and invalidates.
        /// </summary>
        private void UpdateOrders()
        {
            if (_count == 3)
            {
                _count = 0;
                _tbl.InvalidateTable();
            }
            else _count++;
        }
        #endregion
    }
}
