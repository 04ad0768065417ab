using System.Windows.Forms;

namespace System.Drawing.PieChart
{
    /// <summary>
    /// How the edges of the slices are drawn.
    /// </summary>
    public enum EdgeColorType
    {
        NoEdge,
        DarkerThanSurface,
        DarkerDarkerThanSurface
    }

    /// <summary>
    /// How a shadow is cast under the pie.
    /// </summary>
    public enum ShadowStyle
    {
        NoShadow,
        UniformShadow
    }

    /// <summary>
    /// A pie chart drawn with GDI+. Each value is one slice, in order, starting at InitialAngle
    /// (degrees, clockwise from three o'clock), coloured from Colors (repeated when shorter),
    /// labelled with Texts and explained by ToolTips when the mouse is over it. A slice with a
    /// relative displacement is pushed out from the centre by that fraction of the radius; a
    /// relative height above 0 draws the pie as a disc of that thickness.
    /// </summary>
    public class PieChartControl : Control
    {
        private decimal[] values = new decimal[0];
        private Color[] colors = new Color[0];
        private string[] texts;
        private string[] toolTips;
        private float[] sliceRelativeDisplacements;
        private float sliceRelativeHeight;
        private float initialAngle;
        private float leftMargin, rightMargin, topMargin, bottomMargin;
        private bool fitChart;
        private float edgeLineWidth = 1f;
        private EdgeColorType edgeColorType = EdgeColorType.DarkerThanSurface;
        private ShadowStyle shadowStyle = ShadowStyle.NoShadow;
        private readonly ToolTip toolTip = new ToolTip();
        private int toolTipSlice = -1;

        public PieChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        #region Properties
        public decimal[] Values
        {
            get { return values; }
            set { values = value ?? new decimal[0]; Invalidate(); }
        }

        public Color[] Colors
        {
            get { return colors; }
            set { colors = value ?? new Color[0]; Invalidate(); }
        }

        public string[] Texts
        {
            get { return texts; }
            set { texts = value; Invalidate(); }
        }

        public string[] ToolTips
        {
            get { return toolTips; }
            set { toolTips = value; toolTipSlice = -1; toolTip.SetToolTip(this, null); }
        }

        public float[] SliceRelativeDisplacements
        {
            get { return sliceRelativeDisplacements; }
            set { sliceRelativeDisplacements = value; Invalidate(); }
        }

        public float SliceRelativeHeight
        {
            get { return sliceRelativeHeight; }
            set { sliceRelativeHeight = value; Invalidate(); }
        }

        public float InitialAngle
        {
            get { return initialAngle; }
            set { initialAngle = value; Invalidate(); }
        }

        public float LeftMargin
        {
            get { return leftMargin; }
            set { leftMargin = value; Invalidate(); }
        }

        public float RightMargin
        {
            get { return rightMargin; }
            set { rightMargin = value; Invalidate(); }
        }

        public float TopMargin
        {
            get { return topMargin; }
            set { topMargin = value; Invalidate(); }
        }

        public float BottomMargin
        {
            get { return bottomMargin; }
            set { bottomMargin = value; Invalidate(); }
        }

        /// <summary>
        /// When true the pie is kept round and as large as the area inside the margins allows;
        /// when false it stretches to fill that area.
        /// </summary>
        public bool FitChart
        {
            get { return fitChart; }
            set { fitChart = value; Invalidate(); }
        }

        public float EdgeLineWidth
        {
            get { return edgeLineWidth; }
            set { edgeLineWidth = value; Invalidate(); }
        }

        public EdgeColorType EdgeColorType
        {
            get { return edgeColorType; }
            set { edgeColorType = value; Invalidate(); }
        }

        public ShadowStyle ShadowStyle
        {
            get { return shadowStyle; }
            set { shadowStyle = value; Invalidate(); }
        }
        #endregion

        #region Geometry
        private decimal Total()
        {
            decimal total = 0;
            foreach (decimal v in values)
                if (v > 0) total += v;
            return total;
        }

        private float Displacement(int i)
        {
            if (sliceRelativeDisplacements == null || i >= sliceRelativeDisplacements.Length)
                return 0f;
            return sliceRelativeDisplacements[i];
        }

        private float MaxDisplacement()
        {
            float max = 0f;
            if (sliceRelativeDisplacements != null)
                foreach (float d in sliceRelativeDisplacements)
                    if (d > max) max = d;
            return max;
        }

        /// <summary>
        /// The pie's top ellipse, leaving room for the margins, the largest displacement and the
        /// disc thickness.
        /// </summary>
        private RectangleF PieBounds()
        {
            float w = ClientSize.Width - leftMargin - rightMargin;
            float h = ClientSize.Height - topMargin - bottomMargin;
            if (w <= 0 || h <= 0)
                return RectangleF.Empty;
            float grow = 1f + 2f * MaxDisplacement();
            float pieW = w / grow;
            float pieH = h / (grow + Math.Max(0f, sliceRelativeHeight));
            if (fitChart)
                pieW = pieH = Math.Min(pieW, pieH);
            float x = leftMargin + (w - pieW) / 2f;
            float y = topMargin + (h - pieH * (1f + Math.Max(0f, sliceRelativeHeight))) / 2f;
            return new RectangleF(x, y, pieW, pieH);
        }

