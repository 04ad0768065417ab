/*
 * Shows a live table of stock and index scan events, new highs and lows over periods from one day
 * to all time, filtered by period checkboxes and by a set of tokens taken from an exchange, index,
 * sector or watchlist. Saved settings load from ScanItem at construction, and OnLoad selects the
 * saved exchange and list and runs btnApply_Click. That call turns the checkboxes into scan codes,
 * builds the token list and rescans every ScanItem entry through ApplyFilter. After that the
 * "SetLiveScanner" event appends only new entries, resuming from _rc, so the _n* codes, _wlTokens
 * and _mid set at apply time govern all later updates. Rows are stored oldest first in _dData and
 * painted newest first, and the other tabs hold the derivative, currency and commodity scanners
 * when that feature is enabled.
 */
using Symbols;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Core;
using Controls;
using Strings;
using Charting.Graph;
using Core.Table;
using static Core.WorkSpace;
using Data;
using AppLogs;

namespace Prog
{
    public class LiveScanner : WndFrame
    {
        #region Members & Declarations

        /// <summary>
        /// _cMenuInd serves index rows, and its isunusual check colours the Volume cell; _cMenuSym
        /// serves symbol rows and handles double-clicks for both kinds of row.
        /// </summary>
        private readonly SecCmenu _cMenuInd = new SecCmenu();
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        /// <summary>
        /// Accepted scan rows, oldest first; table row r maps to index Count - 1 - r, so with 5
        /// items row 0 shows _dData[4], the newest.
        /// </summary>
        private readonly List<ScannedItems> _dData = new List<ScannedItems>();
        /// <summary>
        /// Single-event state per symbol token here and per index name in _scanDataIdx.
        /// CheckSingleEvent seeds the entries, and only seeded keys are checked or updated, so only
        /// watched tokens and indices of the current market take part.
        /// </summary>
        private readonly Dictionary<int, ScannerEvent> _scanData = new Dictionary<int, ScannerEvent>();
        private readonly Dictionary<string, ScannerEvent> _scanDataIdx = new Dictionary<string, ScannerEvent>();
        /// <summary>
        /// Held by LoadData while it walks ScanItem and appends to _dData.
        /// </summary>
        private readonly object _obj = new object();
        /// <summary>
        /// Remarks text indexed by scan code 0 to 15: even codes are highs, odd codes are lows, and
        /// longer periods have larger codes.
        /// </summary>
        private readonly string[] _type = {"High", "Low", "1 Week High", "1 Week Low", "2 Weeks High", "2 Weeks Low",
            "1 Month High", "1 Month Low", "3 Month High", "3 Month Low", "52 Weeks Near High", "52 Weeks Near Low", "52 Weeks High", "52 Weeks Low", "All Time High", "All Time Low"};
        /// <summary>
        /// Tokens of the applied selection; LoadData drops symbol scan entries whose token is not
        /// in this list.
        /// </summary>
        private readonly List<int> _wlTokens = new List<int>();
        /// <summary>
        /// Counts "SetLiveScanner" events so that only every fourth one reloads.
        /// </summary>
        private int _count;
        /// <summary>
        /// False until the first successful LoadTokenList, which keeps the size warning and the
        /// rollback in LoadTokenList silent during the first apply from OnLoad.
        /// </summary>
        private bool _isMsg = false;
        /// <summary>
        /// Each _n* field holds the scan code of its period checkbox when that box is checked and
        /// -1 when it is not; btnApply_Click sets them and GetTransCode reads them.
        /// </summary>
        private int _n1H = -1;
        private int _n1L = -1;
        private int _n2H = -1;
        private int _n2L = -1;
        private int _n3H = -1;
        private int _n3L = -1;
        private int _n5H = -1;
        private int _n5L = -1;
        private int _nAth = -1;
        private int _nAtl = -1;
        private int _nDh = -1;
        private int _nDl = -1;
        private int _nYh = -1;
        private int _nYl = -1;
        private int _nearYh = -1;
        private int _nearYl = -1;
        /// <summary>
        /// Becomes the table's FillLastColumn; only the bool constructor sets it.
        /// </summary>
        private readonly bool _colfill1;
        /// <summary>
        /// Market id of the applied exchange; CheckWatchList uses it for token lookups and
        /// CheckSingleEvent for index filtering.
        /// </summary>
        private int _mid;
        /// <summary>
        /// Exchange and list indices of the last apply that passed CheckWatchList; LoadTokenList
        /// goes back to _oldselInd when a newly chosen list is too large.
        /// </summary>
        private int _oldselInd;
        private int _oldselXch;
        /// <summary>
        /// Next ScanItem position for LoadData; ApplyFilter resets it to 0 so that everything is
        /// scanned again.
        /// </summary>
        private int _rc;
        /// <summary>
        /// Data index, not table row, of the selected item; tbl_PaintCell compares against it to
        /// mark the selected row.
        /// </summary>
        private int _rowselection;
        /// <summary>
        /// Entry that LoadData is examining; GetTransCode reads its Scancod.
        /// </summary>
        private ScannedItems _sci;
        private ScannedItems _scid;
        /// <summary>
        /// Static, so the value set by the bool constructor is shared by all scanners; when true, a
        /// row selection also raises "SetTokenInTile".
        /// </summary>
        private static bool _fireIndexChange;
        /// <summary>
        /// The _sel* fields hold the applied exchange, list index and list name; the _temp* fields
        /// follow the combo boxes and are copied into _sel* only by btnApply_Click.
        /// </summary>
        private int _selInd = 0;
        private string _selIndName = "";
        private int _selXch = 0;
        private Table _tbl;
        private int _tempselInd = 0;
        private string _tempselIndName = "";
        private int _tempselXch = 0;
        private string _tempselXchName = "";
        private TableManager _tm;
        /// <summary>
        /// Static single-event mode, read from LoginManager on each apply; when true, a token is
        /// listed only once per event type.
        /// </summary>
        private static bool _issingleevent = false;
        public readonly int Token;

        /// <summary>
        /// col1 sets both the shared fireIndexChange flag and whether the last column fills the
        /// table width.
        /// </summary>
        public LiveScanner(bool col1)
        {
            _fireIndexChange = _colfill1 = col1;
            InitializeComponent();
            Init();

            AddDerivatives();
        }

        public LiveScanner(string selectedindex)
        {
            InitializeComponent();
            Init();

            AddDerivatives();

            // selectedindex must parse as an integer. A tab that AddDerivatives removed leaves
            // the scanner on its first tab.
            int tabIndex = Convert.ToInt32(selectedindex);
            if (tabIndex < tbcEquity.TabCount)
                tbcEquity.SelectedIndex = tabIndex;
        }

        /// <summary>
        /// Same steps as the other constructors, but it replaces the caption Init set with a
        /// literal title.
        /// </summary>
        public LiveScanner()
        {
            InitializeComponent();
            Init();
            CaptionText = "Live Scanner";

            AddDerivatives();
        }

        public static bool fireIndexChange
        {
            get { return _fireIndexChange; }
        }

        /// <summary>
        /// Shared by all instances; LoadUniqueSymbolList clears and refills it and returns this
        /// same list object.
        /// </summary>
        private static readonly List<int> UniTok = new List<int>();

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

        #region Designer Generated Code

