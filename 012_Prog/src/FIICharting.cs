/*
 * Reads daily equity and debt figures from a semicolon-separated text file under the shared users
 * path and draws them as a paired bar chart with a tooltip per bar. The constructor loads the file
 * once. Readvalues fills the per-date map, the parallel date list and the scale bounds maxeqdebt
 * and maxnegeq, and also builds the context menu's Fiivalues text. Each paint recomputes the chart
 * rectangle, then draws the axes and the bars. The bars are recorded in allrct so the mouse
 * handler can map a hit back to a date and field, and resizing forces a full repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Core;
using Controls;
using AppLogs;
#region Class FIICharting
namespace Prog
{
    public class FIICharting : UserControl
    {
        #region Private Data members
        /// <summary>
        /// Per-date figures keyed by the row's first field. DrawChart lays out bars in this map's
        /// enumeration order while labels and tooltips index date, so both must list dates in the
        /// same order.
        /// </summary>
        private readonly Dictionary<string, FIIInfo> FIIdata;
        /// <summary>
        /// Dates in the order they were first seen while reading the file from its last row upward.
        /// Only dates with an Eq or Debt row are added, so position n names the n-th FIIdata entry.
        /// </summary>
        private readonly List<string> date;
        /// <summary>
        /// Every nonzero equity or debt value read, used only to find the scale bounds after
        /// sorting.
        /// </summary>
        private readonly List<float> eqdebtlist;

        private Rectangle m_rcChart;
        private readonly Color m_colorGrid = Color.Gray;
        private readonly ToolTip m_ctrlToolTip = new ToolTip();

        /// <summary>
        /// Bar rectangles from the last paint, stored in pairs: index 2n is the n-th date's equity
        /// bar and 2n+1 its debt bar.
        /// </summary>
        private Rectangle[] allrct;
        private readonly SecCmenu cMenuInd = new SecCmenu();

        private readonly string path = LoginManager.AllUsersPath + @"\FII";
        /// <summary>
        /// Top of the positive scale, the largest value plus 10 percent; stays 0 when fewer than
        /// two values were read.
        /// </summary>
        private float maxeqdebt;
        /// <summary>
        /// Bottom of the negative scale, the smallest value plus 10 percent of itself, so a
        /// negative minimum moves further below zero.
        /// </summary>
        private float maxnegeq;
        /// <summary>
        /// Last mouse position that hit a bar; a later move along the same column or row is
        /// ignored.
        /// </summary>
        int xaxis;
        int yaxis;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Constructor / Destructor
        public FIICharting()
        {
            InitializeComponent();
            FIIdata = new Dictionary<string, FIIInfo>();
            eqdebtlist = new List<float>();
            date = new List<string>();
            // Runs once per instance, so later changes to the file are not seen by this control.
            Readvalues();
        }

        private void Readvalues()
        {
            String filepath = path + "\\BSE_Debt_Equity.txt";
            // A missing file leaves all collections empty, and Paint then draws only the
            // background.
            if (!System.IO.File.Exists(filepath)) { return; }
            System.IO.StreamReader reader = System.IO.File.OpenText(filepath);
            try
            {
                byte[] bytes = System.IO.File.ReadAllBytes(filepath);
                string read = Encoding.ASCII.GetString(bytes);
                if (read != "")
                {
                    // One row per CRLF line; blank lines are dropped.
                    string[] largecap = read.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    cMenuInd.Fiivalues = "OPEN;HIGH;LOW;CLOSE;FII INVESTMENT";
                    for (int i = 0; i < largecap.Length; i++)
                    {
                        String[] eq_debt = largecap[i].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                        // The menu text marks the row at index 14 as the start of the sector-wise
                        // part; only rows with exactly six fields add their date and fifth-field
                        // total to it.
                        if (i == 14)
                            cMenuInd.Fiivalues += ";SECTOR-WISE;";
                        if (eq_debt.Length == 6)
                        { cMenuInd.Fiivalues += "\r\n" + eq_debt[0] + ";TOTAL>>>" + eq_debt[4]; }
                    }
                    // Walks rows from last to first, so the date list and map start with the
                    // file's bottom rows. Only rows with at least seven fields carry chart data:
                    // field 0 is the date, field 1 the type, field 4 the value.
                    for (int i = largecap.Length - 1; i >= 0; i--)
                    {
                        String[] eq_debt = largecap[i].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                        if (eq_debt.Length >= 7)
                        {
                            String value = eq_debt[4];
                            float outVal;
                            Single.TryParse(value, out outVal);
                            if (outVal != 0)
                                eqdebtlist.Add(outVal);
                            // An accounting-style negative such as (120.5) is rewritten to -120.5,
                            // and that rewritten text is what gets stored for the date.
                            if (value.Contains("(") == true)
                            {
                                value = value.Replace("(", "");
                                value = value.Replace(")", "");
                                value = "-" + value;
                                Single.TryParse(value, out outVal);
                                if (outVal != 0)
                                    eqdebtlist.Add(outVal);

                            }
                            // A date's first row creates its entry and a later row for the same
                            // date fills the other field. A row whose type is neither "Eq" nor
                            // "Debt" adds nothing, which keeps the index match with FIIdata.
                            if (FIIdata.ContainsKey(eq_debt[0]) == false)
                            {
                                if (eq_debt[1] == "Eq" || eq_debt[1] == "Debt")
                                    date.Add(eq_debt[0]);
                                if (eq_debt[1] == "Eq")
                                    FIIdata.Add(eq_debt[0], new FIIInfo(value, ""));
                                if (eq_debt[1] == "Debt")
                                    FIIdata.Add(eq_debt[0], new FIIInfo("", value));
                            }
                            else
                            {
                                if (eq_debt[1] == "Eq")
                                    FIIdata[eq_debt[0]].Equity = value;
                                if (eq_debt[1] == "Debt")
                                    FIIdata[eq_debt[0]].Debt = value;
                            }
                        }
                    }
                    // Needs two values to set the bounds. Example: values -200, 30 and 500 give
                    // maxeqdebt 550 and maxnegeq -220.
                    if (eqdebtlist.Count > 1)
                    {
                        eqdebtlist.Sort();
                        maxeqdebt = eqdebtlist[eqdebtlist.Count - 1] + eqdebtlist[eqdebtlist.Count - 1] * 10 / 100;
                        maxnegeq = eqdebtlist[0] + eqdebtlist[0] * 10 / 100;
                    }
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

        }
        private void FIICharting_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics graphics = e.Graphics;
                graphics.Clear(BackColor);
                ComputeChartRectangle(graphics);
                // With fewer than five dates no axes or bars are drawn, leaving only the blue fill
                // from ComputeChartRectangle.
                if (FIIdata.Count < 5)
                {
                    return;
                }
                DrawXYAxis(graphics);
                DrawChart(graphics);
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "FII_Tools");
            }
        }
        private void DrawChart(Graphics graphics)
        {
            try
            {
                Brush positive = new SolidBrush(Color.DodgerBlue);
                Brush negative = new SolidBrush(Color.LightSkyBlue);
                Brush posdebt = new SolidBrush(Color.RoyalBlue);
                Brush negdebt = new SolidBrush(Color.SkyBlue);
                // Sized for two bars per date; the mouse handler relies on the equity-then-debt
                // order in which k advances.
                allrct = new Rectangle[FIIdata.Count * 2];
                // The zero line sits at the chart's vertical middle, matching the horizontal axis
                // drawn in DrawXYAxis.
                int axis = (m_rcChart.Top + m_rcChart.Bottom) / 2;
                int j = 0;
                int k = 0;
                foreach (var item in FIIdata)
                {
                    int fromleft = m_rcChart.Left;
                    if (j == 0)
                        fromleft = m_rcChart.Left + 5;
                    else
                    {
                        // Dates are one fifth of the chart width apart, each offset 5 px; the
                        // first date gets the same 5 px offset through the other branch.
                        fromleft += j * m_rcChart.Width / 5 + 5;
                    }
                    double eqVal, debt;
                    Double.TryParse(item.Value.Equity, out eqVal);
                    Double.TryParse(item.Value.Debt, out debt);

                    int heightEq = 0, heightDebt = 0;
                    // Positive values scale against maxeqdebt and others against -maxnegeq, each
                    // reaching half the height at its bound. With height 200 and maxeqdebt 550,
                    // equity 275 gives 50 px up; with maxnegeq -220, -110 gives -50, drawn 50 px
                    // down.
                    if (eqVal > 0)
                    { heightEq = (int)((eqVal * m_rcChart.Height / 2) / maxeqdebt); }
                    else
                    { heightEq = (int)((eqVal * m_rcChart.Height / 2) / -maxnegeq); }
                    if (debt > 0)
                    { heightDebt = (int)((debt * m_rcChart.Height / 2) / maxeqdebt); }
                    else
                    { heightDebt = (int)((debt * m_rcChart.Height / 2) / -maxnegeq); }
                    Rectangle rca;
                    Rectangle rcb;
                    Rectangle rcc;
                    Rectangle rcd;
                    // A zero or negative height fills downward from the zero line with the lighter
                    // brush, negating the height; a zero value stores an empty rectangle so the
                    // pair indices stay aligned.
                    if (heightEq > 0)

                    {
                        graphics.FillRectangle(positive, fromleft, axis - heightEq, m_rcChart.Width / 15, heightEq);
                        rca = new Rectangle(fromleft, axis - heightEq, m_rcChart.Width / 15, heightEq);
                        allrct[k] = rca;
                        k++;
                    }
                    else
                    {
                        graphics.FillRectangle(negative, fromleft, axis, m_rcChart.Width / 15, -heightEq);
                        rcb = new Rectangle(fromleft, axis, m_rcChart.Width / 15, -heightEq);
                        allrct[k] = rcb;
                        k++;
                    }

                    if (heightDebt > 0)

                    {
                        // The debt bar sits one tenth of the width right of the equity bar; both
                        // bars are one fifteenth of the width wide.
                        graphics.FillRectangle(posdebt, fromleft + m_rcChart.Width / 10, axis - heightDebt, m_rcChart.Width / 15, heightDebt);
                        rcc = new Rectangle(fromleft + m_rcChart.Width / 10, axis - heightDebt, m_rcChart.Width / 15, heightDebt);
                        allrct[k] = rcc;
                        k++;
                    }
                    else
                    {
                        graphics.FillRectangle(negdebt, fromleft + m_rcChart.Width / 10, axis, m_rcChart.Width / 15, -heightDebt);
                        rcd = new Rectangle(fromleft + m_rcChart.Width / 10, axis, m_rcChart.Width / 15, -heightDebt);
                        allrct[k] = rcd;
                        k++;
                    }

                    j++;

                }
            }
            catch
            {
            }

        }
        private void DrawXYAxis(Graphics graphics)
        {
            try
            {
                Brush foreGround = new SolidBrush(Color.Black);
                Pen penGrid = new Pen(m_colorGrid);
                penGrid.DashStyle = DashStyle.Dash;
                Pen black = new Pen(Color.Black);

                graphics.DrawLine(black, m_rcChart.Left, (m_rcChart.Top + m_rcChart.Bottom) / 2, m_rcChart.Right, (m_rcChart.Top + m_rcChart.Bottom) / 2);
                graphics.DrawLine(black, m_rcChart.Left, m_rcChart.Top, m_rcChart.Left, m_rcChart.Bottom);
                // Draws Count+1 dashed verticals at the same one-fifth spacing as the bars; the
                // last one closes the final slot and gets no label.
                for (int i = 0; i <= FIIdata.Count; i++)
                {
                    int xpos = m_rcChart.Left + i * m_rcChart.Width / 5;
                    int ypos = m_rcChart.Bottom;
                    if (i == FIIdata.Count)
                    {
                        graphics.DrawLine(penGrid, xpos, m_rcChart.Top, xpos, m_rcChart.Bottom);
                    }
                    else
                    {
                        // The label for slot i comes from date[i] through LoginManager.GetTime,
                        // shown as day and short month just below the chart.
                        DateTime dt = LoginManager.GetTime(date[i]);
                        String str = dt.ToString("dd-MMM");
                        graphics.DrawLine(penGrid, xpos, m_rcChart.Top, xpos, m_rcChart.Bottom);
                        // Replaces the control's Font, which the y labels below and the measuring
                        // in ComputeChartRectangle then use.
                        Font = new Font("Verdana", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        SizeF sizestr = graphics.MeasureString(str, Font);
                        graphics.DrawString(str, Font, foreGround, xpos + 3, ypos + 2);
                    }
                }

                for (int i = 0; i < 11; i++)
                {
                    int xpos = m_rcChart.Left;
                    int ypos = m_rcChart.Bottom - 2 - i * (m_rcChart.Height - 2) / 10;
                    graphics.DrawLine(penGrid, m_rcChart.Left, ypos - 1, m_rcChart.Right, ypos - 1);
                    String str = "";
                    if (i > 4)
                    {
                        str = Math.Round(-maxeqdebt + i * maxeqdebt / 5.0f).ToString();
                    }
                    else
                    {
                        str = Math.Round(maxnegeq - i * maxnegeq / 5.0f).ToString();
                    }
                    SizeF sizestr = graphics.MeasureString(str, Font);
                    // Labels are right-aligned against the chart's left edge and centred
                    // vertically on their line.
                    graphics.DrawString(str, Font, foreGround, xpos - sizestr.Width, ypos - sizestr.Height / 2);
                }
            }
            catch
            {
            }
        }
        private void ComputeChartRectangle(Graphics graphics)
        {
            m_rcChart = ClientRectangle;
            // Grows the area 5 px on each side horizontally and shrinks it 5 px at top and bottom.
            m_rcChart.Inflate(5, -5);
            graphics.FillRectangle(Brushes.Blue, ClientRectangle);
            int count = 0;
            SizeF datesize = new SizeF(0, 0);
            foreach (var item in FIIdata)
            {
                // Measures each equity string; the width taken from the chart is the widest of
                // them.
                datesize = graphics.MeasureString(item.Value.Equity, Font);
                int datewidth = (int)(datesize.Width);
                if (count < datewidth)
                    count = datewidth;
            }
            // Moving Y down 35 px without reducing Height shifts the bottom down by the same
            // amount.
            m_rcChart.Y = m_rcChart.Y + 35;

            m_rcChart.Width = m_rcChart.Width - count;
            // Uses the height of the last measured string, or zero when the map is empty.
            m_rcChart.Height = m_rcChart.Height - (int)(datesize.Height);
        }
        private void FIICharting_Resize(object sender, EventArgs e)
        {
            // Repaints so the chart rectangle and bars follow the new size.
            Refresh();
        }
        private void FIICharting_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_ctrlToolTip != null)
            {
                string tip = "";
                if (e.X == xaxis || e.Y == yaxis) { return; }
                Point pt = new Point(e.X, e.Y);
                // Hidden on each handled move and set again only when the pointer lies inside a
                // bar.
                m_ctrlToolTip.Hide(this);
                if (allrct == null || allrct.Length <= 0)
                {
                    return;
                }
                for (int i = 0; i < allrct.Length; i++)
                {
                    if (allrct[i].Contains(pt) == true)
                    {
                        xaxis = e.X;
                        yaxis = e.Y;
                        // The pair index gives the date, so bar 5 is the third date's debt bar.
                        int k = i / 2;
                        double cal;
                        Double.TryParse(Convert.ToString(k), out cal);
                        int val = (Int32)(cal);
                        if (val >= date.Count)
                            return;
                        String dtval = date[val];

                        string eqdebt = "";

                        // An even index is the equity bar and an odd one the debt bar, following
                        // the order DrawChart stores them.
                        int temp = i % 2;

                        if (temp == 0)
                        {
                            eqdebt = "Equity: " + FIIdata[dtval].Equity;
                        }
                        else
                        {
                            eqdebt = "Debt: " + FIIdata[dtval].Debt;
                        }

                        tip = eqdebt;
                        m_ctrlToolTip.SetToolTip(this, tip);
                        return;
                    }
                    else
                        m_ctrlToolTip.Hide(this);
                }
            }
        }
        /// <summary>
        /// Disposes the designer container when present, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Wires the Paint, MouseMove and Resize handlers; the constructor calls this before
        /// reading the file.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FIICharting";
            Size = new Size(559, 274);
            Paint += new PaintEventHandler(FIICharting_Paint);
            MouseMove += new MouseEventHandler(FIICharting_MouseMove);
            Resize += new EventHandler(FIICharting_Resize);
            ResumeLayout(false);
        }
        #endregion
        #region Nested Types
        /// <summary>
        /// Raw equity and debt text for one date; a side not yet read is an empty string, which
        /// parses to 0 when drawn.
        /// </summary>
        public class FIIInfo
        {
            public FIIInfo(string Equity, string Debt)
            {
                this.Equity = Equity;
                this.Debt = Debt;
            }
            public string Equity;
            public string Debt;
        }
        #endregion
    }
}
#endregion
