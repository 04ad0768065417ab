using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Folders the program reads its own files from.
    /// </summary>
    public static class SysPaths
    {
        /// <summary>
        /// The program folder, ending in a separator so a file name can be appended.
        /// </summary>
        public static string BinPath
        {
            get { return Application.StartupPath + @"\"; }
        }
    }
}
