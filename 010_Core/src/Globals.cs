using System.Globalization;
using System.IO;

namespace Core
{
    public static class Globals
    {
        /// <summary>
        /// The EventManager id raised when the market breadth changes (UpCalls MktBreadthChange).
        /// </summary>
        public const string MB = "MktBreadthChange";

        /// <summary>
        /// A displayed number as a double: group separators are ignored, and text that is not a
        /// number gives 0.
        /// </summary>
        public static double Str2Dbl(string text)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            double d;
            return double.TryParse(text.Replace(",", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public static System.IO.FileStream OpenFile(string path, FileMode mode, FileAccess access)
        {
            return new System.IO.FileStream(path, mode, access);
        }
    }
}
