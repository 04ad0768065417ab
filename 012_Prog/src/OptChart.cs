using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Core;
using System.Windows;
using Point = System.Drawing.Point;

namespace Prog
{
    public class OptChart : UserControl
    {
        readonly Dictionary<string, Type> OptionStriPri = new Dictionary<string, Type>();
        private List<int> tokens = new List<int>();
        readonly List<int> wi = new List<int>();
        private readonly List<int> spri = new List<int>();
        private readonly List<int> selectspri = new List<int>();
        readonly System.Windows.Forms.ToolTip _tooltip = new System.Windows.Forms.ToolTip();

        Controls.FunctionsUtil fu;

        private DateTime ltdate;
        private DateTime ltddate;
        private readonly int seltab;
        private readonly int ulTok;
        private readonly bool isChgOI;
        private bool isChgOIPC;
        private int strikecnt = 10;
        private Point? _prevPosition;

        public OptChart()
        {
            Init();
        }

        public OptChart(int t, int op, string optname, List<int> st, bool isOiChg, string expdt)
        {
            ulTok = t;
            tokens = st;
            isChgOI = isOiChg;
            Init();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CCheckBox chkOIchg;
        private Core.CPanel panel1;
        private Core.CFlowLayoutPanel flowLayoutPanel1;
        private Core.CLabel lblstrikeno;
        private Core.CRadioButton radiobtnTen;
        private Core.CRadioButton radiobtntwenty;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel(this.components);
            this.panel1 = new Core.CPanel();
            this.flowLayoutPanel1 = new Core.CFlowLayoutPanel(this.components);
            this.chkOIchg = new Core.CCheckBox();
            this.lblstrikeno = new Core.CLabel();
            this.radiobtnTen = new Core.CRadioButton();
            this.radiobtntwenty = new Core.CRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.White;
            this.chart1.BorderlineColor = System.Drawing.Color.Gray;
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 8;
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Arial", 7F);
            chartArea1.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.BackSecondaryColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.Name = "ChartArea1";
            chartArea1.ShadowColor = System.Drawing.Color.Black;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Cursor = System.Windows.Forms.Cursors.Cross;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Font = new System.Drawing.Font("Arial", 7F);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Margin = new System.Windows.Forms.Padding(0);
            this.chart1.Name = "chart1";
            series1.BorderColor = System.Drawing.Color.Transparent;
            series1.ChartArea = "ChartArea1";
            series1.Color = System.Drawing.Color.FromArgb(0, 225, 0);
            series1.CustomProperties = "DrawingStyle=Cylinder, MaxPixelPointWidth=8";
            series1.Legend = "Legend1";
            series1.Name = "Calls";
            series2.BorderColor = System.Drawing.Color.Transparent;
            series2.ChartArea = "ChartArea1";
            series2.Color = System.Drawing.Color.FromArgb(225, 0, 0);
            series2.CustomProperties = "DrawingStyle=Cylinder, MaxPixelPointWidth=8";
            series2.Legend = "Legend1";
            series2.Name = "Puts";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Size = new System.Drawing.Size(403, 300);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(409, 328);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chart1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 300);
            this.panel1.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.chkOIchg);
            this.flowLayoutPanel1.Controls.Add(this.lblstrikeno);
            this.flowLayoutPanel1.Controls.Add(this.radiobtnTen);
            this.flowLayoutPanel1.Controls.Add(this.radiobtntwenty);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(409, 22);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // chkOIchg
            // 
            this.chkOIchg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOIchg.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOIchg.Location = new System.Drawing.Point(0, 0);
            this.chkOIchg.Margin = new System.Windows.Forms.Padding(0);
            this.chkOIchg.Name = "chkOIchg";
            this.chkOIchg.Size = new System.Drawing.Size(71, 18);
            this.chkOIchg.TabIndex = 1;
            this.chkOIchg.Text = "OIChange";
            this.chkOIchg.UseVisualStyleBackColor = true;
            this.chkOIchg.CheckedChanged += new System.EventHandler(chkOIchg_CheckedChanged);
            // 
            // lblstrikeno
            // 
            this.lblstrikeno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblstrikeno.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstrikeno.Location = new System.Drawing.Point(74, 0);
            this.lblstrikeno.Name = "lblstrikeno";
            this.lblstrikeno.Size = new System.Drawing.Size(72, 18);
            this.lblstrikeno.TabIndex = 2;
            this.lblstrikeno.Text = "# Of Strikes";
            this.lblstrikeno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radiobtnTen
            // 
            this.radiobtnTen.AutoSize = true;
            this.radiobtnTen.Checked = true;
            this.radiobtnTen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radiobtnTen.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiobtnTen.Location = new System.Drawing.Point(149, 0);
            this.radiobtnTen.Margin = new System.Windows.Forms.Padding(0);
            this.radiobtnTen.Name = "radiobtnTen";
            this.radiobtnTen.Size = new System.Drawing.Size(37, 18);
            this.radiobtnTen.TabIndex = 3;
            this.radiobtnTen.TabStop = true;
            this.radiobtnTen.Text = "10";
            this.radiobtnTen.UseVisualStyleBackColor = true;
            this.radiobtnTen.CheckedChanged += new System.EventHandler(radiobtnTen_CheckedChanged);
            // 
            // radiobtntwenty
            // 
            this.radiobtntwenty.AutoSize = true;
            this.radiobtntwenty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radiobtntwenty.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiobtntwenty.Location = new System.Drawing.Point(186, 0);
            this.radiobtntwenty.Margin = new System.Windows.Forms.Padding(0);
            this.radiobtntwenty.Name = "radiobtntwenty";
            this.radiobtntwenty.Size = new System.Drawing.Size(37, 18);
            this.radiobtntwenty.TabIndex = 4;
            this.radiobtntwenty.Text = "20";
            this.radiobtntwenty.UseVisualStyleBackColor = true;
            this.radiobtntwenty.CheckedChanged += new System.EventHandler(radiobtntwenty_CheckedChanged);
            // 
            // OptChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OptChart";
            this.Size = new System.Drawing.Size(409, 328);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private void Init()
        {
            InitializeComponent();
            fu = new Controls.FunctionsUtil();
            chart1.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
            chart1.ChartAreas[0].AxisY.LineColor = Color.Black;
            // The constructor flag picks the mode for good. When it is false, the series are
            // renamed Premium and Volume and the Y axis is titled Price.
            if (isChgOI)
            {
                chkOIchg.Checked = true;
                chart1.ChartAreas[0].AxisY.Title = "Open Interest";
            }
            else
            {
                chkOIchg.Checked = false;
                chart1.ChartAreas[0].AxisY.Title = "Price";
                chart1.Series[0].Name = "Premium";
                chart1.Series[1].Name = "Volume";
            }

            chart1.ChartAreas[0].InnerPlotPosition.Height = 90;
            chart1.ChartAreas[0].InnerPlotPosition.Width = 99;

            // This applies the current theme once now. After that it follows theme change events
            // until the handle is destroyed.
            ThemeChanged(null);
            Core.EventManager.Add(Commands.CM_TABLE_THEME_CHANGEDCOMMAND, ThemeChanged);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Loadprocess();

        }

