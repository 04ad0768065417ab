using Core;
using Core.Table;
using System.Drawing.Drawing2D;

using System.Windows.Forms;



namespace Prog
{
    public partial class MovingAverage : WndFrame
    {
         
    }
}
