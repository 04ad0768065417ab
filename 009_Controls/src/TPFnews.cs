/*
 * Shows news headlines from TPFnewsReq.AllTPFNews in a grid, either unfiltered or narrowed to the
 * tickers of a chosen exchange index, sector or watchlist. Each constructor fills the combo boxes
 * and picks a selection, then calls InitTPF. InitTPF reads the source definitions and keyword
 * settings (Fileread), turns the selection into token and ticker lists (GetTokens) and fills the
 * grid (UpdateTPFNews). The combo handlers and the filter checkbox only update fields; the Go
 * button and the checkbox then run GetTokens before UpdateTPFNews, because the grid filters
 * against the ticker list GetTokens builds. The static Newskey and Clickednews lists are shared by
 * every instance, and the news and theme handlers stay registered from load until the handle is
 * destroyed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AppLogs;
using ExData;
using Core;
using Core.Table;
using Strings;
using Symbols;
using Images;
using System.Drawing;
using WL;
using X.Pack;

namespace Controls
{
    /// <summary>
    /// The control runs in one of three modes, depending on the constructor used: a plain panel
    /// with the filter off, a symbol or watchlist view with the filter on, or a landing-page panel
    /// that keeps at most six rows and shows a popout button.
    /// </summary>
    public class TPFnews : UserControl
    {
        /// <summary>
        /// Source keys (field 0 of a source record) whose news may be shown; UpdateTPFNews skips
        /// any news line whose second field is not in this list. It is static, so Fileread in one
        /// instance adds to or removes from whatever earlier instances left here.
        /// </summary>
        public static List<string> Newskey = new List<string>();
        /// <summary>
        /// Row ids of headlines the user has opened. Those rows are drawn in a regular font instead
        /// of the grid's bold default. Being static, this read state survives every grid refill and
        /// is shared across instances.
        /// </summary>
        private static readonly List<int> Clickednews = new List<int>();
        /// <summary>
        /// Text of the selected exchange item and of the selected index, sector or watchlist. Both
        /// stay empty until a combo selection handler or PopulateIndexSectors sets them.
        /// </summary>
        private string _selxcgname = "";
        private string _selidxname = "";
        private const int TpFnewscount = 0;
        /// <summary>
        /// Fileread appends a further file name to this value, so it is used as a folder rather
        /// than as a file.
        /// </summary>
        private readonly string _path = LoginManager.AllUsersPath + @"\NewsFilter.xml";

        /// <summary>
        /// Per-user compressed file whose first three "|"-separated fields switch the three default
        /// news sources on or off.
        /// </summary>
        private readonly string _keywordpath = LoginManager.UserPath + @"\NewsKeywordfilter.xml";

        /// <summary>
        /// Selected exchange combo index. Any value at or above UC.GetBrokerMktCount() means the
        /// trailing watchlist entry that Comboload adds.
        /// </summary>
        private int _selxcg;
        private int _selidx;
        /// <summary>
        /// Market id passed to the Symbols and SIMap lookups. It is 0 when a watchlist is selected.
        /// </summary>
        private int _mid;
        /// <summary>
        /// Tokens for the current selection. GetTokens replaces this list on every call.
        /// </summary>
        private List<int> _ftoken = new List<int>();
        /// <summary>
        /// Distinct, non-empty ticker names of _ftoken. When filtering is on, news rows are matched
        /// against this list.
        /// </summary>
        private readonly List<string> _tickerList = new List<string>();
        /// <summary>
        /// Whole text of the source definitions file. Records are separated by "@^" and fields by
        /// commas: field 0 is the source key, field 1 the display name and field 2 the URL prefix
        /// that the click handler uses.
        /// </summary>
        private string _file;
        /// <summary>
        /// Mirrors chkfilter. When true, only rows whose ticker or source id is in _tickerList are
        /// shown, plus rows flagged with the public-company marker.
        /// </summary>
        private bool _isfilter;
        /// <summary>
        /// Set only by the landing-page constructor; when true, UpdateTPFNews caps the grid at six
        /// rows.
        /// </summary>
        private readonly bool _isLandingPage;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox imgLoadingAll;
        private System.Windows.Forms.DataGridView dgvNews;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CLabel label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn Source;
        private System.Windows.Forms.DataGridViewLinkColumn colSource;
        private Core.CCheckBox chkfilter;
        private System.Windows.Forms.ComboBox cboxcg;
        private System.Windows.Forms.ComboBox cboindices;
        private System.Windows.Forms.Button btngo;
        private Core.CLabel lblheader;
        private Core.CToolStrip cToolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnpopout;

        //
        // initilise the container
        //
        public TPFnews()
        {
            // With the filter off, the footer hint label is shown and the popout toolbar column is
            // collapsed.
            InitializeComponent();
            Comboload();
            chkfilter.Checked = false;
            _isfilter = false;
            // The guard keeps the default exchange index in range. Setting SelectedIndex raises
            // cboxcg_SelectedIndexChanged, which reloads cboindices for that market.
            if (cboxcg.Items.Count > LoginManager.SetDefaultExchangeID) cboxcg.SelectedIndex = LoginManager.SetDefaultExchangeID;
            _mid = UC.GetAciveMktID(cboxcg.SelectedIndex);
            InitTPF();
            // Row 2 holds the footer label, and column 5 holds the popout toolstrip.
            tableLayoutPanel1.RowStyles[2].Height = 20;
            tableLayoutPanel1.ColumnStyles[5].Width = 0;
            cToolStrip1.Visible = false;
            label1.Visible = true;
            lblheader.Visible = false;
        }

        public TPFnews(bool wSpace, string data, string watchlist)
        {
            // Opens filtered on a given index or watchlist. The leading characters of data pick
            // the exchange, and the rest names the item to select in cboindices.
            InitializeComponent();
            Comboload();
            // This is only a starting index. The prefix checks below replace it when data carries
            // one of the three known prefixes.
            cboxcg.SelectedIndex = UC.GetActiveMktCount(); 
            //to set the correct extype for BSX,NSX,MSX
            if (data.StartsWith(Resources.InitializeComponent_CalllfromRedis_BSX))
            {
                cboxcg.SelectedIndex = cboxcg.Items.IndexOf(Resources.InitializeComponent_CalllfromRedis_BSE);
            }
            //For wl tokens call from redis 
            if (data.StartsWith(Resources.InitializeComponent_CalllfromRedis_WL_NSX))
            {
                cboxcg.SelectedIndex = cboxcg.Items.IndexOf(Resources.InitializeComponent_CalllfromRedis_NSE);
            }
            //For wl tokens call from redis 
            if (data.StartsWith(Resources.InitializeComponent_CalllfromRedis_WL_MSX))
            {
                cboxcg.SelectedIndex = cboxcg.Items.IndexOf(Resources.InitializeComponent_CalllfromRedis_MSE);
            }
            // Captured after the prefix overrides so that GetTokens sees the final exchange
            // choice.
            _selxcg = cboxcg.SelectedIndex;
            // Every value except the plain watchlist marker has two prefix characters, which are
            // dropped so the remainder matches a cboindices item; for example "xxNAME" looks up
            // "NAME".
            if (data != Resources.InitializeComponent_CalllfromRedis_WL)
            {
                data = data.Substring(2); //to avoid the prefix
            }
            // If the name is not listed, IndexOf gives -1. That clears the selection, and the
            // handler returns early, so _selidxname keeps its previous value.
            cboindices.SelectedIndex = cboindices.Items.IndexOf(data);
            GetTokens();
            // Checked starts false, so this change raises chkfilter_CheckedChanged. That handler
            // runs Chkfiltermethod, GetTokens and UpdateTPFNews before InitTPF repeats the whole
            // chain.
            chkfilter.Checked = true;
            _isfilter = true;
            InitTPF();
            tableLayoutPanel1.RowStyles[2].Height = 20;
            label1.Visible = true;
            lblheader.Visible = true;
        }

        // initilise the landingpage
        public TPFnews(bool isdefaultPage, string text)
        {
            InitializeComponent();
            // Set before InitTPF so that the first grid fill already respects the six-row
            // landing-page cap.
            _isLandingPage = isdefaultPage;
            Comboload();
            if (cboxcg.Items.Count > LoginManager.SetDefaultExchangeID) cboxcg.SelectedIndex = LoginManager.SetDefaultExchangeID;
            _mid = UC.GetAciveMktID(cboxcg.SelectedIndex);
            InitTPF();
            // Checked is already false by default, so this raises no change event; InitTPF has
            // already left the filter off.
            chkfilter.Checked = false;
            // Hides the footer label row and gives the popout toolstrip its 24-pixel column.
            tableLayoutPanel1.RowStyles[2].Height = 0;
            tableLayoutPanel1.ColumnStyles[5].Width = 24;
            cToolStrip1.Visible = true;
            label1.Visible = false;
            lblheader.Visible = true;
        }
        #region "Cntrols Events"


        /// <summary>
        /// Disposes the designer container, which owns timer1, when called from Dispose().
        /// </summary>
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

        #endregion



        #region "Methods"

        /// <summary>
        /// Builds a 6-column, 3-row layout. The top row holds the header label, filter checkbox,
        /// exchange combo, index combo, Go button and popout toolstrip; the grid spans all six
        /// columns in the middle row; the footer row holds a hint label. The grid has Date, a
        /// hidden Ticker, Source, and the Headlines link column named colSource.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imgLoadingAll = new System.Windows.Forms.PictureBox();
            this.dgvNews = new System.Windows.Forms.DataGridView();
            this.ColDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTicker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSource = new System.Windows.Forms.DataGridViewLinkColumn();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.label1 = new Core.CLabel();
            this.chkfilter = new Core.CCheckBox();
            this.cboxcg = new System.Windows.Forms.ComboBox();
            this.cboindices = new System.Windows.Forms.ComboBox();
            this.btngo = new System.Windows.Forms.Button();
            this.lblheader = new Core.CLabel();
            this.cToolStrip1 = new Core.CToolStrip();
            this.tsbtnpopout = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoadingAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNews)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.cToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgLoadingAll
            // 
            this.imgLoadingAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.imgLoadingAll.Location = new System.Drawing.Point(215, 85);
            this.imgLoadingAll.Name = "imgLoadingAll";
            this.imgLoadingAll.Size = new System.Drawing.Size(107, 113);
            this.imgLoadingAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgLoadingAll.TabIndex = 2;
            this.imgLoadingAll.TabStop = false;
            this.imgLoadingAll.Visible = false;
            // 
            // dgvNews
            // 
            this.dgvNews.AllowUserToAddRows = false;
            this.dgvNews.AllowUserToDeleteRows = false;
            this.dgvNews.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dgvNews.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNews.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvNews.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvNews.CausesValidation = false;
            this.dgvNews.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 218, 145);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNews.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNews.ColumnHeadersHeight = 25;
            this.dgvNews.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColDate,
            this.ColTicker,
            this.Source,
            this.colSource});
            this.tableLayoutPanel1.SetColumnSpan(this.dgvNews, 6);
            this.dgvNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNews.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvNews.EnableHeadersVisualStyles = false;
            this.dgvNews.Location = new System.Drawing.Point(0, 24);
            this.dgvNews.Margin = new System.Windows.Forms.Padding(0);
            this.dgvNews.MultiSelect = false;
            this.dgvNews.Name = "dgvNews";
            this.dgvNews.ReadOnly = true;
            this.dgvNews.RowHeadersVisible = false;
            this.dgvNews.RowHeadersWidth = 50;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 218, 145);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvNews.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNews.RowTemplate.Height = 19;
            this.dgvNews.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNews.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNews.Size = new System.Drawing.Size(580, 224);
            this.dgvNews.TabIndex = 2;
            this.dgvNews.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNews_CellContentClick);
            // 
            // ColDate
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.Format = "dd-MMM-yy HH:mm:ss";
            dataGridViewCellStyle4.NullValue = null;
            this.ColDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColDate.HeaderText = "Date";
            this.ColDate.Name = "ColDate";
            this.ColDate.ReadOnly = true;
            this.ColDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColDate.Width = 109;
            // 
            // ColTicker
            // 
            this.ColTicker.HeaderText = "Ticker";
            this.ColTicker.Name = "ColTicker";
            this.ColTicker.ReadOnly = true;
            this.ColTicker.Visible = false;
            this.ColTicker.Width = 60;
            // 
            // Source
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Source.DefaultCellStyle = dataGridViewCellStyle5;
            this.Source.HeaderText = "Source";
            this.Source.Name = "Source";
            this.Source.ReadOnly = true;
            // 
            // colSource
            // 
            this.colSource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colSource.DefaultCellStyle = dataGridViewCellStyle6;
            this.colSource.FillWeight = 19.5432F;
            this.colSource.HeaderText = "Headlines";
            this.colSource.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colSource.MinimumWidth = 15;
            this.colSource.Name = "colSource";
            this.colSource.ReadOnly = true;
            this.colSource.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSource.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Controls.Add(this.dgvNews, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkfilter, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboxcg, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboindices, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btngo, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblheader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cToolStrip1, 5, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(580, 268);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 4);
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 251);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(490, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "Close news popup to use TPF advanced filter options";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // chkfilter
            // 
            this.chkfilter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkfilter.AutoSize = true;
            this.chkfilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkfilter.Location = new System.Drawing.Point(247, 3);
            this.chkfilter.Margin = new System.Windows.Forms.Padding(0);
            this.chkfilter.Name = "chkfilter";
            this.chkfilter.Size = new System.Drawing.Size(54, 18);
            this.chkfilter.TabIndex = 4;
            this.chkfilter.Text = "Filter:";
            this.chkfilter.UseVisualStyleBackColor = true;
            this.chkfilter.CheckedChanged += new System.EventHandler(this.chkfilter_CheckedChanged);
            // 
            // cboxcg
            // 
            this.cboxcg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboxcg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxcg.FormattingEnabled = true;
            this.cboxcg.Location = new System.Drawing.Point(301, 1);
            this.cboxcg.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.cboxcg.Name = "cboxcg";
            this.cboxcg.Size = new System.Drawing.Size(74, 22);
            this.cboxcg.TabIndex = 5;
            this.cboxcg.SelectedIndexChanged += new System.EventHandler(this.cboxcg_SelectedIndexChanged);
            // 
            // cboindices
            // 
            this.cboindices.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboindices.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboindices.FormattingEnabled = true;
            this.cboindices.Location = new System.Drawing.Point(376, 1);
            this.cboindices.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.cboindices.Name = "cboindices";
            this.cboindices.Size = new System.Drawing.Size(139, 22);
            this.cboindices.TabIndex = 6;
            this.cboindices.SelectedIndexChanged += new System.EventHandler(this.cboindices_SelectedIndexChanged);
            // 
            // btngo
            // 
            this.btngo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btngo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btngo.Location = new System.Drawing.Point(516, 1);
            this.btngo.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btngo.Name = "btngo";
            this.btngo.Size = new System.Drawing.Size(40, 22);
            this.btngo.TabIndex = 7;
            this.btngo.Text = "Go";
            this.btngo.UseVisualStyleBackColor = true;
            this.btngo.Click += new System.EventHandler(this.btngo_Click);
            // 
            // lblheader
            // 
            this.lblheader.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblheader.AutoSize = true;
            this.lblheader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblheader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lblheader.Location = new System.Drawing.Point(3, 5);
            this.lblheader.Name = "lblheader";
            this.lblheader.Size = new System.Drawing.Size(93, 14);
            this.lblheader.TabIndex = 8;
            this.lblheader.Text = "Top Info Headlines";
            // 
            // cToolStrip1
            // 
            this.cToolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.cToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.cToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnpopout});
            this.cToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.cToolStrip1.Location = new System.Drawing.Point(556, 0);
            this.cToolStrip1.Name = "cToolStrip1";
            this.cToolStrip1.Size = new System.Drawing.Size(24, 24);
            this.cToolStrip1.TabIndex = 9;
            this.cToolStrip1.Text = "cToolStrip1";
            // 
            // tsbtnpopout
            // 
            this.tsbtnpopout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnpopout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnpopout.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsbtnpopout.Name = "tsbtnpopout";
            this.tsbtnpopout.Size = new System.Drawing.Size(23, 23);
            this.tsbtnpopout.Text = "Popout";
            this.tsbtnpopout.Click += new System.EventHandler(this.tsbtnpopout_Click);
            // 
            // TPFnews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.imgLoadingAll);
            this.Name = "TPFnews";
            this.Size = new System.Drawing.Size(580, 268);
            ((System.ComponentModel.ISupportInitialize)(this.imgLoadingAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNews)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.cToolStrip1.ResumeLayout(false);
            this.cToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Fills cboxcg with one entry per broker market, followed by a final watchlist entry. An
        /// index equal to GetBrokerMktCount() therefore means "watchlist".
        /// </summary>
        private void Comboload()
        {
            cboxcg.Items.Clear();
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                cboxcg.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            cboxcg.Items.Add(Strings.Strings.Get(Resources.cboxcg_Load_Indices)); //watchlist
            // Uses the current _mid. cboindices is then cleared and refilled with watchlist names,
            // so after Comboload it lists watchlists and _mid is 0.
            PopulateIndexSectors();
            _mid = 0;
            cboindices.Items.Clear();
            cboindices.Items.AddRange(WList.GetWL());
            // Selecting item 0 raises cboindices_SelectedIndexChanged, which records the name in
            // _selidxname.
            if (cboindices.Items.Count > 0)
                cboindices.SelectedIndex = 0;
            tsbtnpopout.Image = Images.Images.Get(Resources.tsbtnpopout_Click_popout1);
            // The same resource string gives both the tooltip and the button text.
            tsbtnpopout.ToolTipText = tsbtnpopout.Text = Strings.Strings.Get(Resources.tsbtnpopout_Click_popout1);
        }

        /// <summary>
        /// Lists the index group first: an all-cash entry when the market's cash token count fits
        /// within FeatureMaster.TotalSymbol, then each index whose mapped token list exists and
        /// fits, then a Cash-FO entry when it fits. The sector group follows. For example, with
        /// TotalSymbol at 500, an index that maps to 600 tokens is left out.
        /// </summary>
        private void PopulateIndexSectors()
        {
            var g1 = SIMap.Indices(_mid, Resources.PopulateIndexSectors_Get_indices);
            var g2 = SIMap.Indices(_mid, Resources.PopulateIndexSectors_Get_GSectors);
            cboindices.Items.Clear();
            if (g1 != null)
            {
                if (g1.Length > 0)
                {
                    var tokenlist = Symbols.Symbols.CashTokens(_mid);
                    if (tokenlist != null)
                    {
                        // A null token list or one above the symbol limit leaves out the all-cash
                        // entry.
                        if (tokenlist.Count <= FeatureMaster.TotalSymbol)
                        {
                            cboindices.Items.Add(Resources.InitializeComponent_PopulateIndexSectors_);
                        }
                    }
                    // Each candidate's token list is looked up once. Names with no mapping are
                    // skipped, as are names whose mapping is larger than the limit.
                    foreach (var item in from t1 in g1
                                         select new { t1, idxtokens = SIMap.MappedTokensList(_mid, t1) }
                                         into a
                                         where a.idxtokens != null && a.idxtokens.Count <= FeatureMaster.TotalSymbol
                                         select a.t1
                                         )
                    {
                        cboindices.Items.Add(item);
                    }
                    tokenlist = Symbols.Symbols.CashInFO(_mid);
                    if (tokenlist != null)
                    {
                        if (tokenlist.Count <= FeatureMaster.TotalSymbol)
                        {
                            cboindices.Items.Add(Resources.InitializeComponent_PopulateIndexSectors_Cash_FO);
                        }
                    }
                }
            }

            if (g2 != null)
            {
                if (g2.Length > 0)
                {
                    // Sorts the sector names in place before they are added.
                    Array.Sort(g2);
                    // The sector heading item is added only when index entries already precede it.
                    if (cboindices.Items.Count > 0)
                    {
                        cboindices.Items.Add(Resources.cboindices_Load_Gsector);
                    }
                    // Market 3 also gets the all-cash entry at the head of its sector list.
                    if (_mid == 3)
                    {
                        cboindices.Items.Add(Resources.InitializeComponent_PopulateIndexSectors_);
                    }
                    foreach (var item in from t
                                         in g2
                                         select new { t, idxtokens = SIMap.MappedTokensList(_mid, t) }
                                into a
                                         where a.idxtokens != null && a.idxtokens.Count <= FeatureMaster.TotalSymbol
                                         select a.t
                                )
                    {
                        cboindices.Items.Add(item);
                    }
                }
            }
            // With nothing listed, the previous _selidxname and _selidx are kept.
            if (cboindices.Items.Count <= 0) return;
            // Markets 1 and 2 preselect a named index from resources. If that name is not in the
            // list, IndexOf returns -1 and the next check falls back to item 0.
            switch (_mid)
            {
                case 1: cboindices.SelectedIndex = cboindices.Items.IndexOf(Resources.InitializeComponent_PopulateIndexSectors_US_Indices);
                    break;
                case 2: cboindices.SelectedIndex = cboindices.Items.IndexOf(Resources.InitializeComponent_PopulateIndexSectors_EMEA_Indices);
                    break;
                default: cboindices.SelectedIndex = 0;
                    break;
            }
            if (cboindices.SelectedIndex < 0) cboindices.SelectedIndex = 0;
            // Recorded here as well, because assigning a SelectedIndex that did not change raises
            // no SelectedIndexChanged.
            _selidxname = cboindices.SelectedItem.ToString();
            _selidx = cboindices.SelectedIndex;
        }

        /// <summary>
        /// Order matters here. Chkfiltermethod sets cboxcg.Enabled, and GetTokens checks it;
        /// Fileread must fill _file and Newskey before UpdateTPFNews uses them to choose and label
        /// rows.
        /// </summary>
        private void InitTPF()
        {
            InitImage();
            Chkfiltermethod();
            dgvNews.ColumnHeadersVisible = false;
            // Pixel units keep the cell text the same size regardless of DPI-based point scaling.
            dgvNews.DefaultCellStyle.Font = new Font(dgvNews.DefaultCellStyle.Font.FontFamily, 8.25f, GraphicsUnit.Pixel);
            GetTokens();
            Fileread();
            UpdateTPFNews();
            // ThemeChanged ignores its argument, so null is enough to apply the current colours
            // now.
            ThemeChanged(null);
            dgvNews.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(112, 112, 112);
        }

        /// <summary>
        /// Get the token for index and sector.
        /// Implement the lastest MAP file format.
        /// </summary>
        /// <returns></returns>
        private void GetTokens()
        {
            // Starts from an empty list. With the filter off, cboxcg is disabled and the method
            // returns here, before _tickerList is cleared; the old names stay but are not
            // consulted, because every match test also requires _isfilter.
            _ftoken = new List<int>();
            if (!(cboxcg.Enabled)) return;
            if (_selxcg < UC.GetBrokerMktCount()) //Shows the indices, sectors, Cash, FO
            {                                     //based on the exchange type.
                // For the all-cash entry, BSE takes FO derivative tokens; every other market takes
                // cash tokens.
                if (_selidxname == Resources.InitializeComponent_PopulateIndexSectors_)
                {
                    _ftoken = _selxcgname == Resources.InitializeComponent_CalllfromRedis_BSE ? Symbols.Symbols.FODerivative(_mid) : Symbols.Symbols.CashTokens(_mid);
                }
                else if (_selidxname == Resources.InitializeComponent_PopulateIndexSectors_Cash_FO)
                {
                    _ftoken = Symbols.Symbols.CashInFOwithIndex(_mid);
                }
                else
                {
                    // Market 3 passes an extra resource argument to the mapping lookup.
                    _ftoken = _mid == 3 ? SIMap.MappedTokensList(_mid, _selidxname, Resources.MsgMD1Way) : SIMap.MappedTokensList(_mid, _selidxname);

                    //Add the index token itself
                    int ixtoken = IndexTokenList.GetIdxToken(_selidxname);
                    // A zero token means the name has no index token of its own. Otherwise the
                    // index token is added once, so news about the index itself also matches.
                    if (ixtoken != 0)
                    {
                        if (!_ftoken.Contains(ixtoken)) _ftoken.Add(ixtoken);
                    }
                }
            }
            else if (_selxcg >= UC.GetBrokerMktCount()) //watchlist and its tokens
            {
                // For a watchlist, _mid is reset to 0. A watchlist the lookup returns null for
                // yields an empty token list.
                _ftoken = new List<int>();
                _mid = 0;
                _ftoken = WList.GetWLItems(_selidxname) ?? _ftoken;
            }
            _tickerList.Clear();
            // The Contains check runs lazily as each name is added, so duplicates are dropped in
            // one pass. For example, tokens whose tickers are "A", "" and "A" give the list ["A"].
            foreach (var item in (
                    from t in (_ftoken.Select(token => new { token, name = Symbols.Symbols.Ticker(token) }))
                    where !string.IsNullOrEmpty(t.name) && !_tickerList.Contains(t.name)
                    select t).Select(t => t.name))
            {
                _tickerList.Add(item);
            }
        }

        private void Fileread()
        {
            try
            {
                // The file is read from inside the _path folder. If it is missing, the method
                // returns and leaves _file and Newskey unchanged.
                string fileName = _path + @"/tmxnews.inf";
                if (!File.Exists(fileName))
                {
                    return;
                }
                using (var mystream = new StreamReader(fileName))
                {
                    byte[] fileBytes = File.ReadAllBytes(fileName);
                    // The whole file is decoded as UTF-8 into _file, which Getkey, Getsource and
                    // the click handler all parse.
                    _file = Encoding.UTF8.GetString(fileBytes);
                }
                if (!File.Exists(_keywordpath))
                {
                    // With no keyword file, Newskey is replaced by the keys of the three default
                    // sources. Getkey gives "" for a display name that is not in _file.
                    var tpflist = new List<string> { Getkey("Canada") };
                    tpflist.Add(Getkey("US"));
                    tpflist.Add(Getkey("Economic Calendar"));
                    Newskey = tpflist;
                }
                else
                {
                    byte[] keywordtimestamp = File.ReadAllBytes(_keywordpath);
                    // The keyword file is compressed. Its decompressed text is split on "|", with
                    // empty pieces dropped.
                    string inputDecompress = Compression.Decompress(keywordtimestamp);
                    string[] news = inputDecompress.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

                    // At least four fields are required, although only the first three are read.
                    // With fewer, the three default keys are appended without a duplicate check,
                    // and the method returns.
                    if (news.Length < 4)
                    {
                        Newskey.Add(Getkey("Canada"));
                        Newskey.Add(Getkey("US"));
                        Newskey.Add(Getkey("Economic Calendar"));
                        return;
                    }

                    // Fields 0, 1 and 2 switch Canada, US and Economic Calendar on or off; for
                    // example "True|False|True|x" keeps Canada and Economic Calendar and removes
                    // US. Text that is not a boolean throws, and the catch below logs it, which
                    // can leave Newskey partly updated.
                    if (Convert.ToBoolean(news[0]))
                    {
                        string output = Getkey("Canada");
                        if (!Newskey.Contains(output))
                        {
                            Newskey.Add(output);
                        }
                    }
                    else
                    {
                        string output = Getkey("Canada");
                        if (Newskey.Contains(output))
                        {
                            Newskey.Remove(output);
                        }
                    }

                    if (Convert.ToBoolean(news[1]))
                    {
                        string output = Getkey("US");

                        if (!Newskey.Contains(output))
                        {
                            Newskey.Add(output);
                        }
                    }
                    else
                    {
                        string output = Getkey("US");
                        if (Newskey.Contains(output))
                        {
                            Newskey.Remove(output);
                        }
                    }
                   
                    if (Convert.ToBoolean(news[2]))
                    {
                        string output = Getkey("Economic Calendar");

                        if (!Newskey.Contains(output))
                        {
                            Newskey.Add(output);
                        }
                    }
                    else
                    {
                        string output = Getkey("Economic Calendar");
                        if (Newskey.Contains(output))
                        {
                            Newskey.Remove(output);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the control still opens with whatever
                // _file and Newskey hold.
                Logs.Write(ex, Resources.Fileread_Redis_News);
            }
        }

        /// <summary>
        /// Invoke from Eventhandler
        /// To update the topnews from the landinpage sd dlg
        /// </summary>
        /// <param name="obj">top-news</param>
        private void TPnew(object obj)
        {
            ////To invoke the instance(form) from the thread
            if (InvokeRequired)
            {
                // News events may arrive on another thread. Invoke runs the refill on the UI
                // thread and waits for it to finish.
                Invoke(
            new System.Windows.Forms.MethodInvoker(delegate
            {
                UpdateTPFNews();
            }));
                return;
            }
            // Already on the UI thread, so the grid is refilled directly.
            UpdateTPFNews();
        }

        /// <summary>
        /// Changes the styles dynamically for the Grids.
        /// </summary>
        /// <param name="obj">Theme</param>
        private void ThemeChanged(object obj)
        {
            // Colours come from the shared TableDefaults, so this runs on load and again on each
            // theme event.
            dgvNews.RowsDefaultCellStyle.BackColor = TableDefaults.RowColor;
            dgvNews.AlternatingRowsDefaultCellStyle.BackColor = TableDefaults.AlternateRowColor;
            dgvNews.RowsDefaultCellStyle.ForeColor = TableDefaults.ItemsColor;
            dgvNews.AlternatingRowsDefaultCellStyle.ForeColor = TableDefaults.ItemsColor;
            colSource.LinkColor = TableDefaults.WatchlistControlTextcolor;
            lblheader.ForeColor = TableDefaults.WatchlistControlTextcolor;
        }

        /// <summary>
        /// Register the Eventhandler
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Registers by event name. OnHandleDestroyed must remove the same name and handler
            // pairs so the manager stops calling into a destroyed control.
            EventManager.Add(Resources.OnLoad_News, TPnew);
            EventManager.Add(Resources.OnLoad_Themes, ThemeChanged);
            Logs.WriteFeatureCount(Resources.InitializecomponentCount);
        }

        /// <summary>
        /// Unregister the Eventhandler.
        /// Free space
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Mirrors the registrations made in OnLoad.
            EventManager.Remove(Resources.OnLoad_News, TPnew);
            EventManager.Remove(Resources.OnLoad_Themes, ThemeChanged);
            base.OnHandleDestroyed(e);
        }

        #endregion



        #region "private methods"

        private void InitImage()
        {
            // The loading image stays visible until UpdateTPFNews processes a line whose source
            // key is in Newskey.
            imgLoadingAll.Image = Images.Images.Get(Resources.InitFocusPiano_values_are_too_high__choose_anotherindice);
            imgLoadingAll.Visible = true;
        }

        /// <summary>
        /// Each news line has comma fields: 0 row id, 1 source key, 2 headline, 3 URL suffix, 4
        /// date as yyyyMMdd, 5 time text, 8 and 9 primary and secondary ids. Lines are inserted at
        /// the top in list order, so the last line ends up first.
        /// </summary>
        private void UpdateTPFNews()
        {
            try
            {
                // If the feed is null or empty, the method returns with the grid left empty.
                dgvNews.Rows.Clear();
                List<string> _news = TPFnewsReq.AllTPFNews;
                if (_news == null || !(_news.Count > 0)) return;
                for (int i = 0; i < _news.Count; i++)
                {
                    string tickerval = "";
                    string source = "";
                    string primaryID = "";
                    string secondaryID = "";
                    // Empty fields are kept so that field positions stay fixed.
                    var eachrow = _news[i].Split(new[] { "," }, StringSplitOptions.None);

                    if (Newskey.Contains(eachrow[1]))
                    {
                        // Only the first eight characters of field 4 are read. An empty field 4
                        // uses today's date at midnight.
                        var time = (eachrow[4] != "") ? new DateTime(Convert.ToInt32(eachrow[4].Substring(0, 4)), Convert.ToInt32(eachrow[4].Substring(4, 2)), Convert.ToInt32(eachrow[4].Substring(6, 2))) : new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                        int rowid;
                        // A row id that is not numeric becomes 0.
                        Int32.TryParse(eachrow[0], out rowid);
                        if (eachrow.Length > 8)
                        {
                            primaryID = eachrow[8];
                            
                        }
                        // The secondary id is read only when the line has at least ten fields.
                        if(eachrow.Length > 9 || eachrow.Length ==10)
                        {
                            secondaryID = eachrow[9];
                        }
                        //Here assigned mid to BSE
                        if (_selxcgname == Resources.TPFnews_UpdateTPFNews_BSE)
                        {
                            // This sets the shared _mid field, so later lookups keep using market
                            // 1 until a combo handler changes it.
                            _mid = 1;
                        }
                        // When either id starts with the news prefix, both ids are resolved to
                        // tickers for the current _mid.
                        if (primaryID.StartsWith(Resources.news) || secondaryID.StartsWith(Resources.news))
                        {
                            tickerval = Symbols.Groups.getisinticker(_mid, primaryID);
                            source = Symbols.Groups.getisinticker(_mid, secondaryID);
                        }
                        // If the id is the public-company marker, or resolves to nothing, the raw
                        // id is shown instead.
                        if (primaryID == Resources.PublicComp_News || tickerval == "")
                        {
                            tickerval = primaryID;
                        }
                        if (secondaryID == Resources.PublicComp_News || source == "")
                        {
                            source = secondaryID;
                        }
                        if(tickerval != null)
                        {
                            if (source != "")
                            {
                                // The two ids are joined, so "ABC" and "XYZ" become "ABC|XYZ". The
                                // joined text matches _tickerList only as a whole, while source is
                                // also checked on its own.
                                tickerval = tickerval + "|" + source;
                            }
                        }
                        if (_isLandingPage)   // For landing page
                        {
                            // && binds tighter than ||. A row is shown when the filter is on and
                            // the ticker or source is in _tickerList, and public-company rows are
                            // always shown.
                            if (_tickerList.Contains(tickerval) && _isfilter || _tickerList.Contains(source) && _isfilter || (primaryID == Resources.PublicComp_News || secondaryID == Resources.PublicComp_News))
                            {
                                // Below six rows the new row is simply added on top.
                                if (dgvNews.Rows.Count < 6)
                                {
                                    // Cells are: date and time text, ticker, source display name
                                    // and headline.
                                    dgvNews.Rows.Insert(0, new object[] { time.ToString(Resources.TPFnews_UpdateTPFNews_DateFormat) + Resources.space + eachrow[5], tickerval, Getsource(eachrow[1]), eachrow[2] });
                                    // Public-company rows are shown in red.
                                    if (tickerval == Resources.PublicComp_News || source == Resources.PublicComp_News)
                                    {
                                        dgvNews.Rows[0].DefaultCellStyle.ForeColor = Color.Red;
                                    }
                                    // Rows the user has already opened are drawn in a regular font
                                    // instead of the bold default.
                                    if (Clickednews.Contains(rowid))
                                    {
                                        dgvNews.Rows[0].DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular);
                                    }
                                }
                                else
                                {
                                    dgvNews.Rows.RemoveAt(5);
                                    dgvNews.Rows.Insert(0, new object[] { time.ToString(Resources.TPFnews_UpdateTPFNews_DateFormat) + Resources.space + eachrow[5], tickerval, Getsource(eachrow[1]), eachrow[2] });
                                    if (tickerval == Resources.PublicComp_News || source == Resources.PublicComp_News)
                                    {
                                        dgvNews.Rows[0].DefaultCellStyle.ForeColor = Color.Red;
                                    }
                                    if (Clickednews.Contains(rowid))
                                    {
                                        dgvNews.Rows[0].DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular);
                                    }
                                }
                            }
                            else if (!_isfilter)
                            {
                                if (dgvNews.Rows.Count < 6)
                                {
                                    dgvNews.Rows.Insert(0, new object[] { time.ToString(Resources.TPFnews_UpdateTPFNews_DateFormat) + Resources.space + eachrow[5], tickerval, Getsource(eachrow[1]), eachrow[2] });
                                    if (tickerval == Resources.PublicComp_News || source == Resources.PublicComp_News)
                                    {
                                        dgvNews.Rows[0].DefaultCellStyle.ForeColor = Color.Red;
                                    }
                                    if (Clickednews.Contains(rowid))
                                    {
                                        dgvNews.Rows[0].DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular);
                                    }
                                }
                                else
                                {
                                    dgvNews.Rows.RemoveAt(5);
                                    dgvNews.Rows.Insert(0, new object[] { time.ToString(Resources.TPFnews_UpdateTPFNews_DateFormat) + Resources.space + eachrow[5], tickerval, Getsource(eachrow[1]), eachrow[2] });
                                    if (tickerval == Resources.PublicComp_News || source == Resources.PublicComp_News)
                                    {
                                        dgvNews.Rows[0].DefaultCellStyle.ForeColor = Color.Red;
                                    }
                                    if (Clickednews.Contains(rowid))
                                    {
                                        dgvNews.Rows[0].DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular);
                                    }
                                }
                            }
                        }
                        else    // for SD_DLG
                        {
                            // The dialog mode uses the same match rules but has no row cap.
                            if (_tickerList.Contains(tickerval) && _isfilter || _tickerList.Contains(source) && _isfilter || (primaryID == Resources.PublicComp_News || secondaryID == Resources.PublicComp_News))
                            {
                                dgvNews.Rows.Insert(0, new object[] { time.ToString(Resources.TPFnews_UpdateTPFNews_DateFormat) + Resources.space + eachrow[5], tickerval, Getsource(eachrow[1]), eachrow[2] });
                                if (tickerval == Resources.PublicComp_News || source == Resources.PublicComp_News)
                                {
                                    dgvNews.Rows[0].DefaultCellStyle.ForeColor = Color.Red;
                                }
                                if (Clickednews.Contains(rowid))
                                {
                                    dgvNews.Rows[0].DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular);
                                }
                            }
                            else if (!_isfilter)
                            {
                                dgvNews.Rows.Insert(0, new object[] { time.ToString(Resources.TPFnews_UpdateTPFNews_DateFormat) + Resources.space + eachrow[5], tickerval, Getsource(eachrow[1]), eachrow[2] });
                                if (tickerval == Resources.PublicComp_News || source == Resources.PublicComp_News)
                                {
                                    dgvNews.Rows[0].DefaultCellStyle.ForeColor = Color.Red;
                                }
                                if (Clickednews.Contains(rowid))
                                {
                                    dgvNews.Rows[0].DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular);
                                }
                            }
                        }
                        //For displaying source
                        if ((_tickerList.Contains(tickerval) && _isfilter) || (_tickerList.Contains(source) && _isfilter) || (primaryID == Resources.PublicComp_News || secondaryID == Resources.PublicComp_News))
                        {
                            var tickerCell = dgvNews.Rows[0].Cells["colSource"];
                            var strData = tickerval + "," + eachrow[1] + "," + eachrow[3] + "," + eachrow[0];
                            tickerCell.Tag = strData;
                        }
                        else if (!_isfilter)
                        {
                            var tickerCell = dgvNews.Rows[0].Cells["colSource"];
                            var strData = tickerval + "," + eachrow[1] + "," + eachrow[3] + "," + eachrow[0];
                            tickerCell.Tag = strData;
                        }

                        // Cleared for every line from an enabled source, even one that was not
                        // inserted.
                        imgLoadingAll.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex, Resources.UpdateTPFNews_TPFnews);
            }
        }

        /// <summary>
        /// Finds the first record whose field 0 equals p and returns its field 1. For example, a
        /// record "K1,Name1,prefix" maps "K1" to "Name1". Returns "" when _file is empty or nothing
        /// matches.
        /// </summary>
        private string Getsource(string p)
        {
            if (string.IsNullOrEmpty(_file))
            {
                return "";
            }
            var parts = _file.Trim().Split(new[] { "@^" }, StringSplitOptions.None);
            foreach (var part in from part in parts
                                 let p1 = part.Split(new[] { "," }, StringSplitOptions.None)
                                 where p == p1[0]
                                 select part)
            {
                return part.Split(new[] { "," }, StringSplitOptions.None)[1];
            }
            return "";
        }

        /// <summary>
        /// The reverse of Getsource: matches field 1, the display name, and returns field 0, the
        /// key.
        /// </summary>
        private string Getkey(string p)
        {
            var parts = _file.Trim().Split(new[] { "@^" }, StringSplitOptions.None);
            foreach (var part in from part in parts
                                 let p1 = part.Split(new[] { "," }, StringSplitOptions.None)
                                 where p == p1[1]
                                 select part)
            {
                return part.Split(new[] { "," }, StringSplitOptions.None)[0];
            }
            return "";

        }

        private void dgvNews_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the headline link column are handled. Header clicks arrive with
            // RowIndex -1 and are ignored.
            if ((dgvNews.Columns[e.ColumnIndex] as DataGridViewLinkColumn) != null)
            {
                if (e.RowIndex != -1)
                {
                    object strData = dgvNews.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
                    string strvalue = strData.ToString();
                    // Splits the Tag built in UpdateTPFNews: field 1 is the source key, 2 the URL
                    // suffix and 3 the row id.
                    var arrval = strvalue.Split(new[] { "," }, StringSplitOptions.None);
                    var parts = _file.Trim().Split(new[] { "@^" }, StringSplitOptions.None);
                    foreach (var part in from part in parts
                                         let p1 = part.Split(new[] { "," }, StringSplitOptions.None)
                                         where arrval[1] == p1[0]
                                         select part)
                    {
                        // The URL is the source record's prefix (field 2) followed by the line's
                        // suffix. It is opened only when it starts with the Httpsite resource
                        // value, and Uri gives its absolute form.
                        string requiredUrl = part.Split(new[] { "," }, StringSplitOptions.None)[2] + arrval[2];
                        if (requiredUrl.StartsWith(Resources.Httpsite))
                        {
                            var webBrowser = new ProcessStartInfo { FileName = Resources.http, Arguments = new Uri(requiredUrl).AbsoluteUri };
                            var hp = Process.Start(webBrowser);
                        }
                        int rowid;
                        Int32.TryParse(arrval[3], out rowid);
                        // The row id is recorded so the row stays in a regular font after later
                        // refills.
                        if (!Clickednews.Contains(rowid)) Clickednews.Add(rowid);
                        dgvNews.Rows[e.RowIndex].DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular);
                    }
                }
            }
        }

        private void chkfilter_CheckedChanged(object sender, EventArgs e)
        {
            // Chkfiltermethod must run first, because GetTokens skips its work while cboxcg is
            // disabled.
            Chkfiltermethod();
            GetTokens();
            UpdateTPFNews();
        }

        /// <summary>
        /// Keeps _isfilter and the enabled state of the filter controls in step with the checkbox.
        /// </summary>
        private void Chkfiltermethod()
        {
            if (chkfilter.Checked)
            {
                _isfilter = true;
                cboxcg.Enabled = true;
                cboindices.Enabled = true;
                btngo.Enabled = true;
            }
            else
            {
                _isfilter = false;
                cboxcg.Enabled = false;
                cboindices.Enabled = false;
                btngo.Enabled = false;

            }
        }

        private void cboxcg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) is ignored.
            if (cboxcg.SelectedIndex < 0) return;
            _selxcg = cboxcg.SelectedIndex;
            _selxcgname = cboxcg.SelectedItem.ToString();
            cboindices.Enabled = true;
            if (_selxcg < UC.GetBrokerMktCount())
            {
                _mid = UC.GetMarketID(_selxcgname);
                // For a market that is not active, a confirm box is shown and the index combo is
                // cleared and disabled, so no index can be chosen.
                if (!UC.IsActiveMarket(_mid))
                {
                    var msgbox = ConfirmBox.Show(Strings.Strings.Get(Resources.cboxcg_SelectedIndexChanged_Selected) + _selxcgname + Strings.Strings.Get(Resources.cboxcg_SelectedIndexChanged__Market));
                    cboindices.Items.Clear();
                    cboindices.Enabled = false;
                    return;
                }
                PopulateIndexSectors();
            }

            // Only the watchlist entry reaches this point: _mid is reset and cboindices lists the
            // watchlists. The grid does not change until Go is pressed.
            if (_selxcg < UC.GetBrokerMktCount()) return;
            _mid = 0;
            cboindices.Items.Clear();
            cboindices.Items.AddRange(WList.GetWL());
            if (cboindices.Items.Count > 0)
                cboindices.SelectedIndex = 0;
        }

        private void cboindices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboindices.SelectedIndex < 0) return;
            _selidxname = cboindices.SelectedItem.ToString();
            _selidx = cboindices.SelectedIndex;
            // Entries that start with the threshold message cannot be selected. The selection
            // moves up one item, which raises this handler again for that item, or clears it when
            // at index 0.
            if (_selidxname.StartsWith(Resources.wl_MarkThresholdExceedMsg))
            {
                cboindices.SelectedIndex = _selidx - 1;
            }
        }
        private void btngo_Click(object sender, EventArgs e)
        {
            // Rebuilds the tokens for the current selection before refilling the grid.
            GetTokens();
            UpdateTPFNews();
        }

        private void tsbtnpopout_Click(object sender, EventArgs e)
        {
            // The news window is opened through the workspace manager only when FeatureMaster
            // accepts this feature key.
            if (FeatureMaster.Accepted(Resources.InitializecomponentCount))
            {
                WorkSpace.Manager.Create(Resources.CreateWindow_GlobalNews, Resources.ProfilePopupmenu_News, null, WindowsBound.Get(Resources.ProfilePopupmenu_News));
            }
        }

        #endregion
    }
}
