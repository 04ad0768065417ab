using System.Globalization;
using System.Text;

namespace Prog
{
    /// <summary>
    /// Conversions of the world market download: its UTF-8 reply text and the numbers in it.
    /// </summary>
    public static class G
    {
        /// <summary>
        /// The reply text; "" for no bytes.
        /// </summary>
        public static string DecodeUTF8String(byte[] data)
        {
            return data == null ? "" : Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// The number in the text, 0 when it is not one.
        /// </summary>
        public static float ConvertToFloat(string text)
        {
            float value;
            ConvertToFloat(text, out value);
            return value;
        }

        /// <summary>
        /// Whether the text is a number; value holds it, or 0.
        /// </summary>
        public static bool ConvertToFloat(string text, out float value)
        {
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
