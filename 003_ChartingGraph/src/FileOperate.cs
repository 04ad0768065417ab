namespace Charting.Graph
{
    /// <summary>Reads the signal settings files.</summary>
    internal static class FileOperate
    {
        internal static bool FileExits(string path)
        {
            return System.IO.File.Exists(path);
        }

        /// <summary>The file's lines.</summary>
        internal static string[] FileRead(string path)
        {
            return System.IO.File.ReadAllLines(path);
        }
    }
}
