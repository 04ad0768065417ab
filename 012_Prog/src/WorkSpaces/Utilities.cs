using System.Windows.Forms;

namespace Prog.WorkSpaces
{
    /// <summary>
    /// The application-wide tool strip look that workspace tool strips take on.
    /// </summary>
    public static class Utilities
    {
        public static ToolStripRenderMode ToolStripMngrRenderMode
        {
            get { return ToolStripRenderMode.ManagerRenderMode; }
        }

        public static ToolStripRenderer ToolStripRenderer
        {
            get { return ToolStripManager.Renderer; }
        }
    }
}
