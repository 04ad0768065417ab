using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// Where the program runs from. The research report window cuts the file name and the program
    /// folder off this path to open its save dialog one folder up.
    /// </summary>
    internal static class AppPers
    {
        internal static string AppPath()
        {
            return Application.ExecutablePath;
        }
    }
}
