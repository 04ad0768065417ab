/*
 * Packs integers into short text with a 64-character alphabet, six bits per character, most
 * significant group first, and decode reverses it. isascii separately tests whether a byte buffer
 * begins as a plain text line.
 */
namespace Core
{
    public class Encode
    {
        /// <summary>
        /// The index is the 6-bit value: A–Z are 0–25, a–z 26–51, digits 52–61, '$' 62 and '.' 63.
        /// decode relies on this exact mapping.
        /// </summary>
        private static char[] ec = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789$.".ToCharArray();

        /// <summary>
        /// Keeps only the low 12 bits of n. Example: 65 gives index 1 and then index 1, so "BB",
        /// and decode("BB") returns 1*64+1 = 65.
        /// </summary>
        public static string encode2(int n)
        {
            string s = "";
            s += ec[(n >> 6) & 0x3F];
            s += ec[n & 0x3F];
            return s;
        }

        public static string encode3(int n)
        {
            string s = "";
            s += ec[(n >> 12) & 0x3F];
            s += ec[(n >> 6) & 0x3F];
            s += ec[n & 0x3F];
            return s;
        }

        public static string encode4(int n)
        {
            string s = "";
            s += ec[(n >> 18) & 0x3F];
            s += ec[(n >> 12) & 0x3F];
            s += ec[(n >> 6) & 0x3F];
            s += ec[n & 0x3F];
            return s;
        }

        public static string encode5(int n)
        {
            string s = "";
            s += ec[(n >> 24) & 0x3F];
            s += ec[(n >> 18) & 0x3F];
            s += ec[(n >> 12) & 0x3F];
            s += ec[(n >> 6) & 0x3F];
            s += ec[n & 0x3F];
            return s;
        }

        public static string encode6(uint n)
        {
            string s = "";
            // The first character carries only bits 30 and 31, so six characters cover the whole
            // 32-bit value.
            s += ec[(n >> 30) & 0x3F];
            s += ec[(n >> 24) & 0x3F];
            s += ec[(n >> 18) & 0x3F];
            s += ec[(n >> 12) & 0x3F];
            s += ec[(n >> 6) & 0x3F];
            s += ec[n & 0x3F];
            return s;
        }

        /// <summary>
        /// Each character shifts the total left six bits and adds its value. A character outside
        /// the alphabet counts as 0, and beyond six characters the high bits fall off the 32-bit
        /// result.
        /// </summary>
        public static uint decode(string s)
        {
            uint n = 0;
            for (int i = 0; i < s.Length; i++)
            {
                uint c = (uint)s[i];
                if ((c >= (uint)'a') && (c <= (uint)'z'))
                {
                    c = c - (uint)'a' + 26;
                }
                else if ((c >= (uint)'A') && (c <= (uint)'Z'))
                {
                    c = c - (uint)'A';
                }
                else if ((c >= (uint)'0') && (c <= (uint)'9'))
                {
                    c = c - '0' + 52;
                }
                else if (c == '$')
                {
                    c = 62;
                }
                else if (c == '.')
                {
                    c = 63;
                }
                else
                {
                    c = 0;
                }
                n = (n << 6);
                n = n + c;
            }

            return n;
        }

        /// <summary>
        /// True only when a line feed comes before any byte outside printable ASCII 32–126;
        /// carriage returns are skipped. An empty buffer, or one with no line feed, gives false.
        /// </summary>
        public static bool isascii(byte[] d)
        {
            int i;
            bool ret = false;
            for (i = 0; i < d.Length; i++)
            {
                if (d[i] == 13)
                    continue;
                if (d[i] == 10)
                {
                    ret = true;
                    break;
                }
                if (d[i] < 32 || d[i] >= 127)
                    break;
            }
            return ret;
        }

    }
}
