/*
 * Breaks a portfolio down by sector into three views: a table of each sector's weight and weighted
 * return, a pie chart of either weights or return shares, and a hand-drawn bar chart comparing
 * portfolio return, benchmark return and alpha. The constructor picks one of two data sources and
 * records it in process. The matching ProcessData overload calls LoadData, which fetches entries,
 * brokerage and returns and sets chart limits through CompareLimits. ProcessData then folds the
 * entries into DataList, keyed by sector, while TempList keeps row order. TableRefresh pushes the
 * row count to the table and redraws either the pie or the bar panel; a timer enabled in OnLoad
 * repeats this every 30 seconds, and a toolbar button exports the rows to a file picked in a save
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.PieChart;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Data;
using Core;
using Core.Table;
using System.IO;
using ExData;
using Symbols;
using Images;

namespace Controls
{
    /// <summary>
    /// All state lives in instance fields shared by data processing, painting and event handlers.
    /// The WinForms timer raises Tick on the UI thread, so a rebuild and a paint never run at the
    /// same time.
    /// </summary>
    public class SectorView : UserControl
    {
        /// <summary>
        /// Owns the update timer, so disposing the control also releases the timer.
        /// </summary>
        private IContainer components;
        private CTableLayoutPanel tblLaypnlMain;
        private PieChartControl SectorPieChart;
        private System.Windows.Forms.Timer updateTimer;
        private CPanel pnltbl;
        private TabControl tabCtrlPieChart;
        private TabPage tabPageWtRet;
        private TabPage tabPageWt;
        private CPanel pnlView;
        private TabPage tabPageAlpha;
        private CPanel pnlChart;
        private CPanel pnlBar;
        private TableManager tm;
        /// <summary>
        /// Grid whose cells hold no stored values; each cell is filled on demand by tbl_PaintCell.
        /// </summary>
        private Table tbl;

        /// <summary>
        /// One aggregated row per sector name; each entry adds up the weight and weighted return of
        /// every record in that sector.
        /// </summary>
        Dictionary<string, SectorViewData> DataList = new Dictionary<string, SectorViewData>(); // Class Stored Data
        /// <summary>
        /// Sector keys in first-seen order. Table row n, export line n and pie slice n all read
        /// DataList[TempList[n]], so both collections must be cleared and filled together.
        /// </summary>
        List<string> TempList = new List<string>();
        /// <summary>
        /// Entry records for the default mode, replaced on every LoadData("").
        /// </summary>
        List<MoneyMomentumData> mmdA;
        /// <summary>
        /// Records whose return is measured against ExitRate instead of a live quote; a sector
        /// first seen here gets weight 0.
        /// </summary>
        List<MoneyMomentumData> mmdE = new List<MoneyMomentumData>();
        /// <summary>
        /// Entry records for the alternate mode, replaced on every alternate LoadData.
        /// </summary>
        List<Growthval> gvdata;
        /// <summary>
        /// Percentage of the entry price added to cost before any return is computed.
        /// </summary>
        float brokerage;
        /// <summary>
        /// Mode selector read by the timer tick: empty for the default mode, the 36180 menu string
        /// for the alternate mode.
        /// </summary>
        string process;

        /// <summary>
        /// Hand-painted bar chart surface, placed inside pnlBar on the alpha tab by ViewChanges.
        /// </summary>
        private readonly Panel pnlAlphaChart = new Panel();
        /// <summary>
        /// pfret, bmret and alpha are set only by LoadData(""); in the alternate mode they keep
        /// earlier values, starting at 0. pfret is the divisor of every WtRetPer.
        /// </summary>
        float pfret = 0;
        float bmret = 0;
        float alpha = 0;
        /// <summary>
        /// Hit rectangles of the three bars in drawing order (portfolio, benchmark, alpha), rebuilt
        /// by DrawChart and read by the mouse handler to choose a tooltip.
        /// </summary>
        Rectangle[] allrct;
        /// <summary>
        /// Mouse position where the tooltip was last set; later moves sharing either coordinate are
        /// ignored.
        /// </summary>
        int xaxis = 0;
        int yaxis = 0;

        /// <summary>
        /// Holds [pfret, bmret, alpha] after CompareLimits; the bar chart is painted only when all
        /// three are present.
        /// </summary>
        List<float> eqdebtlist = new List<float>();
        /// <summary>
        /// Largest and smallest of the three returns plus 20% headroom; these only feed maxtop.
        /// </summary>
        float maxeqdebt;
        float maxnegeq;
        /// <summary>
        /// Symmetric scale: maxtop is the largest magnitude and maxbot its negative; bar heights
        /// and y labels are both scaled against it.
        /// </summary>
        float maxtop;
        float maxbot;
        /// <summary>
        /// Selected tab index; the value 1 makes pie values and tooltips use WtRetPer instead of
        /// Wt.
        /// </summary>
        int tabsel;

        /// <summary>
        /// The first argument of each column is also the ID that tbl_PaintCell matches on, and the
        /// Visible flag decides which names go into the export header.
        /// </summary>
        private TableColumn[] col = new TableColumn[]{
        new TableColumn(ViewProvider.QuoteMenuItem(1812), 227, 0, true, false), 
        new TableColumn(ViewProvider.QuoteMenuItem(1922), 80, 1, true, true),
        new TableColumn(ViewProvider.QuoteMenuItem(2198), 80, 3, true, true),
        new TableColumn(ViewProvider.QuoteMenuItem(49032), 60, 2, false, true)};
        /// <summary>
        /// Twenty background colours. Sector cells cycle through them by row, and SetColors hands
        /// the same array to the pie chart.
        /// </summary>
        private Color[] clr = new Color[]{Color.LightSteelBlue, Color.LightCyan, Color.LightGoldenrodYellow, 
            Color.LightSeaGreen, Color.Aqua, Color.LightCoral, Color.Thistle, Color.Pink, Color.DarkSeaGreen, 
            Color.PaleTurquoise, Color.LightGray, Color.LightSalmon, Color.LightSkyBlue, Color.LightSlateGray,
            Color.LightYellow, Color.Aquamarine, Color.Olive, Color.PaleGreen, Color.PapayaWhip, Color.PowderBlue};

        private ToolTip m_ctrlToolTip = new ToolTip();
        /// <summary>
        /// Plot area recomputed by ComputeChartRectangle on every paint; the axis and bar drawing
        /// both read it.
        /// </summary>
        private Rectangle m_rcChart = new Rectangle();
        private Color m_colorGrid = Color.Gray;

        //* Constructor
        public SectorView()
        {
            InitializeComponent();
            // 30 seconds between refreshes; the timer only starts in OnLoad.
            updateTimer.Interval = 30000;
            // The table must exist before the first ProcessData, because TableRefresh returns
            // early while tbl is null.
            CreateTable();
            // An empty process marks the default mode, so each tick calls the parameterless
            // ProcessData.
            process = "";

            // The pie starts on the weight tab; tabCtrlPieChart_SelectedIndexChanged later moves
            // it between the two pie tabs.
            tabPageWt.Controls.Add(SectorPieChart);
            // Wires the export button and the alpha panel's paint, resize and mouse handlers
            // before the first data load.
            ViewChanges();
            
            // Loads data right away so the table is filled before the first tick.
            if (this.InvokeRequired) 
            {
                this.Invoke(new MethodInvoker(ProcessData));
            }
            else
            {                
                ProcessData();
            }
        }

        //* Constructor
        public SectorView(string p)
        {
            InitializeComponent();
            updateTimer.Interval = 30000;
            // The argument p is not read; this constructor always selects the alternate mode.
            CreateTable();
            // Same key that LoadData and updateTimer_Tick compare against.
            process = ViewProvider.QuoteMenuItem(36180);
            tabPageWt.Controls.Add(SectorPieChart);
            ViewChanges();
            ProcessData(ViewProvider.QuoteMenuItem(36180));
        }

        //* Dispose
        protected override void Dispose(bool disposing)
        {
            // Releases the container, and with it the timer, only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //* Initialize Component
        private void InitializeComponent()
        {
            components = new Container();
            tblLaypnlMain = new CTableLayoutPanel();
            pnlChart = new CPanel();
            pnlView = new CPanel();
            tabCtrlPieChart = new TabControl();
            tabPageWt = new TabPage();
            tabPageWtRet = new TabPage();
            tabPageAlpha = new TabPage();
            pnlBar = new CPanel();
            pnltbl = new CPanel();
            updateTimer = new System.Windows.Forms.Timer(components);
            SectorPieChart = new PieChartControl();
            tblLaypnlMain.SuspendLayout();
            pnlChart.SuspendLayout();
            tabCtrlPieChart.SuspendLayout();
            tabPageAlpha.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblLaypnlMain
            // 
            tblLaypnlMain.ColumnCount = 1;
            tblLaypnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblLaypnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tblLaypnlMain.Controls.Add(pnlChart, 0, 1);
            tblLaypnlMain.Controls.Add(pnltbl, 0, 0);
            tblLaypnlMain.Dock = DockStyle.Fill;
            tblLaypnlMain.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tblLaypnlMain.Location = new Point(0, 0);
            tblLaypnlMain.Margin = new System.Windows.Forms.Padding(0);
            tblLaypnlMain.Name = ViewProvider.QuoteMenuItem(47533);
            tblLaypnlMain.RowCount = 2;
            tblLaypnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            tblLaypnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
            tblLaypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblLaypnlMain.Size = new Size(413, 392);
            tblLaypnlMain.TabIndex = 0;
            // 
            // pnlChart
            // 
            pnlChart.Controls.Add(pnlView);
            pnlChart.Controls.Add(tabCtrlPieChart);
            pnlChart.Dock = DockStyle.Fill;
            pnlChart.Location = new Point(0, 176);
            pnlChart.Margin = new System.Windows.Forms.Padding(0);
            pnlChart.Name = ViewProvider.QuoteMenuItem(48940);
            pnlChart.Size = new Size(413, 216);
            pnlChart.TabIndex = 5;
            // 
            // pnlView
            // 
            pnlView.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pnlView.Location = new Point(390, 0);
            pnlView.Margin = new System.Windows.Forms.Padding(0);
            pnlView.Name = ViewProvider.QuoteMenuItem(3032);
            pnlView.Size = new Size(24, 20);
            pnlView.TabIndex = 4;
            // 
            // tabCtrlPieChart
            // 
            tabCtrlPieChart.Controls.Add(tabPageWt);
            tabCtrlPieChart.Controls.Add(tabPageWtRet);
            tabCtrlPieChart.Controls.Add(tabPageAlpha);
            tabCtrlPieChart.Dock = DockStyle.Fill;
            tabCtrlPieChart.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tabCtrlPieChart.Location = new Point(0, 0);
            tabCtrlPieChart.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tabCtrlPieChart.Name = ViewProvider.QuoteMenuItem(48957);
            tabCtrlPieChart.Padding = new Point(6, 4);
            tabCtrlPieChart.SelectedIndex = 0;
            tabCtrlPieChart.Size = new Size(413, 216);
            tabCtrlPieChart.TabIndex = 3;
            tabCtrlPieChart.SelectedIndexChanged += new EventHandler(tabCtrlPieChart_SelectedIndexChanged);
            // 
            // tabPageWt
            // 
            tabPageWt.Location = new Point(4, 25);
            tabPageWt.Margin = new System.Windows.Forms.Padding(0);
            tabPageWt.Name = ViewProvider.QuoteMenuItem(48988);
            tabPageWt.Size = new Size(405, 187);
            tabPageWt.TabIndex = 0;
            tabPageWt.Text = ViewProvider.QuoteMenuItem(1922);
            tabPageWt.UseVisualStyleBackColor = true;
            // 
            // tabPageWtRet
            // 
            tabPageWtRet.Location = new Point(4, 25);
            tabPageWtRet.Margin = new System.Windows.Forms.Padding(0);
            tabPageWtRet.Name = ViewProvider.QuoteMenuItem(49007);
            tabPageWtRet.Size = new Size(405, 187);
            tabPageWtRet.TabIndex = 1;
            tabPageWtRet.Text = ViewProvider.QuoteMenuItem(49032);
            tabPageWtRet.UseVisualStyleBackColor = true;
            // 
            // tabPageAlpha
            // 
            tabPageAlpha.Controls.Add(pnlBar);
            tabPageAlpha.Location = new Point(4, 25);
            tabPageAlpha.Margin = new System.Windows.Forms.Padding(5);
            tabPageAlpha.Name = ViewProvider.QuoteMenuItem(49071);
            tabPageAlpha.Size = new Size(405, 187);
            tabPageAlpha.TabIndex = 2;
            tabPageAlpha.Text = ViewProvider.QuoteMenuItem(47847);
            tabPageAlpha.UseVisualStyleBackColor = true;
            // 
            // pnlBar
            // 
            pnlBar.Dock = DockStyle.Fill;
            pnlBar.Location = new Point(0, 0);
            pnlBar.Margin = new System.Windows.Forms.Padding(0);
            pnlBar.Name = ViewProvider.QuoteMenuItem(49096);
            pnlBar.Size = new Size(405, 187);
            pnlBar.TabIndex = 0;
            // 
            // pnltbl
            // 
            pnltbl.BorderStyle = BorderStyle.FixedSingle;
            pnltbl.Dock = DockStyle.Fill;
            pnltbl.Location = new Point(0, 0);
            pnltbl.Margin = new System.Windows.Forms.Padding(0);
            pnltbl.Name = ViewProvider.QuoteMenuItem(49109);
            pnltbl.Size = new Size(413, 176);
            pnltbl.TabIndex = 2;
            // 
            // updateTimer
            // 
            updateTimer.Tick += new EventHandler(updateTimer_Tick);
            // 
            // SectorPieChart
            // 
            SectorPieChart.Dock = DockStyle.Fill;
            SectorPieChart.Location = new Point(0, 0);
            SectorPieChart.Name = ViewProvider.QuoteMenuItem(49122);
            SectorPieChart.Size = new Size(411, 201);
            SectorPieChart.TabIndex = 0;
            SectorPieChart.ToolTips = null;
            // 
            // SectorView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(tblLaypnlMain);
            this.Name = ViewProvider.QuoteMenuItem(49151);
            this.Size = new Size(413, 392);
            tblLaypnlMain.ResumeLayout(false);
            pnlChart.ResumeLayout(false);
            tabCtrlPieChart.ResumeLayout(false);
            tabPageAlpha.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        //* Create Table
        void CreateTable()
        {
            tm = TableManagers.Get();
            tbl = new Table(tm, col);
            // Cells are produced through this event, so refreshing the table only needs a new
            // RowCount and an invalidate.
            tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
            // The grid fills the top panel, which holds 45% of the height.
            pnltbl.Controls.Add(tbl.Grid);            
        }

        //* View Changes
        private void ViewChanges()
        {
            ToolStripButton imagebutton;
            ToolStrip imgToolStrip = new ToolStrip();
            // The same 2480 key names the image, the tooltip text and the feature check in
            // OnImageClick.
            imagebutton = new ToolStripButton(Images.Images.Get(ViewProvider.QuoteMenuItem(2480)));
            imagebutton.ToolTipText = Strings.Strings.Get(ViewProvider.QuoteMenuItem(2480));
            imagebutton.Click += new EventHandler(OnImageClick);
            imagebutton.Margin = new System.Windows.Forms.Padding(0);
            int b = imgToolStrip.Items.Add(imagebutton);
            imgToolStrip.BackColor = Color.Transparent;
            imgToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            imgToolStrip.Cursor = Cursors.Hand;
            // pnlView is a 24x20 strip anchored at the top right, over the tab headers.
            pnlView.Controls.Add(imgToolStrip);

            pnlAlphaChart.Dock = DockStyle.Fill;
            // Paint draws the bars, Resize forces a repaint so the bars rescale, and MouseMove
            // shows value tooltips.
            pnlAlphaChart.Paint += new PaintEventHandler(pnlAlphaChart_Paint);
            pnlAlphaChart.Resize += new EventHandler(pnlAlphaChart_Resize);
            pnlAlphaChart.MouseMove += new MouseEventHandler(pnlAlphaChart_MouseMove);
            pnlBar.Controls.Add(pnlAlphaChart);
            
            tabPageAlpha.Controls.Add(pnlBar);
        }

        //* Pnlno Chart Paint
        private void pnlAlphaChart_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics graphics = e.Graphics;
                // The plot area is recomputed on every paint because the control may have been
                // resized.
                graphics.Clear(BackColor);
                ComputeChartRectangle(graphics);

                // eqdebtlist is filled by CompareLimits; before the first default-mode load it is
                // empty and only the background is drawn.
                if (eqdebtlist.Count < 3)
                    return;

                DrawXYAxis(graphics);
                DrawChart(graphics);
            }
            catch (Exception Ex)
            {
                // Exceptions are logged so they do not leave the paint handler.
                AppLogs.Logs.Write(Ex, ViewProvider.QuoteMenuItem(49172));
            }
        }

        //* Draw XY Axis
        private void DrawXYAxis(Graphics graphics)
        {
            try
            {
                Pen gridPen = new Pen(m_colorGrid);
                gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                Pen pen = new Pen(System.Drawing.Color.Black);
                Brush brush = new SolidBrush(Color.Black);
                // Horizontal zero line at a quarter of the bottom; DrawChart grows positive bars
                // up from it and negative bars down.
                graphics.DrawLine(pen, m_rcChart.Left, m_rcChart.Bottom / 4, m_rcChart.Right, m_rcChart.Bottom / 4);
                graphics.DrawLine(pen, m_rcChart.Left, m_rcChart.Top, m_rcChart.Left, m_rcChart.Bottom);

                int x = m_rcChart.Left;
                int width = m_rcChart.Width;

                float xpos = x;
                // Category labels sit at half the bottom, below the zero line.
                float ypos = m_rcChart.Bottom / 2;
                string s = ViewProvider.QuoteMenuItem(49209);
                // Assigns the control's own Font, which is the same font ComputeChartRectangle
                // measures with and DrawChart labels with.
                Font = new Font(ViewProvider.QuoteMenuItem(729), 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                graphics.DrawString(s, Font, brush, xpos + 20, ypos - 4);

                // Label slots sit at 0, 1/5, 2/5 and 3/5 of the width. Bars use the 0, 1/5 and 3/5
                // slots; the 2/5 slot draws an empty string.
                xpos = m_rcChart.Left + m_rcChart.Width / 5;
                string u = ViewProvider.QuoteMenuItem(49214);
                Font = new Font(ViewProvider.QuoteMenuItem(729), 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                graphics.DrawString(u, Font, brush, xpos + 20, ypos - 4);

                xpos = m_rcChart.Left + 2 * m_rcChart.Width / 5;
                string t = "";
                Font = new Font(ViewProvider.QuoteMenuItem(729), 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                graphics.DrawString(t, Font, brush, xpos + 3, ypos);

                xpos = m_rcChart.Left + 3 * m_rcChart.Width / 5;
                string v = ViewProvider.QuoteMenuItem(47847);
                Font = new Font(ViewProvider.QuoteMenuItem(729), 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                graphics.DrawString(v, Font, brush, xpos + 20, ypos - 4);

                // Eleven y labels from maxbot to maxtop in fifths. With maxtop 12: i=0 gives -12,
                // i=4 gives -2.4, i=5 gives 0 (rounded), i=6 gives 2.4 and i=10 gives 12.
                for (int i = 0; i < 11; i++)
                {
                    float xposd = m_rcChart.Left;
                    // Steps use integer arithmetic; the y position is then halved when drawn, so
                    // labels span the upper half. With Top near zero, i=5 lands at about Bottom/4,
                    // the zero line.
                    float yposd = (m_rcChart.Bottom - 2) - i * ((m_rcChart.Height - 2)) / 10;
                    string strTemp = "";
                    if (i == 5)
                        strTemp = Math.Round(-maxtop + i * maxtop / 5).ToString();
                    else if (i > 5)
                        strTemp = (-maxtop + i * maxtop / 5).ToString(ViewProvider.QuoteMenuItem(2256));
                    else
                        strTemp = (maxbot - i * maxbot / 5).ToString(ViewProvider.QuoteMenuItem(2256));
                    // The label is right-aligned against the vertical axis by subtracting its
                    // measured width.
                    SizeF textSize = graphics.MeasureString(strTemp, Font);
                    graphics.DrawString(strTemp, Font, brush, xposd - textSize.Width, yposd / 2 - textSize.Height / 3);
                }
            }
            catch { }
        }

        //* Compute Chart Rectangle
        private void ComputeChartRectangle(Graphics graphics)
        {
            // Based on the whole control's client area, not the panel's.
            m_rcChart = this.ClientRectangle;
            // Inflate(5, -5) widens the area by 5 px on the left and right and trims 5 px from the
            // top and bottom.
            m_rcChart.Inflate(5, -5);
            graphics.FillRectangle(Brushes.White, this.ClientRectangle);
            int maxwidth = 0;
            //find byte width of str
            SizeF sizef = new SizeF(0f, 0f);
            // The widest of the three formatted values decides how much is cut from the right, so
            // value labels fit.
            sizef = graphics.MeasureString(pfret.ToString(ViewProvider.QuoteMenuItem(2256)), Font);
            int width1 = (int)sizef.Width;
            if (maxwidth < width1)
                maxwidth = width1;
            // width of str
            sizef = graphics.MeasureString(bmret.ToString(ViewProvider.QuoteMenuItem(2256)), Font);
            int width2 = (int)sizef.Width;
            // width of str
            if (maxwidth < width2)
                maxwidth = width2;

            sizef = graphics.MeasureString(alpha.ToString(ViewProvider.QuoteMenuItem(2256)), Font);
            int width3 = (int)sizef.Width;
            if (maxwidth < width3)
                maxwidth = width3;

            // 35 px on the left is reserved for y labels; the height loses one text line, measured
            // from the last string.
            m_rcChart.X += 35;
            m_rcChart.Width -= maxwidth;
            m_rcChart.Height -= (int)sizef.Height;
        }

        //* Draw Chart
        private void DrawChart(Graphics graphics)
        {
            try
            {
                Brush brushYesPos = new SolidBrush(Color.Green);
                Brush brushYesNeg = new SolidBrush(Color.Red);
                Brush brushnorm = new SolidBrush(Color.Blue);
                Brush brushPrice = new SolidBrush(Color.Black);

                // Length 3, one rectangle per bar in the order portfolio, benchmark, alpha; this
                // index matches the tooltip branches in pnlAlphaChart_MouseMove.
                allrct = new Rectangle[eqdebtlist.Count];

                // Same zero line as in DrawXYAxis.
                int norm = m_rcChart.Bottom / 4;
                int rctindex = 0;

                int xposl = m_rcChart.Left + 20;
                int myh = 0;

                // A value equal to maxtop fills a quarter of the plot height; negatives divide by
                // -maxbot, which equals maxtop. Example: Height 160, maxtop 12, pfret 6 gives
                // 6*40/12 = 20 px above the line; pfret -6 gives -20, drawn 20 px below.
                if (pfret > 0)
                    myh = (int)((pfret * m_rcChart.Height / 4) / maxtop);
                else
                    myh = (int)((pfret * m_rcChart.Height / 4) / -maxbot);

                // Positive bars grow upward with the label 15 px above the top. Zero or negative
                // values take the else branch and grow downward; a zero value gives an empty
                // rectangle.
                if (myh > 0)
                {

                    graphics.FillRectangle(brushnorm, xposl, norm - myh, m_rcChart.Width / 8, myh);
                    graphics.DrawString(pfret.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649), Font, brushPrice, new Point(xposl, norm - myh - 15));

                    Rectangle rct = new Rectangle(xposl, norm - myh, m_rcChart.Width / 8, myh);
                    allrct[rctindex] = rct;
                    rctindex++;
                }
                else
                {
                    // Negating myh gives a positive height for the downward bar.
                    graphics.FillRectangle(brushnorm, xposl, norm, m_rcChart.Width / 8, -myh);
                    graphics.DrawString(pfret.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649), Font, brushPrice, new Point(xposl, norm - myh));

                    Rectangle rct = new Rectangle(xposl, norm, m_rcChart.Width / 8, -myh);
                    allrct[rctindex] = rct;
                    rctindex++;
                }

                int xposm = m_rcChart.Left;
                // The benchmark bar starts 20 px into the second fifth.
                xposm += m_rcChart.Width / 5 + 20;

                int mytm = 0;

                if (bmret > 0)
                    mytm = (int)((bmret * m_rcChart.Height / 4) / maxtop);
                else
                    mytm = (int)((bmret * m_rcChart.Height / 4) / -maxbot);

                if (mytm > 0)
                {
                    graphics.FillRectangle(brushnorm, xposm, norm - mytm, m_rcChart.Width / 8, mytm);
                    graphics.DrawString(bmret.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649), Font, brushPrice, new Point(xposm, norm - mytm - 15));

                    Rectangle rct = new Rectangle(xposm, norm - mytm, m_rcChart.Width / 8, mytm);
                    allrct[rctindex] = rct;
                    rctindex++;
                }
                else
                {
                    graphics.FillRectangle(brushnorm, xposm, norm, m_rcChart.Width / 8, -mytm);
                    graphics.DrawString(bmret.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649), Font, brushPrice, new Point(xposm, norm - mytm));

                    Rectangle rct = new Rectangle(xposm, norm, m_rcChart.Width / 8, -mytm);
                    allrct[rctindex] = rct;
                    rctindex++;
                }

                int xposr = m_rcChart.Left;
                // The alpha bar starts 20 px into the fourth fifth.
                xposr += (3 * m_rcChart.Width) / 5 + 20;

                int myt = 0;

                if (alpha > 0)
                    myt = (int)((alpha * m_rcChart.Height / 4) / maxtop);
                else
                    myt = (int)((alpha * m_rcChart.Height / 4) / -maxbot);

                // Alpha is green when positive and red otherwise, and its label has no 1649
                // suffix, unlike the other two bars.
                if (myt > 0)
                {
                    graphics.FillRectangle(brushYesPos, xposr, norm - myt, m_rcChart.Width / 8, myt);
                    graphics.DrawString(alpha.ToString(ViewProvider.QuoteMenuItem(2256)), Font, brushPrice, new Point(xposr, norm - myt - 15));

                    Rectangle rct = new Rectangle(xposr, norm - myt, m_rcChart.Width / 8, myt);
                    allrct[rctindex] = rct;
                    rctindex++;
                }
                else
                {
                    graphics.FillRectangle(brushYesNeg, xposr, norm, m_rcChart.Width / 8, -myt);
                    graphics.DrawString(alpha.ToString(ViewProvider.QuoteMenuItem(2256)), Font, brushPrice, new Point(xposr, norm - myt));

                    Rectangle rct = new Rectangle(xposr, norm, m_rcChart.Width / 8, -myt);
                    allrct[rctindex] = rct;
                    rctindex++;
                }
            }
            catch { }
        }

        //* Invalidate Panel(Alpha Chart) On Resizing Panel
        private void pnlAlphaChart_Resize(object sender, EventArgs e)
        {
            pnlAlphaChart.Invalidate();
        }

        //* On Drawing ToolTips
        private void pnlAlphaChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_ctrlToolTip != null)
            {
                string strToolTipText = "";
                // Skips moves that share X or Y with the point where the tooltip was last set, so
                // the tooltip is not reset on every pixel.
                if ((e.X == xaxis) || (e.Y == yaxis))
                    return;

                Point pos = new Point(e.X, e.Y);

                // Hides the tooltip first, so moving off all bars leaves no tooltip showing.
                m_ctrlToolTip.Hide(pnlAlphaChart);
                if (allrct == null || allrct.Length <= 0)
                    return;

                for (int i = 0; i < allrct.Length; ++i)
                {
                    // The first rectangle containing the point chooses the text: 0 is portfolio, 1
                    // benchmark, 2 alpha.
                    if (allrct[i].Contains(pos))
                    {
                        xaxis = e.X;
                        yaxis = e.Y;
                        if (i == 0)
                            strToolTipText = ViewProvider.QuoteMenuItem(49233) + pfret.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
                        else if (i == 1)
                            strToolTipText = ViewProvider.QuoteMenuItem(49256) + bmret.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
                        else if (i == 2)
                            strToolTipText = ViewProvider.QuoteMenuItem(49293) + alpha.ToString(ViewProvider.QuoteMenuItem(2256));

                        m_ctrlToolTip.SetToolTip(pnlAlphaChart, strToolTipText);
                        return;
                    }
                    else
                        m_ctrlToolTip.Hide(pnlAlphaChart);
                }
            }
        }

        //* Save CSV File On Click
        private void OnImageClick(object sender, EventArgs e)
        {
            // Nothing happens unless the 2480 feature is accepted.
            if (!FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2480)))
                return;

            string FullName = "";
            SaveFileDialog sdlg = new SaveFileDialog();
            sdlg.AddExtension = true;
            sdlg.Filter = ViewProvider.QuoteMenuItem(2503);
            if (sdlg.ShowDialog() != DialogResult.OK)
                return;

            FullName = sdlg.FileName;
            // A blank or whitespace name writes nothing.
            if (FullName.Trim() == "")
                return;

            string contents = "";
            string header = "";
            int k;
            // The header lists only visible columns, each followed by the 2625 separator.
            for (k = 0; k < col.Length; ++k)
            {
                if (col[k].Visible)
                    header += Strings.Strings.Get(col[k].ID) + ViewProvider.QuoteMenuItem(2625);
            }

            // Rows follow TempList order. Each writes Sector, Wt and WtRet, each followed by 2625,
            // and ends with 1740.
            for (int k1 = 0; k1 < DataList.Count; k1++)
            {
                if (DataList != null && k1 < TempList.Count && TempList != null)
                {
                    if (TempList.Count > 0 && DataList.Count > 0)
                    {
                        contents += DataList[TempList[k1]].Sector + ViewProvider.QuoteMenuItem(2625) + DataList[TempList[k1]].Wt.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + DataList[TempList[k1]].WtRet.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1740);  
                    }
                }
            }

            string strData = header + ViewProvider.QuoteMenuItem(1740) + contents;

            try
            {
                // FileMode.Create replaces an existing file; disposing the writer also closes the
                // stream; Encoding.Unicode writes UTF-16.
                FileStream fs = new FileStream(FullName, FileMode.Create, FileAccess.ReadWrite);
                StreamWriter write = new StreamWriter(fs, System.Text.Encoding.Unicode);
                using (write)
                {
                    write.Write(strData);
                }
            }
            catch (Exception Ex)
            {
                // Failures are only logged.
                AppLogs.Logs.Write(Ex, ViewProvider.QuoteMenuItem(2703));
            }
        }

        //* Updation Of Tickers(MoneyMomentum Or GrowthValue)
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            // Each tick reloads the source data and rebuilds every row from scratch, using the
            // overload chosen by process.
            if (process == "") // MM
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(ProcessData));
                }
                else
                {
                    ProcessData();
                }
            }
            if (process == ViewProvider.QuoteMenuItem(36180))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(ProcessData));
                }
                else
                {
                    ProcessData(ViewProvider.QuoteMenuItem(36180));
                }
            }
        }

        //* Table Painting
        private void tbl_PaintCell(PaintCellArgs e)
        {
            // Guards rows past TempList, for example a repaint that arrives before the row data is
            // rebuilt.
            if (e.Row < 0 || DataList == null || DataList.Count <= 0 || e.Row >= TempList.Count || TempList == null || TempList.Count <= 0)
                return;

            string str = "";
            // The column is identified by its menu-string ID from col.
            if (e.ID == ViewProvider.QuoteMenuItem(1812))
            {
                str = DataList[TempList[e.Row]].Sector;
                int colorindex = -1;
                // Colours repeat every 20 rows: row 23 uses index 3.
                if (e.Row >= clr.Length)
                    colorindex = e.Row % clr.Length;
                else
                    colorindex = e.Row;
                e.FillColor = clr[colorindex];
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(1922))
                str = DataList[TempList[e.Row]].Wt.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
            else if (e.ID == ViewProvider.QuoteMenuItem(2198))
            {
                float weightret = DataList[TempList[e.Row]].WtRet;
                str = weightret.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
                // A zero return keeps the default text colour.
                if (weightret > 0)
                    e.TextColor = TableDefaults.ChangeUpColor;
                else if (weightret < 0)
                    e.TextColor = TableDefaults.ChangeDownColor;
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(49032))
            {
                // Shows the sector's share of portfolio return.
                float weightret = DataList[TempList[e.Row]].WtRetPer;
                str = weightret.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
                if (weightret > 0)
                    e.TextColor = TableDefaults.ChangeUpColor;
                else if (weightret < 0)
                    e.TextColor = TableDefaults.ChangeDownColor;
            }
            // An unknown column shows an empty string.
            e.CellValue = str;
        }

        //* On Load Event
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Ticks start only once the control has loaded.
            updateTimer.Enabled = true;
        }

        //* Loading, Sorting, Storing MoneyMomentum Details To Tickers
        private void ProcessData()
        {
            // In the default mode the return-share tab is removed, leaving the weight and alpha
            // tabs.
            tabCtrlPieChart.Controls.Remove(tabPageWtRet);
            // Refreshes mmdA, brokerage, the three returns and the chart limits before the rows
            // are rebuilt.
            LoadData("");

            // Every call rebuilds all rows from scratch.
            DataList.Clear();
            TempList.Clear();

            if (mmdA != null)
            {
                foreach (MoneyMomentumData mdata in mmdA)
                {
                    int t = mdata.Token;
                    // Records with a negative token are skipped.
                    if (t >= 0)
                    {
                        // Records in sector 1770 are dropped.
                        if (mdata.Sector == ViewProvider.QuoteMenuItem(1770))
                            continue;

                        // The first record of sector 2296 stores its Price as WtRet and 0 as
                        // WtRetPer, without a quote lookup. Later records of that sector fall
                        // through to the normal calculation and add to it.
                        if (mdata.Sector == ViewProvider.QuoteMenuItem(2296))
                        {
                            if (!DataList.ContainsKey(mdata.Sector))
                            {
                                SectorViewData newData = new SectorViewData(mdata.Sector, mdata.Weightage, mdata.Price, 0);
                                DataList.Add(mdata.Sector, newData);
                                TempList.Add(mdata.Sector);
                                continue;
                            }
                        }

                        float p;
                        // Live value read through Symbol.Value with key 1785. If parsing fails, p
                        // is 0 and rateval comes out at -100.
                        bool f = float.TryParse(Symbol.Value(t, ViewProvider.QuoteMenuItem(1785)), out p);
                        float bro = mdata.Price / 100 * brokerage;
                        // Example: price 100 and brokerage 0.5 give bro 0.5 and cost 100.5. A
                        // quote of 110.55 gives rateval 10, and weight 20 then gives weightret 2.
                        float rateval = (p - (mdata.Price + bro)) / (mdata.Price + bro) * 100;
                        float weightret = (rateval * mdata.Weightage / 100);
                        if (!DataList.ContainsKey(mdata.Sector))
                        {
                            // Sector share of portfolio return in percent: weightret 2 with pfret
                            // 8 gives 25. A zero pfret gives infinity or NaN in float division,
                            // not an exception.
                            float wtrtper = weightret / pfret * 100;
                            SectorViewData newData = new SectorViewData(mdata.Sector, mdata.Weightage, weightret, wtrtper);
                            DataList.Add(mdata.Sector, newData);
                            TempList.Add(mdata.Sector);
                        }
                        else
                        {
                            // An existing sector adds weight and weighted return, then its share
                            // is recomputed from the running total.
                            SectorViewData currentData = DataList[mdata.Sector];
                            currentData.Wt += mdata.Weightage;
                            currentData.WtRet += weightret;
                            currentData.WtRetPer = currentData.WtRet / pfret * 100;
                        }
                    }
                }
            }

            if (mmdE != null)
            {
                foreach (MoneyMomentumData mdata in mmdE)
                {
                    // Return is measured from cost to ExitRate; the weight is not added.
                    float p = mdata.Price;
                    float bro = p / 100 * brokerage;
                    float rateval = (mdata.ExitRate - (p + bro)) / (p + bro) * 100;
                    float weightret = (rateval * mdata.Weightage / 100);
                    if (!DataList.ContainsKey(mdata.Sector))
                    {
                        float wtrtper = weightret / pfret * 100;
                        SectorViewData newData = new SectorViewData(mdata.Sector, 0, weightret, wtrtper);
                        DataList.Add(mdata.Sector, newData);
                        TempList.Add(mdata.Sector);
                    }
                    else
                    {
                        SectorViewData currentData = DataList[mdata.Sector];
                        currentData.WtRet += weightret;
                        currentData.WtRetPer = currentData.WtRet / pfret * 100;
                    }
                }
            }

            // The refresh is marshalled to the UI thread when needed.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() =>
                {
                    TableRefresh();
                }));
            }
            else
            {
                TableRefresh();
            }
        }

        //* Loading, Sorting, Storing GrowthValue Details To Tickers
        private void ProcessData(string p)
        {
            // Both the return-share and alpha tabs are removed, leaving only the weight tab.
            tabCtrlPieChart.Controls.Remove(tabPageWtRet);
            tabCtrlPieChart.Controls.Remove(tabPageAlpha);
            // Loads gvdata and brokerage only; pfret, bmret and alpha are not reloaded here.
            LoadData(ViewProvider.QuoteMenuItem(36180));

            DataList.Clear();
            TempList.Clear();

            if (gvdata != null) // GVAL
            {
                foreach (Growthval mdata in gvdata)
                {
                    int t = mdata.Token;
                    float ltp;
                    // Same return formula as the default mode, without the token filter or the
                    // sector exceptions.
                    bool f = float.TryParse(Symbol.Value(t, ViewProvider.QuoteMenuItem(1785)), out ltp);
                    float bro = mdata.Price / 100 * brokerage;
                    float rateval = (ltp - (mdata.Price + bro)) / (mdata.Price + bro) * 100;
                    float weightret = (rateval * mdata.Weightage / 100);
                    if (!DataList.ContainsKey(mdata.Sector))
                    {
                        float wtrtper = weightret / pfret * 100;
                        SectorViewData newData = new SectorViewData(mdata.Sector, mdata.Weightage, weightret, wtrtper);
                        DataList.Add(mdata.Sector, newData);
                        TempList.Add(mdata.Sector);
                    }
                    else
                    {
                        SectorViewData currentData = DataList[mdata.Sector];
                        currentData.Wt += mdata.Weightage;
                        currentData.WtRet += weightret;
                        currentData.WtRetPer = currentData.WtRet / pfret * 100;
                    }
                }
            }

            if (mmdE != null) // MM
            {
                foreach (MoneyMomentumData mdata in mmdE)
                {
                    float pricebro = mdata.Price / 100 * brokerage;
                    float rateval = (mdata.ExitRate - (mdata.Price + pricebro)) / (mdata.Price + pricebro) * 100;
                    float weightret = (rateval * mdata.Weightage / 100);
                    if (!DataList.ContainsKey(mdata.Sector))
                    {
                        float wtrtpercent = weightret / pfret * 100;
                        SectorViewData newData = new SectorViewData(mdata.Sector, 0, weightret, wtrtpercent);
                        DataList.Add(mdata.Sector, newData);
                        TempList.Add(mdata.Sector);
                    }
                    else
                    {
                        SectorViewData currentData = DataList[mdata.Sector];
                        currentData.WtRet += weightret;
                        currentData.WtRetPer = currentData.WtRet / pfret * 100;
                    }
                }
            }

            // When pfret is nonzero, every WtRetPer is overwritten with WtRet / pfret, a plain
            // ratio without the ×100 used in the loops above.
            if (DataList != null && pfret != 0)
            {
                foreach (SectorViewData ddata in DataList.Values)
                {
                    ddata.WtRetPer = ddata.WtRet / pfret;
                }
            }

            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() =>
                {
                    TableRefresh();
                }));
            }
            else
            {
                TableRefresh();
            }
        }

        //* Loading Data From MoneyMomentum/GrowthValue
        private void LoadData(string p)
        {
            // An empty string loads default-mode data, the 36180 key loads alternate data, and any
            // other string loads nothing.
            if (p == "")
            {
                mmdA = MoneyMomentum.GetEntryData();
                brokerage = MoneyMomentum.GetBrokerage();
                pfret = MoneyMomentum.GetPortfolioRet();
                bmret = MoneyMomentum.GetBenchMarkRet();
                alpha = MoneyMomentum.GetAlpha();
                CompareLimits();
            }

            if (p == ViewProvider.QuoteMenuItem(36180))
            {
                gvdata = GrowthValue.GetEntryData();
                brokerage = GrowthValue.GetBrokerage();
                // Recomputes limits from the current returns, which this branch does not change.
                CompareLimits();
            }
        }

        //* Refreshes The Table
        private void TableRefresh()
        {
            if ((DataList == null) || (tbl == null))
                return;

            // Row count comes from DataList; the cells repaint through tbl_PaintCell.
            tbl.RowCount = DataList.Count;
            tbl.InvalidateTable();

            // With the alpha tab selected, only the bar panel is redrawn and the pie is left as it
            // was.
            if (tabCtrlPieChart.SelectedTab == tabPageAlpha)
            {
                pnlAlphaChart.Invalidate();
                return;
            }
            UpdateSectorPieChart();
        }

        //* Updating The Sector Pie Chart
        private void UpdateSectorPieChart()
        {
            // Every array has length DataList.Count and is parallel by row index; all must be set
            // before Invalidate.
            SetValues();
            SetPieDisplacements();
            SetColors();
            SetTexts();
            SetToolTips();

            SectorPieChart.LeftMargin = 10;
            SectorPieChart.RightMargin = 10;
            SectorPieChart.TopMargin = 10;
            SectorPieChart.BottomMargin = 10;

            SectorPieChart.FitChart = true;
            // Relative height 0 draws a flat pie.
            SectorPieChart.SliceRelativeHeight = 0;
            SectorPieChart.InitialAngle = 0;

            SectorPieChart.EdgeLineWidth = 0.15f;
            SectorPieChart.Font = new Font(ViewProvider.QuoteMenuItem(729), 8, FontStyle.Bold);
            SectorPieChart.EdgeColorType = EdgeColorType.DarkerDarkerThanSurface;
            SectorPieChart.ShadowStyle = ShadowStyle.NoShadow;
            SectorPieChart.Invalidate();
        }

        //* Set Tool Tips
        private void SetToolTips()
        {
            string[] tips = new string[DataList.Count];
            int m;
            for (m = 0; m < DataList.Count; m++)
            {
                // Tooltip is sector, 9185 separator, then the value with the 1649 suffix; index 1
                // shows the share, any other index the weight.
                if (tabsel == 1)
                    tips[m] = DataList[TempList[m]].Sector + ViewProvider.QuoteMenuItem(9185) + DataList[TempList[m]].WtRetPer.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
                else
                    tips[m] = DataList[TempList[m]].Sector + ViewProvider.QuoteMenuItem(9185) + DataList[TempList[m]].Wt.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
            }

            SectorPieChart.ToolTips = tips;
        }

        //* Set Texts
        private void SetTexts()
        {
            string[] txts = new string[DataList.Count];
            int i;
            for (i = 0; i < DataList.Count; i++)
            {
                // Every slice gets the same 2994 label.
                txts[i] = ViewProvider.QuoteMenuItem(2994);
            }

            SectorPieChart.Texts = txts;
        }

        //* Set Colors
        private void SetColors()
        {
            SectorPieChart.Colors = clr;
        }

        //* Set Pie Dispacements
        private void SetPieDisplacements()
        {
            float[] dspl = new float[DataList.Count];
            int j;
            for (j = 0; j < DataList.Count; j++)
            {
                // No slice is pulled out of the pie.
                dspl[j] = 0;
            }

            SectorPieChart.SliceRelativeDisplacements = dspl;
        }

        //* Set Values
        private void SetValues()
        {
            decimal[] values = new decimal[DataList.Count];
            int k;
            for (k = 0; k < DataList.Count; k++)
            {
                decimal decValue = 0;
                // Index 1 charts return share; any other index charts weight.
                if (tabsel == 1)
                    decValue = (decimal)DataList[TempList[k]].WtRetPer;
                else
                    decValue = (decimal)DataList[TempList[k]].Wt;

                // Slices use magnitudes, so a sector at -3 draws the same size as one at +3.
                if (decValue < 0)
                    decValue *= -1;

                values[k] = decValue;
            }

            SectorPieChart.Values = values;
        }

        //* Changes Tab In Pie Chart - Weight To Return, Return To Weight
        private void tabCtrlPieChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored for SetValues and SetToolTips.
            tabsel = tabCtrlPieChart.SelectedIndex;
            if (tabsel == 0)
            {
                // Index 0 moves the chart into the weight tab; index 2 moves it into tabPageWtRet;
                // index 1 leaves the chart where it is and does not rebuild it.
                tabPageWtRet.Controls.Clear();
                tabPageWt.Controls.Add(SectorPieChart);
                UpdateSectorPieChart();
            }
            else if (tabsel == 2)
            {
                tabPageWt.Controls.Clear();
                tabPageWtRet.Controls.Add(SectorPieChart);
                UpdateSectorPieChart();
            }
        }

        //* Compares Upper & Lower Limits In Alpha Chart, Based On Porto, Bench, Alpha Returns
        private void CompareLimits()
        {
            // maxeqdebt becomes the largest of the three returns.
            if (pfret > bmret)
            {
                if (pfret > alpha)
                    maxeqdebt = pfret;
                else
                    maxeqdebt = alpha;
            }
            else if (bmret > alpha)
                maxeqdebt = bmret;
            else
                maxeqdebt = alpha;


            // maxnegeq becomes the smallest of the three.
            if (pfret < bmret)
            {
                if (pfret < alpha)
                    maxnegeq = pfret;
                else
                    maxnegeq = alpha;
            }
            else if (bmret < alpha)
                maxnegeq = bmret;
            else
                maxnegeq = alpha;

            //For Blank Space Top
            maxeqdebt += maxeqdebt * 20 / 100;
            // 20% of a negative value moves it further from zero: -10 becomes -12.
            maxnegeq += maxnegeq * 20 / 100;

            // maxtop ends as the larger magnitude. Example: pf 5, bm 8, alpha -3 gives 9.6 and
            // -3.6, so maxtop is 9.6; pf -10, bm 2, alpha 4 gives 4.8 and -12, so maxtop is 12.
            if (maxeqdebt < 0)
                maxtop = Math.Abs(maxeqdebt);
            else
                maxtop = maxeqdebt;

            if (maxnegeq < 0)
            {
                if (Math.Abs(maxnegeq) > maxtop)
                    maxtop = Math.Abs(maxnegeq);
            }
            else if (maxnegeq > maxtop)
                maxtop = maxnegeq;

            maxbot = maxtop * (-1);

            // Refilled with exactly three values, which lets pnlAlphaChart_Paint draw the bars.
            eqdebtlist.Clear();
            eqdebtlist.Add(pfret);
            eqdebtlist.Add(bmret);
            eqdebtlist.Add(alpha);
        }
    }
}
