using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Renderer for tool strips that paint their own background: the system look without the
    /// border line along the strip's edge.
    /// </summary>
    public class ToolStripOverride : ToolStripSystemRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