        private void Loadprocess()
        {
            // Without a positive underlying token there is no price to centre the strikes on. In
            // that case no data is loaded and there is no subscription to OI updates.
            if (ulTok <= 0)
            {
                return;
            }
            fu.GetAllDate(ref ltdate, ref ltddate);
            UnderLeyingTokenOptions(true);
            Core.EventManager.Add(Commands.CM_OPTION_UPDATETREEOI, UpdateOi);
        }

        private void UpdateOi(object obj)
        {
            MethodInvoker myMethodInvoker = null;
            // OI update events can arrive off the UI thread. The chart has to be changed on its
            // own thread, so the work is marshalled there with Invoke.
            if (this.InvokeRequired)
            {
                myMethodInvoker = delegate { Optchgprocess(); };
                this.Invoke(myMethodInvoker);
                return;
            }
            Optchgprocess();
        }

        private void ThemeChanged(object obj)
        {
            chart1.BackColor = chart1.ChartAreas[0].BackColor = Core.Table.Themes.Color1;
            chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = Core.Table.TableDefaults.ItemsColor;
            chart1.ChartAreas[0].AxisX.LineColor = chart1.ChartAreas[0].AxisY.LineColor = Core.Table.TableDefaults.ItemsColor;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Core.Table.TableDefaults.ItemsColor;
            chart1.Series[0].LabelBackColor = chart1.Series[1].LabelBackColor = Core.Table.Themes.Color1;
            chart1.Series[0].LabelForeColor = chart1.Series[1].LabelForeColor = Core.Table.TableDefaults.ItemsColor;
            chart1.ChartAreas[0].AxisX.TitleForeColor = chart1.ChartAreas[0].AxisY.TitleForeColor = Core.Table.TableDefaults.ItemsColor;
        }
        #region private methods
        private void UnderLeyingTokenOptions(bool isopfirst)
        {
            if (tokens != null)
            {
                if (tokens.Count > 0)
                {
                    CheckOption();
                }
            }
        }

