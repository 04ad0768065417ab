using System;
using System.Security.Cryptography;
using System.Text;

namespace Core
{
    /// <summary>
    /// Text encryption helpers: Triple DES (ECB, PKCS7) keyed by the MD5 hash of a key text, and
    /// Base64 around it.
    /// </summary>
    public static class PublicFunctions
    {
        public static string Base64Encode(byte[] data)
        {
            return Convert.ToBase64String(data);
        }

        public static byte[] Base64Decode(string s)
        {
            return Convert.FromBase64String(s);
        }

        public static byte[] TripleDESEncrypt(string key, string plain)
        {
            using (TripleDESCryptoServiceProvider des = Make(key))
            using (ICryptoTransform t = des.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(plain);
                return t.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public static string TripleDESDecrypt(string key, byte[] cipher)
        {
            using (TripleDESCryptoServiceProvider des = Make(key))
            using (ICryptoTransform t = des.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(t.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static TripleDESCryptoServiceProvider Make(string key)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            using (MD5 md5 = MD5.Create())
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }
    }
}
