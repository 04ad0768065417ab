using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// The bounds a workspace window opens with. A window type asked for again gets the bounds
    /// it was first given; each new type is placed one step down and right of the last one
    /// (cascaded) inside the screen's working area, starting again at the top left when the
    /// next step would leave it.
    /// </summary>
    public static class WindowsBound
    {
        private const int Step = 24;
        private static readonly Size DefaultSize = new Size(640, 420);
        private static readonly Dictionary<string, Rectangle> Known = new Dictionary<string, Rectangle>();
        private static int _next;

        public static Rectangle Get(string windowName)
        {
            string key = windowName ?? "";
            lock (Known)
            {
                Rectangle r;
                if (Known.TryGetValue(key, out r)) return r;

                Rectangle area = Screen.PrimaryScreen != null ? Screen.PrimaryScreen.WorkingArea : new Rectangle(0, 0, 1024, 768);
                int w = System.Math.Min(DefaultSize.Width, area.Width);
                int h = System.Math.Min(DefaultSize.Height, area.Height);
                int off = _next * Step;
                if (off + w > area.Width || off + h > area.Height)
                {
                    _next = 0;
                    off = 0;
                }
                _next++;
                r = new Rectangle(area.Left + off, area.Top + off, w, h);
                Known[key] = r;
                return r;
            }
        }

        public static Rectangle Get(int windowId)
        {
            return Get(windowId.ToString());
        }
    }
}
