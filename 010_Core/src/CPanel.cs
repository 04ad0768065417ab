/*
 * A Panel that paints everything itself with double buffering and repaints fully on each resize,
 * which cuts visible flicker.
 */
using System.Windows.Forms;

namespace Core
{
    public class CPanel : Panel
    {
        #region Constructor
        public CPanel()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        #endregion
    }
}