        private RectangleF SliceBounds(RectangleF pie, int i, float start, float sweep)
        {
            float d = Displacement(i);
            if (d == 0f)
                return pie;
            double mid = (start + sweep / 2f) * Math.PI / 180.0;
            float dx = (float)(Math.Cos(mid) * d * pie.Width / 2f);
            float dy = (float)(Math.Sin(mid) * d * pie.Height / 2f);
            return new RectangleF(pie.X + dx, pie.Y + dy, pie.Width, pie.Height);
        }

        private Color SliceColor(int i)
        {
            if (colors.Length == 0)
                return SystemColors.Control;
            return colors[i % colors.Length];
        }

        private Color EdgeColor(Color surface)
        {
            switch (edgeColorType)
            {
                case EdgeColorType.DarkerDarkerThanSurface:
                    return ColorUtil.CreateColorWithCorrectedLightness(surface, -2 * ColorUtil.BrightnessEnhancementFactor1);
                default:
                    return ColorUtil.CreateColorWithCorrectedLightness(surface, -ColorUtil.BrightnessEnhancementFactor1);
            }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            decimal total = Total();
            RectangleF pie = PieBounds();
            if (total <= 0 || pie.IsEmpty)
                return;

            Graphics g = e.Graphics;
            g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
            float thickness = Math.Max(0f, sliceRelativeHeight) * pie.Height;

            if (shadowStyle == ShadowStyle.UniformShadow)
            {
                using (Brush shadow = new SolidBrush(Color.FromArgb(60, Color.Black)))
                    g.FillEllipse(shadow, pie.X + 4, pie.Y + 4 + thickness, pie.Width, pie.Height);
            }

            // The sides of the disc first, drawn as the darker slices stacked under the top.
            if (thickness > 0f)
            {
                for (float t = thickness; t > 0f; t -= 1f)
                    DrawSlices(g, pie, total, t, true);
            }
            DrawSlices(g, pie, total, 0f, false);

            if (texts != null)
            {
                using (Brush brush = new SolidBrush(ForeColor))
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    float start = initialAngle;
                    for (int i = 0; i < values.Length; i++)
                    {
                        if (values[i] <= 0) continue;
                        float sweep = (float)(values[i] / total) * 360f;
                        if (i < texts.Length && !string.IsNullOrEmpty(texts[i]))
                        {
                            RectangleF r = SliceBounds(pie, i, start, sweep);
                            double mid = (start + sweep / 2f) * Math.PI / 180.0;
                            float x = r.X + r.Width / 2f + (float)(Math.Cos(mid) * r.Width / 3f);
                            float y = r.Y + r.Height / 2f + (float)(Math.Sin(mid) * r.Height / 3f);
                            g.DrawString(texts[i], Font, brush, x, y, sf);
                        }
                        start += sweep;
                    }
                }
            }
        }

        private void DrawSlices(Graphics g, RectangleF pie, decimal total, float offsetY, bool side)
        {
            float start = initialAngle;
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] <= 0) continue;
                float sweep = (float)(values[i] / total) * 360f;
                RectangleF r = SliceBounds(pie, i, start, sweep);
                r.Offset(0f, offsetY);
                Color surface = SliceColor(i);
                if (side)
                    surface = ColorUtil.CreateColorWithCorrectedLightness(surface, -ColorUtil.BrightnessEnhancementFactor2);
                using (Brush brush = new SolidBrush(surface))
                    g.FillPie(brush, r.X, r.Y, r.Width, r.Height, start, sweep);
                if (!side && edgeColorType != EdgeColorType.NoEdge && edgeLineWidth > 0f)
                {
                    using (Pen pen = new Pen(EdgeColor(surface), edgeLineWidth))
                        g.DrawPie(pen, r.X, r.Y, r.Width, r.Height, start, sweep);
                }
                start += sweep;
            }
        }

        /// <summary>
        /// The slice under a point of the top surface, or -1.
        /// </summary>
        private int SliceAt(Point p)
        {
            decimal total = Total();
            RectangleF pie = PieBounds();
            if (total <= 0 || pie.IsEmpty)
                return -1;
            float start = initialAngle;
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] <= 0) continue;
                float sweep = (float)(values[i] / total) * 360f;
                RectangleF r = SliceBounds(pie, i, start, sweep);
                double rx = r.Width / 2.0, ry = r.Height / 2.0;
                double nx = (p.X - (r.X + rx)) / rx, ny = (p.Y - (r.Y + ry)) / ry;
                if (nx * nx + ny * ny <= 1.0)
                {
                    double angle = Math.Atan2(ny, nx) * 180.0 / Math.PI;
                    double rel = ((angle - start) % 360.0 + 360.0) % 360.0;
                    if (rel <= sweep)
                        return i;
                }
                start += sweep;
            }
            return -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int slice = SliceAt(e.Location);
            if (slice == toolTipSlice)
                return;
            toolTipSlice = slice;
            string tip = (toolTips != null && slice >= 0 && slice < toolTips.Length) ? toolTips[slice] : null;
            toolTip.SetToolTip(this, tip);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
