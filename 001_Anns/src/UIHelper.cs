using System.Windows.Forms;

namespace Anns
{
    public static class UIHelper
    {
        /// <summary>
        /// Brings the window to the front and gives it the focus.
        /// </summary>
        public static void SetActiveWindow(Form form)
        {
            if (form == null || form.IsDisposed)
                return;

            form.Activate();
        }
    }
}
