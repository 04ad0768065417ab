using System.Collections.Generic;
using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// Helpers the older scanner windows share.
    /// </summary>
    public static class Scripts
    {
        public static class OldMd
        {
            /// <summary>
            /// A new, empty list for the tokens of unique instruments; the scanner fills it afresh
            /// each time it builds a symbol list.
            /// </summary>
            public static List<int> Uniqueinstrument()
            {
                return new List<int>();
            }
        }

        public static class OldControls
        {
            /// <summary>Empties a combo before the window fills it with its own entries.</summary>
            public static void Fillcombo(ComboBox cbo)
            {
                cbo.Items.Clear();
            }
        }
    }
}
