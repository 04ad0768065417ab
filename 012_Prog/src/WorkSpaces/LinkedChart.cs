/*
 * Builds a workspace of views that share the key "WpLinkChrt": an all-market table on the left,
 * and on the right an RSI view, a daily chart, and a panel that a toolbar button toggles between
 * world-market rates and time and sales. The table's market type is read from Store when the
 * control is built and written back when its handle is destroyed. A theme handler, subscribed in
 * the constructor and removed with the handle, keeps the caption colour current.
 */
using System;
using System.Windows.Forms;
using Core;
using AppLogs;
using Charting.Graph;
using Symbols;
namespace Prog.WorkSpaces
{
    public class LinkedChart : UserControl
    {
        const string Ws = "LinkedChart";
        FrmAllMarket _al = null;
        FrmCTXTimeSales _sts = null;
        bool _isWMkt = false;    // true when showing world markets
        ToolStripButton _tb;
        FrmCTXChart _chart = null;
        private System.ComponentModel.IContainer components = null;
        private CSplitContainer sptMain;
        private CSplitContainer sptMPB;
        private CSplitContainer sptMBPRS;
        private CTableLayoutPanel tableLayoutPanel1;
        private CPanel pnlTSWMkt;
        private CPanel pnlicon;
        private CLabel lblname;

