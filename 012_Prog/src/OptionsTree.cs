using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// The help panel of the flash window, which the window sizes and places for each of its tabs.
    /// </summary>
    public static class OptionsTree
    {
        public static readonly Control Help = new Control();
    }
}
