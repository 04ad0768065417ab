using System.Drawing;
using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// Renderer for a tool strip in the theme's colours: the background is the theme's first
    /// colour, against which ToolStrip.SetForeColor picks the text colour, and no border line is
    /// drawn.
    /// </summary>
    public class ToolbarRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (var brush = new SolidBrush(Core.Table.Themes.Color1))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
