/*
 * Draws a bar chart of price-to-value pairs as a Windows Forms control, showing only the prices
 * whose values rank among the fifteen largest. Callers feed pairs through Add and Remove. These
 * keep a price-keyed sorted list of values beside a price-keyed list of date strings, and can ask
 * for a repaint. The paint handler lays out the plot area, then draws the Y axis (which fixes the
 * scale top the bars need), the X axis and the bars, saving each bar's rectangle. Mouse movement
 * hit-tests those saved rectangles and shows a tooltip with the price, value and date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Prog
{
    public class TnSSummaryChart : UserControl
    {
        #region Fields
        /// <summary>
        /// Prices of the bars drawn in the last paint, in ascending order. DrawChart refills it,
        /// and ItemFromPoint walks it to map a bar slot back to its price.
        /// </summary>
        private readonly List<double> lstKeys1 = new List<double>();
        private readonly ToolTip m_ctrlToolTip = new ToolTip();
        /// <summary>
        /// Value per price, ordered by price, and bar order on the X axis follows this ordering.
        /// Add never overwrites a price that is already present.
        /// </summary>
        private readonly SortedList<double, double> m_lstItems = new SortedList<double, double>();
        /// <summary>
        /// Date text per price, shown in the tooltip. It is kept apart from the values, and Remove
        /// does not touch it.
        /// </summary>
        private readonly SortedList<double, string> m_lstItems1 = new SortedList<double, string>();
        /// <summary>
        /// Bar rectangles from the last paint, indexed like lstKeys1. Mouse movement tests the
        /// pointer against them.
        /// </summary>
        private Rectangle[] allrct;
        private IContainer components;
        /// <summary>
        /// Price of the bar under the pointer when the tooltip was last set.
        /// </summary>
        private double dKey;

        private bool m_bDrawGrid;
        private Color m_colorGrid = WApp.PChartVolumesData.ColorTrades;
        private double m_dMaxXTick;
        /// <summary>
        /// Top of the Y scale. DrawYAxis sets it to the largest shown value plus 5 percent, and
        /// DrawChart uses it as the divisor for bar heights.
        /// </summary>
        private double m_dMaxYTick;
        private double m_dMinXTick;
        private double m_dMinYTick;
        private double m_dXStep = 1;
        private double m_dYStep = 1;
        private Rectangle m_rcChart;
        /// <summary>
        /// Thickness used to inset the Y ticks. DrawYAxis uses the current value for the tick
        /// count, then recomputes it as plot height over value count, clamped to 3..20.
        /// </summary>
        private int m_nBarThickness = 20;
        private int m_nMaxValuesCount = 10;
        private int m_nXTicks = 5;
        private int m_nYTicks = 5;
        private TnSSummaryType m_summaryType;
        private int token;
        /// <summary>
        /// Pointer position at which the tooltip was last set. Moves that repeat either coordinate
        /// are ignored.
        /// </summary>
        private int xaxis;
        private int yaxis;
        #endregion Fields

        #region Constructors
        public TnSSummaryChart()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Properties
        public TnSSummaryType SummaryType
        {
            get => m_summaryType;
            set
            {
                m_summaryType = value;
                Invalidate();
            }
        }

        public Color GridColor
        {
            get => m_colorGrid;
            set
            {
                m_colorGrid = value;
                Render();
                Invalidate();
            }
        }

        /// <summary>
        /// Turns the dashed grid lines at each X and Y tick on or off.
        /// </summary>
        public bool DrawGrid
        {
            get => m_bDrawGrid;
            set
            {
                m_bDrawGrid = value;
                Render();
                Invalidate();
            }
        }

        /// <summary>
        /// Each Y-axis pass overwrites this with the number of values it selected, so a value set
        /// here lasts only until the next paint.
        /// </summary>
        public int MaxValuesCount
        {
            get => m_nMaxValuesCount;
            set
            {
                m_nMaxValuesCount = value;
                Render();
            }
        }
        #endregion Properties

        #region Public methods
        /// <summary>
        /// Snaps to the nearest quarter using Math.Round's default round-half-to-even rule. For
        /// example, 10.13 gives 40.52, rounded to 41, so 10.25, while 10.125 gives 40.5, rounded to
        /// 40, so 10.0.
        /// </summary>
        private double Round(double dValue)
        {
            return Math.Round(dValue * 4) / 4;
        }

        public void Clear()
        {
            m_lstItems.Clear();
            m_lstItems1.Clear();
            Render();
            Invalidate();
        }

        /// <summary>
        /// A price already present keeps its old value and triggers no repaint. The date list is
        /// checked separately, so a price missing there still gets its date. With bUpdate false
        /// this call does not repaint.
        /// </summary>
        public void Add(double dPrice, double dValue, bool bUpdate, string date)
        {
            if (!m_lstItems.ContainsKey(dPrice))
            {
                m_lstItems.Add(dPrice, dValue);
                if (bUpdate)
                {
                    Render();
                    Invalidate();
                }
            }

            if (!m_lstItems1.ContainsKey(dPrice))
                m_lstItems1.Add(dPrice, date);
        }

        public void tok(int tk)
        {
            token = tk;
        }

        /// <summary>
        /// The price is snapped to a quarter before lookup, so only a stored key equal to the
        /// snapped price is removed. The matching date entry stays in the date list.
        /// </summary>
        public void Remove(double dPrice, bool bUpdate)
        {
            dPrice = Round(dPrice);
            if (m_lstItems.ContainsKey(dPrice))
            {
                var ss = m_lstItems.Remove(dPrice);
                if (bUpdate)
                {
                    Render();
                    Invalidate();
                }
            }
        }
        #endregion Public methods

        #region Implementation
        #region Event handlers
        private void TnSTradesChart_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts from the client area inset 5 pixels per side. It then widens the left margin by
        /// the widest value label and raises the bottom by one text line for the X labels.
        /// </summary>
        private void ComputeChartRectangle(Graphics graphics)
        {
            m_rcChart = ClientRectangle;

            m_rcChart.Inflate(-5, -5);

            var ax = new AutoScaleF(graphics, CultureInfo.CurrentCulture, ClientRectangle);
            var maxWidth = 0;
            var size = new SizeF(0, 0);
            // Every value is measured, not only the fifteen shown. After the loop, size holds the
            // last measured string, whose height sets the bottom margin. With no items, size stays
            // zero and only the 5-pixel inset applies.
            foreach (double key in m_lstItems.Values)
            {
                var k = Convert.ToDouble(key);
                size = graphics.MeasureString(k.ToString(), Font);
                var nSize = (((int)size.Width));
                if (maxWidth < nSize)
                    maxWidth = nSize;
            }

            m_rcChart.X += maxWidth;
            m_rcChart.Width -= maxWidth;
            m_rcChart.Height -= (int)size.Height;
        }

        /// <summary>
        /// Draws the baseline, then one tick and one three-decimal price label per shown bar, at
        /// the same Width/15 slots DrawChart uses.
        /// </summary>
        private void DrawXAxis(Graphics graphics)
        {
            try
            {
                var pen = m_colorGrid.ToPen();
                pen.DashStyle = DashStyle.Dash;
                var pen1 = ColorSchemeFactory.CurrentColorScheme.TextColor.ToPen();
                var brush = ColorSchemeFactory.CurrentColorScheme.TextColor.ToBrush();
                graphics.DrawLine(pen1, m_rcChart.X, (m_rcChart.Y + m_rcChart.Height), (m_rcChart.X + m_rcChart.Width), (m_rcChart.Y + m_rcChart.Height));
                var lstX = new List<double>();
                foreach (double key in m_lstItems.Values)
                {
                    var k = Convert.ToDouble(key);
                    lstX.Add(k);
                }

                // Sorting descending and cutting at index 15 keeps the fifteen largest values.
                // RemoveRange throws below fifteen items, which the paint handler's count check
                // prevents.
                lstX.Sort();
                lstX.Reverse();
                lstX.RemoveRange(15, lstX.Count - 15);
                lstX.Sort();
                var lstValues = new List<double>();
                // Walking the sorted list's keys yields prices in ascending order. A price is kept
                // if its value is among the fifteen, so tied values can admit more than fifteen
                // prices.
                foreach (double key in m_lstItems.Keys)
                {
                    var k = Convert.ToDouble(key);
                    var dV = m_lstItems[k];
                    if (lstX.Contains(dV))
                        lstValues.Add(k);
                }

                m_dMinXTick = lstValues[0];
                if (lstValues.Count == 0)
                    return;
                // One tick per 50 pixels: width 400 gives 8 ticks, and prices 100 to 114 then give
                // an X step of 14 / 8 = 1.75.
                m_nXTicks = Math.Max(m_rcChart.Width / 50, 1);
                m_dMaxXTick = lstValues[lstValues.Count - 1];
                var dDistance = m_dMaxXTick - m_dMinXTick;
                m_dXStep = dDistance;
                m_dXStep /= m_nXTicks;
                for (var i = 0; i < lstValues.Count; ++i)
                {
                    // Slot i starts i fifteenths of the width right of the axis, so with width
                    // 450, slot 3 starts 90 pixels in.
                    var x = m_rcChart.X + i * m_rcChart.Width / 15;
                    var y = (float)(m_rcChart.Y + m_rcChart.Height);
                    if (m_bDrawGrid)
                        graphics.DrawLine(pen, x, m_rcChart.Y, x, (m_rcChart.Y + m_rcChart.Height));
                    graphics.DrawLine(pen1, x, y, x, y + 2);
                    var dValueToPrint = lstValues[i];
                    var strValue = dValueToPrint.ToString("N3");
                    var size = graphics.MeasureString(strValue, Font);
                    graphics.DrawString(strValue, Font, brush, x + 3, y + 2);
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Draws the left axis and horizontal ticks, labelled with evenly spaced values from one
        /// step above zero up to the padded maximum.
        /// </summary>
        private void DrawYAxis(Graphics graphics)
        {
            try
            {
                var pen = m_colorGrid.ToPen();
                pen.DashStyle = DashStyle.Dash;
                var pen1 = ColorSchemeFactory.CurrentColorScheme.TextColor.ToPen();
                var brush = ColorSchemeFactory.CurrentColorScheme.TextColor.ToBrush();
                graphics.DrawLine(pen1, m_rcChart.X, m_rcChart.Y, m_rcChart.X, (m_rcChart.Y + m_rcChart.Height));
                var lstY = new List<double>();
                foreach (var key in m_lstItems.Values)
                {
                    var k = Convert.ToDouble(key);
                    lstY.Add(k);
                }

                lstY.Sort();
                lstY.Reverse();
                lstY.RemoveRange(15, lstY.Count - 15);
                var lstValues = new List<double>();
                foreach (var i in lstY) lstValues.Add(i);
                m_nMaxValuesCount = lstValues.Count;
                lstValues.Sort();
                if (lstValues.Count == 0)
                    return;
                // One tick per 20 pixels above the bar inset, capped at the value count. Height
                // 170 with thickness 20 gives 150 / 20 = 7 ticks.
                m_nYTicks = Math.Min((m_rcChart.Height - m_nBarThickness) / 20, lstValues.Count);
                m_dMaxYTick = lstValues[lstValues.Count - 1];
                m_dMinYTick = lstValues[0];
                // Pads the maximum by 5 percent so the tallest bar stays below the top. A maximum
                // of 200 becomes 210, and with 7 ticks each step is 30, labelled 30, 60 and so on
                // up to 210.
                var dFraction = m_dMaxYTick * 5 / 100;
                m_dMaxYTick += dFraction;
                var dDistance = m_dMaxYTick / m_nYTicks;
                m_dYStep = Math.Max((int)(m_dMaxYTick - m_dMinYTick) / (m_nYTicks <= 1 ? 1 : m_nYTicks - 2), 1);
                m_nBarThickness = Math.Min(Math.Max(m_rcChart.Height / lstValues.Count, 3), 20);
                for (var i = 1; i <= m_nYTicks; ++i)
                {
                    var x = m_rcChart.X;
                    // Ticks divide the height above half a bar thickness into equal parts,
                    // counting up from the bottom. The added 4 pixels shift each tick down.
                    var y = m_rcChart.Y + m_rcChart.Height - (m_nBarThickness / 2) - i * (m_rcChart.Height - (m_nBarThickness / 2)) / m_nYTicks;
                    y += 4;
                    if (m_bDrawGrid)
                        graphics.DrawLine(pen, m_rcChart.X, y, (m_rcChart.X + m_rcChart.Width), y);
                    graphics.DrawLine(pen1, x, y, x - 2, y);
                    var dValueToPrint = i * dDistance;
                    var strValue = dValueToPrint.ToString("N1");
                    var size = graphics.MeasureString(strValue, Font);
                    graphics.DrawString(strValue, Font, brush, x - size.Width, y - (size.Height / 2));
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Rebuilds the shown price list the same way as the X axis, then draws a filled, outlined
        /// bar per price scaled against m_dMaxYTick. DrawYAxis must therefore run first in the same
        /// paint.
        /// </summary>
        private void DrawChart(Graphics graphics)
        {
            try
            {
                if (m_lstItems.Keys.Count <= 0)
                    return;
                var lstX = new List<double>();
                lstKeys1.Clear();
                foreach (var key in m_lstItems.Values)
                {
                    var k = Convert.ToDouble(key);
                    lstX.Add(k);
                }

                lstX.Sort();
                lstX.Reverse();
                lstX.RemoveRange(15, lstX.Count - 15);
                foreach (var key in m_lstItems.Keys)
                {
                    var k = Convert.ToDouble(key);
                    var dV = m_lstItems[k];
                    if (lstX.Contains(dV))
                        lstKeys1.Add(k);
                }

                lstX.Sort();
                double dMinValue = 0;
                var nCount = lstKeys1.Count;
                dMinValue = lstKeys1[nCount - 1];
                for (var i = 1; i < nCount; ++i)
                {
                    var dFirst = lstKeys1[i - 1];
                    var dNext = lstKeys1[i];
                    var dDifference = Math.Abs(dFirst - dNext);
                    if (dMinValue > dDifference)
                        dMinValue = dDifference;
                }

                // Slot width is Width/15, but bars use Width/17 (at least 21) less 10 pixels on each
                // side, which leaves a gap between neighbours.
                var nBarWidth = Math.Max(m_rcChart.Width / 17, 21);
                var brush = ColorSchemeFactory.CurrentColorScheme.TopColor.ToBrush();
                var pen = ColorSchemeFactory.CurrentColorScheme.BottomColor.ToPen();
                var brush2 = ColorSchemeFactory.CurrentColorScheme.ViewBackgroubnd.ToBrush();
                var brush3 = ColorSchemeFactory.CurrentColorScheme.TextColor.ToBrush();
                m_dMinXTick = lstKeys1[0];
                var basey = (float)(m_rcChart.Y + m_rcChart.Height);
                allrct = new Rectangle[lstKeys1.Count];
                for (var i = 0; i < lstKeys1.Count; ++i)
                {
                    var key = lstKeys1[i];
                    var x = m_rcChart.X;
                    if (i == 0)
                        x = m_rcChart.X;
                    else
                        x += i * m_rcChart.Width / 15;
                    var dValue = m_lstItems[key];
                    // Height is value over the padded maximum, times plot height. Value 200,
                    // height 170 and maximum 210 give 161 pixels, about 95 percent of the plot.
                    var cy = (int)((dValue * m_rcChart.Height) / m_dMaxYTick);
                    // Bars sit 10 pixels inside their slot on each side and grow up from the
                    // baseline.
                    graphics.FillRectangle(brush, x + 10, basey - cy, nBarWidth - 20, cy);
                    graphics.DrawRectangle(pen, x + 10, basey - cy, nBarWidth - 20, cy);
                    var rct = new Rectangle(x + 10, (int)(basey - cy), nBarWidth - 20, cy);
                    // Saved for the hit-test in mouse movement.
                    allrct[i] = rct;
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Drawing is skipped until there are at least fifteen prices, because the top-fifteen
        /// selection removes a fixed range of fifteen. The axes are drawn before the bars so the Y
        /// scale is known when bar heights are computed.
        /// </summary>
        /// <summary>
        /// Painting works the chart area, scales and bars out from the items each time, so
        /// rendering the chart is a repaint.
        /// </summary>
        private void Render()
        {
            Invalidate();
        }

        private void TnSTradesChart_Paint(object sender, PaintEventArgs e)
        {
            var graphics = e.Graphics;
            // Clearing first means a chart with too few items shows only the background.
            graphics.Clear(BackColor);
            ComputeChartRectangle(graphics);
            if (m_lstItems.Count < 15)
                return;
            DrawYAxis(graphics);
            DrawXAxis(graphics);
            DrawChart(graphics);
        }

        /// <summary>
        /// Layout depends on the client size, so every resize repaints.
        /// </summary>
        private void TnSSummaryChart_Resize(object sender, EventArgs e)
        {
            Render();
        }

        /// <summary>
        /// Rebuilds each shown bar's rectangle and returns the price of the first one containing
        /// the point, or 0 when none does or the point lies outside the plot. Hit width comes from
        /// Width/15, not the drawn Width/17. The height divisor (max / ticks) * ticks equals
        /// m_dMaxYTick up to floating-point rounding.
        /// </summary>
        private double ItemFromPoint(Point pt)
        {
            if (m_rcChart.Contains(pt))
            {
                if (m_lstItems.Keys.Count <= 0)
                    return 0;
                var nBarWidth = m_rcChart.Width / 15;
                if (nBarWidth < 21)
                    nBarWidth = 21;
                var basey = (float)(m_rcChart.Y + m_rcChart.Height);
                for (var i = 0; i < lstKeys1.Count; ++i)
                {
                    var key = lstKeys1[i];
                    var x = m_rcChart.X;
                    if (i == 0)
                        x = m_rcChart.X;
                    else
                        x += i * m_rcChart.Width / 15;
                    var dValue = m_lstItems[key];
                    var cy = (int)((dValue * m_rcChart.Height) / ((m_dMaxYTick / m_nYTicks) * m_nYTicks));
                    var rct = new Rectangle(x + 10, (int)basey - cy, nBarWidth - 20, cy);
                    if (rct.Contains(pt))
                        return key;
                }
            }

            return 0;
        }

        /// <summary>
        /// Hides the tooltip on each move. If the pointer is inside a drawn bar, it looks up that
        /// bar's price and shows price, value and date. A returned 0 that is not a stored key shows
        /// nothing.
        /// </summary>
        private void TnSSummaryChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_ctrlToolTip != null)
            {
                string strTooltip;
                // Skips moves that share an X or Y coordinate with the last tooltip point, so the
                // tooltip is not rebuilt while the pointer holds one coordinate.
                if (e.X == xaxis || e.Y == yaxis)
                    return;
                var pt = new Point(e.X, e.Y);
                m_ctrlToolTip.Hide(this);
                if (allrct != null && allrct.Length > 0)
                    for (var i = 0; i < allrct.Length; ++i)
                        if (allrct[i].Contains(pt))
                        {
                            xaxis = e.X;
                            yaxis = e.Y;
                            dKey = ItemFromPoint(e.Location);
                            if (m_lstItems.TryGetValue(dKey, out var dV))
                            {
                                strTooltip = string.Concat("Price: ", dKey.ToString("N3"), "\nValue: ", dV.ToString(), "\nDate:  ", m_lstItems1[dKey]);
                                m_ctrlToolTip.SetToolTip(this, strTooltip);
                                return;
                            }
                        }
            }
        }

        private void TnSSummaryChart_MouseLeave(object sender, EventArgs e)
        {
            if (m_ctrlToolTip != null)
                m_ctrlToolTip.Hide(this);
        }
        #endregion Event handlers

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer components are disposed only on explicit disposal, not from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Double buffering keeps the full clear-and-redraw in the paint handler from flickering.
        /// The paint, resize and mouse handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            DoubleBuffered = true;
            Name = "TnSSummaryChart";
            Size = new Size(300, 200);
            Load += TnSTradesChart_Load;
            MouseLeave += TnSSummaryChart_MouseLeave;
            Paint += TnSTradesChart_Paint;
            MouseMove += TnSSummaryChart_MouseMove;
            Resize += TnSSummaryChart_Resize;
            ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code
        #endregion Implementation
    }
}
