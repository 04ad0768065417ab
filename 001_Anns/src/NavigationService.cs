using System.Windows.Forms;

namespace Anns
{
    public static class NavigationService
    {
        /// <summary>
        /// The top-level window that holds the control, or null while it is not placed on one.
        /// </summary>
        public static Form GetTopWin(Control control)
        {
            if (control == null)
                return null;

            return control.TopLevelControl as Form;
        }
    }
}
