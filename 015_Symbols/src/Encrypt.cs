using System.Security.Cryptography;
using System.Text;

namespace Symbols
{
    /// <summary>
    /// Reads the encrypted group files: Triple DES (ECB, PKCS7) keyed by the MD5 hash of Key, and
    /// UTF-8 text inside.
    /// </summary>
    public class Encrypt
    {
        const string Key = "Symbols.Groups";

        /// <summary>
        /// Null or empty data gives "". Data that is not a whole number of blocks, or was made
        /// with another key, throws CryptographicException.
        /// </summary>
        public static string Decrypt(byte[] data)
        {
            if (data == null || data.Length == 0)
                return "";

            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            {
                using (MD5 md5 = MD5.Create())
                    des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(Key));
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform t = des.CreateDecryptor())
                    return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
