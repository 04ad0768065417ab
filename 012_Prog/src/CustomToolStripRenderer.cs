using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// Renderer for the small switch strips of a workspace's pane titles, whose back colour is
    /// transparent: neither background nor border is painted, so the title row shows through
    /// around the buttons.
    /// </summary>
    public class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