        private void CheckOption()
        {
            if (tokens == null || tokens.Count == 0)
                return;

            // wi holds a copy of the token list. It is later walked by Optchgprocess to read OI
            // per token.
            wi.Clear();

            int token;
            foreach (int t in tokens)
            {
                token = t;
                wi.Add(token);
            }

            string strip;
            int pri = 0;
            IEnumerator<string> optIT = (from i in wi
                                         let striPri = Symbols.Symbols.StrikePrice(i)
                                         let ity = Symbols.Symbols.OPType(i)
                                         select striPri).GetEnumerator();
            while (optIT.MoveNext())
            {
                strip = optIT.Current;
                bool parsed = strip.ParseInt(out pri);

                // spri only ever grows and keeps its entries unique. Strikes that fail to parse
                // come through as pri 0 and are filtered out later by the > 0 checks.
                if (!spri.Contains(pri))
                    spri.Add(pri);
            }

            // Later steps need spri in ascending order. They index into it with IndexOf and step
            // down to find the strikes below the price.
            spri.Sort();

            Optchgprocess();
        }

        private void Optchgprocess()
        {
            try
            {
                bool is_index = ExData.IndexTokenList.IsIndexAvailable(ulTok);

                double tokPrice;

                if (is_index)
                {
                    var index = ExData.IndexTokenList.GetIndexPosition(ulTok);
                    var ok = Data.Index.Value(index, "LTP").ParseDouble(out tokPrice);
                }
                else if (Symbols.Symbols.AssetClass(ulTok) == "RBIRATE")
                {
                    if (global::Controls.RBIRate.CurSpotPrice.ContainsKey(ulTok))
                    {
                        bool ct = global::Controls.RBIRate.CurSpotPrice[ulTok].ParseDouble(out tokPrice);
                    }
                    else
                    {
                        var ok = Data.Symbol.Value(ulTok, "LTP").ParseDouble(out tokPrice);
                    }
                }
                else
                {
                    var ok1 = Data.Symbol.Value(ulTok, "LTP").ParseDouble(out tokPrice);

                }
                int striCount = 0;
                int selcnt = strikecnt / 2;
                selectspri.Clear();


                // This caps half the strike count so it can't run past the available strikes.
                // Example: 10 strikes wanted and 8 known gives selcnt 8/2-2 = 2. When spri has
                // fewer than 4 entries, selcnt drops to zero or below.
                if (selcnt > (spri.Count / 2))
                    selcnt = spri.Count / 2 - 2;

                foreach (int i in spri.Where(i => i > 0).Where(i => i > tokPrice && striCount < selcnt))
                {
                    selectspri.Add(i);
                    striCount++;
                }
                selectspri.Sort();

                // selectspri comes from the strikes above the price, and from the widened set only
                // after the next step. With one or zero strikes above the price, this line or the
                // next throws. The catch below then logs the error and leaves the chart as it was.
                int spt = selectspri[0];
                int ept = selectspri[1];

                // The gap between the two lowest strikes above the price sets the X-axis label
                // interval. This assumes strikes are evenly spaced. Example: 100 and 150 give an
                // interval of 50.
                int destCols = ept - spt;

                // The walk starts just below the lowest selected strike above the price and takes
                // up to selcnt earlier strikes. Non-positive strikes are passed over, but they
                // still use up a step. When spt sits near the start of spri, the walk stops at the
                // first entry.
                int t = spri.IndexOf(spt);
                int b = t - 1;
                while (b >= t - selcnt && b >= 0)
                {
                    if (spri[b] <= 0)
                    {
                        b--;
                        continue;
                    }                        

                    selectspri.Add(spri[b]);
                    b--;                    
                }
                selectspri.Sort();

                foreach (int tok in wi)
                {
                    string strip = Symbols.Symbols.StrikePrice(tok);
                    string type = Symbols.Symbols.OPType(tok);
                    bool ggp = Data.Symbol.Value(tok, "ChgPc").ParseDouble(out double chg);
                    string opStr = Data.Symbol.Value(tok, "OI");
                    bool gp = Data.Symbol.Value(tok, "OI").ParseDouble(out double opi);
                    // The same OI value is scaled twice. opi is divided by 100000 and feeds the
                    // non-change view. oi is divided by 1000, rounded through Viewformate(1), and
                    // feeds the OI view.
                    opi /= 100000;
                    bool pg = opStr.ParseDouble(out double oi);
                    oi /= 1000;
                    oi = oi.Viewformate(1);


                    if (OptionStriPri.ContainsKey(strip))
                    {
                        if (type == "CE")
                        {
                            // Any type other than "CE" is stored on the put side. Entries in
                            // OptionStriPri are never removed, so strikes from earlier updates
                            // stay in the dictionary.
                            OptionStriPri[strip].CallTok = tok;
                            OptionStriPri[strip].Callpri = oi;
                            OptionStriPri[strip].Calloipri = opi;
                            OptionStriPri[strip].Callchgpc = chg;
                        }
                        else
                        {
                            OptionStriPri[strip].PutTok = tok;
                            OptionStriPri[strip].Putpri = oi;
                            OptionStriPri[strip].Putoipri = opi;
                            OptionStriPri[strip].Putchgpc = chg;
                        }
                    }
                    else
                    {
                        Type ty = new Type();
                        if (type == "CE")
                        {
                            ty.CallTok = tok;
                            ty.Callpri = oi;
                            ty.Calloipri = opi;
                            ty.Callchgpc = chg;
                        }
                        else
                        {
                            ty.PutTok = tok;
                            ty.Putpri = oi;
                            ty.Putoipri = opi;
                            ty.Putchgpc = chg;
                        }
                        OptionStriPri.Add(strip, ty);
                    }
                }


                chart1.ChartAreas[0].AxisX.Interval = destCols;
                UpdateChartSettings();
            }

            catch (Exception ex) { AppLogs.Logs.Write(ex); }
        }

