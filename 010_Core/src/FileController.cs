using System.IO;

namespace Core
{
    /// <summary>
    /// File and folder access for the user data backup.
    /// </summary>
    public static class FileController
    {
        public static bool IsExistDirectory(string path)
        {
            return Directory.Exists(path);
        }

        public static DirectoryInfo GetDirectoryInfo(string path)
        {
            return new DirectoryInfo(path);
        }

        public static FileInfo[] GetFiles(DirectoryInfo di)
        {
            return di.GetFiles();
        }

        public static string Name(FileInfo fi)
        {
            return fi.Name;
        }

        /// <summary>
        /// Writes data to path, replacing the file; its folder is made when missing.
        /// </summary>
        public static void MakeFile(string path, byte[] data)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllBytes(path, data);
        }
    }
}
