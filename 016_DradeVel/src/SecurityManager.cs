using System.Text;

namespace DradeVel
{
    /// <summary>
    /// Turns text into letters and back with the scheme LoginManager and WebProcess use for their
    /// saved and sent values: every character becomes two letters, 'A' plus its high nibble and
    /// 'A' plus its low nibble. The bytes are plain ASCII, so they survive a UTF-8 round trip.
    /// </summary>
    public class SecurityManager
    {
        public byte[] Encrypt(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                int b = (byte)c;
                sb.Append((char)(((b >> 4) & 15) + 'A'));
                sb.Append((char)((b & 15) + 'A'));
            }
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        /// <summary>
        /// Reverses Encrypt. An odd number of bytes is not a valid encoding and gives "".
        /// </summary>
        public string Decrypt(byte[] data)
        {
            var sb = new StringBuilder();
            if (data == null || data.Length % 2 != 0)
                return sb.ToString();
            for (int i = 0; i < data.Length; i += 2)
            {
                sb.Append((char)(((data[i] - 'A') << 4) + (data[i + 1] - 'A')));
            }
            return sb.ToString();
        }
    }
}