        private void UpdateChartSettings()
        {
            try
            {
                if (isChgOI)
                    chart1.ChartAreas[0].AxisY.Title = isChgOIPC ? "Percentage" : "Open Interest";

                // cnt flips to -1 for the first series and 1 for the second. So Series[0], titled
                // Calls, is filled from the call fields, and Series[1] from the put fields.
                int cnt = 1;
                foreach (Series ser in chart1.Series)
                {
                    // The series names for the legend are set in Init from the constructor flag.
                    // This method only swaps the plotted values and the Y-axis title.
                    cnt = -cnt;
                    ser.ChartType = SeriesChartType.Column;

                    ser.SetCustomProperty("DrawingStyle", "Cylinder");
                    ser.Points.Clear();
                    int token;

                    if (isChgOI)
                    {
                        if (isChgOIPC == false)
                        {
                            foreach (int tok in selectspri)
                            {
                                token = tok;
                                // Strikes are looked up by their int text. This matches the
                                // dictionary key only when StrikePrice returns the same text as
                                // int.ToString(). If it doesn't, a KeyNotFoundException is logged
                                // and the remaining points for that series are skipped.
                                int point = ser.Points.AddXY(tok, (cnt > 0) ? OptionStriPri[token.ToString()].Putpri : OptionStriPri[token.ToString()].Callpri);
                            }
                        }
                        else
                        {
                            foreach (int tok in selectspri)
                            {
                                token = tok;
                                int point = ser.Points.AddXY(tok, (cnt > 0) ? OptionStriPri[token.ToString()].Putchgpc : OptionStriPri[token.ToString()].Callchgpc);
                            }
                        }
                    }
                    else
                    {
                        foreach (int tok in selectspri)
                        {
                            token = tok;
                            int point = ser.Points.AddXY(tok, (cnt > 0) ? OptionStriPri[token.ToString()].Putoipri : OptionStriPri[token.ToString()].Calloipri);
                        }
                    }
                }
            }
            catch (Exception ex) { AppLogs.Logs.Write(ex); }
        }

