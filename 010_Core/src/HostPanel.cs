/*
 * A panel that fills its parent and paints its own vertical theme gradient, with Color2 at the top
 * blending to Color1 at the bottom.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Core
{
    public class HostPanel : System.Windows.Forms.Panel
    {
        public HostPanel()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // ResizeRedraw repaints the whole panel on resize, so the gradient is stretched afresh
            // instead of only the newly exposed strip being drawn.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.Dock = DockStyle.Fill;
            this.Padding = new Padding(5,5,5,5);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = base.DisplayRectangle;

            Color c1 = Table.Themes.Color1;
            Color c2 = Table.Themes.Color2;

            System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(r, c2, c1, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            g.FillRectangle(b, r);
            b.Dispose();
        }
    }
}