        public LinkedChart()
        {
            // The designer controls must exist first, because LoadComponent adds views into their
            // split panels; ThemeChanged(null) then colours the caption once before any theme
            // event arrives.
            InitializeComponent();
            LoadComponent();
            ThemeChanged(null);
            EventManager.Add(EventCommands.SetTheme, ThemeChanged);
            AppLogs.Logs.WriteFeatureCount("WpLinkChrt");
        }
        private void LoadComponent()
        {
            try
            {
                // An empty or NODATA stored value falls back to CConstants.NYSEL2OrderBook.
                string typemarketId = Store.Get("WpLinkChrt");
                if (typemarketId == "" || typemarketId == Prog.CConstants.NODATA)
                    typemarketId = Prog.CConstants.NYSEL2OrderBook;
                _al = new FrmAllMarket("WpLinkChrt", typemarketId)
                {
                    Dock = DockStyle.Fill,
                };
                _al._tbl.IsDragDropEnable = true;
                _al.AllowDrop = false;
                _al.Exec();

                RSI rsi = new Prog.RSI("WpLinkChrt")
                {
                    Dock = DockStyle.Fill
                };
                rsi.Exec();

                sptMain.Panel1.Controls.Add(_al);
                sptMPB.Panel1.Controls.Add(rsi);
                // World market is shown first, leaving _isWMkt true, so the first button click
                // switches to time and sales.
                ViewWorldMkt();
                ViewChanges();
                // The chart has its own try, so a failure creating it is logged while the table,
                // RSI and toggle panel already added stay in place.
                try
                {
                    this.SuspendLayout();
                    _chart = new FrmCTXChart("WpLinkChrt", 0, 1, ChartingStyle.ChartDaily)
                    {
                        Dock = DockStyle.Fill
                    };
                    sptMBPRS.Panel1.Controls.Add(_chart);
                    this.ResumeLayout(false);
                }
                catch (Exception ex)
                {
                    Logs.Write(ex, "WpLinkChrt");
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, "WpLinkChrt");
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        private void ViewChanges()
        {
            ToolStrip ts = new ToolStrip();
            _tb = new ToolStripButton(Images.Images.Get(Smbs.PROGSYMBOL))
            {
                ToolTipText = "Switch to T&S or World-Mkt"
            };
            _tb.Click += new EventHandler(OnImageClick);
            _tb.Padding = new Padding(0);
            int width = ts.Items.Add(_tb);
            ts.GripStyle = ToolStripGripStyle.Hidden;
            ts.RenderMode = Utilities.ToolStripMngrRenderMode;
            ts.Renderer = Utilities.ToolStripRenderer;
            ts.Exec();
            pnlicon.Controls.Add(ts);

        }
        private void OnImageClick(Object sender, EventArgs e)
        {
            // The previous view is disposed and removed from the panel; every toggle
            // builds a fresh view.
            while (pnlTSWMkt.Controls.Count > 0)
                pnlTSWMkt.Controls[0].Dispose();
            pnlTSWMkt.Controls.Clear();
            // _isWMkt tells which view was just removed, so each click flips to the other one.
            if (_isWMkt)
                ViewTandS();
            else
                ViewWorldMkt();
        }
        private void ViewTandS()
        {
            _sts = new FrmCTXTimeSales("WpLinkChrt")
            {
                Dock = DockStyle.Fill
            };
            _sts.Exec();
            pnlTSWMkt.Controls.Add(_sts);

            lblname.Text = "TimeSales";
            _isWMkt = false;
            // Only the time-and-sales path raises the workspace event, passing the last selected
            // token after the new view is in the panel.
            EventManager.Invoke("WpLinkChrt", (object)Core.LoginManager.LastTokenSelected);
        }
        private void ViewWorldMkt()
        {
            WorldMarket wMkt = new WorldMarket("WpLinkChrt")
            {
                Dock = DockStyle.Fill
            };
            wMkt.Exec();
            pnlTSWMkt.Controls.Add(wMkt);

            // The caption is the localized world-market name followed by the fixed word Rates.
            lblname.Text = Strings.Strings.Get("WorldMarket") + " " + "Rates";
            _isWMkt = true;
        }

        private void ThemeChanged(object obj)
        {
            lblname.ForeColor = Core.Table.TableDefaults.WatchlistControlTextcolor;
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Saves the table's market type under the key LoadComponent reads, so the next
            // instance restores it.
            if (_al != null)
                Core.Store.Insert("WpLinkChrt", _al.typemid);
            EventManager.Remove(EventCommands.SetTheme, ThemeChanged);
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// sptMain puts the table (620 px) left of sptMPB, which stacks RSI (140 px) over sptMBPRS,
        /// which stacks the chart (170 px) over a grid with a 21 px caption row and a 25 px icon
        /// column; pnlTSWMkt spans the lower row and holds the swappable view.
        /// </summary>
        private void InitializeComponent()
        {
            this.sptMain = new CSplitContainer();
            this.sptMPB = new CSplitContainer();
            this.sptMBPRS = new CSplitContainer();
            this.tableLayoutPanel1 = new CTableLayoutPanel();
            this.pnlTSWMkt = new CPanel();
            this.pnlicon = new CPanel();
            this.lblname = new CLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sptMain)).BeginInit();
            this.sptMain.Panel2.SuspendLayout();
            this.sptMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptMPB)).BeginInit();
            this.sptMPB.Panel2.SuspendLayout();
            this.sptMPB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptMBPRS)).BeginInit();
            this.sptMBPRS.Panel2.SuspendLayout();
            this.sptMBPRS.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sptMain
            // 
            this.sptMain.AllowDrop = true;
            this.sptMain.Dock = DockStyle.Fill;
            this.sptMain.Location = new System.Drawing.Point(0, 0);
            this.sptMain.Margin = new Padding(0);
            this.sptMain.Name = "sptMain";
            // 
            // sptMain.Panel2
            // 
            this.sptMain.Panel2.Controls.Add(this.sptMPB);
            this.sptMain.Size = new System.Drawing.Size(890, 524);
            this.sptMain.SplitterDistance = 620;
            this.sptMain.SplitterWidth = 5;
            this.sptMain.TabIndex = 0;
            // 
            // sptMPB
            // 
            this.sptMPB.AllowDrop = true;
            this.sptMPB.Dock = DockStyle.Fill;
            this.sptMPB.Location = new System.Drawing.Point(0, 0);
            this.sptMPB.Margin = new Padding(0);
            this.sptMPB.Name = "sptMPB";
            this.sptMPB.Orientation = Orientation.Horizontal;
            // 
            // sptMPB.Panel2
            // 
            this.sptMPB.Panel2.Controls.Add(this.sptMBPRS);
            this.sptMPB.Size = new System.Drawing.Size(265, 524);
            this.sptMPB.SplitterDistance = 140;
            this.sptMPB.SplitterWidth = 5;
            this.sptMPB.TabIndex = 0;
            // 
            // sptMBPRS
            // 
            this.sptMBPRS.AllowDrop = true;
            this.sptMBPRS.Dock = DockStyle.Fill;
            this.sptMBPRS.Location = new System.Drawing.Point(0, 0);
            this.sptMBPRS.Margin = new Padding(0);
            this.sptMBPRS.Name = "sptMBPRS";
            this.sptMBPRS.Orientation = Orientation.Horizontal;
            // 
            // sptMBPRS.Panel2
            // 
            this.sptMBPRS.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.sptMBPRS.Size = new System.Drawing.Size(265, 379);
            this.sptMBPRS.SplitterDistance = 170;
            this.sptMBPRS.SplitterWidth = 5;
            this.sptMBPRS.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Controls.Add(this.pnlTSWMkt, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlicon, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblname, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(265, 204);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlTSWMkt
            // 
            this.pnlTSWMkt.BorderStyle = BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.pnlTSWMkt, 2);
            this.pnlTSWMkt.Dock = DockStyle.Fill;
            this.pnlTSWMkt.Location = new System.Drawing.Point(0, 21);
            this.pnlTSWMkt.Margin = new Padding(0);
            this.pnlTSWMkt.Name = "pnlTSWMkt";
            this.pnlTSWMkt.Size = new System.Drawing.Size(265, 183);
            this.pnlTSWMkt.TabIndex = 0;
            // 
            // pnlicon
            // 
            this.pnlicon.Dock = DockStyle.Fill;
            this.pnlicon.Location = new System.Drawing.Point(240, 0);
            this.pnlicon.Margin = new Padding(0);
            this.pnlicon.Name = "pnlicon";
            this.pnlicon.Size = new System.Drawing.Size(25, 21);
            this.pnlicon.TabIndex = 1;
            // 
            // lblname
            // 
            this.lblname.AutoSize = true;
            this.lblname.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblname.Location = new System.Drawing.Point(0, 0);
            this.lblname.Margin = new Padding(0);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(39, 14);
            this.lblname.TabIndex = 2;
            this.lblname.Text = "label1";
            // 
            // LinkedChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.sptMain);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WpLinkChrt";
            this.Size = new System.Drawing.Size(890, 524);
            this.Tag = "WpLinkChrt";
            this.sptMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptMain)).EndInit();
            this.sptMain.ResumeLayout(false);
            this.sptMPB.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptMPB)).EndInit();
            this.sptMPB.ResumeLayout(false);
            this.sptMBPRS.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptMBPRS)).EndInit();
            this.sptMBPRS.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
