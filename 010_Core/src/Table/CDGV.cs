/*
 * A DataGridView whose constructor turns on optimized double buffering, user painting and
 * all-painting-in-WM_PAINT, so that redraws happen off-screen in a single pass.
 */
using System.Windows.Forms;

namespace Core.Table
{
    public class CDGV : DataGridView
    {
        public CDGV()
		{
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
    }

}
