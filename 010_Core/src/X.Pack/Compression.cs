using System.IO;
using System.IO.Compression;
using System.Text;

namespace X.Pack
{
    /// <summary>
    /// Packed texts, as the data server sends them and as the windows keep them on disk: the
    /// text's UTF-8 bytes in GZip.
    /// </summary>
    public static class Compression
    {
        public static byte[] Compress(string text)
        {
            byte[] raw = Encoding.UTF8.GetBytes(text ?? "");
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    gz.Write(raw, 0, raw.Length);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the packed text to path, replacing the file.
        /// </summary>
        public static void Compress(string text, string path)
        {
            File.WriteAllBytes(path, Compress(text));
        }

        /// <summary>
        /// The text packed in data. No data, or data that is not packed text, gives "" (the
        /// callers then fall back to their defaults).
        /// </summary>
        public static string Decompress(byte[] data)
        {
            if (data == null || data.Length == 0)
                return "";
            try
            {
                using (GZipStream gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                using (StreamReader sr = new StreamReader(gz, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (InvalidDataException)
            {
                return "";
            }
            catch (IOException)
            {
                // Mono reports a bad stream as an IOException.
                return "";
            }
        }
    }
}