        private System.ComponentModel.IContainer components;
        private CTableLayoutPanel tableLayoutPanel1;
        private CCheckBox chkDHigh;
        private CCheckBox chkDLow;
        private CCheckBox chk5DHigh;
        private CCheckBox chk5DLow;
        private System.Windows.Forms.Button btnApply;
        private CCheckBox chk30DHigh;
        private CLabel lblNewHigh;
        private CLabel lblNewLow;
        private CCheckBox chk30DLow;
        private CCheckBox chk52WLow;
        private CCheckBox chk52WHigh;
        private CCheckBox chk2WLow;
        private CCheckBox chk2WHigh;
        private System.Windows.Forms.Button btnAToWatchList;
        private System.Windows.Forms.ComboBox cbXch;
        private CLabel lblMsg;
        private System.Windows.Forms.ComboBox cbWL;
        private CCheckBox chkhide;
        private CTableLayoutPanel tableLayoutPanel2;
        private CPanel panel1;
        private CCheckBox chkAllTimeHigh;
        private CCheckBox chkAllTimeLow;
        private System.Windows.Forms.Button btnSymList;
        private CPanel panel2;
        private System.Windows.Forms.TabControl tbcEquity;
        private System.Windows.Forms.TabPage tbEquity;
        private System.Windows.Forms.TabPage tbStockFO;
        private System.Windows.Forms.TabPage tbCurFO;
        private TabPage tbCom;
        private CCheckBox chk90DLow;
        private CCheckBox chk90DHigh;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel(this.components);
            this.chk90DLow = new Core.CCheckBox();
            this.chk90DHigh = new Core.CCheckBox();
            this.chk2WHigh = new Core.CCheckBox();
            this.chk2WLow = new Core.CCheckBox();
            this.chk52WLow = new Core.CCheckBox();
            this.chk52WHigh = new Core.CCheckBox();
            this.chkDHigh = new Core.CCheckBox();
            this.chkDLow = new Core.CCheckBox();
            this.chk5DHigh = new Core.CCheckBox();
            this.chk5DLow = new Core.CCheckBox();
            this.chkAllTimeHigh = new Core.CCheckBox();
            this.chkAllTimeLow = new Core.CCheckBox();
            this.lblNewLow = new Core.CLabel();
            this.lblNewHigh = new Core.CLabel();
            this.chk30DLow = new Core.CCheckBox();
            this.chk30DHigh = new Core.CCheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new Core.CTableLayoutPanel(this.components);
            this.chkhide = new Core.CCheckBox();
            this.lblMsg = new Core.CLabel();
            this.btnSymList = new System.Windows.Forms.Button();
            this.btnAToWatchList = new System.Windows.Forms.Button();
            this.cbWL = new System.Windows.Forms.ComboBox();
            this.cbXch = new System.Windows.Forms.ComboBox();
            this.panel1 = new Core.CPanel();
            this.panel2 = new Core.CPanel();
            this.tbcEquity = new System.Windows.Forms.TabControl();
            this.tbEquity = new System.Windows.Forms.TabPage();
            this.tbStockFO = new System.Windows.Forms.TabPage();
            this.tbCurFO = new System.Windows.Forms.TabPage();
            this.tbCom = new System.Windows.Forms.TabPage();
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tbcEquity.SuspendLayout();
            this.tbEquity.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(595, 30);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.tbcEquity);
            this.tableContainer.Location = new System.Drawing.Point(0, 30);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(595, 267);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.chk90DLow, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.chk90DHigh, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.chk2WHigh, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.chk2WLow, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.chk52WLow, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.chk52WHigh, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkDHigh, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkDLow, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chk5DHigh, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.chk5DLow, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkAllTimeHigh, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkAllTimeLow, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNewLow, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNewHigh, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chk30DLow, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.chk30DHigh, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(579, 39);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // chk90DLow
            // 
            this.chk90DLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk90DLow.AutoSize = true;
            this.chk90DLow.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk90DLow.Location = new System.Drawing.Point(300, 20);
            this.chk90DLow.Margin = new System.Windows.Forms.Padding(0);
            this.chk90DLow.Name = "chk90DLow";
            this.chk90DLow.Size = new System.Drawing.Size(64, 18);
            this.chk90DLow.TabIndex = 23;
            this.chk90DLow.Text = "3M Low";
            this.chk90DLow.UseVisualStyleBackColor = true;
            // 
            // chk90DHigh
            // 
            this.chk90DHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk90DHigh.AutoSize = true;
            this.chk90DHigh.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk90DHigh.Location = new System.Drawing.Point(300, 1);
            this.chk90DHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chk90DHigh.Name = "chk90DHigh";
            this.chk90DHigh.Size = new System.Drawing.Size(64, 18);
            this.chk90DHigh.TabIndex = 22;
            this.chk90DHigh.Text = "3M High";
            this.chk90DHigh.UseVisualStyleBackColor = true;
            // 
            // chk2WHigh
            // 
            this.chk2WHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk2WHigh.AutoSize = true;
            this.chk2WHigh.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk2WHigh.Location = new System.Drawing.Point(167, 1);
            this.chk2WHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chk2WHigh.Name = "chk2WHigh";
            this.chk2WHigh.Size = new System.Drawing.Size(68, 18);
            this.chk2WHigh.TabIndex = 16;
            this.chk2WHigh.Text = "2 Wk High";
            this.chk2WHigh.UseVisualStyleBackColor = true;
            // 
            // chk2WLow
            // 
            this.chk2WLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk2WLow.AutoSize = true;
            this.chk2WLow.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk2WLow.Location = new System.Drawing.Point(167, 20);
            this.chk2WLow.Margin = new System.Windows.Forms.Padding(0);
            this.chk2WLow.Name = "chk2WLow";
            this.chk2WLow.Size = new System.Drawing.Size(68, 18);
            this.chk2WLow.TabIndex = 17;
            this.chk2WLow.Text = "2 Wk Low";
            this.chk2WLow.UseVisualStyleBackColor = true;
            // 
            // chk52WLow
            // 
            this.chk52WLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk52WLow.AutoSize = true;
            this.chk52WLow.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk52WLow.Location = new System.Drawing.Point(365, 20);
            this.chk52WLow.Margin = new System.Windows.Forms.Padding(0);
            this.chk52WLow.Name = "chk52WLow";
            this.chk52WLow.Size = new System.Drawing.Size(56, 18);
            this.chk52WLow.TabIndex = 19;
            this.chk52WLow.Text = "52W Low";
            this.chk52WLow.UseVisualStyleBackColor = true;
            // 
            // chk52WHigh
            // 
            this.chk52WHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk52WHigh.AutoSize = true;
            this.chk52WHigh.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk52WHigh.Location = new System.Drawing.Point(365, 1);
            this.chk52WHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chk52WHigh.Name = "chk52WHigh";
            this.chk52WHigh.Size = new System.Drawing.Size(56, 18);
            this.chk52WHigh.TabIndex = 18;
            this.chk52WHigh.Text = "52W High";
            this.chk52WHigh.UseVisualStyleBackColor = true;
            // 
            // chkDHigh
            // 
            this.chkDHigh.AutoSize = true;
            this.chkDHigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDHigh.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkDHigh.Location = new System.Drawing.Point(60, 0);
            this.chkDHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chkDHigh.Name = "chkDHigh";
            this.chkDHigh.Size = new System.Drawing.Size(45, 20);
            this.chkDHigh.TabIndex = 1;
            this.chkDHigh.Text = "High";
            this.chkDHigh.UseVisualStyleBackColor = true;
            // 
            // chkDLow
            // 
            this.chkDLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDLow.AutoSize = true;
            this.chkDLow.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkDLow.Location = new System.Drawing.Point(60, 20);
            this.chkDLow.Margin = new System.Windows.Forms.Padding(0);
            this.chkDLow.Name = "chkDLow";
            this.chkDLow.Size = new System.Drawing.Size(45, 18);
            this.chkDLow.TabIndex = 2;
            this.chkDLow.Text = "Low";
            this.chkDLow.UseVisualStyleBackColor = true;
            // 
            // chk5DHigh
            // 
            this.chk5DHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk5DHigh.AutoSize = true;
            this.chk5DHigh.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk5DHigh.Location = new System.Drawing.Point(105, 1);
            this.chk5DHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chk5DHigh.Name = "chk5DHigh";
            this.chk5DHigh.Size = new System.Drawing.Size(62, 18);
            this.chk5DHigh.TabIndex = 5;
            this.chk5DHigh.Text = "1 Wk High";
            this.chk5DHigh.UseVisualStyleBackColor = true;
            // 
            // chk5DLow
            // 
            this.chk5DLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk5DLow.AutoSize = true;
            this.chk5DLow.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk5DLow.Location = new System.Drawing.Point(105, 20);
            this.chk5DLow.Margin = new System.Windows.Forms.Padding(0);
            this.chk5DLow.Name = "chk5DLow";
            this.chk5DLow.Size = new System.Drawing.Size(62, 18);
            this.chk5DLow.TabIndex = 6;
            this.chk5DLow.Text = "1 Wk Low";
            this.chk5DLow.UseVisualStyleBackColor = true;
            // 
            // chkAllTimeHigh
            // 
            this.chkAllTimeHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAllTimeHigh.AutoSize = true;
            this.chkAllTimeHigh.Location = new System.Drawing.Point(425, 1);
            this.chkAllTimeHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chkAllTimeHigh.Name = "chkAllTimeHigh";
            this.chkAllTimeHigh.Size = new System.Drawing.Size(98, 18);
            this.chkAllTimeHigh.TabIndex = 20;
            this.chkAllTimeHigh.Text = "All Time High";
            this.chkAllTimeHigh.UseVisualStyleBackColor = true;
            this.chkAllTimeHigh.Visible = false;
            // 
            // chkAllTimeLow
            // 
            this.chkAllTimeLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAllTimeLow.AutoSize = true;
            this.chkAllTimeLow.Location = new System.Drawing.Point(425, 20);
            this.chkAllTimeLow.Margin = new System.Windows.Forms.Padding(0);
            this.chkAllTimeLow.Name = "chkAllTimeLow";
            this.chkAllTimeLow.Size = new System.Drawing.Size(98, 18);
            this.chkAllTimeLow.TabIndex = 21;
            this.chkAllTimeLow.Text = "All Time Low";
            this.chkAllTimeLow.UseVisualStyleBackColor = true;
            this.chkAllTimeLow.Visible = false;
            // 
            // lblNewLow
            // 
            this.lblNewLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNewLow.AutoSize = true;
            this.lblNewLow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNewLow.Location = new System.Drawing.Point(0, 22);
            this.lblNewLow.Margin = new System.Windows.Forms.Padding(0);
            this.lblNewLow.Name = "lblNewLow";
            this.lblNewLow.Size = new System.Drawing.Size(58, 14);
            this.lblNewLow.TabIndex = 9;
            this.lblNewLow.Text = "New Low";
            this.lblNewLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNewHigh
            // 
            this.lblNewHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNewHigh.AutoSize = true;
            this.lblNewHigh.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNewHigh.Location = new System.Drawing.Point(0, 3);
            this.lblNewHigh.Margin = new System.Windows.Forms.Padding(0);
            this.lblNewHigh.Name = "lblNewHigh";
            this.lblNewHigh.Size = new System.Drawing.Size(58, 14);
            this.lblNewHigh.TabIndex = 0;
            this.lblNewHigh.Text = "New High";
            this.lblNewHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk30DLow
            // 
            this.chk30DLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk30DLow.AutoSize = true;
            this.chk30DLow.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk30DLow.Location = new System.Drawing.Point(235, 20);
            this.chk30DLow.Margin = new System.Windows.Forms.Padding(0);
            this.chk30DLow.Name = "chk30DLow";
            this.chk30DLow.Size = new System.Drawing.Size(64, 18);
            this.chk30DLow.TabIndex = 11;
            this.chk30DLow.Text = "1 Mth Low";
            this.chk30DLow.UseVisualStyleBackColor = true;
            // 
            // chk30DHigh
            // 
            this.chk30DHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk30DHigh.AutoSize = true;
            this.chk30DHigh.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chk30DHigh.Location = new System.Drawing.Point(235, 1);
            this.chk30DHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chk30DHigh.Name = "chk30DHigh";
            this.chk30DHigh.Size = new System.Drawing.Size(64, 18);
            this.chk30DHigh.TabIndex = 10;
            this.chk30DHigh.Text = "1 Mth High";
            this.chk30DHigh.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnApply.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnApply.Location = new System.Drawing.Point(357, 1);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(56, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel2.Controls.Add(this.chkhide, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblMsg, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSymList, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAToWatchList, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnApply, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbWL, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbXch, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(583, 27);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // chkhide
            // 
            this.chkhide.AutoSize = true;
            this.chkhide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkhide.Location = new System.Drawing.Point(3, 0);
            this.chkhide.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chkhide.Name = "chkhide";
            this.chkhide.Size = new System.Drawing.Size(50, 25);
            this.chkhide.TabIndex = 5;
            this.chkhide.Text = "Hide";
            this.chkhide.UseVisualStyleBackColor = true;
            this.chkhide.CheckedChanged += new System.EventHandler(this.chkhide_CheckedChanged);
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("Arial", 9F);
            this.lblMsg.Location = new System.Drawing.Point(53, 0);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(125, 25);
            this.lblMsg.TabIndex = 3;
            // 
            // btnSymList
            // 
            this.btnSymList.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSymList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSymList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSymList.Location = new System.Drawing.Point(530, 1);
            this.btnSymList.Margin = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.btnSymList.Name = "btnSymList";
            this.btnSymList.Size = new System.Drawing.Size(52, 23);
            this.btnSymList.TabIndex = 8;
            this.btnSymList.Text = "Symbols";
            this.btnSymList.UseVisualStyleBackColor = true;
            this.btnSymList.Click += new System.EventHandler(this.btnSymList_Click);
            // 
            // btnAToWatchList
            // 
            this.btnAToWatchList.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAToWatchList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnAToWatchList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAToWatchList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAToWatchList.Location = new System.Drawing.Point(423, 1);
            this.btnAToWatchList.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnAToWatchList.Name = "btnAToWatchList";
            this.btnAToWatchList.Size = new System.Drawing.Size(105, 23);
            this.btnAToWatchList.TabIndex = 0;
            this.btnAToWatchList.Text = "Add To WatchList";
            this.btnAToWatchList.UseVisualStyleBackColor = true;
            this.btnAToWatchList.Click += new System.EventHandler(this.btnAToWatchList_Click);
            // 
            // cbWL
            // 
            this.cbWL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbWL.DropDownWidth = 160;
            this.cbWL.FormattingEnabled = true;
            this.cbWL.Location = new System.Drawing.Point(250, 1);
            this.cbWL.Margin = new System.Windows.Forms.Padding(2, 1, 0, 0);
            this.cbWL.Name = "cbWL";
            this.cbWL.Size = new System.Drawing.Size(105, 22);
            this.cbWL.TabIndex = 4;
            this.cbWL.SelectedIndexChanged += new System.EventHandler(this.cbWL_SelectedIndexChanged);
            // 
            // cbXch
            // 
            this.cbXch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbXch.FormattingEnabled = true;
            this.cbXch.Location = new System.Drawing.Point(188, 1);
            this.cbXch.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.cbXch.Name = "cbXch";
            this.cbXch.Size = new System.Drawing.Size(60, 22);
            this.cbXch.TabIndex = 1;
            this.cbXch.SelectedIndexChanged += new System.EventHandler(this.cbXch_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 70);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(583, 166);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 27);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(583, 43);
            this.panel2.TabIndex = 0;
            // 
            // tbcEquity
            // 
            this.tbcEquity.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tbcEquity.Controls.Add(this.tbEquity);
            this.tbcEquity.Controls.Add(this.tbStockFO);
            this.tbcEquity.Controls.Add(this.tbCurFO);
            this.tbcEquity.Controls.Add(this.tbCom);
            this.tbcEquity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcEquity.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbcEquity.Location = new System.Drawing.Point(2, 2);
            this.tbcEquity.Margin = new System.Windows.Forms.Padding(0);
            this.tbcEquity.Name = "tbcEquity";
            this.tbcEquity.SelectedIndex = 0;
            this.tbcEquity.Size = new System.Drawing.Size(591, 263);
            this.tbcEquity.TabIndex = 0;
            this.tbcEquity.SelectedIndexChanged += new System.EventHandler(this.tbcEquity_SelectedIndexChanged);
            // 
            // tbEquity
            // 
            this.tbEquity.Controls.Add(this.panel1);
            this.tbEquity.Controls.Add(this.panel2);
            this.tbEquity.Controls.Add(this.tableLayoutPanel2);
            this.tbEquity.Location = new System.Drawing.Point(4, 4);
            this.tbEquity.Margin = new System.Windows.Forms.Padding(0);
            this.tbEquity.Name = "tbEquity";
            this.tbEquity.Size = new System.Drawing.Size(583, 236);
            this.tbEquity.TabIndex = 0;
            this.tbEquity.Text = "      Equity      ";
            // 
            // tbStockFO
            // 
            this.tbStockFO.Location = new System.Drawing.Point(4, 4);
            this.tbStockFO.Margin = new System.Windows.Forms.Padding(0);
            this.tbStockFO.Name = "tbStockFO";
            this.tbStockFO.Size = new System.Drawing.Size(138, 89);
            this.tbStockFO.TabIndex = 1;
            this.tbStockFO.Text = "Derivative";
            // 
            // tbCurFO
            // 
            this.tbCurFO.Location = new System.Drawing.Point(4, 4);
            this.tbCurFO.Margin = new System.Windows.Forms.Padding(0);
            this.tbCurFO.Name = "tbCurFO";
            this.tbCurFO.Size = new System.Drawing.Size(138, 89);
            this.tbCurFO.TabIndex = 2;
            this.tbCurFO.Text = "Currency";
            // 
            // tbCom
            // 
            this.tbCom.Location = new System.Drawing.Point(4, 4);
            this.tbCom.Margin = new System.Windows.Forms.Padding(0);
            this.tbCom.Name = "tbCom";
            this.tbCom.Size = new System.Drawing.Size(138, 89);
            this.tbCom.TabIndex = 4;
            this.tbCom.Text = "Comdty";
            // 
            // LiveScanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LiveScanner";
            this.Size = new System.Drawing.Size(595, 297);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tbcEquity.ResumeLayout(false);
            this.tbEquity.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Designer Generated Code

        #endregion Members & Declarations

        #region Functions

        /// <summary>
        /// When FeatureMaster.PEFO is 'A', fills the Derivative, Currency and Comdty tabs with
        /// their scanner controls; otherwise removes those tabs and leaves only Equity. The
        /// commodity tab is also removed when market 3 is not in UC.ActiveMarket.
        /// tbcEquity_SelectedIndexChanged switches on positions counted after these removals.
        /// </summary>
        private void AddDerivatives()
        {
            if (FeatureMaster.PEFO == 'A')
            {
                var dscanner = new DerivativeScannerUC { Dock = DockStyle.Fill };
                tbStockFO.Controls.Add(dscanner);

                var cscanner = new CurrencyScannerUC { Dock = DockStyle.Fill };
                tbCurFO.Controls.Add(cscanner);

                var cmscanner = new CommScannerUC { Dock = DockStyle.Fill };
                tbCom.Controls.Add(cmscanner);
            }
            else
            {
                tbcEquity.TabPages.Remove(tbCurFO);
                tbcEquity.TabPages.Remove(tbStockFO);
                tbcEquity.TabPages.Remove(tbCom);
            }

            if (!UC.ActiveMarket.Contains(3))
            {
                tbcEquity.TabPages.Remove(tbCom);
            }
        }

        /// <summary>
        /// The order matters: LoadWl restores _selXch and _selInd, and cbXch must be filled here,
        /// before OnLoad selects the saved items.
        /// </summary>
        private void Init()
        {
            CaptionText = Strings.Strings.Get("Live_Scanner");
            InitTable();
            InitEvent();
            LoadWl();
            cbXch.Items.Clear();

            // Entitled users get one exchange entry per broker market in broker order, so cbXch
            // index i matches UC.GetBrokerMktID(i); other users can only pick watchlists.
            if (LoginManager.Entitlement > FeatureMaster.UserDiamond)
            {
                lblMsg.Visible = false;
                for (int i = 0; i < UC.GetBrokerMktCount(); ++i)
                {
                    cbXch.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
                }
            }
            else
            {
                cbXch.Enabled = false;
                cbWL.Enabled = true;
                lblMsg.Visible = false;
            }

            // Appended last, so for entitled users its index equals UC.GetBrokerMktCount(), which
            // is how the other handlers tell a watchlist choice from an exchange; for other users
            // it is the only entry, at index 0.
            cbXch.Items.Add("Watchlist");
        }

        /// <summary>
        /// The column IDs given here ("Date", "Seq" and so on) are the keys tbl_PaintCell switches
        /// on, and the table manager is looked up by class name. The grid pulls each value through
        /// PaintCell, so RefreshTable only needs to set RowCount.
        /// </summary>
        private void InitTable()
        {
            var cols = new[]
            {
                new TableColumn("Date", 60, 0, true, false),
                new TableColumn("Seq", 15, 1, true, false),
                new TableColumn("Symbol", 165, 2, true, false),
                new TableColumn("Last", 65, 3, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                new TableColumn("Volume",70, 4, true, true, TableDefaults.VolumeLight, TableDefaults.VolumeDark),
                new TableColumn("Remarks", 160, 5, true, false)
            };

            _tm = TableManagers.Get(GetType().Name);
            _tbl = new Table(_tm, cols) { IsDragDropEnable = true };
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;

            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tbl.FillLastColumn = _colfill1;
            panel1.Controls.Add(_tbl.Grid);
        }

        private void InitEvent()
        {
            EventManager.Add("ThemeChanged", ThemeChanged);
            EventManager.Add("SetLiveScanner", UpdataLiveScanner);
        }

        /// <summary>
        /// With _count starting at 0, the first three events only increment it and the fourth
        /// reloads and resets it, so updates land on every fourth event. Once a handle exists,
        /// Invoke runs the work on the control's thread; before that it runs on the caller's
        /// thread.
        /// </summary>
        private void UpdataLiveScanner(object obj)
        {
            if (_count == 3)
            {
                if (IsHandleCreated)
                {
                    Invoke(new MethodInvoker(() => { LoadData(); RefreshTable(); _count = 0; }));
                }
                else
                {
                    LoadData();
                    RefreshTable();
                    _count = 0;
                }
            }
            else
                ++_count;
        }

        private void ThemeChanged(object obj)
        {
            ToolBarBackcolor = Themes.Color1;
        }

        /// <summary>
        /// Same load and refresh as UpdataLiveScanner, without the throttle.
        /// </summary>
        private void LoadEvent()
        {
            if (IsHandleCreated)
            {
                Invoke(new MethodInvoker(() => { LoadData(); RefreshTable(); }));
            }
            else
            {
                LoadData();
                RefreshTable();
            }
        }

        /// <summary>
        /// Copies the saved checkbox states and the exchange and list selection from ScanItem;
        /// negative indices and empty names are ignored, so the defaults 0 and "" stay.
        /// </summary>
        private void LoadWl()
        {
            chkhide.Checked = ScanItem.Hide;
            chkDHigh.Checked = ScanItem.H;
            chkDLow.Checked = ScanItem.L;
            chk5DHigh.Checked = ScanItem.WH;
            chk5DLow.Checked = ScanItem.WL;
            chk2WHigh.Checked = ScanItem.TH;
            chk2WLow.Checked = ScanItem.TL;
            chk30DHigh.Checked = ScanItem.OM;
            chk30DLow.Checked = ScanItem.OL;

            chk90DHigh.Checked = ScanItem.THRH;
            chk90DLow.Checked = ScanItem.THRL;

            chk52WHigh.Checked = ScanItem.YH;
            chk52WLow.Checked = ScanItem.YL;

            if (ScanItem.SelXch >= 0)
            {
                _selXch = ScanItem.SelXch;
            }
            if (ScanItem.Selind >= 0)
            {
                _selInd = ScanItem.Selind;
            }
            if (!string.IsNullOrEmpty(ScanItem.SelIndName))
            {
                _selIndName = ScanItem.SelIndName;
            }
        }

        /// <summary>
        /// Converts the table row to a data index (row 0 is the newest item), keeps it for painting
        /// and builds the context menu for a symbol or an index. Index tokens are passed to
        /// Index.Name as token - 1. The token always goes to the chart and to LoginManager. The
        /// tile receives it only when the shared fireIndexChange flag is on: as a token for symbols
        /// and as the trimmed index name for indices.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0) return;
            if (_dData.Count <= rowIndex) return;
            _rowselection = (_dData.Count - 1) - rowIndex;
            ScannedItems scanItem = _dData[_rowselection];
            int token = scanItem.Token;

            if (scanItem.IsSymbol)
            {
                _cMenuSym.selectedToken = token;
                _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
                _tbl.selectedToken = token;
            }
            else
            {
                string idxname = Index.Name(token - 1);
                _cMenuInd.selectedToken = token;
                _cMenuInd.idxname = idxname.Trim();
                _tbl.ContextMenuStripRow = _cMenuInd.MkMenu();
            }
            EventManager.Invoke("SetTokenInChart", token);
            LoginManager.LastTokenSelected = token;

            if (!fireIndexChange) return;

            if (scanItem.IsSymbol)
            {
                EventManager.Invoke("SetTokenInTile", token);
            }
            else
            {
                EventManager.Invoke("SetTokenInTile", _cMenuInd.idxname);
            }
        }

        /// <summary>
        /// Uses the same row mapping as selection; symbols open through their token, indices
        /// through their name, and an index whose name is empty is ignored.
        /// </summary>
        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0) return;

