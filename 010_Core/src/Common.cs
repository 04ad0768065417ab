using System.IO;

namespace Core
{
    public static class Common
    {
        /// <summary>
        /// True when path names an existing file. An empty path (a cancelled choice) is false with
        /// no message; a path to no file shows msg and is false.
        /// </summary>
        public static bool CheckPath(string path, string msg)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            if (File.Exists(path))
                return true;
            ConfirmBox.Show(msg);
            return false;
        }
    }
}
