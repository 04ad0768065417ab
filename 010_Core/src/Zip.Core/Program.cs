using System.IO;
using System.IO.Compression;

namespace Zip.Core
{
    /// <summary>
    /// Compressed data files (the tip-of-the-day key files): GZip over the whole file.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Writes data compressed to path, replacing the file.
        /// </summary>
        public static void Compress(string path, byte[] data)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(path, FileMode.Create, FileAccess.Write))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Compress))
            {
                gz.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// The uncompressed bytes of the file at path.
        /// </summary>
        public static byte[] Decompress(string path)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(path, FileMode.Open, FileAccess.Read))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Decompress))
            using (MemoryStream ms = new MemoryStream())
            {
                gz.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
