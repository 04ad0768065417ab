using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// The split button of Core's tool strips; the strip's renderer gives it the theme look.
    /// </summary>
    public class CToolStripSplitButton : ToolStripSplitButton
    {
    }
}
