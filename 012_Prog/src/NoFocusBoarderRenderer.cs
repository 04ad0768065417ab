using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// Professional tool strip look without the border line along the strip's edge, for the
    /// tool strips that sit flat on a window's table.
    /// </summary>
    public class NoFocusBoarderRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
