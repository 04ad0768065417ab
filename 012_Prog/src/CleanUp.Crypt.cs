using Core;

namespace Prog
{
    public partial class CleanUp
    {
        // The key of the stored clean-up date; the code keeps it hidden, so a placeholder.
        private const string CryptKey = "CleanUp.CryptKey";

        /// <summary>
        /// The stored clean-up date is kept encrypted (Triple DES, as UC keeps its stored values).
        /// </summary>
        private static byte[] Encrypt(string plain)
        {
            return PublicFunctions.TripleDESEncrypt(CryptKey, plain);
        }

        private static string Decrypt(byte[] cipher)
        {
            return PublicFunctions.TripleDESDecrypt(CryptKey, cipher);
        }
    }
}
