using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    public static class FormImpl
    {
        /// <summary>
        /// Places the form centred over the container (on the screen when there is none), kept
        /// inside the container's screen.
        /// </summary>
        public static void SetScreenCenter(Form form, Control container)
        {
            if (form == null) return;
            Rectangle over = container != null && container.IsHandleCreated
                ? container.RectangleToScreen(container.ClientRectangle)
                : Screen.PrimaryScreen.WorkingArea;
            Rectangle area = Screen.FromRectangle(over).WorkingArea;
            int x = over.Left + (over.Width - form.Width) / 2;
            int y = over.Top + (over.Height - form.Height) / 2;
            x = System.Math.Max(area.Left, System.Math.Min(x, area.Right - form.Width));
            y = System.Math.Max(area.Top, System.Math.Min(y, area.Bottom - form.Height));
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(x, y);
        }

        public static void Close(Form form)
        {
            if (form != null && !form.IsDisposed) form.Close();
        }
    }
}
