using System.Drawing;
using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// Lets a dialog be resized from its edges and corners, but not below the given size, so
    /// that its controls are never cut off.
    /// </summary>
    public class DialogSizer
    {
        public DialogSizer(Form form, Size minimum)
        {
            form.FormBorderStyle = FormBorderStyle.Sizable;
            form.MinimumSize = minimum;
        }
    }
}
