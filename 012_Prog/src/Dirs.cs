using Core;

namespace Prog
{
    /// <summary>
    /// Folders of the download windows. The Excel update window keeps its sheets in the program
    /// folder's "download.vsdxl" folder; Download names the sheet file inside it, and the window
    /// cuts the file name back off to open its save dialog in that folder.
    /// </summary>
    public static class Dirs
    {
        public static string Download
        {
            get { return SysPaths.BinPath + @"download.vsdxl\download.vsdxl"; }
        }
    }
}
