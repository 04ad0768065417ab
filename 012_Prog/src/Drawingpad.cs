using System.Drawing;

namespace Prog
{
    /// <summary>
    /// Colours the scanner tables paint with.
    /// </summary>
    public static class Drawingpad
    {
        /// <summary>
        /// Text colour of a derivative contract's symbol cell (DerivativeScannerUC), so futures and
        /// options stand apart from the cash symbols in the same table.
        /// </summary>
        public static Color DerivitativeColor()
        {
            return Color.DarkOrange;
        }
    }
}
