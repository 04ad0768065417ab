/*
 * Shows a live table of currency futures and options scan hits (Scancod 0 or 1), filtered by a
 * broker market or a watchlist, a period and four check boxes. The constructor builds the controls
 * and grid and subscribes to a live event. OnLoad picks defaults, restores saved settings and runs
 * btnApply_Click once. Apply copies the check boxes into the filter fields, resets the read cursor
 * `_rc` and the result lists, loads watchlist tokens and calls GetFilterData. GetFilterData
 * appends matches from ScanItem to `_fData`, which the grid paints in reverse order so the newest
 * hit is on top.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AppLogs;
using Charting.Graph;
using Core;
using Core.Table;
using Controls;
using Data;

namespace Prog
{
    public class CurrencyScannerUC : Core.WndFrame
    {
        private System.ComponentModel.IContainer components;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CCheckBox chkFut;
        private Core.CCheckBox chkOpt;
        private Core.CCheckBox chkHigh;
        private Core.CCheckBox chkLow;
        private System.Windows.Forms.Button btnApply;
        private Core.CPanel panel1;
        private System.Windows.Forms.ComboBox cboMarket;
        private System.Windows.Forms.ComboBox cboindices;
        private System.Windows.Forms.ComboBox cboPeriod;
        private Core.CPanel panel2;
        private Core.CTableLayoutPanel tableLayoutPanel2;
        private Core.CCheckBox chkHide;
        private System.Windows.Forms.Button btnAddToWatchlist;

        private readonly SymCMenu _cMenuSym = new SymCMenu();
        /// <summary>
        /// Counts live events so that FoCurrencyLiveScanner only rebuilds on some of them.
        /// </summary>
        private int _count;
        /// <summary>
        /// Row being painted; tbl_PaintCell overwrites it for every cell.
        /// </summary>
        private ScannedItems _dData;
        /// <summary>
        /// Matches in arrival order; grid row r shows `_fData[Count - 1 - r]`.
        /// </summary>
        private readonly List<ScannedItems> _fData = new List<ScannedItems>();
        private readonly FunctionsUtil _fu = new FunctionsUtil();
        private int _rowselection;
        private int _oldselXch, _oldselInd;
        private int _selInd;
        /// <summary>
        /// Per-token record of which scan codes were already shown, used only when single-event
        /// mode is on.
        /// </summary>
        private readonly Dictionary<int, ScannerEvent> _scanData = new Dictionary<int, ScannerEvent>();
        /// <summary>
        /// Tokens of the selected watchlist, filled by LoadTokenList.
        /// </summary>
        private readonly List<int> WLTokens = new List<int>();
        private readonly string[] _period = { Messages.Message40387, Messages.Message41992, Messages.Message42001, Messages.Message42010 };
        /// <summary>
        /// Cursor into ScanItem's currency list, so each GetFilterData call reads only entries
        /// added since the last call.
        /// </summary>
        private int _rc;
        private int _selPeriod;
        private int _selXch;
        private readonly string[] _type = { Messages.Message10223, Messages.Message10187 };
        /// <summary>
        /// Filter values compared with item.Scancod or used as flags: `_high` is 0 and `_low` is 1
        /// when checked, and `_fut`/`_opt` are 1 when checked. An unchecked box sets -1, so it no
        /// longer matches the 0 or 1 codes.
        /// </summary>
        private int _fut = -1;
        private int _high = -1;
        private int _low = -1;
        private bool _firstsingleevent;
        /// <summary>
        /// Every token read that passed the watchlist check, before the scan filters; this is what
        /// Add to Watchlist offers.
        /// </summary>
        private readonly List<int> filterTokens = new List<int>();
        private Core.Table.Table _tbl;
        private TableManager _tm;
        private string _selIndName = "";
        private int _opt = -1;
        private string _selXchName = "";

        /// <summary>
        /// InitTable must run after InitializeComponent, because it fills the combos and adds the
        /// grid to panel1.
        /// </summary>
        public CurrencyScannerUC()
        {
            InitializeComponent();
            InitTable();
            InitEvent();
            ToolBarVisible = false;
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
            components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel(components);
            this.chkHide = new Core.CCheckBox();
            this.btnAddToWatchlist = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.cboPeriod = new System.Windows.Forms.ComboBox();
            this.cboindices = new System.Windows.Forms.ComboBox();
            this.cboMarket = new System.Windows.Forms.ComboBox();
            this.chkFut = new Core.CCheckBox();
            this.chkOpt = new Core.CCheckBox();
            this.chkHigh = new Core.CCheckBox();
            this.chkLow = new Core.CCheckBox();
            this.panel1 = new Core.CPanel();
            this.panel2 = new Core.CPanel();
            this.tableLayoutPanel2 = new Core.CTableLayoutPanel(components);
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(589, 24);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.panel1);
            this.tableContainer.Controls.Add(this.panel2);
            this.tableContainer.Controls.Add(this.tableLayoutPanel1);
            this.tableContainer.Location = new System.Drawing.Point(0, 24);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(589, 262);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.chkHide, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAddToWatchlist, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnApply, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboPeriod, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboindices, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboMarket, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = Messages.Message9780;
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(585, 27);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // chkHide
            // 
            this.chkHide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHide.AutoSize = true;
            this.chkHide.Location = new System.Drawing.Point(2, 4);
            this.chkHide.Margin = new System.Windows.Forms.Padding(0);
            this.chkHide.Name = Messages.Message41656;
            this.chkHide.Size = new System.Drawing.Size(47, 18);
            this.chkHide.TabIndex = 8;
            this.chkHide.Text = Messages.Message10373;
            this.chkHide.UseVisualStyleBackColor = true;
            this.chkHide.CheckedChanged += new System.EventHandler(this.chkHide_CheckedChanged);
            // 
            // btnAddToWatchlist
            // 
            this.btnAddToWatchlist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddToWatchlist.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddToWatchlist.Font = new System.Drawing.Font(Messages.Message6506, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddToWatchlist.Location = new System.Drawing.Point(478, 2);
            this.btnAddToWatchlist.Margin = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.btnAddToWatchlist.Name = Messages.Message41671;
            this.btnAddToWatchlist.Size = new System.Drawing.Size(104, 23);
            this.btnAddToWatchlist.TabIndex = 9;
            this.btnAddToWatchlist.Text = Messages.Message10519;
            this.btnAddToWatchlist.UseVisualStyleBackColor = true;
            this.btnAddToWatchlist.Click += new System.EventHandler(this.btnAddToWatchlist_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnApply.Font = new System.Drawing.Font(Messages.Message6506, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(408, 2);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnApply.Name = Messages.Message10295;
            this.btnApply.Size = new System.Drawing.Size(56, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = Messages.Message10312;
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cboPeriod
            // 
            this.cboPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboPeriod.Font = new System.Drawing.Font(Messages.Message6506, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(349, 2);
            this.cboPeriod.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.cboPeriod.Name = Messages.Message41706;
            this.cboPeriod.Size = new System.Drawing.Size(57, 22);
            this.cboPeriod.TabIndex = 7;
            this.cboPeriod.SelectedIndexChanged += new System.EventHandler(this.cboPeriod_SelectedIndexChanged);
            // 
            // cboindices
            // 
            this.cboindices.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboindices.DropDownHeight = 140;
            this.cboindices.Enabled = false;
            this.cboindices.Font = new System.Drawing.Font(Messages.Message6506, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboindices.FormattingEnabled = true;
            this.cboindices.Location = new System.Drawing.Point(242, 2);
            this.cboindices.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.cboindices.Name = Messages.Message40015;
            this.cboindices.Size = new System.Drawing.Size(105, 22);
            this.cboindices.TabIndex = 6;
            this.cboindices.SelectedIndexChanged += new System.EventHandler(this.cboindices_SelectedIndexChanged);
            // 
            // cboMarket
            // 
            this.cboMarket.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboMarket.Font = new System.Drawing.Font(Messages.Message6506, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMarket.FormattingEnabled = true;
            this.cboMarket.Location = new System.Drawing.Point(175, 2);
            this.cboMarket.Margin = new System.Windows.Forms.Padding(0);
            this.cboMarket.Name = Messages.Message41725;
            this.cboMarket.Size = new System.Drawing.Size(65, 22);
            this.cboMarket.TabIndex = 5;
            this.cboMarket.SelectedIndexChanged += new System.EventHandler(this.cboMarket_SelectedIndexChanged);
            // 
            // chkFut
            // 
            this.chkFut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFut.AutoSize = true;
            this.chkFut.Font = new System.Drawing.Font(Messages.Message6506, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFut.Location = new System.Drawing.Point(2, 0);
            this.chkFut.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkFut.Name = Messages.Message41744;
            this.chkFut.Size = new System.Drawing.Size(63, 18);
            this.chkFut.TabIndex = 0;
            this.chkFut.Text = Messages.Message41757;
            this.chkFut.UseVisualStyleBackColor = true;
            // 
            // chkOpt
            // 
            this.chkOpt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkOpt.AutoSize = true;
            this.chkOpt.Font = new System.Drawing.Font(Messages.Message6506, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOpt.Location = new System.Drawing.Point(83, 0);
            this.chkOpt.Margin = new System.Windows.Forms.Padding(0);
            this.chkOpt.Name = Messages.Message41772;
            this.chkOpt.Size = new System.Drawing.Size(63, 18);
            this.chkOpt.TabIndex = 1;
            this.chkOpt.Text = Messages.Message41785;
            this.chkOpt.UseVisualStyleBackColor = true;
            // 
            // chkHigh
            // 
            this.chkHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHigh.AutoSize = true;
            this.chkHigh.Font = new System.Drawing.Font(Messages.Message6506, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHigh.Location = new System.Drawing.Point(160, 0);
            this.chkHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chkHigh.Name = Messages.Message41800;
            this.chkHigh.Size = new System.Drawing.Size(47, 18);
            this.chkHigh.TabIndex = 2;
            this.chkHigh.Text = Messages.Message22707;
            this.chkHigh.UseVisualStyleBackColor = true;
            // 
            // chkLow
            // 
            this.chkLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkLow.AutoSize = true;
            this.chkLow.Font = new System.Drawing.Font(Messages.Message6506, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLow.Location = new System.Drawing.Point(233, 0);
            this.chkLow.Margin = new System.Windows.Forms.Padding(0);
            this.chkLow.Name = Messages.Message41815;
            this.chkLow.Size = new System.Drawing.Size(48, 18);
            this.chkLow.TabIndex = 3;
            this.chkLow.Text = Messages.Message22746;
            this.chkLow.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 52);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = Messages.Message10572;
            this.panel1.Size = new System.Drawing.Size(585, 208);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(2, 29);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = Messages.Message10585;
            this.panel2.Size = new System.Drawing.Size(585, 23);
            this.panel2.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.chkLow, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkHigh, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkOpt, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkFut, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = Messages.Message10323;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(581, 19);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // CurrencyScannerUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font(Messages.Message6506, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = Messages.Message41828;
            this.Size = new System.Drawing.Size(589, 286);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Combo index i matches broker market i, so cboMarket_SelectedIndexChanged treats any
        /// index at or beyond the broker count as the watchlist entry added in OnLoad.
        /// </summary>
        private void InitTable()
        {
            for (var i = 0; i < Core.UC.GetBrokerMktCount(); i++)
                cboMarket.Items.Add(Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i)));

            foreach (var s in _period)
            {
                cboPeriod.Items.Add(s);
            }

            // The column IDs here are the keys that tbl_PaintCell switches on.
            var columns = new[]
                              {
                                   new TableColumn(Messages.Message10751,70, 0, true, false), new TableColumn(Messages.Message8753,15, 1, true, false), new TableColumn(Messages.Message10862,180, 2, true, false),
                                  new TableColumn(Messages.Message10766 ,75,3,true,TableDefaults.PriceLight,TableDefaults.PriceDark),new TableColumn(Messages.Message8991 ,110,4,true,true,TableDefaults.VolumeLight,TableDefaults.VolumeDark),
                                  new TableColumn(Messages.Message10777 ,130,5, true, false)
                              };

            _tm = TableManagers.Get(GetType().Name);
            _tbl = new Core.Table.Table(_tm, columns) {IsDragDropEnable = true};
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();

            panel1.Controls.Add(_tbl.Grid);
        }

        /// <summary>
        /// Turns the grid row into a list index by reversal: with 5 items, row 0 maps to index 4.
        /// The token is then published to the menu, table, login state and event bus.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || _fData.Count <= rowIndex)
                return;

            _rowselection = _fData.Count - 1 - rowIndex;

            var d = _fData[_rowselection];

            if (d == null)
                return;

            int token = d.Token;
            _cMenuSym.selectedToken = token;
            _tbl.selectedToken = token;
            Core.LoginManager.LastTokenSelected = token;
            Core.EventManager.Invoke(Messages.Message7548, token);
            if (LiveScanner.fireIndexChange)
                Core.EventManager.Invoke(Messages.Message6174, token);
        }


        /// <summary>
        /// Throttles rebuilds: work happens only when `_count` has reached 3, otherwise the counter
        /// is bumped. When called off the UI thread, the filter runs through Invoke and the counter
        /// goes back to 0.
        /// </summary>
        private void FoCurrencyLiveScanner(object obj)
        {
            if (_count == 3)
            {
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(() => { GetFilterData(); _count = 0; }));
                else
                    GetFilterData();
            }
            else
                _count++;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The default market is set before the watchlist entry is appended, so it can only
            // select a broker market.
            if (cboMarket.Items.Count > Core.LoginManager.SetDefaultExchangeID)
                cboMarket.SelectedIndex = Core.LoginManager.SetDefaultExchangeID;
            
            // This entry sits at index GetBrokerMktCount(); selecting it switches to watchlist
            // mode.
            cboMarket.Items.Add(Messages.Message3593);
            
            if (cboPeriod.Items.Count >= 2)
                cboPeriod.SelectedIndex = 1;

            // SetCondition loads the shared ScanItem flags first; SetControls then overrides them
            // with this panel's saved settings, if any, before the first apply.
            SetCondition();
            SetControls();

             btnApply_Click(null, null);

            Logs.WriteFeatureCount(Messages.Message41863);
        }

        /// <summary>
        /// Restores the seven values written by Savecontrols, in the same order. With
        /// RemoveEmptyEntries, an empty combo text leaves fewer than seven parts, and the restore
        /// is skipped.
        /// </summary>
        private void SetControls()
        {
            var data = Core.Store.Get(Messages.Message41906);

            if (string.IsNullOrEmpty(data))
                return;

            var items = data.Split(new[] { Messages.Message15834 }, StringSplitOptions.RemoveEmptyEntries);

            if (items.Length < 7)
                return;

            chkHide.Checked = items[0].ExTryParse();
            chkFut.Checked = items[1].ExTryParse();
            chkOpt.Checked = items[2].ExTryParse();
            chkHigh.Checked = items[3].ExTryParse();
            chkLow.Checked = items[4].ExTryParse();
            cboMarket.Text = items[5];
            cboPeriod.Text = items[6];
        }

        /// <summary>
        /// Uses the same encoding as btnApply_Click, but only sets fields for checked boxes and
        /// leaves the others at their current values.
        /// </summary>
        private void SetCondition()
        {
            chkFut.Checked = ScanItem.FUT;
            if (chkFut.Checked)
                _fut = 1;

            chkOpt.Checked = ScanItem.OPT;
            if (chkOpt.Checked)
                _opt = 1;

            chkHigh.Checked = ScanItem.DH;
            if (chkHigh.Checked)
                _high = 0;

            chkLow.Checked = ScanItem.DL;
            if (chkLow.Checked)
                _low = 1;
        }

        /// <summary>
        /// The live handler is removed before saving and before the base call, so later events do
        /// not reach a control whose handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Core.EventManager.Remove(Messages.Message10829, FoCurrencyLiveScanner);
            Savecontrols();
            base.OnHandleDestroyed(e);
        }

        private void Savecontrols()
        {
            var key = Messages.Message41906;
            // Fields in order: hide, futures, options, high, low, market text, period text, joined
            // by one separator.
            var data = string.Concat(chkHide.Checked, Messages.Message15834, chkFut.Checked, Messages.Message15834,
                chkOpt.Checked, Messages.Message15834, chkHigh.Checked, Messages.Message15834, chkLow.Checked, Messages.Message15834,
                cboMarket.Text, Messages.Message15834, cboPeriod.Text);

            Core.Store.Insert(key, data);
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (_fData == null || _fData.Count <= 0 || e.Row >= _fData.Count)
                return;

            // Same reversal as the selection handlers, so the newest match is drawn in row 0.
            var source = _fData.Count - 1 - e.Row;

            e.Selected = (_rowselection == source);
            _dData = _fData[source];
           
            if (_dData == null)
                return;

            var s = "";
            switch (e.ID)
            {
                case Messages.Message10751: s = _dData.Dt; break;
                case Messages.Message10862: s = _dData.Symbol; break;
                case Messages.Message8753: s = Data.Symbol.Value(_dData.Token, e.ID); break;

                case Messages.Message10766: s = _dData.Price; break;
                case Messages.Message8991:
                    s = _dData.Volume;
                    // Only volumes containing that marker are reformatted; if the parse fails, vol
                    // stays 0 and 0 is shown.
                    if (s.Contains(Messages.Message9267))
                    {
                        long vol;
                        long.TryParse(s, out vol);
                        s = vol.ToString(Messages.Message9285);
                    } 
                    break;
                // Scancod indexes `_type` directly, so only the codes 0 and 1 have labels.
                case Messages.Message10777: s = _type[_dData.Scancod]; break;
            }
            // Symbol and type cells take the up colour for code 0 and the down colour for code 1.
            if (e.ID == Messages.Message10862 || e.ID == Messages.Message10777)
            {
                switch (_dData.Scancod)
                {
                    case 0:
                        e.TextColor = TableDefaults.ChangeUpColor;
                        break;
                    case 1:
                        e.TextColor = TableDefaults.ChangeDownColor;
                        break;
                }
            }
            e.CellValue = s;
        }

        /// <summary>
        /// Maps the row to the newest-first list index in the same way as tbl_RowSelectionChanged,
        /// then passes the token to the symbol menu.
        /// </summary>
        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _fData.Count <= rowIndex)
                return;

            _rowselection = _fData.Count - 1 - rowIndex;

            var d = _fData[_rowselection];

            if (d == null)
                return;

            _cMenuSym.DoubleClickEvent(d.Token);
        }

        private void InitEvent()
        {
            Core.EventManager.Add(Messages.Message10829, FoCurrencyLiveScanner);
        }

        private void chkHide_CheckedChanged(object sender, EventArgs e)
        {
            // Collapses the filter strip to zero height when checked, otherwise restores it to 30.
            panel2.Height = chkHide.Checked ? 0 : 30;
        }

        /// <summary>
        /// A market change clears filterTokens, so Add to Watchlist only offers tokens read after
        /// the next apply.
        /// </summary>
        private void cboMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selXch = cboMarket.SelectedIndex;
            _selXchName = cboMarket.Items[cboMarket.SelectedIndex].ToString();

            filterTokens.Clear();

            // Watchlist mode: the second combo is filled with watchlist names and its first entry
            // is selected, which also sets `_selInd`/`_selIndName`.
            if (_selXch >= Core.UC.GetBrokerMktCount())
            {
                cboindices.Items.Clear();
                string[] data = WL.WList.GetWL();
                if (data.Length > 0)
                    cboindices.Items.AddRange(data);

                cboindices.Enabled = true;
                if (cboindices.Items.Count > 0)
                    cboindices.SelectedIndex = 0;
            }
            else if (_selXch < Core.UC.GetBrokerMktCount())
            {
                cboindices.Enabled = false;
                cboindices.Items.Clear();
            }
        }

        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            filterTokens.Clear();
            _selPeriod = cboPeriod.SelectedIndex;
        }

        /// <summary>
        /// Each check box is mapped to its filter value; checked gives 1, or 0 for high, and
        /// unchecked gives -1.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (chkFut.Checked)
                _fut = 1;
            else
                _fut = -1;

            if (chkOpt.Checked)
                _opt = 1;
            else
                _opt = -1;

            if (chkHigh.Checked)
                _high = 0;
            else
                _high = -1;

            if (chkLow.Checked)
                _low = 1;
            else
                _low = -1;

            // For a broker market that is not active, a message is shown and the method returns
            // before any data is cleared.
            if (_selXch < Core.UC.GetBrokerMktCount())
            {
                int mkt = Core.UC.GetMarketID(_selXchName);
                if (!Core.UC.IsActiveMarket(mkt))
                {
                    var m = Strings.Strings.Get(Messages.Message11054) + Messages.Message8903 + _selXchName + Messages.Message8903 + Strings.Strings.Get(Messages.Message11075);
                    var res = Core.ConfirmBox.Show(m);
                    return;
                }
            }

            _firstsingleevent = Core.LoginManager.IsSingleTimeeventLSScanner;

            // These flags are written back to ScanItem, where SetCondition reads them on the next
            // load.
            ScanItem.FUT = chkFut.Checked;
            ScanItem.OPT = chkOpt.Checked;

            ScanItem.DH = chkHigh.Checked;
            ScanItem.DL = chkLow.Checked;

            // Resetting the cursor and the lists makes GetFilterData rescan ScanItem from its
            // first entry.
            _rc = 0;
            _fData.Clear();
            _scanData.Clear();

            // `_oldselXch`/`_oldselInd` are updated only on success; LoadTokenList uses them to
            // revert a rejected watchlist.
            if (ProcessData())
            {
                _oldselXch = _selXch;
                _oldselInd = _selInd;

                CheckSingleEvent();

                GetFilterData();
            }
        }

        /// <summary>
        /// Seeds every watchlist token with (-1, -1), meaning no code has been shown yet.
        /// </summary>
        private void CheckSingleEvent()
        {
            if (!_firstsingleevent)
                return;

            WLTokens.ExForEach(t =>
                                   {
                                       var d = new ScannerEvent(-1, -1);
                                       _scanData[t] = d;
                                   });
        }

        private void GetFilterData()
        {
            try
            {
                var fcnt = ScanItem.CurrencyFoCount();

                // `i` and `_rc` advance together, so a later call resumes at the first unread
                // entry.
                for (int i = _rc; i < fcnt; i++, _rc++)
                {
                    var item = ScanItem.CurrencyFoUpdatedData(i);
                    var optype = Symbols.Symbols.OPType(item.Token);

                    // For that market name, only tokens in the loaded watchlist are considered.
                    if (!WLTokens.Contains(item.Token) && _selXchName == Messages.Message7029)
                        continue;

                    if (!filterTokens.Contains(item.Token))
                        filterTokens.Add(item.Token);

                    // Nothing is added for this market name, though its tokens still reach
                    // filterTokens.
                    if (_selXchName != Messages.Message27938)
                    {
                        // An entry passes if its code equals a checked filter: with only High
                        // checked, `_high` is 0 and `_low` is -1, so only code 0 passes.
                        if (item.Scancod == _high || item.Scancod == _low)
                        {
                            // An exact op-type match takes the futures branch; a partial match
                            // falls through to the options branch below.
                            if (optype == Messages.Message8580 && _fut == 1)
                            {
                                if (_firstsingleevent)
                                {
                                    if (CheckSingleEventToken(item.Token, item.Scancod))
                                        continue;
                                }

                                // Period index 0 takes every match; a higher index keeps only
                                // tokens that `_fu.GetFUT` accepts for that period.
                                if (_selPeriod == 0)
                                {
                                    AddScanData(item.Token, item.Scancod);
                                    _fData.Add(new ScannedItems(item.Dt, item.Symbol, item.Price, item.Volume, item.Scancod,
                                            item.Token, item.IsSymbol, 0d));
                                }
                                else if (_selPeriod > 0)
                                {
                                    if (_fu.GetFUT(item.Token, _selPeriod))
                                    {
                                        AddScanData(item.Token, item.Scancod);
                                        _fData.Add(new ScannedItems(item.Dt, item.Symbol, item.Price, item.Volume,
                                                item.Scancod, item.Token, item.IsSymbol, 0d));
                                    }
                                }
                            }
                            else if (optype.Contains(Messages.Message8580) && _opt == 1)
                            {
                                if (_firstsingleevent)
                                {
                                    if (CheckSingleEventToken(item.Token, item.Scancod))
                                        continue;
                                }

                                if (_selPeriod == 0)
                                {
                                    AddScanData(item.Token, item.Scancod);
                                    _fData.Add(new ScannedItems(item.Dt, item.Symbol, item.Price, item.Volume, item.Scancod, item.Token, item.IsSymbol, 0d));
                                }
                                else if (_selPeriod > 0)
                                {
                                    if (_fu.GetFUT(item.Token, _selPeriod))
                                    {
                                        AddScanData(item.Token, item.Scancod);
                                        _fData.Add(new ScannedItems(item.Dt, item.Symbol, item.Price, item.Volume, item.Scancod, item.Token, item.IsSymbol, 0d));
                                    }
                                }
                            }
                        }
                    }
                }

                // GetFilterData is also run through Invoke from the live handler, so the table
                // refresh is marshalled to the UI thread when needed.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(() => { TableRefresh(); }));
                else
                    TableRefresh();
            }
            catch (Exception e)
            {
                Logs.Write(e, Messages.Message41955);
            }
        }

        /// <summary>
        /// Returns true when the token already has this code recorded. Example: after a code 0 hit
        /// sets DH to 0, a second code 0 hit for that token compares 0 with 0 and is skipped, while
        /// a code 1 hit still passes until DL becomes 1.
        /// </summary>
        private bool CheckSingleEventToken(int token, int transcode)
        {
            ScannerEvent d;
            if (!_scanData.TryGetValue(token, out d))
                return false;

            var se = _scanData[token];
            var check = -2;
            switch (transcode)
            {
                case 0: check = se.DH; break;
                case 1: check = se.DL; break;
            }
            return check == transcode;
        }

        /// <summary>
        /// Records that a token showed this code, so CheckSingleEventToken can drop repeats; it
        /// does nothing when single-event mode is off.
        /// </summary>
        private void AddScanData(int token, int transcode)
        {
            if (!_firstsingleevent)
                return;

            ScannerEvent d;
            // A new token gets an entry with only the field for this code set.
            if (!_scanData.TryGetValue(token, out d))
            {
                var se = new ScannerEvent(-1, -1);

                switch (transcode)
                {
                    case 0: se.DH = 0;
                        break;
                    case 1: se.DL = 1;
                        break;
                }
                _scanData[token] = se;

                return;
            } 

            d = _scanData[token];
            switch (transcode)
            {
                case 0:
                    d.DH = 0;
                    break;
                case 1:
                    d.DL = 1;
                    break;
            }
        }

        /// <summary>
        /// In broker-market mode the existing WLTokens are kept and true is returned; in watchlist
        /// mode the tokens of the selected watchlist are loaded.
        /// </summary>
        private bool ProcessData()
        {
            try
            {
                if (WLTokens == null)
                    return false;

                if (_selXch >= Core.UC.GetBrokerMktCount())
                {
                    List<int> ts = WL.WList.GetWLItems(_selIndName);

                    return LoadTokenList(ts);
                }

                return true;
            }
            catch (Exception e)
            {
                Logs.Write(e);
                return false;
            }
        }

        /// <summary>
        /// Replaces WLTokens with the given list. A null list, or one longer than TotalSymbol (for
        /// example 60 tokens against a limit of 50), empties WLTokens and returns false.
        /// </summary>
        private bool LoadTokenList(List<int> t)
        {
            if (t == null)
            {
                WLTokens.Clear();
                return false;
            }

            if (t.Count > Core.FeatureMaster.TotalSymbol)
            {
                var ret = Core.ConfirmBox.Show(Messages.Message8182);
                WLTokens.Clear();

                // When the market is unchanged, the previous watchlist is selected again and
                // applied again.
                if (_selXch == _oldselXch)
                {
                    cboindices.SelectedIndex = _oldselInd;
                    btnApply_Click(null, null);
                }
                return false;
            }

            WLTokens.Clear();

            foreach (var tk in t)
                WLTokens.Add(tk);

            return true;
        }

        /// <summary>
        /// Sets the row count to the number of matches and repaints the whole grid.
        /// </summary>
        private void TableRefresh()
        {
            _tbl.RowCount = _fData.Count;
            _tbl.InvalidateTable();
        }


        private void btnAddToWatchlist_Click(object sender, EventArgs e)
        {
            // With no tokens collected since the last filter change, a message is shown instead of
            // the dialog.
            if (filterTokens.Count <= 0)
            {
                var res = Core.ConfirmBox.Show(Strings.Strings.Get(Messages.Message11111));
                return;
            }


            var f = new SelectWatchListDialog(true);
            if (f.ShowDialog() != DialogResult.OK)
                return;

            var wl = f.SelectedWLName;
            // An empty watchlist name is treated as no selection.
            if (wl == "")
                return;

            var s = new SymbolsSelection(filterTokens, wl);
            var res1 = s.ShowDialog();
        }

        private void btnSymlist_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the chosen watchlist, which ProcessData loads on the next apply; the collected
        /// tokens are cleared.
        /// </summary>
        private void cboindices_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selInd = cboindices.SelectedIndex;
            _selIndName = cboindices.Items[cboindices.SelectedIndex].ToString();
            filterTokens.Clear();
        }
    }
}