        #endregion

        #region Events
        private void chart1_MouseMove(object sender,
                                      System.Windows.Forms.MouseEventArgs e)
        {
            var pos = e.Location;
            
            // The tooltips are rebuilt only when the mouse has really moved. This avoids flicker
            // from repeated MouseMove events at the same spot.
            if (_prevPosition.HasValue && pos == _prevPosition.Value)
                return;
            _tooltip.RemoveAll();
            _prevPosition = pos; 
            var results = chart1.HitTest(pos.X, pos.Y, false,
                                            ChartElementType.PlottingArea);
            foreach (var result in results.Where(result => result.ChartElementType == ChartElementType.PlottingArea))
            {
                if (isChgOI)
                {
                    if (isChgOIPC == false)
                    {
                        chart1.Series[0].ToolTip = Commands.CM_TOOLTIP_NAMEVALUE;
                        chart1.Series[1].ToolTip = Commands.CM_TOOLTIP_NAMEVALUE;
                    }
                    else
                    {
                        chart1.Series[0].ToolTip = Commands.CM_TOOLTIP_NAMECHGPC;
                        chart1.Series[1].ToolTip = Commands.CM_TOOLTIP_NAMECHGPC;
                    }
                }
                else
                {
                    chart1.Series[0].ToolTip = Commands.CM_TOOLTIP_NAMENOCHG;
                    chart1.Series[1].ToolTip = Commands.CM_TOOLTIP_NAMENOCHG;
                }
            }
        }


        private void chkOIchg_CheckedChanged(object sender, EventArgs e)
        {
            // When the box is checked, the change view shows percent change instead of the OI
            // value. The existing data is only redrawn, not fetched again.
            isChgOIPC = chkOIchg.Checked;
            UpdateChartSettings();
        }
        #endregion
        private bool MonthProcess(int month, int i)
        {
            int opMonth = Symbols.Symbols.FOMonth(i);

            // When seltab is above 3, any option month from the given month onward matches.
            // Otherwise only the exact month matches.
            if (seltab > 3)
            {
                if (opMonth >= month) return true;
            }
            else if (opMonth == month) return true;

            return false;
        }

        /// <summary>
        /// This unsubscribes both events so the shared event manager stops calling into a destroyed
        /// control.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Core.EventManager.Remove(Commands.CM_OPTION_UPDATETREEOI, UpdateOi);
            Core.EventManager.Remove(Commands.CM_TABLE_THEME_CHANGEDCOMMAND, ThemeChanged);
        }

        private void radiobtntwenty_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The two radio buttons share one group, so this handler runs whenever either changes. A
        /// width of 520 for 10 strikes or 800 for 20 is applied to the parent form, which must
        /// exist.
        /// </summary>
        private void radiobtnTen_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobtnTen.Checked == true)
            {
                radiobtnTen.Checked = true;
                radiobtntwenty.Checked = false;
                strikecnt = 10;
                this.ParentForm.Width = 520;
            }
            else
            {
                radiobtnTen.Checked = false;
                radiobtntwenty.Checked = true;
                strikecnt = 20;
                this.ParentForm.Width = 800;
            }
            Optchgprocess();
        }

        /// <summary>
        /// This holds the call and put data for one strike. "pri" is the scaled OI, "oipri" is OI /
        /// 100000, and "chgpc" is the percent change.
        /// </summary>
        private sealed class Type
        {
            public int CallTok;
            public int PutTok;
            public double Callpri;
            public double Putpri;
            public double Calloipri;
            public double Putoipri;
            public double Callchgpc;
            public double Putchgpc;
        }
    }

}
