using System.Windows.Forms;

namespace Prog.WorkSpaces
{
    /// <summary>
    /// Helpers for the views a workspace lays out in its panels.
    /// </summary>
    public static class EditWindow
    {
        /// <summary>
        /// Lets a view take its size from the panel that holds it rather than from its content:
        /// it no longer sizes itself and follows the panel on every side.
        /// </summary>
        public static void AutoSizeController(Control control)
        {
            if (control == null) return;
            control.AutoSize = false;
            control.MinimumSize = System.Drawing.Size.Empty;
            control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }
    }
}