            ScannedItems scanItem = _dData[(_dData.Count - 1) - rowIndex];
            int token = scanItem.Token;
            if (scanItem.IsSymbol)
            {
                _cMenuSym.DoubleClickEvent(token);
            }
            else
            {
                string idxname = Index.Name(token - 1);
                if (idxname == "") return;
                _cMenuSym.DoubleClickEventIndex(idxname);
            }
        }

        /// <summary>
        /// Paints cells on demand from _dData in reverse order. The Remarks text comes from
        /// Scancod, which LoadData set to the matched filter code rather than the raw scan code, so
        /// a 3-month high seen with only 1 Wk High checked reads "1 Week High".
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (_dData.Count <= 0 || _dData.Count <= e.Row) return;
            int tableIndex = (_dData.Count - 1) - e.Row;
            _scid = _dData[tableIndex];
            // Selection is drawn from _rowselection, a data index, so the mark stays with the item
            // as new rows push it down.
            e.Selected = _rowselection == tableIndex;

            if (_scid == null) return;
            string value = "";

            switch (e.ID)
            {
                case "Date":
                    value = _scid.Dt;
                    break;

                case "Symbol":
                    value = Symbols.Symbols.Ticker(_scid.Token);
                    // Index rows show their stored symbol text in dark magenta instead of a ticker
                    // lookup.
                    if (!_scid.IsSymbol)
                    {
                        value = _scid.Symbol;
                        e.TextColor = Color.DarkMagenta;
                    }
                    break;

                // The Seq column shows the market name, taken from the symbol for stocks and from
                // the index's market id for indices.
                case "Seq":
                    if (_scid.IsSymbol)
                    {
                        value = Symbols.Symbols.MarketName(_scid.Token);
                    }
                    else
                    {
                        string idxname = Index.Name(_scid.Token - 1);
                        value = UC.GetMarketName(SIMap.IndexMarketID(idxname));
                    }
                    break;

                case "Last":
                    value = _scid.Price;
                    break;

                case "Volume":
                    value = _scid.Volume;
                    // Dark magenta marks tokens for which _cMenuInd.isunusual returns true.
                    bool isunusual = _cMenuInd.isunusual(_scid.Token);
                    if (isunusual)
                        e.TextColor = Color.DarkMagenta;
                    if (value.Contains(":"))
                    {
                        long ldount;
                        bool b = long.TryParse(value, out ldount);
                        value = ldount.ToString("N0");
                    }
                    break;

                case "Remarks":
                    value = _type[_scid.Scancod];
                    switch (_scid.Scancod)
                    {
                        // Near 52-week rows put Nearvalper in front of the text; it is divided by
                        // 100 before the "P" format, which multiplies by 100 and adds a percent
                        // sign.
                        case 10:
                        case 11:
                            value = (_scid.Nearvalper / 100).ToString("P") + " " + _type[_scid.Scancod];
                            break;
                    }
                    break;
            }

            // The Symbol column of stock rows and the Remarks column share one colour per code:
            // green for even (high) codes and red for odd (low) codes, darker as the period gets
            // longer. Codes 10 and 11 use the table's change colours, and codes 14 and 15 keep the
            // default colour.
            if ((e.ID == "Symbol" && _scid.IsSymbol) || e.ID == "Remarks")
            {
                switch (_scid.Scancod)
                {
                    case 0:
                        e.TextColor = Color.FromArgb(0, 220, 0);
                        break;
                    case 1:
                        e.TextColor = Color.FromArgb(220, 0, 0);
                        break;
                    case 2:
                        e.TextColor = Color.FromArgb(0, 190, 0);
                        break;
                    case 3:
                        e.TextColor = Color.FromArgb(190, 0, 0);
                        break;
                    case 4:
                        e.TextColor = Color.FromArgb(0, 160, 0);
                        break;
                    case 5:
                        e.TextColor = Color.FromArgb(160, 0, 0);
                        break;
                    case 6:
                        e.TextColor = Color.FromArgb(0, 130, 0);
                        break;
                    case 7:
                        e.TextColor = Color.FromArgb(130, 0, 0);
                        break;
                    case 8:
                        e.TextColor = Color.FromArgb(0, 100, 0);
                        break;
                    case 9:
                        e.TextColor = Color.FromArgb(100, 0, 0);
                        break;
                    case 10:
                        e.TextColor = TableDefaults.ChangeUpColor;
                        break;
                    case 11:
                        e.TextColor = TableDefaults.ChangeDownColor;
                        break;
                    case 12:
                        e.TextColor = Color.FromArgb(0, 70, 0);
                        break;
                    case 13:
                        e.TextColor = Color.FromArgb(70, 0, 0);
                        break;
                }
            }
            e.CellValue = value;
        }

        /// <summary>
        /// Selects the saved exchange first, which raises cbXch_SelectedIndexChanged and fills
        /// cbWL, then the saved list, and then applies so the table is filled on open.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (cbXch.Items.Count > 0)
            {
                cbXch.SelectedIndex = _selXch;
            }

            // The saved list index is used only if cbWL has that many items after the exchange
            // change.
            if (ScanItem.Selind >= 0)
            {
                if (cbWL.Items.Count > _selInd)
                {
                    cbWL.SelectedIndex = _selInd;
                }
            }

            btnApply_Click(null, null);

            Logs.WriteFeatureCount("Live_Scanner");
        }

        /// <summary>
        /// Unsubscribes before the handle goes away so EventManager stops calling into this
        /// control, and saves the Hide state.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove("SetLiveScanner", UpdataLiveScanner);
            EventManager.Remove("ThemeChanged", ThemeChanged);

            ScanItem.Hide = chkhide.Checked;
            base.OnHandleDestroyed(e);
        }

        #endregion Functions

        #region Change Index

        /// <summary>
        /// Records the pending exchange and rebuilds cbWL for it; nothing takes effect until
        /// btnApply_Click.
        /// </summary>
        private void cbXch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbXch.SelectedIndex < 0) return;

            _tempselXch = cbXch.SelectedIndex;
            _tempselXchName = cbXch.SelectedItem.ToString();

            // Users without the higher entitlement only get watchlists; they are added to cbWL and
            // the first one is selected.
            if (LoginManager.Entitlement <= FeatureMaster.UserDiamond)
            {
                cbWL.Items.AddRange(WL.WList.GetWL());
                if (cbWL.Items.Count > 0)
                    cbWL.SelectedIndex = 0;
                return;
            }
            cbWL.Items.Clear();

            // Indices below the broker market count are exchanges, and an inactive market leaves
            // cbWL empty; the other branch is the trailing "Watchlist" entry.
            if (_tempselXch < UC.GetBrokerMktCount()) //Other Exchanges
            {
                int mid = UC.GetBrokerMktID(_tempselXch);
                if (UC.IsActiveMarket(mid))
                {
                    Populatesectors(mid);
                }
            }
            else if (_tempselXch >= UC.GetBrokerMktCount()) //WatchList
            {
                cbWL.Items.AddRange(WL.WList.GetWL());
                if (cbWL.Items.Count > 0)
                {
                    cbWL.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Lists the choices that can be scanned for market m: "EQ_ALL_SCRIPS", then the indices,
        /// then "With_FO", then a "Vector_Sector" entry and the sectors. Each choice is added only
        /// when its token list is not null and its count is within FeatureMaster.TotalSymbol, the
        /// same limit LoadTokenList enforces.
        /// </summary>
        private void Populatesectors(int m)
        {
            if (cbWL == null) return;

            string[] index = SIMap.Indices(m, "EQ_ADVANCED");
            string[] co = SIMap.Indices(m, "SecName");
            if (index != null && index.Length > 0)
            {
                List<int> tokens = Symbols.Symbols.CashTokens(m);
                if (tokens != null)
                {
                    if (tokens.Count <= FeatureMaster.TotalSymbol)
                        cbWL.Items.Add("EQ_ALL_SCRIPS");
                }
                var idx1array = from idx in index
                                let tok = SIMap.MappedTokensList(m, idx)
                                select new { index = idx, idxTokens = tok };
                var idxmap = from a in idx1array
                             where a.idxTokens != null
                             where a.idxTokens.Count <= FeatureMaster.TotalSymbol
                             select a.index;
                foreach (var idxname in idxmap)
                {
                    cbWL.Items.Add(idxname);
                }

                tokens = Symbols.Symbols.CashInFO(m);
                if (tokens != null)
                {
                    if (tokens.Count <= FeatureMaster.TotalSymbol)
                        cbWL.Items.Add("With_FO");
                }
            }

            // Sector names come from "SecName" and are sorted by name; "Vector_Sector" is added
            // only when more than one item is already present.
            if (co != null && co.Length > 0)
            {
                Array.Sort(co);
                if (cbWL.Items.Count > 1)
                    cbWL.Items.Add("Vector_Sector");

                var idx1array = from idx in co
                                let tok = SIMap.MappedTokensList(m, idx)
                                select new { index = idx, idxTokens = tok };
                var idxmap = from a in idx1array
                             where a.idxTokens != null
                             where a.idxTokens.Count <= FeatureMaster.TotalSymbol
                             select a.index;
                foreach (var sector in idxmap)
                {
                    cbWL.Items.Add(sector);
                }
            }
            if (cbWL.Items.Count <= 0) return;
            // Market 1 defaults to all scrips and market 2 to With_FO. FindStringExact returns -1
            // when that entry was left out, which leaves cbWL with no selection.
            switch (m)
            {
                case 1:
                    cbWL.SelectedIndex = cbWL.FindStringExact("EQ_ALL_SCRIPS");
                    break;
                case 2:
                    cbWL.SelectedIndex = cbWL.FindStringExact("With_FO");
                    break;
                default:
                    cbWL.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Records the pending list; choosing "Watchlist_config" moves the selection back one item,
        /// which raises this handler again for that item.
        /// </summary>
        private void cbWL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbWL.SelectedIndex < 0) return;

            _tempselInd = cbWL.SelectedIndex;
            _tempselIndName = cbWL.SelectedItem.ToString();

            if (_tempselIndName.Equals("Watchlist_config"))
            {
                cbWL.SelectedIndex = _tempselInd - 1;
            }
        }

        /// <summary>
        /// Commits the pending choices, turns the checkboxes into scan codes, rebuilds the table
        /// and saves the settings to ScanItem. It handles three cases: an entitled user with an
        /// exchange, an entitled user with the watchlist entry, and a user without the entitlement,
        /// where _mid becomes 0 and _selXch is left as it is.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (LoginManager.Entitlement > FeatureMaster.UserDiamond && _tempselXch < UC.GetBrokerMktCount()) //Other Exchanges
            {
                bool active = false;
                int mid = UC.GetMarketID(_tempselXchName);
                active = UC.IsActiveMarket(mid);

                // An inactive market empties the stored rows and state, shows a connect message
                // and returns before any _sel* or filter field changes.
                if (!active)
                {
                    _dData.Clear();

                    _scanData.Clear();
                    _scanDataIdx.Clear();
                    string str = string.Concat(Strings.Strings.Get("Connect_tos"), " ", _tempselXchName, " ", Strings.Strings.Get("Contact_help"));
                    DialogResult res = ConfirmBox.Show(str);
                    return;
                }
                _mid = UC.GetBrokerMktID(_tempselXch);
                _selXch = _tempselXch;
                _selInd = _tempselInd;
                _selIndName = _tempselIndName;
            }
            else if (LoginManager.Entitlement > FeatureMaster.UserDiamond && _tempselXch >= UC.GetActiveMktCount()) //WatchList
            {
                _mid = UC.GetBrokerMktID(_tempselXch);
                _selXch = _tempselXch;
                _selInd = _tempselInd;
                _selIndName = _tempselIndName;
            }
            else
            {
                _mid = 0;
                _selInd = _tempselInd;
                _selIndName = _tempselIndName;
            }
            #region filter seq

            // Each checkbox maps to its scan code or to -1. The 52W High and 52W Low boxes each
            // turn on two codes, near (10, 11) and reached (12, 13). The all-time boxes start with
            // Visible set to false.
            _nDh = chkDHigh.Checked ? 0 : -1;
            _nDl = chkDLow.Checked ? 1 : -1;
            _n5H = chk5DHigh.Checked ? 2 : -1;
            _n5L = chk5DLow.Checked ? 3 : -1;
            _n2H = chk2WHigh.Checked ? 4 : -1;
            _n2L = chk2WLow.Checked ? 5 : -1;
            _n1H = chk30DHigh.Checked ? 6 : -1;
            _n1L = chk30DLow.Checked ? 7 : -1;
            _n3H = chk90DHigh.Checked ? 8 : -1;
            _n3L = chk90DLow.Checked ? 9 : -1;
            _nearYh = chk52WHigh.Checked ? 10 : -1;
            _nearYl = chk52WLow.Checked ? 11 : -1;
            _nYh = chk52WHigh.Checked ? 12 : -1;
            _nYl = chk52WLow.Checked ? 13 : -1;
            _nAth = chkAllTimeHigh.Checked ? 14 : -1;
            _nAtl = chkAllTimeLow.Checked ? 15 : -1;
            // Read before ApplyFilter because CheckSingleEvent and LoadData depend on it.
            _issingleevent = LoginManager.IsSingleTimeeventLSScanner;
            ApplyFilter();
            #endregion filter seq

            #region Storing in ScanItems

            ScanItem.H = chkDHigh.Checked;
            ScanItem.L = chkDLow.Checked;
            ScanItem.WH = chk5DHigh.Checked;
            ScanItem.WL = chk5DLow.Checked;
            ScanItem.TH = chk2WHigh.Checked;
            ScanItem.TL = chk2WLow.Checked;
            ScanItem.OM = chk30DHigh.Checked;
            ScanItem.OL = chk30DLow.Checked;

            ScanItem.THRH = chk90DHigh.Checked;
            ScanItem.THRL = chk90DLow.Checked;

            ScanItem.YH = chk52WHigh.Checked;
            ScanItem.YL = chk52WLow.Checked;
            ScanItem.SelXch = _selXch;
            ScanItem.Selind = _selInd;
            ScanItem.SelIndName = _selIndName;
            ScanItem.Hide = chkhide.Checked;

            #endregion Storing in ScanItems

            EventManager.Invoke("RestChart", null);
        }

        #region Scanner Logic & Events

        /// <summary>
        /// Drops all shown rows and single-event state and sets _rc to 0, so the next LoadData
        /// examines every ScanItem entry again under the new filters. When CheckWatchList fails,
        /// the table is refreshed to empty.
        /// </summary>
        private void ApplyFilter()
        {
            _dData.Clear();
            _scanData.Clear();
            _scanDataIdx.Clear();
            _rc = 0;
            if (CheckWatchList())
            {
                // Kept as the last good selection for the rollback in LoadTokenList.
                _oldselXch = _selXch;
                _oldselInd = _selInd;
                CheckSingleEvent();

                LoadData();
                RefreshTable();
            }
            else
            {
                RefreshTable();
            }
        }

        /// <summary>
        /// Seeds every watched token, and every index of market _mid, with an entry whose 14 fields
        /// are -1, meaning no event seen yet; tokens not seeded here are never filtered as repeats.
        /// </summary>
        private void CheckSingleEvent()
        {
            if (!_issingleevent) return;
            _wlTokens.ForEach(t =>
            {
                var se = new ScannerEvent(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1);
                _scanData[t] = se;
            });

            List<string> idx = Index.NameList().ToList();
            idx.ForEach(delegate (String idxname)
            {
                int m = SIMap.IndexMarketID(idxname);
                if (m == _mid)
                {
                    var se = new ScannerEvent(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1);
                    _scanDataIdx[idxname] = se;
                }
            });
        }

        /// <summary>
        /// Fills _wlTokens for the applied selection and reports whether the list was usable. An
        /// entitled user with an exchange gets all cash tokens for "EQ_ALL_SCRIPS" at list index 0,
        /// Symbols.CashInFOwithIndex for "With_FO", and otherwise the tokens mapped to the index or
        /// sector name. The watchlist entry, and any user without the entitlement, use the
        /// watchlist's items. Any exception is logged and counts as a failure.
        /// </summary>
        private bool CheckWatchList()
        {
            try
            {
                if (_wlTokens == null)
                {
                    return false;
                }
                _wlTokens.Clear();
                List<int> selToken;
                if (cbXch.Enabled)
                {
                    if (_selXch < UC.GetBrokerMktCount())
                    {
                        if (_selInd == 0)
                        {
                            if (_selIndName == "EQ_ALL_SCRIPS")
                            {
                                selToken = Symbols.Symbols.CashTokens(_mid);
                                return LoadTokenList(selToken);
                            }
                        }
                        if (_selIndName == "With_FO")
                        {
                            selToken = Symbols.Symbols.CashInFOwithIndex(_mid);
                            return LoadTokenList(selToken);
                        }
                        selToken = SIMap.MappedTokensList(_mid, _selIndName);
                        return LoadTokenList(selToken);
                    }
                    if (_selXch >= UC.GetBrokerMktCount())
                    {
                        selToken = WL.WList.GetWLItems(_selIndName);
                        return LoadTokenList(selToken);
                    }
                }
                else
                {
                    selToken = WL.WList.GetWLItems(_selIndName);
                    return LoadTokenList(selToken);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// Copies t into _wlTokens when it holds from 1 to TotalSymbol tokens; with a limit of 500,
        /// a list of 800 fails. A list that is too large clears _wlTokens and refreshes the table.
        /// After the first success it also shows a warning and, when the exchange is unchanged,
        /// reselects the previous list and applies again. A null or empty list fails without
        /// touching _wlTokens.
        /// </summary>
        private bool LoadTokenList(List<int> t)
        {
            if (t == null || t.Count <= 0) return false;
            if (t.Count > FeatureMaster.TotalSymbol)
            {
                if (_isMsg)
                {
                    DialogResult res = ConfirmBox.Show("TotalSymbol_Msg");
                }
                _wlTokens.Clear();
                RefreshTable();
                if (_isMsg)
                {
                    if (_selXch == _oldselXch)
                    {
                        cbWL.SelectedIndex = _oldselInd;
                        btnApply_Click(null, null);
                    }
                }
                return false;
            }
            _wlTokens.Clear();
            foreach (int tok in t)
            {
                _wlTokens.Add(tok);
            }
            _isMsg = true;
            return true;
        }

        /// <summary>
        /// Walks ScanItem from _rc to its current count. Because _rc advances in the loop header,
        /// skipped entries are not visited again, so each entry is examined once per apply. A
        /// symbol must be in _wlTokens, an index must belong to the market of the pending exchange,
        /// and the entry must map to a checked filter through GetTransCode. Each stored row keeps
        /// that transcode as its scan code.
        /// </summary>
        private void LoadData()
        {
            try
            {
                lock (_obj)
                {
                    if (_wlTokens == null)
                    {
                        return;
                    }
                    int cnt = ScanItem.Count();
                    string name = "";
                    if (cnt <= 0)
                    {
                        return;
                    }

                    for (int i = _rc; i < cnt; i++, ++_rc)
                    {
                        _sci = ScanItem.UpdatedData(i);
                        if (_sci == null) continue;

                        if (_sci.IsSymbol)
                        {
                            if (!_wlTokens.Contains(_sci.Token))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            name = Index.Name(_sci.Token - 1);
                            int m = SIMap.IndexMarketID(name);
                            // This local hides the _mid field and is taken from _tempselXch, the
                            // pending exchange, not from the applied one.
                            int _mid = UC.GetBrokerMktID(_tempselXch);
                            if (m != _mid)
                            {
                                continue;
                            }
                        }

                        int transcode;
                        transcode = GetTransCode();

                        if (transcode < 0) continue;
                        // In single-event mode a token already recorded for this transcode is
                        // skipped; otherwise it is recorded so that later entries of the same type
                        // are skipped.
                        if (_issingleevent)
                        {
                            if (CheckSingleEventToken(_sci.Token, name, _sci.IsSymbol, transcode))
                            {
                                continue;
                            }
                        }
                        if (_issingleevent)
                        {
                            AddScanData(transcode, _sci.Token, name, _sci.IsSymbol);
                        }
                        _dData.Add(new ScannedItems(_sci.Dt, _sci.Symbol, _sci.Price, _sci.Volume, transcode, _sci.Token, _sci.IsSymbol, _sci.Nearvalper));
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "Live Scanner");
            }
        }

        /// <summary>
        /// Maps the entry's raw scan code to the code of a checked filter, or to -1 when none
        /// applies. Parity picks highs (even) or lows (odd), and any other remainder, such as one
        /// from a negative code, returns -1. Checks run from the longest period down, and a filter
        /// matches when its code is at most the scan code, since a longer-period high is also a
        /// shorter-period one. For example, scan code 8 with only 1 Wk High checked: _n3H, _n1H and
        /// _n2H are -1, _n5H is 2, and 2 &lt;= 8, so the result is 2.
        /// </summary>
        private int GetTransCode()
        {
            int transcode = -1;
            int remainder;
            Math.DivRem(_sci.Scancod, 2, out remainder);

            switch (remainder)
            {
                case 0:
                    // All-time needs an exact match, while 52-week (12) accepts scan codes 12 and
                    // 14. Scan code 10 is returned when any high filter from day to 52-week is on,
                    // because the ordered <= checks below can only yield codes up to 8.
                    if (_nAth != -1 && _nAth == _sci.Scancod)
                        transcode = _nAth;
                    else if (_nYh != -1 && _nYh <= _sci.Scancod)
                        transcode = _nYh;
                    else if (_sci.Scancod == 10)
                    {
                        if (_nearYh != -1 || _n3H != -1 || _n1H != -1 || _n2H != -1 || _n5H != -1 || _nDh != -1)
                            transcode = 10;
                    }
                    else if (_n3H != -1 && _n3H <= _sci.Scancod)
                        transcode = _n3H;
                    else if (_n1H != -1 && _n1H <= _sci.Scancod)
                        transcode = _n1H;
                    else if (_n2H != -1 && _n2H <= _sci.Scancod)
                        transcode = _n2H;
                    else if (_n5H != -1 && _n5H <= _sci.Scancod)
                        transcode = _n5H;
                    else if (_nDh != -1 && _nDh <= _sci.Scancod)
                        transcode = _nDh;
                    break;

                case 1:
                    // Mirrors the high branch for odd codes: 15 needs an exact match, 13 accepts
                    // 13 and 15, and 11 is returned when any low filter is on.
                    if (_nAtl != -1 && _nAtl == _sci.Scancod)
                        transcode = _nAtl;
                    else if (_nYl != -1 && _nYl <= _sci.Scancod)
                        transcode = _nYl;
                    else if (_sci.Scancod == 11)
                    {
                        if (_nearYl != -1 || _n3L != -1 || _n1L != -1 || _n2L != -1 || _n5L != -1 || _nDl != -1)
                            transcode = 11;
                    }
                    else if (_n3L != -1 && _n3L <= _sci.Scancod)
                        transcode = _n3L;
                    else if (_n1L != -1 && _n1L <= _sci.Scancod)
                        transcode = _n1L;
                    else if (_n2L != -1 && _n2L <= _sci.Scancod)
                        transcode = _n2L;
                    else if (_n5L != -1 && _n5L <= _sci.Scancod)
                        transcode = _n5L;
                    else if (_nDl != -1 && _nDl <= _sci.Scancod)
                        transcode = _nDl;
                    break;
            }
            return transcode;
        }

        /// <summary>
        /// Marks event type transcode as seen for the symbol or index by writing the matching
        /// filter value, which equals transcode, into its field; keys that CheckSingleEvent did not
        /// seed are ignored. Codes 10 and 11 store the literal code because _nearYh or _nearYl can
        /// be -1 while GetTransCode still returns 10 or 11. Codes 14 and 15 have no field, so
        /// all-time events are not recorded.
        /// </summary>
        private void AddScanData(int transcode, int tok, string name, bool Issymbol)
        {
            ScannerEvent se;
            if (Issymbol)
            {
                if (!_scanData.TryGetValue(tok, out se))
                {
                    return;
                }
            }
            else
            {
                if (!_scanDataIdx.TryGetValue(name, out se))
                {
                    return;
                }
            }
            se = Issymbol ? _scanData[tok] : _scanDataIdx[name];
            switch (transcode)
            {
                case 0:
                    se.NewHigh = _nDh;
                    break;

                case 1:
                    se.NewLow = _nDl;
                    break;

                case 2:
                    se.Oneweekhigh = _n5H;
                    break;

                case 3:
                    se.Oneweeklow = _n5L;
                    break;

                case 4:
                    se.Twoweekhigh = _n2H;
                    break;

                case 5:
                    se.Twoweeklow = _n2L;
                    break;

                case 6:
                    se.Onemonthhigh = _n1H;
                    break;

                case 7:
                    se.Onemonthlow = _n1L;
                    break;

                case 8:
                    se.ThreeMthHigh = _n3H;
                    break;

                case 9:
                    se.ThreeMthLow = _n3L;
                    break;

                case 10:
                    se.Nearoneyearhigh = 10;
                    break;

                case 11:
                    se.Nearoneyearlow = 11;
                    break;

                case 12:
                    se.Oneyearhigh = _nYh;
                    break;

                case 13:
                    se.Oneyearlow = _nYl;
                    break;
            }
        }

        /// <summary>
        /// True when the stored field for transcode already equals transcode, meaning this token
        /// has shown that event type before. Unseeded keys, fresh entries (-1) and codes with no
        /// field (res stays -2) give false.
        /// </summary>
        private bool CheckSingleEventToken(int tok, string iname, bool IsSymbol, int transcode)
        {
            ScannerEvent se;
            if (IsSymbol)
            {
                if (!_scanData.TryGetValue(tok, out se))
                {
                    return false;
                }
            }
            else
            {
                if (!_scanDataIdx.TryGetValue(iname, out se))
                {
                    return false;
                }
            }
            se = IsSymbol ? _scanData[tok] : _scanDataIdx[iname];
            int res = -2;
            switch (transcode)
            {
                case 0:
                    res = se.NewHigh;
                    break;

                case 1:
                    res = se.NewLow;
                    break;

                case 2:
                    res = se.Oneweekhigh;
                    break;

                case 3:
                    res = se.Oneweeklow;
                    break;

                case 4:
                    res = se.Twoweekhigh;
                    break;

                case 5:
                    res = se.Twoweeklow;
                    break;

                case 6:
                    res = se.Onemonthhigh;
                    break;

                case 7:
                    res = se.Onemonthlow;
                    break;

                case 8:
                    res = se.ThreeMthHigh;
                    break;

                case 9:
                    res = se.ThreeMthLow;
                    break;

                case 10:
                    res = se.Nearoneyearhigh;
                    break;

                case 11:
                    res = se.Nearoneyearlow;
                    break;

                case 12:
                    res = se.Oneyearhigh;
                    break;

                case 13:
                    res = se.Oneyearlow;
                    break;
            }
            return (res == transcode);
        }

        /// <summary>
        /// The grid paints through PaintCell, so setting RowCount and invalidating is enough to
        /// show the current contents of _dData.
        /// </summary>
        private void RefreshTable()
        {
            if (_tbl == null || _dData == null)
            {
                return;
            }
            _tbl.RowCount = _dData.Count;
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// Needs at least one row. The user picks a watchlist, and the distinct tokens of the rows
        /// go to SymbolsSelection with that watchlist name; an empty name stops here.
        /// </summary>
        private void btnAToWatchList_Click(object sender, EventArgs e)
        {
            if (_dData.Count <= 0)
            {
                DialogResult res = ConfirmBox.Show(Strings.Strings.Get("Empty_LieveScanner"));
                return;
            }
            var wlCreate = new SelectWatchListDialog(true);
            if (wlCreate.ShowDialog() == DialogResult.OK)
            {
                string wl = wlCreate.SelectedWLName;
                if (wl == "") return;

                List<int> t = LoadUniqueSymbolList();
                var s = new SymbolsSelection(t, wl);
                DialogResult dr = s.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the distinct tokens in order of first appearance in _dData, oldest first. The
        /// Where clause is evaluated lazily as the loop adds tokens, so a token already added is
        /// filtered out; tokens 7, 9, 7 give [7, 9].
        /// </summary>
        private List<int> LoadUniqueSymbolList()
        {
            UniTok.Clear();
            foreach (ScannedItems t in _dData.Where(t => ((!UniTok.Contains(t.Token)))))
            {
                UniTok.Add(t.Token);
            }
            return UniTok;
        }

        /// <summary>
        /// Resets the chart and opens another LiveScanner window through Manager.
        /// </summary>
        private void btnSymList_Click(object sender, EventArgs e)
        {
            EventManager.Invoke("RestChart", null);
            Manager.Create("LiveScanner", null, WindowsBound.Get("Option_trading"));
        }

        /// <summary>
        /// Collapses the filter checkbox panel to zero height; unchecking the box restores a height
        /// of 40.
        /// </summary>
        private void chkhide_CheckedChanged(object sender, EventArgs e)
        {
            panel2.Height = chkhide.Checked ? 0 : 40;
        }

        /// <summary>
        /// Titles the parent form by tab position, counted after AddDerivatives removed tabs; any
        /// other position leaves the title as it is.
        /// </summary>
        private void tbcEquity_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tbcEquity.SelectedIndex)
            {
                default: return;

                case 0:
                    ParentForm.Text = Strings.Strings.Get("Live_Scanner");
                    break;

                case 1:
                    ParentForm.Text = "Derivative Scanner";
                    break;

                case 2:
                    ParentForm.Text = "Currency Scanner";
                    break;

                case 3:
                    ParentForm.Text = "Commodities Scanner";
                    break;
            }
        }

        #endregion Scanner Logic & Events

        #endregion Change Index
    }
}
