using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Core.TSRenderer
{
    /// <summary>
    /// The application-wide tool strip renderer: strips get the theme's vertical gradient (light
    /// Themes.Color2 at the top, Themes.Color1 at the bottom) and selected items a rounded
    /// highlight.
    /// </summary>
    public class Office2007Renderer : ToolStripProfessionalRenderer
    {
        private static readonly Color HighlightTop = Color.FromArgb(255, 245, 204);
        private static readonly Color HighlightBottom = Color.FromArgb(255, 219, 117);
        private static readonly Color HighlightBorder = Color.FromArgb(194, 169, 120);

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // Drop-down menus keep the professional look; bars get the theme gradient.
            if (e.ToolStrip is ToolStripDropDown)
            {
                base.OnRenderToolStripBackground(e);
                return;
            }
            Rectangle rect = e.AffectedBounds;
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Core.Table.Themes.Color2,
                       Core.Table.Themes.Color1, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Selected && !e.Item.Pressed)
                return;
            DrawHighlight(e.Graphics, new Rectangle(Point.Empty, e.Item.Size));
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Selected || !e.Item.Enabled)
            {
                base.OnRenderMenuItemBackground(e);
                return;
            }
            DrawHighlight(e.Graphics, new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height));
        }

        private static void DrawHighlight(Graphics g, Rectangle rect)
        {
            if (rect.Width <= 1 || rect.Height <= 1)
                return;
            rect.Width -= 1;
            rect.Height -= 1;
            using (new UseAntiAlias(g))
            using (GraphicsPath path = RoundRect(rect, 3))
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, HighlightTop, HighlightBottom, LinearGradientMode.Vertical))
            using (Pen pen = new Pen(HighlightBorder))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
        }

        private static GraphicsPath RoundRect(Rectangle r, int radius)
        {
            int d = radius * 2;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
