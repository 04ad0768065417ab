namespace Charting.Graph
{
    internal static class FileManager
    {
        /// <summary>True when the path names an existing file.</summary>
        internal static bool Exist(string path)
        {
            return System.IO.File.Exists(path);
        }
    }
}
