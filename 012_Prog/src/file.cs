using System.IO;

namespace Prog
{
    /// <summary>
    /// File helpers of the watch-list store: existence, folders, and a text writer the lists are
    /// written through line by line.
    /// </summary>
    public static class @file
    {
        public static bool Exist(string path)
        {
            return File.Exists(path);
        }

        public static string Dir(string path)
        {
            return Path.GetDirectoryName(path);
        }

        /// <summary>Makes sure the folder exists.</summary>
        public static void EndDir(string dir)
        {
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }

        public static TextWriter GetTextWriter(string path)
        {
            return new StreamWriter(path);
        }

        public static void WriteLine(TextWriter writer, string line)
        {
            writer.WriteLine(line);
        }

        public static void CloseWriter(TextWriter writer)
        {
            writer.Close();
        }
    }
}
