using System.IO;

namespace Core
{
    /// <summary>
    /// One-line info files (the version files): the key is the file's path.
    /// </summary>
    public static class WBInfo
    {
        /// <summary>
        /// The first line of the file, or null when the file is empty.
        /// </summary>
        public static string ReadLine(string key)
        {
            using (StreamReader sr = new StreamReader(key))
            {
                return sr.ReadLine();
            }
        }

        /// <summary>
        /// Replaces the file with the one line.
        /// </summary>
        public static void WriteLine(string key, string val)
        {
            using (StreamWriter sw = new StreamWriter(key, false))
            {
                sw.WriteLine(val);
            }
        }
    }
}
