/*
 * Shows, per market, which stocks rose and which fell over a chosen period, using per-token change
 * figures that TSHFileRead loads from each active market's History.tsh file. The constructor
 * builds the two grids and fills the market, index and period boxes. It then reads the local
 * history files and starts a background download of fresh files. When the download completes, it
 * restores the last saved selection and builds the token list. That list is split into gainer and
 * loser lists, which are sorted and shown. The Go button reruns the same split, sort and refresh
 * for the current selection and saves that selection. Both grids paint row i from token i of their
 * list, so the token lists and the grids' RowCount must be kept in step.
 */
namespace Prog
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Core;
    using Strings;
    using AppLogs;
    using Core.Table;
    using Controls;

    public partial class TSHistory : UserControl
    {
        #region Fields

        // Key of the gainer and loser tables' saved layout, the window's name as other windows
        // key theirs by type name.
        private const string GroupName = "TSHistory";
        private System.ComponentModel.IContainer components;
        private Core.CTableLayoutPanel TlPnlMain;
        private System.Windows.Forms.ComboBox CboMarket;
        private System.Windows.Forms.ComboBox CboPeriod;
        private System.Windows.Forms.ComboBox CboIndex;
        private Core.CTableLayoutPanel tblLayPnlInner;
        private Core.CPanel pnlLoser;
        private System.Windows.Forms.Button ButLoser;
        private Core.CLabel LblLoser;
        private Core.CPanel pnlGainer;
        private System.Windows.Forms.Button ButGainer;
        private Core.CLabel LblGainer;
        private System.Windows.Forms.Button btnGo;
        private Core.CLabel LblDate;
        private System.Windows.Forms.Panel pnlleft;
        private System.Windows.Forms.StatusStrip img;

        /// <summary>
        /// Root folder of the per-market history files; InitItems reads _path\{market
        /// id}\History.tsh for each active market.
        /// </summary>
        private readonly string _path = Core.LoginManager.AllUsersPath + @"\Prices0200";

        /// <summary>
        /// Eleven dates reordered by Getdates so that MarketDate can index them by period box
        /// position plus one; stays null when the loaded date array is shorter than 11.
        /// </summary>
        private string[] _date;
        /// <summary>
        /// Runs DownloadTSHHistory off the UI thread; its completion handler then fills and shows
        /// both grids.
        /// </summary>
        private readonly BackgroundWorker _bw;
        private ToolStripStatusLabel _tslblProgress;

        private Core.Table.Table _gainer;
        private Core.Table.Table _loser;
        private readonly SymCMenu _cMenuSym = new SymCMenu();

        /// <summary>
        /// Both managers are fetched with the same GroupName key, so the two grids share one saved
        /// layout.
        /// </summary>
        private TableManager _tmGainer;
        private TableManager _tmLoser;

        /// <summary>
        /// Tokens shown in each grid, row i being token i; rebuilt as new lists by
        /// ProcessTshHistory and reordered in place by the sort handlers.
        /// </summary>
        private List<int> _topGainer;
        private List<int> _topLoser;

        /// <summary>
        /// Column id that SortNumber switches on; set by DefaultSort or by a grid's sort event just
        /// before each sort.
        /// </summary>
        private string _sc = "";
        /// <summary>
        /// Sort direction read by SortNumber: zero or above sorts descending, below zero sorts
        /// ascending.
        /// </summary>
        private int _so;
        /// <summary>
        /// Set true only once InitItems has read the history files; MarketDate shows dates only
        /// when this is true.
        /// </summary>
        private bool _isfile;
        /// <summary>
        /// Id of the selected market, taken from the broker market list; Processdata sets it to 0
        /// when it falls back to watch-list items.
        /// </summary>
        private int _mid;
        /// <summary>
        /// Tokens picked by Processdata for the current market and index, before they are split
        /// into gainers and losers.
        /// </summary>
        private readonly List<int> _ctok = new List<int>();
        private int _selIndex;
        private string _selIndexName;
        /// <summary>
        /// Position of the selected market in CboMarket, compared with the broker market count to
        /// choose between market data and watch-list items.
        /// </summary>
        private int _selxch;
        /// <summary>
        /// Period text that painting and sorting read; it only changes when ProcessTshHistory or
        /// SetControls copies it from CboPeriod, so the grids keep showing the last processed
        /// period until then.
        /// </summary>
        private string _period = "";

        private TSHFileRead _getTsh;

        /// <summary>
        /// The column ids "sCode", "Symbol", "Chg %" and "Period" are the keys that PaintValue and
        /// SortNumber switch on, so renaming one here means changing those switches too.
        /// </summary>
        private readonly TableColumn[] _col =
           {
            new TableColumn("sCode", 15, 0, true, false),
             new TableColumn("Symbol", 130, 1, true, false),
             new TableColumn("Chg %", 70, 2, true, true),
             new TableColumn("Period", 50, 3, true, true)
        };

        /// <summary>
        /// Prefix of every download URI; DownloadTSHHistory appends "/TSH/{id}/SL_{id}History.tsh",
        /// so market id 2 gives Curl + "/TSH/2/SL_2History.tsh".
        /// </summary>
        private static readonly string Curl = "Server=" + LoginManager.DataServerIP;
        /// <summary>
        /// Held by the worker while it downloads, so download runs happen one at a time.
        /// </summary>
        private readonly object _lk = new object();

        #endregion

        #region Constructors

        /// <summary>
        /// The order of these calls matters. The grids must exist before the panels hold them, and
        /// Design sets _mid, which InitItems reads. The download runs in the background, and its
        /// completion handler does the first fill of the grids.
        /// </summary>
        public TSHistory()
        {
            InitializeComponent();
            TableCreation();
            Design();
            var init = InitItems();
            _bw = new BackgroundWorker();
            _bw.DoWork += bw_DoWork;
            _bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            if (!_bw.IsBusy)
                _bw.RunWorkerAsync();
            Imageload();
            Logs.WriteFeatureCount("TSHistory");
        }

        #endregion

        #region Methods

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

        /// <summary>
        /// Lays out a top row with the market, index and period boxes and the Go button, a date
        /// row, and a two-column area below. The gainer grid is on the left and the loser grid on
        /// the right, each with its own "Send To WL" button underneath.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TlPnlMain = new Core.CTableLayoutPanel(this.components);
            this.tblLayPnlInner = new Core.CTableLayoutPanel(this.components);
            this.pnlLoser = new Core.CPanel();
            this.ButLoser = new System.Windows.Forms.Button();
            this.LblLoser = new Core.CLabel();
            this.pnlGainer = new Core.CPanel();
            this.LblGainer = new Core.CLabel();
            this.pnlleft = new System.Windows.Forms.Panel();
            this.img = new System.Windows.Forms.StatusStrip();
            this.ButGainer = new System.Windows.Forms.Button();
            this.CboPeriod = new System.Windows.Forms.ComboBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.CboIndex = new System.Windows.Forms.ComboBox();
            this.CboMarket = new System.Windows.Forms.ComboBox();
            this.LblDate = new Core.CLabel();
            this.TlPnlMain.SuspendLayout();
            this.tblLayPnlInner.SuspendLayout();
            this.pnlleft.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlPnlMain
            // 
            this.TlPnlMain.ColumnCount = 4;
            this.TlPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TlPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.TlPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.TlPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlPnlMain.Controls.Add(this.tblLayPnlInner, 0, 2);
            this.TlPnlMain.Controls.Add(this.CboPeriod, 2, 0);
            this.TlPnlMain.Controls.Add(this.btnGo, 3, 0);
            this.TlPnlMain.Controls.Add(this.CboIndex, 1, 0);
            this.TlPnlMain.Controls.Add(this.CboMarket, 0, 0);
            this.TlPnlMain.Controls.Add(this.LblDate, 0, 1);
            this.TlPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlPnlMain.Location = new System.Drawing.Point(0, 0);
            this.TlPnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.TlPnlMain.Name = "TlPnlMain";
            this.TlPnlMain.RowCount = 3;
            this.TlPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TlPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.TlPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlPnlMain.Size = new System.Drawing.Size(604, 443);
            this.TlPnlMain.TabIndex = 0;
            // 
            // tblLayPnlInner
            // 
            this.tblLayPnlInner.ColumnCount = 2;
            this.TlPnlMain.SetColumnSpan(this.tblLayPnlInner, 4);
            this.tblLayPnlInner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayPnlInner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayPnlInner.Controls.Add(this.pnlLoser, 1, 1);
            this.tblLayPnlInner.Controls.Add(this.ButLoser, 1, 2);
            this.tblLayPnlInner.Controls.Add(this.LblLoser, 1, 0);
            this.tblLayPnlInner.Controls.Add(this.pnlGainer, 0, 1);
            this.tblLayPnlInner.Controls.Add(this.LblGainer, 0, 0);
            this.tblLayPnlInner.Controls.Add(this.pnlleft, 0, 2);
            this.tblLayPnlInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlInner.Location = new System.Drawing.Point(0, 45);
            this.tblLayPnlInner.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayPnlInner.Name = "tblLayPnlInner";
            this.tblLayPnlInner.RowCount = 2;
            this.tblLayPnlInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tblLayPnlInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblLayPnlInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLayPnlInner.Size = new System.Drawing.Size(604, 398);
            this.tblLayPnlInner.TabIndex = 0;
            // 
            // pnlLoser
            // 
            this.pnlLoser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLoser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoser.Location = new System.Drawing.Point(302, 17);
            this.pnlLoser.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLoser.Name = "pnlLoser";
            this.pnlLoser.Size = new System.Drawing.Size(302, 350);
            this.pnlLoser.TabIndex = 3;
            // 
            // ButLoser
            // 
            this.ButLoser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ButLoser.AutoSize = true;
            this.ButLoser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButLoser.Location = new System.Drawing.Point(498, 370);
            this.ButLoser.Margin = new System.Windows.Forms.Padding(0);
            this.ButLoser.Name = "ButLoser";
            this.ButLoser.Size = new System.Drawing.Size(106, 24);
            this.ButLoser.TabIndex = 2;
            this.ButLoser.Text = "&Send To WL";
            this.ButLoser.Click += new System.EventHandler(this.ButLoser_Click);
            // 
            // LblLoser
            // 
            this.LblLoser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblLoser.AutoSize = true;
            this.LblLoser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblLoser.Location = new System.Drawing.Point(302, 1);
            this.LblLoser.Margin = new System.Windows.Forms.Padding(0);
            this.LblLoser.Name = "LblLoser";
            this.LblLoser.Size = new System.Drawing.Size(47, 14);
            this.LblLoser.TabIndex = 1;
            this.LblLoser.Text = "Losers";
            this.LblLoser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlGainer
            // 
            this.pnlGainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGainer.Location = new System.Drawing.Point(0, 17);
            this.pnlGainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGainer.Name = "pnlGainer";
            this.pnlGainer.Size = new System.Drawing.Size(302, 350);
            this.pnlGainer.TabIndex = 2;
            // 
            // LblGainer
            // 
            this.LblGainer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblGainer.AutoSize = true;
            this.LblGainer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblGainer.Location = new System.Drawing.Point(0, 1);
            this.LblGainer.Margin = new System.Windows.Forms.Padding(0);
            this.LblGainer.Name = "LblGainer";
            this.LblGainer.Size = new System.Drawing.Size(50, 14);
            this.LblGainer.TabIndex = 0;
            this.LblGainer.Text = "Gainers";
            this.LblGainer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlleft
            // 
            this.pnlleft.Controls.Add(this.img);
            this.pnlleft.Controls.Add(this.ButGainer);
            this.pnlleft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlleft.Location = new System.Drawing.Point(3, 370);
            this.pnlleft.Name = "pnlleft";
            this.pnlleft.Size = new System.Drawing.Size(296, 25);
            this.pnlleft.TabIndex = 4;
            // 
            // img
            // 
            this.img.Dock = System.Windows.Forms.DockStyle.None;
            this.img.Location = new System.Drawing.Point(1, -2);
            this.img.Name = "img";
            this.img.Size = new System.Drawing.Size(202, 22);
            this.img.TabIndex = 2;
            this.img.Text = "statusStrip1";
            // 
            // ButGainer
            // 
            this.ButGainer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ButGainer.AutoSize = true;
            this.ButGainer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButGainer.Location = new System.Drawing.Point(181, 1);
            this.ButGainer.Margin = new System.Windows.Forms.Padding(0);
            this.ButGainer.Name = "ButGainer";
            this.ButGainer.Size = new System.Drawing.Size(106, 24);
            this.ButGainer.TabIndex = 1;
            this.ButGainer.Text = "&Send To WL";
            this.ButGainer.Click += new System.EventHandler(this.ButGainer_Click);
            // 
            // CboPeriod
            // 
            this.CboPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboPeriod.FormattingEnabled = true;
            this.CboPeriod.Location = new System.Drawing.Point(227, 2);
            this.CboPeriod.Margin = new System.Windows.Forms.Padding(0);
            this.CboPeriod.Name = "CboPeriod";
            this.CboPeriod.Size = new System.Drawing.Size(115, 22);
            this.CboPeriod.TabIndex = 4;
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(345, 2);
            this.btnGo.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(49, 22);
            this.btnGo.TabIndex = 6;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // CboIndex
            // 
            this.CboIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CboIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboIndex.FormattingEnabled = true;
            this.CboIndex.Location = new System.Drawing.Point(65, 2);
            this.CboIndex.Margin = new System.Windows.Forms.Padding(0);
            this.CboIndex.Name = "CboIndex";
            this.CboIndex.Size = new System.Drawing.Size(160, 22);
            this.CboIndex.TabIndex = 5;
            this.CboIndex.SelectedIndexChanged += new System.EventHandler(this.CboIndex_SelectedIndexChanged);
            // 
            // CboMarket
            // 
            this.CboMarket.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CboMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMarket.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboMarket.FormattingEnabled = true;
            this.CboMarket.Location = new System.Drawing.Point(3, 2);
            this.CboMarket.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.CboMarket.Name = "CboMarket";
            this.CboMarket.Size = new System.Drawing.Size(60, 22);
            this.CboMarket.TabIndex = 3;
            this.CboMarket.SelectedIndexChanged += new System.EventHandler(this.CboMarket_SelectedIndexChanged);
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = true;
            this.TlPnlMain.SetColumnSpan(this.LblDate, 4);
            this.LblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDate.Location = new System.Drawing.Point(3, 26);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(31, 14);
            this.LblDate.TabIndex = 7;
            this.LblDate.Text = "Date";
            // 
            // TSHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TlPnlMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TSHistory";
            this.Size = new System.Drawing.Size(604, 443);
            this.TlPnlMain.ResumeLayout(false);
            this.TlPnlMain.PerformLayout();
            this.tblLayPnlInner.ResumeLayout(false);
            this.tblLayPnlInner.PerformLayout();
            this.pnlleft.ResumeLayout(false);
            this.pnlleft.PerformLayout();
            this.ResumeLayout(false);

        }

        #region DataDownload

        /// <summary>
        /// Runs on a worker thread, so it only downloads and touches no controls; the UI work waits
        /// for the completion handler.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            lock (_lk)
                DownloadTSHHistory();
        }

        /// <summary>
        /// Runs after the download finishes. Dates are reordered first and the saved selection is
        /// restored before Processdata reads _selIndexName and _selxch. The tokens are then split,
        /// sorted and shown, and the "Fetching." status strip is hidden.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Getdates();
            SetControls();
            if (Processdata())
                ProcessTshHistory();
            DefaultSort();
            RefreshTable();
            img.Visible = false;
        }

        /// <summary>
        /// For each active market with a name, fetches that market's compressed history file from
        /// the data server when SDManager.Proceed and the feature check both allow it, and writes
        /// it to disk. The version store is saved after each market. Any exception is logged and
        /// ends the loop, so markets after the failing one are not fetched in that run.
        /// </summary>
        private void DownloadTSHHistory()
        {
            try
            {
                for (var i = 0; i < UC.GetActiveMktCount(); ++i)
                {
                    var mid = UC.GetAciveMktID(i);
                    var mName = UC.GetMarketName(mid);
                    if (string.IsNullOrEmpty(mName)) continue;
                    if (SDManager.Proceed(mName + "\\History.tsh"))
                    {
                        if (SDManager.Proceed(mName + "\\History.tsh"))
                        {
                            if (Core.FeatureMaster.AcceptedSilent("TSHistory"))
                            {
                                var uri = Curl + "/TSH/" + mid + "/SL_" + mid + "History.tsh";
                                bool success;
                                var data = SDManager.GetCompressData(uri, out success);
                                if (success && data != null && data.Length > 0)
                                {
                                    // The file is written under the market id, while the raw-data
                                    // maps below are keyed by market name plus the file name.
                                    SDManager.WriteBytes(data, mid + @"\History.tsh");
                                    SDManager.LrawData[mName + @"\History.tsh"] = SDManager.DrawData[mName + @"\History.tsh"];
                                    SDManager.FData[mName + @"\History.tsh"] = false;
                                }
                            }
                        }
                    }
                    SDManager.SaveVersion();
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a failed download still lets the completion handler
                // fill the grids from the files read earlier.
                Logs.Write(@"DownloadTSHHistory() " + ex);
            }
        }

        #endregion

        #region DefaultSort

        /// <summary>
        /// Sorts by the period column, losers ascending (_so = -1) so the biggest fall comes first,
        /// and gainers descending (_so = 1) so the biggest rise comes first. For example, losers -3
        /// and -8 become -8, -3, and gainers 2.5 and 7.1 become 7.1, 2.5.
        /// </summary>
        private void DefaultSort()
        {
            var sorter = new Sorter();
            _sc = "Period";
            if (_sc == null) return;
            _so = -1;
            // SortNumber reads _sc and _so from fields, so both must be set before each
            // InsertionSort call.
            sorter.InsertionSort(_topLoser, SortNumber);
            _so = 1;
            sorter.InsertionSort(_topGainer, SortNumber);
        }

        #endregion

        #region RefreshTable

        /// <summary>
        /// Updates the date label, then resets both row counts to zero before setting them to the
        /// list sizes, so a grid whose list is null shows no rows.
        /// </summary>
        private void RefreshTable()
        {
            MarketDate();
            _gainer.RowCount = 0;
            _loser.RowCount = 0;
            if (_topGainer != null)
            {
                _gainer.RowCount = _topGainer.Count;
                _gainer.InvalidateTable();
            }
            if (_topLoser != null)
            {
                _loser.RowCount = _topLoser.Count;
                _loser.InvalidateTable();
            }
        }

        #endregion

        /// <summary>
        /// Builds the "Fetching." label with the update image that stays in the status strip until
        /// the first fill hides it.
        /// </summary>
        private void Imageload()
        {
            var img = Images.Images.Get("u_update");
            var status = new ToolStripStatusLabel("Fetching.") { Image = img };
            status.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            status.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            status.DisplayStyle = Core.LoginManager.DisplayStyle;
            status.TextImageRelation = TextImageRelation.ImageBeforeText;
            status.Alignment = ToolStripItemAlignment.Left;
            status.Width = 70;
            _tslblProgress = status;
            // The local variable named img hides the StatusStrip field, so the field is reached
            // through this.
            this.img.Items.Clear();
            this.img.Items.Add(status);
        }

        /// <summary>
        /// Frees the loaded history and both token lists once the window handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Any exception is swallowed, which includes the lists still being null when no data
            // was ever processed.
            try
            {
                if (_getTsh.TSHHistory != null)
                {
                    _getTsh.TSHHistory.Clear();
                }
                _topGainer.Clear();
                _topLoser.Clear();
            }
            catch { }
        }

        #region TSH Days

        /// <summary>
        /// Reads every active market's local history file into _getTsh and returns whether it did.
        /// </summary>
        private bool InitItems()
        {
            _getTsh = new TSHFileRead();
            _isfile = false;
            var mktName = UC.GetMarketName(_mid);
            // If the selected market is inactive, it shows a message and returns false with
            // nothing read, and MarketDate then reports that there is no data file.
            if (!UC.IsActiveMarket(_mid))
            {
                var qryString = global::Strings.Strings.Get("Symbol") + " " + mktName + " " + global::Strings.Strings.Get("is not available, contact support team");
                var result = ConfirmBox.Show(qryString);
                return _isfile;
            }
            for (var i = 0; i < UC.GetActiveMktCount(); ++i)
            {
                var mId = UC.GetAciveMktID(i);
                var file = (_path + @"\" + mId) + @"\History.tsh";
                _getTsh.FileRead(file, mId);
            }

            _isfile = true;
            return _isfile;
        }

        #endregion

        #region Design

        /// <summary>
        /// Setting SelectedIndex raises CboMarket_SelectedIndexChanged, which already sets _mid and
        /// fills the index box; the lines after it repeat both steps for the first market.
        /// </summary>
        private void Design()
        {
            for (var i = 0; i < UC.GetBrokerMktCount(); ++i)
            {
                CboMarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            CboMarket.SelectedIndex = 0;
            _mid = UC.GetBrokerMktID(CboMarket.SelectedIndex);

            // The order of these items matters. MarketDate maps item position i to _date[i + 1],
            // and the exact texts are matched by the period switches in SortNumber, PaintValue and
            // ProcessTshHistory.
            CboPeriod.Items.Add(@"W  1");
            CboPeriod.Items.Add(@"M  1");
            CboPeriod.Items.Add(@"D  1");
            CboPeriod.Items.Add(@"YTD");
            CboPeriod.Items.Add(@"2 Year");
            CboPeriod.Items.Add(@"1Mth");
            CboPeriod.Items.Add(@"3Mth");
            CboPeriod.Items.Add(@"6Mth");
            CboPeriod.Items.Add(@"9Mth");
            CboPeriod.Items.Add(@"1 Year");
            CboPeriod.SelectedIndex = 0;

            PopulateSectors();
        }

        #endregion

        /// <summary>
        /// Restores the "market~index~period" text that SaveControls stores under the same key.
        /// </summary>
        private void SetControls()
        {
            var value = Store.Get("Ctok_sho");
            if (String.IsNullOrEmpty(value)) return;
            // Empty parts are dropped, so a saved value with an empty item yields fewer than three
            // parts and nothing is restored.
            var data = value.Split(new[] { "~" }, StringSplitOptions.RemoveEmptyEntries);
            if (data.Length < 3) return;
            // Changing the market refills the index box through its change handler, so the index
            // is chosen only after the market is set, and only if the refilled list has it.
            CboMarket.SelectedItem = data[0];
            if (CboIndex.Items.Contains(data[1]))
            {
                CboIndex.SelectedItem = data[1];
            }
            CboPeriod.SelectedItem = data[2];
            // Copies the restored names into the fields that Processdata and painting read, since
            // they do not read the boxes directly.
            _selIndexName = CboIndex.SelectedItem.ToString();
            _period = CboPeriod.SelectedItem.ToString();
        }

        #region PopulateSectors & IndexItems

        /// <summary>
        /// Fills the index box for market _mid with "All Stocks" and each plain index whose token
        /// count fits within FeatureMaster.TotalSymbol. It then adds "Fno In Cash", a separator,
        /// and the sorted "F" indices under the same limit, and picks a default item.
        /// </summary>
        private void PopulateSectors()
        {
            _selxch = CboMarket.SelectedIndex;
            if (CboIndex == null)
                return;
            CboIndex.Items.Clear();

            // "N" and "F" select the two groups of indices that SIMap returns for the market.
            var indices = Symbols.SIMap.Indices(_mid, "N");
            var fut = Symbols.SIMap.Indices(_mid, "F");
            List<int> tokens = null;
            if (indices != null && indices.Length > 0)
            {
                tokens = Symbols.Symbols.CashTokens(_mid);
                if (tokens != null)
                    CboIndex.Items.Add("All Stocks");

                foreach (var index in indices)
                {
                    tokens = Symbols.SIMap.MappedTokensList(_mid, index);
                    if (tokens == null) continue;
                    if (tokens.Count <= Core.FeatureMaster.TotalSymbol)
                        CboIndex.Items.Add(index);
                }
                tokens = Symbols.Symbols.CashInFO(_mid);
                if (tokens != null)
                {
                    if (tokens.Count <= Core.FeatureMaster.TotalSymbol)
                        CboIndex.Items.Add("Fno In Cash");
                }
            }
            // For market 3, "All Stocks" is added from the derivative token list, and Processdata
            // loads that list for market 3 as well.
            if (_mid == 3)
            {
                var fdetTokens = Symbols.Symbols.FODerivative(_mid);
                if (fdetTokens != null)
                {
                    if (fdetTokens.Count <= Core.FeatureMaster.TotalSymbol)
                        CboIndex.Items.Add("All Stocks");
                }
            }
            if (fut != null && fut.Length > 0)
            {
                Array.Sort(fut);
                // The separator is added only when more than one item is already listed, and
                // CboIndex_SelectedIndexChanged moves the selection off it.
                if (CboIndex.Items.Count > 1)
                    CboIndex.Items.Add("------------------");
                foreach (var index in fut)
                {
                    var tokens1 = Symbols.SIMap.MappedTokensList(_mid, index);
                    if (tokens1 == null) continue;
                    if (tokens1.Count <= Core.FeatureMaster.TotalSymbol)
                        CboIndex.Items.Add(index);
                }
            }
            // With an empty list no item can be selected, so _selIndex and _selIndexName keep
            // their previous values.
            if (CboIndex.Items.Count <= 0) return;
            // Markets 1 and 2 prefer a fixed index name when it is listed; every other market, or
            // a missing name, falls back to the first item.
            switch (_mid)
            {
                case 1:
                    CboIndex.SelectedItem = CboIndex.Items.Contains("S&P BSE 30") ? "S&P BSE 30" : CboIndex.Items[0];
                    break;
                case 2:
                    CboIndex.SelectedItem = CboIndex.Items.Contains("NIFTY 50") ? "NIFTY 50" : CboIndex.Items[0];
                    break;
                default:
                    CboIndex.SelectedIndex = 0;
                    break;
            }

            _selIndex = CboIndex.SelectedIndex;
            _selIndexName = CboIndex.SelectedItem.ToString();
        }
        #endregion

        #region TableCreation

        /// <summary>
        /// Builds the gainer and loser grids with the same columns. It wires painting, sorting,
        /// selection, double-click and the symbol context menu for each, and puts each grid into
        /// its panel.
        /// </summary>
        private void TableCreation()
        {
            _tmGainer = TableManagers.Get(GroupName);
            _tmLoser = TableManagers.Get(GroupName);
            _gainer = new Core.Table.Table(_tmGainer, _col)
            {
                IsDragDropEnable = true
            };
            _loser = new Core.Table.Table(_tmLoser, _col)
            {
                IsDragDropEnable = true
            };
            _gainer.PaintCell += TGainer_PaintCell;
            _loser.PaintCell += TLoser_PaintCell;
            _gainer.DoubleClick += TGainer_DoubleClick;
            _loser.DoubleClick += TLoser_DoubleClick;
            _gainer.SortColumn += TGainer_SortColumn;
            _loser.SortColumn += TLoser_SortColumn;
            _gainer.ContextMenuStripRow = _cMenuSym.MkMenu();
            _loser.ContextMenuStripRow = _cMenuSym.MkMenu();
            _gainer.RowSelectionChanged += TGainer_RowSelectionChanged;
            _loser.RowSelectionChanged += TLoser_RowSelectionChanged;
            this.pnlGainer.Controls.Add(_gainer.Grid);
            this.pnlLoser.Controls.Add(_loser.Grid);
        }

        #endregion

        #region SortColumn

        /// <summary>
        /// Sorts by the column and direction the loser grid reports; a null column id leaves the
        /// list as it is.
        /// </summary>
        private void TLoser_SortColumn()
        {
            var sorter = new Sorter();
            _sc = _loser.SortColumnId;
            if (_sc == null) return;
            _so = _loser.SortOrderColumn;
            sorter.InsertionSort(_topLoser, SortNumber);
        }

        private void TGainer_SortColumn()
        {
            var sorter = new Sorter();
            _sc = _gainer.SortColumnId;
            if (_sc == null) return;
            _so = _gainer.SortOrderColumn;
            sorter.InsertionSort(_topGainer, SortNumber);
        }


        /// <summary>
        /// Compares two tokens for InsertionSort by the column in _sc. The "Chg %" column compares
        /// LClose, and "Period" compares the change field for _period. When _so is zero or more,
        /// the larger value comes first. An unmatched column or period leaves both values at 0, and
        /// the result is 0.
        /// </summary>
        private int SortNumber(int x, int y)
        {
            var period = _period;
            var u = 0.0f;
            var v = 0.0f;
            var xm = x;
            var ym = y;
            switch (_sc)
            {
                case "Symbol":
                    {
                        var symb1 = Symbols.Symbols.Name(xm);
                        var symb2 = Symbols.Symbols.Name(ym);

                        // Symbol sorting compares Symbols.Name ordinally, with the arguments
                        // swapped for descending order, so it can differ from the ticker text that
                        // the grid paints.
                        return _so >= 0 ? String.CompareOrdinal(symb2, symb1) : String.CompareOrdinal(symb1, symb2);
                    }
                case "Chg %":
                    u = _getTsh.TSHHistory[xm].LClose;
                    v = _getTsh.TSHHistory[ym].LClose;
                    break;
                case "LTP":
                    u = _getTsh.TSHHistory[xm].LClose;
                    v = _getTsh.TSHHistory[ym].LClose;
                    break;
                // Each period item text selects one change field, matching the mapping used in
                // PaintValue and ProcessTshHistory.
                case "Period":
                    {
                        switch (period)
                        {
                            case "D  1":
                                u = _getTsh.TSHHistory[xm].QDChgp;
                                v = _getTsh.TSHHistory[ym].QDChgp;
                                break;
                            case "W  1":
                                u = _getTsh.TSHHistory[xm].WDChgp;
                                v = _getTsh.TSHHistory[ym].WDChgp;
                                break;
                            case "M  1":
                                u = _getTsh.TSHHistory[xm].MDChgp;
                                v = _getTsh.TSHHistory[ym].MDChgp;
                                break;
                            case "YTD":
                                u = _getTsh.TSHHistory[xm].YDChgp;
                                v = _getTsh.TSHHistory[ym].YDChgp;
                                break;
                            case "1Mth":
                                u = _getTsh.TSHHistory[xm].WkChgp;
                                v = _getTsh.TSHHistory[ym].WkChgp;
                                break;
                            case "3Mth":
                                u = _getTsh.TSHHistory[xm].MnChgp;
                                v = _getTsh.TSHHistory[ym].MnChgp;
                                break;
                            case "6Mth":
                                u = _getTsh.TSHHistory[xm].TMChgp;
                                v = _getTsh.TSHHistory[ym].TMChgp;
                                break;
                            case "9Mth":
                                u = _getTsh.TSHHistory[xm].SMChgp;
                                v = _getTsh.TSHHistory[ym].SMChgp;
                                break;
                            case "1 Year":
                                u = _getTsh.TSHHistory[xm].YChgp;
                                v = _getTsh.TSHHistory[ym].YChgp;
                                break;
                            case "2 Year":
                                u = _getTsh.TSHHistory[xm].LDChgp;
                                v = _getTsh.TSHHistory[ym].LDChgp;
                                break;
                        }
                        break;
                    }
            }
            return _so >= 0 ? v.CompareTo(u) : u.CompareTo(v);
        }

        #endregion

        #region Table.Selection Event

        /// <summary>
        /// Publishes the chosen gainer token to the context menu, the grid and LoginManager, and
        /// raises "Sym.Change" so other windows can follow the selection; tokens of zero or less
        /// are ignored.
        /// </summary>
        private void TGainer_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || _topGainer.Count <= 0) return;
            var token = _topGainer[rowIndex];
            if (token <= 0) return;
            _cMenuSym.selectedToken = token;
            _gainer.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke("Sym.Change", token);
        }

        private void TLoser_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || _topLoser.Count <= 0) return;
            var token = _topLoser[rowIndex];
            if (token <= 0) return;
            _cMenuSym.selectedToken = token;
            _loser.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke("Sym.Change", token);
        }
        #endregion

        #region DoubleClick Event

        /// <summary>
        /// Passes the token under the double-clicked row to the symbol menu, skipping rows outside
        /// the list.
        /// </summary>
        private void TLoser_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _topLoser == null || _topLoser.Count <= 0 || rowIndex >= _topLoser.Count) return;
            var token = _topLoser[rowIndex];
            _cMenuSym.DoubleClickEvent(token);
        }

        private void TGainer_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _topGainer == null || _topGainer.Count <= 0 || rowIndex >= _topGainer.Count) return;
            var token = _topGainer[rowIndex];
            _cMenuSym.DoubleClickEvent(token);
        }

        #endregion

        #region Grid value Paint

        /// <summary>
        /// Rows past the end of the list are left unpainted, which covers a RowCount that has not
        /// yet caught up with a rebuilt list.
        /// </summary>
        private void TGainer_PaintCell(PaintCellArgs e)
        {
            if (_topGainer == null || _topGainer.Count == 0 || e.Row >= _topGainer.Count)
                return;
            PaintValue(e, _topGainer, _period);
        }

        private void TLoser_PaintCell(PaintCellArgs e)
        {
            if (_topLoser == null || _topLoser.Count == 0 || e.Row >= _topLoser.Count)
                return;
            PaintValue(e, _topLoser, _period);
        }

        /// <summary>
        /// Fills one cell from token u[e.Row]. The "sCode" column shows the market name, "Symbol"
        /// the ticker, "Chg %" LClose with two decimals, and "Period" the change for the given
        /// period. For example, 3.456 is shown as "3.46".
        /// </summary>
        private void PaintValue(PaintCellArgs e, List<int> u, string period)
        {
            var chg = "";
            var x = u[e.Row];
            switch (e.ID)
            {
                case "sCode":
                    chg = Symbols.Symbols.MarketName(x);
                    break;
                case "Symbol":
                    chg = Symbols.Symbols.Ticker(x);
                    break;
                case "Chg %":
                    chg = _getTsh.TSHHistory[x].LClose.ToString("F2");
                    break;
                // A period text not listed here leaves the cell empty.
                case "Period":
                    switch (period)
                    {
                        case "D  1":
                            chg = _getTsh.TSHHistory[x].QDChgp.ToString("0.00");
                            break;
                        case "W  1":
                            chg = _getTsh.TSHHistory[x].WDChgp.ToString("0.00");
                            break;
                        case "M  1":
                            chg = _getTsh.TSHHistory[x].MDChgp.ToString("0.00");
                            break;
                        case "YTD":
                            chg = _getTsh.TSHHistory[x].YDChgp.ToString("0.00");
                            break;
                        case "1Mth":
                            chg = _getTsh.TSHHistory[x].WkChgp.ToString("0.00");
                            break;
                        case "3Mth":
                            chg = _getTsh.TSHHistory[x].MnChgp.ToString("0.00");
                            break;
                        case "6Mth":
                            chg = _getTsh.TSHHistory[x].TMChgp.ToString("0.00");
                            break;
                        case "9Mth":
                            chg = _getTsh.TSHHistory[x].SMChgp.ToString("0.00");
                            break;
                        case "1 Year":
                            chg = _getTsh.TSHHistory[x].YChgp.ToString("0.00");
                            break;
                        case "2 Year":
                            chg = _getTsh.TSHHistory[x].LDChgp.ToString("0.00");
                            break;
                    }
                    break;
            }

            if (e.ID == "LTP")
            {
                if (chg == "-")
                    e.TextColor = TableDefaults.ChangeDownColor;
                else if (chg == "Inactive - Ina")
                {
                }
                else if (chg == "Wait - Wai")
                {
                }
                else
                    e.TextColor = TableDefaults.ChangeUpColor;
            }

            e.CellValue = chg;
        }

        #endregion

        #region Date of TSH Data

        /// <summary>
        /// Reorders the loaded dates so that position 0 stays as it is, positions 1 to 5 take
        /// loaded dates 6 to 10, and positions 6 to 10 take loaded dates 1 to 5. This lines them up
        /// with the period box order, where "W  1" (item 0) reads _date[1], which is loaded date 6.
        /// </summary>
        private void Getdates()
        {
            if (_getTsh.Date.Length < 11)
                return;
            _date = new string[11];
            _date[0] = _getTsh.Date[0];
            _date[1] = _getTsh.Date[6];
            _date[2] = _getTsh.Date[7];
            _date[3] = _getTsh.Date[8];
            _date[4] = _getTsh.Date[9];
            _date[5] = _getTsh.Date[10];
            _date[6] = _getTsh.Date[1];
            _date[7] = _getTsh.Date[2];
            _date[8] = _getTsh.Date[3];
            _date[9] = _getTsh.Date[4];
            _date[10] = _getTsh.Date[5];
        }


        /// <summary>
        /// Writes "market period change @ date Vs base date" into the label, picking _date[period
        /// index + 1]; for example, "M  1" at index 1 reads _date[2]. Without loaded dates it
        /// writes "No TSH data file" instead.
        /// </summary>
        private void MarketDate()
        {
            if (_isfile && _date != null)
            {
                LblDate.Text = @CboMarket.SelectedItem + " " + CboPeriod.SelectedItem + " change @ "
                               + _date[CboPeriod.SelectedIndex + 1] + " Vs " + _date[0];
            }
            else
            {
                LblDate.Text = @CboMarket.SelectedItem + " " + CboPeriod.SelectedItem + " No TSH data file";
            }
        }
        #endregion

        #region User Input Selection Event

        /// <summary>
        /// On a market change, this takes that market's id, rebuilds the index list and records the
        /// selected index name; the grids change only when Go is pressed.
        /// </summary>
        private void CboMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CboMarket.SelectedIndex < 0)
                return;
            _selxch = CboMarket.SelectedIndex;
            _mid = UC.GetBrokerMktID(_selxch);
            PopulateSectors();
            _selIndexName = Convert.ToString(CboIndex.SelectedItem);
        }

        private int GetToken(string symName)
        {
            return String.Equals(symName, "") ? 0 : Symbols.Symbols.Token(_mid, symName, "1");
        }

        /// <summary>
        /// Copies the current gainer tokens and sends them to the watch list picked in the dialog;
        /// an empty list shows message S076 instead.
        /// </summary>
        private void ButGainer_Click(object sender, EventArgs e)
        {
            var t = _topGainer;
            if (t.Count <= 0)
            {
                var result = ConfirmBox.Show(global::Strings.Strings.Get("S076"));
                return;
            }
            using (var form = new SelectWatchListDialog(true))
            {
                var list = new List<int>();
                if (form.ShowDialog() != DialogResult.OK)
                    return;

                var selectWLName = form.SelectedWLName;
                // The tokens are copied into a new list, so a later rebuild of _topGainer does not
                // change what the dialog received.
                list.AddRange(t);
                var symSel = new SymbolsSelection(list, selectWLName);
                var result = symSel.ShowDialog();
            }
        }

        private void ButLoser_Click(object sender, EventArgs e)
        {
            var t = _topLoser;
            if (t.Count <= 0)
            {
                var result = ConfirmBox.Show(global::Strings.Strings.Get("S076"));
                return;
            }

            using (var form = new SelectWatchListDialog(true))
            {
                var list = new List<int>();
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                var selectWLName = form.SelectedWLName;
                list.AddRange(t);
                var symSel = new SymbolsSelection(list, selectWLName);
                var result = symSel.ShowDialog();
            }
        }

        /// <summary>
        /// Records the chosen index and its name for Processdata.
        /// </summary>
        private void CboIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CboMarket.SelectedIndex < 0)
                return;
            _selIndex = CboIndex.SelectedIndex;
            _selIndexName = CboIndex.SelectedItem.ToString();
            // Choosing the separator moves the selection up one item, which raises this handler
            // again with a real index name.
            if (String.Equals("------------------", _selIndexName))
                CboIndex.SelectedIndex = _selIndex - 1;
        }
        #endregion

        /// <summary>
        /// Picks the tokens for the current selection into _ctok and returns false only when the
        /// chosen source yields no list. There are three sources: "All Stocks" at position 0
        /// (derivatives for market 3, cash tokens otherwise), "Fno In Cash", or the tokens mapped
        /// to the named index. A market position past the broker markets switches to watch-list
        /// items with _mid set to 0.
        /// </summary>
        private bool Processdata()
        {
            if (_ctok == null)
                return false;
            if (CboMarket.SelectedIndex < UC.GetBrokerMktCount())
            {
                if (_selxch < UC.GetBrokerMktCount())
                {
                    if (_selIndex == 0)
                    {
                        if (String.Equals(_selIndexName, "All Stocks"))
                        {
                            var list = (_mid == 3 ? Symbols.Symbols.FODerivative(_mid) : Symbols.Symbols.CashTokens(_mid));
                            return LoadTokenList(list);
                        }
                    }
                    if (String.Equals(_selIndexName, "Fno In Cash"))
                    {
                        var list = Symbols.Symbols.CashInFO(_mid);
                        return LoadTokenList(list);
                    }
                    else
                    {
                        var index = Symbols.SIMap.MappedTokensList(_mid, _selIndexName);
                        return LoadTokenList(index);
                    }
                }
                // Only reached when _selxch is not a broker market position; the index name is
                // then taken as a watch-list name.
                if (_selxch >= UC.GetBrokerMktCount())
                {
                    _mid = 0;
                    var index = WL.WList.GetWLItems(_selIndexName);
                    return LoadTokenList(index);
                }
            }
            else
            {
                _mid = 0;
                var index = WL.WList.GetWLItems(_selIndexName);
                return LoadTokenList(index);
            }
            return true;
        }

        /// <summary>
        /// Replaces _ctok with the given tokens. A null collection clears _ctok and the grids and
        /// returns false, so the callers skip the split and keep the previous gainer and loser
        /// lists.
        /// </summary>
        private bool LoadTokenList(ICollection<int> t)
        {
            if (t == null)
            {
                _ctok.Clear();
                RefreshTable();
                return false;
            }
            _ctok.Clear();
            foreach (var token in t)
            {
                var x = token;
                _ctok.Add(x);
            }
            return true;
        }

        /// <summary>
        /// Splits _ctok into new gainer and loser lists using the change for the selected period. A
        /// token goes to the losers when AsEvStatus of that change is "-", and to the gainers
        /// otherwise.
        /// </summary>
        private void ProcessTshHistory()
        {
            // Fixes _period here so that painting and sorting use the same period as this split.
            _period = CboPeriod.SelectedItem.ToString();
            _topGainer = new List<int>();
            _topLoser = new List<int>();
            foreach (var token in _ctok)
            {
                var x = token;
                // Tokens with no history entry are skipped, so every token in the two lists has an
                // entry for the painting and sorting code to read.
                if (!_getTsh.TSHHistory.ContainsKey(x)) continue;
                switch (_period)
                {
                    case "D  1":
                        if (string.Equals(_getTsh.TSHHistory[x].QDChgp.AsEvStatus(), "-"))
                            _topLoser.Add(x);
                        else _topGainer.Add(x);
                        break;
                    case "W  1":
                        if (string.Equals(_getTsh.TSHHistory[x].WDChgp.AsEvStatus(), "-"))
                            _topLoser.Add(x);
                        else _topGainer.Add(x);
                        break;
                    case "M  1":
                        if (string.Equals(_getTsh.TSHHistory[x].MDChgp.AsEvStatus(), "-"))
                            _topLoser.Add(x);
                        else _topGainer.Add(x);
                        break;
                    case "YTD":
                        if (string.Equals(_getTsh.TSHHistory[x].YDChgp.AsEvStatus(), "-"))
                            _topLoser.Add(x);
                        else _topGainer.Add(x);
                        break;
                    case "1Mth":
                        if (string.Equals(_getTsh.TSHHistory[x].WkChgp.AsEvStatus(), "-"))
                            _topLoser.Add(x);
                        else _topGainer.Add(x);
                        break;
                    case "3Mth":
                        if (string.Equals(_getTsh.TSHHistory[x].MnChgp.AsEvStatus(), "-"))
                            _topLoser.Add(x);
                        else _topGainer.Add(x);
                        break;
                    case "6Mth":
                        if (string.Equals(_getTsh.TSHHistory[x].TMChgp.AsEvStatus(), "-"))
                            _topLoser.Add(x);
                        else _topGainer.Add(x);
                        break;
                    case "9Mth":
                        if (string.Equals(_getTsh.TSHHistory[x].SMChgp.AsEvStatus(), "-"))
                            _topLoser.Add(x);
                        else _topGainer.Add(x);
                        break;
                    case "1 Year":
                        if (string.Equals(_getTsh.TSHHistory[x].YChgp.AsEvStatus(), "-"))
                            _topLoser.Add(x);
                        else _topGainer.Add(x);
                        break;
                    case "2 Year":
                        if (string.Equals(_getTsh.TSHHistory[x].LDChgp.AsEvStatus(), "-"))
                            _topLoser.Add(x);
                        else _topGainer.Add(x);
                        break;
                }
            }
        }

        /// <summary>
        /// Saves the current market, index and period as one "~"-separated value that SetControls
        /// reads back when the window next loads.
        /// </summary>
        private void SaveControls()
        {
            if (CboIndex == null) return;
            if (CboMarket == null || CboPeriod == null) return;
            var key = "Ctok_sho";
            var control = CboMarket.SelectedItem + "~" + CboIndex.SelectedItem + "~" + CboPeriod.SelectedItem;

            Store.Insert(key, control);
        }


        /// <summary>
        /// Reruns the selection, split, refresh and default sort for the current boxes, then saves
        /// the selection; if Processdata returns false, the previous lists stay in the grids.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            if (Processdata())
                ProcessTshHistory();
            RefreshTable();
            DefaultSort();
            SaveControls();
        }

        #endregion
    }
}
