/*
 * Draws a price bar between a low and a high value read from LiveScannerData, then marks where the
 * current price falls on it. Each constructor builds the controls and a floating quote panel.
 * OnLoad reads the low and high and how many days ago each was set, then subscribes to two
 * EventManager events that only repaint the bar. Each paint splits the range into ten segments,
 * cuts the segment holding the price into ten finer cells and places an arrow in one of them.
 * Moving the mouse over those cells shows the quote panel. issector 0 takes the index path; any
 * other value takes the symbol path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Core;
using ExData;
using Data;
using Symbols;
using Images;
using Strings;
using AppLogs;
namespace Controls
{
    public class Yrtap : UserControl
    {
        /// <summary>
        /// Created in Mktap, so it is still null until Init runs; the whole bar is drawn in its
        /// Paint handler.
        /// </summary>
        CToolStrip yrtape;
        /// <summary>
        /// Number of segments the range is split into, and also the number of finer cells inside
        /// the segment that holds the price.
        /// </summary>
        int count = 10;
        string s = "", idxname = "";
        int token,lowday, highday, issector;
        float yrlow, yrhigh, ltp;
        DateTime dt, dt1, dt2;
        Panel pnlSnap;
        CToolStrip tsSnap;
        ToolStripLabel tslblSnapTitle;
        SnapQuoteDQ snapQuate;
        SnapQuoteIDX snapIdx;
        DateTime rs;
        CToolStrip tsi;
        /// <summary>
        /// Hit areas for the quote panel, filled by Drawimage during paint; it stays null until the
        /// first paint.
        /// </summary>
        Rectangle[] rectSnap;
        private System.ComponentModel.IContainer components = null;
        private CTableLayoutPanel tableLayoutPanel1;
        private CLabel lblhigh;
        private CPanel pnlyrtap;
        private CLabel lbllow;
        private CLabel lblper;
        private CPanel pnlImage;
        /// <summary>
        /// InitializeComponent has to run first, because Init adds controls into pnlImage and
        /// pnlyrtap, which it creates.
        /// </summary>
        public Yrtap(int tok, int sector)
        {
            token = tok;
            issector = sector;
            InitializeComponent();
            Init();
            InitSnapQuate();
        }
        /// <summary>
        /// The tok argument is not used here: the token comes from the index name's position, and
        /// idxname is what the index path reads in OnLoad.
        /// </summary>
        public Yrtap(int tok, int sector, string idx)
        {
            token = Index.IndexPosition(idx);
            idxname = idx;
            issector = sector;
            InitializeComponent();
            Init();
            InitSnapQuate();
        }
        private void Init()
        {
            // yrtape has to exist before it is added to pnlyrtap at the end of this method.
            Mktap();
            pnlImage.Margin = new Padding(0, 6, 0, 0);
            ToolStripButton ton;
            ToolStrip ts = new ToolStrip();
            ton = new ToolStripButton(Images.Images.Get(ViewProvider.QuoteMenuItem(44193)));
            ton.ToolTipText = Strings.Strings.Get(ViewProvider.QuoteMenuItem(44208));
            ton.Click += new EventHandler(OnImageClick);
            int q = ts.Items.Add(ton);
            ts.BackColor = Color.Transparent;
            ts.GripStyle = ToolStripGripStyle.Hidden;
            ts.Cursor = Cursors.Hand;
            pnlImage.Controls.Add(ts);
            pnlyrtap.Controls.Add(yrtape);
        }
        /// <summary>
        /// Saves an image of the parent container.
        /// </summary>
        private void OnImageClick(object sender, EventArgs e)
        {
            bool flag = WinImage.Save(Parent);
        }
        /// <summary>
        /// Builds the floating quote panel with a title strip on top. The quote control is picked
        /// by issector, and the panel is sized to that control's width. The panel is hosted by the
        /// application's main form, not by this control.
        /// </summary>
        private void InitSnapQuate()
        {
            pnlSnap = new Panel();
            pnlSnap.BorderStyle = BorderStyle.FixedSingle;
            pnlSnap.Size = new Size(413, 240);
            tsSnap = new CToolStrip();
            tsSnap.GripStyle = ToolStripGripStyle.Hidden;
            tsSnap.Dock = DockStyle.Top;
            tslblSnapTitle = new ToolStripLabel();
            int r = tsSnap.Items.Add(tslblSnapTitle);
            if (issector == 0)
            {
                pnlSnap.Size = new Size(308, 317);
                snapIdx = new SnapQuoteIDX(token);
                snapIdx.Dock = DockStyle.Fill;
                pnlSnap.Controls.Add(snapIdx);
                pnlSnap.Width = snapIdx.Width;
            }
            else
            {
                snapQuate = new SnapQuoteDQ(token);
                snapQuate.Dock = DockStyle.Fill;
                pnlSnap.Controls.Add(snapQuate);
                pnlSnap.Width = snapQuate.Width;
            }
            // The strip is added after the filled quote control, so docking gives it the top edge
            // and the quote control fills what is left.
            pnlSnap.Controls.Add(tsSnap);
            pnlSnap.Visible = false;
            AppFrame.AppForm.Controls.Add(pnlSnap);
        }
        /// <summary>
        /// The low and high are read only once here; later events repaint with these stored values.
        /// Leaving early, with no index name or a zero token, also skips the event subscriptions,
        /// so the bar never refreshes from events.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (issector == 0)
            {
                if (idxname == "")
                    return;
                lowday = Getlowper(idxname);
                highday = Gethighretper(idxname);
            }
            else
            {
                int sectok = token;
                if (sectok == 0)
                    return;
                lowday = Getlowper(sectok);
                highday = Gethighretper(sectok);
            }
            // yrlow and yrhigh were filled as side effects of the Getlowper and Gethighretper
            // calls above.
            lblhigh.Text = ViewProvider.QuoteMenuItem(44227) + yrhigh.ToString(ViewProvider.QuoteMenuItem(9336));
            lbllow.Text = ViewProvider.QuoteMenuItem(44242) + yrlow.ToString(ViewProvider.QuoteMenuItem(9336));
            EventManager.Add(ViewProvider.QuoteMenuItem(29647), new EventManager.CommandEventHandler(UpdateIndex));
            EventManager.Add(ViewProvider.QuoteMenuItem(9121), new EventManager.CommandEventHandler(UpdateSTS));
            Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem(267));
        }
        /// <summary>
        /// Sets yrlow and returns the whole days between today's login date and the date of that
        /// low. If the text does not parse, yrlow is left at 0.
        /// </summary>
        private int Getlowper(int sectok)
        {
            dt1 = LoginManager.CurrentDate;
            bool flag = float.TryParse(LiveScannerData.GetW52Low(sectok), out yrlow);
            dt2 = LoginManager.GetTime(LiveScannerData.GetW52LowDate(sectok));
            return dt1.Subtract(dt2).Days;
        }
        private int Gethighretper(int sectok)
        {
            dt1 = LoginManager.CurrentDate;
            bool flag = float.TryParse(LiveScannerData.GetW52High(sectok), out yrhigh);
            dt = LoginManager.GetTime(LiveScannerData.GetW52HighDate(sectok));
            return dt1.Subtract(dt).Days;
        }
        /// <summary>
        /// The index version turns the low's date text into a date itself. It sets yrlow before
        /// checking the date, so the low is stored even when the day count comes back as 0.
        /// </summary>
        private int Getlowper(string sectok)
        {
            string ld = LiveScannerData.GetW52LowDate(sectok);
            dt1 = LoginManager.CurrentDate;
            yrlow = float.Parse(LiveScannerData.GetW52Low(sectok));
            // A date text that equals this ViewProvider value is counted as 0 days ago.
            if (ld == ViewProvider.QuoteMenuItem(29670))
                return 0;
            dt2 = getdateformat(ld);
            return dt1.Subtract(dt2).Days;
        }
        private int Gethighretper(string sectok)
        {
            string ld = LiveScannerData.GetW52HighDate(sectok);
            dt1 = LoginManager.CurrentDate;
            yrhigh = float.Parse(LiveScannerData.GetW52High(sectok));
            if (ld == ViewProvider.QuoteMenuItem(29670))
                return 0;
            dt = getdateformat(ld);
            return dt1.Subtract(dt).Days;
        }
        /// <summary>
        /// Reads the first eight characters as four digits of year, two of month and two of day.
        /// Text that is null, empty or shorter than eight characters gives default(DateTime).
        /// </summary>
        private DateTime getdateformat(string ndata)
        {
            if (ndata == null || ndata == "" || ndata.Length < 8)
            {
                return new DateTime();
            }
            int year;
            bool dobj = int.TryParse(ndata.Substring(0, 4), out year);
            int month;
            bool dobj1 = int.TryParse(ndata.Substring(4, 2), out month);
            int day;
            bool dobj2 = int.TryParse(ndata.Substring(6, 2), out day);
            rs = new DateTime(year, month, day);
            return rs;
        }
        /// <summary>
        /// The strip has a fixed height of 26 with AutoSize off; all of its content is drawn by
        /// yrtap_Paint, not by strip items.
        /// </summary>
        private void Mktap()
        {
            yrtape = new CToolStrip();
            yrtape.GripStyle = ToolStripGripStyle.Hidden;
            yrtape.Stretch = false;
            yrtape.AutoSize = false;
            yrtape.ImageScalingSize = new Size(24, 24);
            yrtape.Size = new Size(yrtape.Width, 26);
            yrtape.Paint += new PaintEventHandler(yrtap_Paint);
        }
        /// <summary>
        /// Undoes the two OnLoad subscriptions and disposes pnlSnap. The panel lives in the main
        /// form's control collection, so it is not disposed along with this control.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            EventManager.Remove(ViewProvider.QuoteMenuItem(9121), new EventManager.CommandEventHandler(UpdateSTS));
            EventManager.Remove(ViewProvider.QuoteMenuItem(29647), new EventManager.CommandEventHandler(UpdateIndex));
            pnlSnap.Dispose();
        }
        /// <summary>
        /// Events can arrive on another thread, so the repaint is marshalled onto the UI thread
        /// with a blocking Invoke.
        /// </summary>
        private void UpdateIndex(object obj)
        {
            if (this.InvokeRequired)
            {
                object ret = this.Invoke(new MethodInvoker(() =>
                {
                    yrtape.Invalidate();
                }));
            }
            else
            {
                {
                    yrtape.Invalidate();
                }
            }
        }
        private void UpdateSTS(object obj)
        {
            int tok;
            // Only updates for this control's token cause a repaint. Text that does not parse
            // gives 0, which matches only a token of 0.
            bool parsed = int.TryParse(obj.ToString(), out tok);
            if (tok != token)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                object ret = this.Invoke(new MethodInvoker(() =>
                {
                    yrtape.Invalidate();
                }));
            }
            else
            {
                {
                    yrtape.Invalidate();
                }
            }
        }
        /// <summary>
        /// Reads the price and percent change, picks the arrow image by the sign of the change, and
        /// draws ten segments with separators. It finds the segment that holds the price and hands
        /// it to Drawimage, then writes the percent distances to the labels and the parent's title.
        /// </summary>
        private void yrtap_Paint(object sender, PaintEventArgs e)
        {
            Image image;
            float pchg;
            string sval1;
            if (issector == 0)
            {
                bool v = float.TryParse(Data.Index.Value(token, ViewProvider.QuoteMenuItem(9262)), out pchg);
                sval1 = Data.Index.Value(token, ViewProvider.QuoteMenuItem(9190));
                ltp = float.Parse(sval1);
                s = idxname;
            }
            else
            {
                ltp = float.Parse(Data.Symbol.Value(token, ViewProvider.QuoteMenuItem(1785)));
                s = Symbols.Symbols.Name(token);
                bool pc = float.TryParse(Data.Symbol.Value(token, ViewProvider.QuoteMenuItem(7431)), out pchg);
            }
            // A new array each paint clears the earlier hit areas; cells Drawimage does not reach
            // stay Rectangle.Empty, so the mouse never matches them.
            rectSnap = new Rectangle[count];
            if (pchg >= 0)
            {
                image = Images.Images.Get(ViewProvider.QuoteMenuItem(44257));
            }
            else
            {
                image = Images.Images.Get(ViewProvider.QuoteMenuItem(44268));
            }
            float[] valu = new float[20];
            // With a low of 100 and a high of 200, diff is 10 and the segment bounds valu[0..9]
            // are 110, 120 … 200.
            float diff = (yrhigh - yrlow) / 10;
            tsi = sender as CToolStrip;
            // Paint runs many times, so the handler is removed before it is added again; this
            // keeps exactly one subscription.
            tsi.MouseMove -= new MouseEventHandler(tsi_MouseMove);
            tsi.MouseMove += new MouseEventHandler(tsi_MouseMove);
            Rectangle r = tsi.ClientRectangle;
            Graphics g = e.Graphics;
            Font f = new Font(ViewProvider.QuoteMenuItem(729), 9.25f, FontStyle.Bold);
            Brush bs1 = new SolidBrush(Color.Black);
            Brush bs2 = new SolidBrush(Color.Black);
            int height = r.Height / 2;
            int pos = 10;
            StringFormat sfmt = new StringFormat();
            sfmt.LineAlignment = StringAlignment.Center;
            sfmt.Alignment = StringAlignment.Center;
            // pos starts at 10 and moves past each segment's text width plus the separator gap.
            for (int i = 0; i < count; i++)
            {
                valu[i] = yrlow + diff * (i + 1);
                string v = valu[i].ToString(ViewProvider.QuoteMenuItem(9336));
                string pt = ViewProvider.QuoteMenuItem(44285);
                SizeF nf = g.MeasureString(pt, f);
                Rectangle r1 = new Rectangle(pos, 6, (int)nf.Width + 1, height);
                g.DrawString("", f, bs1, r1, sfmt);
                Rectangle r2 = new Rectangle(r1.Right + 4, height - (r.Height - 6) / 2, 1, r.Height - 6);
                // No separator after the last segment, and pos does not need to move past it.
                if (i != count - 1)
                {
                    g.FillRectangle(Brushes.BlueViolet, r2);
                    pos = r2.Right + 10;
                }
                // The first segment is bounded below by yrlow, the others by the bound before
                // them. A price equal to yrlow, or outside the range, falls in no segment and gets
                // no arrow.
                if (i == 0)
                {
                    if (ltp < float.Parse(v))
                    {
                        if (ltp > yrlow && ltp <= valu[i])
                        {
                            float val11 = yrlow;
                            float val21 = valu[i];
                            Drawimage(image, g, f, height, v, pt, ref nf, ref r1, val11, val21);
                        }
                    }
                }
                else
                {
                    if (i > 0)
                    {
                        if (ltp > valu[i - 1] && ltp <= valu[i])
                        {
                            float val11 = valu[i - 1];
                            float val21 = valu[i];
                            Drawimage(image, g, f, height, v, pt, ref nf, ref r1, val11, val21);
                        }
                    }
                }
            }
            bs1.Dispose();
            bs2.Dispose();
            sfmt.Dispose();
            f.Dispose();
            // Percent distance from each bound: a price of 135 with a low of 100 and a high of 200
            // gives 35 above the low and -32.5 below the high.
            float highchg = ((ltp - yrhigh) / yrhigh) * 100;
            float lowchg = ((ltp - yrlow) / yrlow) * 100;
            lblper.Text = ViewProvider.QuoteMenuItem(18837) + lowchg.ToString(ViewProvider.QuoteMenuItem(9336)) + ViewProvider.QuoteMenuItem(44290)
                + lowday + ViewProvider.QuoteMenuItem(44303) + highchg.ToString(ViewProvider.QuoteMenuItem(9336)) + ViewProvider.QuoteMenuItem(44290) + highday + ViewProvider.QuoteMenuItem(44342);
            // Parent must be set by paint time, since its title shows the name and the current
            // price.
            Parent.Text =
                Strings.Strings.Get(ViewProvider.QuoteMenuItem(282)) + ViewProvider.QuoteMenuItem(2261) + s + ViewProvider.QuoteMenuItem(9185) +
                    ltp.ToString(ViewProvider.QuoteMenuItem(9336));
        }
        /// <summary>
        /// Shows the quote panel while the pointer is over any filled cell and hides it otherwise.
        /// If several cells contain the point, the last one wins.
        /// </summary>
        private void tsi_MouseMove(object sender, MouseEventArgs e)
        {
            if (rectSnap == null)
            {
                return;
            }
            Point pt = e.Location;
            int idx3 = -1;
            for (int i = 0; i < 10; i++)
            {
                if (rectSnap[i].Contains(pt))
                {
                    idx3 = i;
                }
            }
            if (idx3 > -1)
            {
                tsi.Cursor = Cursors.Hand;
                if (issector == 0)
                {
                    tslblSnapTitle.Text = ViewProvider.QuoteMenuItem(6686) + Strings.Strings.Get(ViewProvider.QuoteMenuItem(18348)) + ViewProvider.QuoteMenuItem(7280) + s;
                }
                else
                {
                    tslblSnapTitle.Text = ViewProvider.QuoteMenuItem(6686) + Strings.Strings.Get(ViewProvider.QuoteMenuItem(18348)) + ViewProvider.QuoteMenuItem(7280) + Symbols.Symbols.Name(token);
                }
                Point pos = tsi.PointToScreen(pt);
                // Opens above the pointer when the panel would reach within 22 px of the bottom of
                // the primary screen's working area, and 25 px below the pointer otherwise.
                if (pos.Y + pnlSnap.Height > Screen.PrimaryScreen.WorkingArea.Height - 22)
                {
                    pos.Y = pos.Y - (pnlSnap.Height + 25);
                }
                else
                {
                    pos.Y = pos.Y + 25;
                }
                pnlSnap.Location = pos;
                pnlSnap.Visible = true;
                pnlSnap.BringToFront();
            }
            else
            {
                tsi.Cursor = Cursors.Default;
                pnlSnap.Visible = false;
            }
        }
        /// <summary>
        /// Splits the segment from val1 to val2 into ten cells and records each one in rectSnap
        /// until it reaches the cell holding ltp, then draws the arrow there and stops. For a
        /// segment from 130 to 140 and a price of 135, the cells end at 131, 132 …, so the arrow
        /// goes in cell index 4.
        /// </summary>
        void Drawimage(Image image, Graphics g, Font fv, int h, string n, string pt, ref SizeF nt, ref Rectangle r1, float val1, float val2)
        {
            float divide = (val2 - val1) / 10;
            float[] array = new float[20];
            int Up = 0;
            Up = r1.X + 4;
            for (int j = 0; j < count; j++)
            {
                array[j] = val1 + divide * (j + 1);
                SizeF ptf = g.MeasureString(pt, fv);
                // Each cell is a tenth of the segment's text width (integer division) and spans
                // the top half of the strip.
                Rectangle r3 = new Rectangle(Up, 0, (int)(nt.Width + 1) / 10, h);
                rectSnap[j] = r3;
                // Each next cell starts just one pixel to the right, so the cells overlap.
                Up++;
                if (ltp > val1 && (ltp <= array[j]))
                {
                    DrawImage(g, r3, image);
                    return;
                }
            }
        }
        /// <summary>
        /// Draws the image at its own size, centred in rect; it draws nothing for a null graphics
        /// or image or an empty rectangle.
        /// </summary>
        private static void DrawImage(Graphics g, Rectangle rect, Image img)
        {
            if (g == null || rect == Rectangle.Empty || img == null)
                return;
            Rectangle rint = rect;
            rint.X = rect.X + (rect.Width - img.Width) / 2;
            rint.Y = rect.Y + (rect.Height - img.Height) / 2;
            rint.Width = img.Width;
            rint.Height = img.Height;
            g.DrawImageUnscaled(img, rint);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Four fixed-width columns hold the low label, the bar panel, the high label and the save
        /// button. The percent label in the second row spans the bar and high-label columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new CTableLayoutPanel();
            this.lblper = new CLabel();
            this.lblhigh = new CLabel();
            this.lbllow = new CLabel();
            this.pnlyrtap = new CPanel();
            this.pnlImage = new CPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 58F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 346F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.lblper, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblhigh, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbllow, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlyrtap, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlImage, 3, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = ViewProvider.QuoteMenuItem(694);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 69F));
            this.tableLayoutPanel1.Size = new Size(537, 114);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblper
            // 
            this.lblper.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblper, 2);
            this.lblper.Dock = DockStyle.Left;
            this.lblper.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblper.Location = new Point(61, 30);
            this.lblper.Name = ViewProvider.QuoteMenuItem(44373);
            this.lblper.Size = new Size(0, 84);
            this.lblper.TabIndex = 5;
            this.lblper.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblhigh
            // 
            this.lblhigh.AutoSize = true;
            this.lblhigh.Dock = DockStyle.Left;
            this.lblhigh.Font = new Font(ViewProvider.QuoteMenuItem(729), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblhigh.Location = new Point(407, 0);
            this.lblhigh.Name = ViewProvider.QuoteMenuItem(44386);
            this.lblhigh.Size = new Size(0, 30);
            this.lblhigh.TabIndex = 0;
            this.lblhigh.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbllow
            // 
            this.lbllow.AutoSize = true;
            this.lbllow.Dock = DockStyle.Left;
            this.lbllow.Font = new Font(ViewProvider.QuoteMenuItem(729), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbllow.Location = new Point(3, 0);
            this.lbllow.Name = ViewProvider.QuoteMenuItem(44401);
            this.lbllow.Size = new Size(0, 30);
            this.lbllow.TabIndex = 1;
            this.lbllow.TextAlign = ContentAlignment.TopCenter;
            // 
            // pnlyrtap
            // 
            this.pnlyrtap.Dock = DockStyle.Fill;
            this.pnlyrtap.Location = new Point(61, 3);
            this.pnlyrtap.Name = ViewProvider.QuoteMenuItem(44414);
            this.pnlyrtap.Size = new Size(340, 24);
            this.pnlyrtap.TabIndex = 4;
            // 
            // pnlImage
            // 
            this.pnlImage.Dock = DockStyle.Fill;
            this.pnlImage.Location = new Point(472, 3);
            this.pnlImage.Name = ViewProvider.QuoteMenuItem(25562);
            this.pnlImage.Size = new Size(62, 24);
            this.pnlImage.TabIndex = 6;
            // 
            // Yrtap
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = ViewProvider.QuoteMenuItem(44431);
            this.Size = new Size(537, 114);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
