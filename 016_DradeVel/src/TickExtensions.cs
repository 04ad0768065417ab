using System;
using System.Globalization;

namespace DradeVel
{
    /// <summary>
    /// Extension methods that the tick cache calls on its keys and prices.
    /// </summary>
    public static class TickExtensions
    {
        /// <summary>
        /// The cache key of a token given as an int or a string: its text, or "" for null.
        /// </summary>
        public static string StrKey(this object token)
        {
            return token == null ? "" : Convert.ToString(token, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Formats a rupee price with the decimal places the Wp100 value names, so 123.45f with
        /// P0_100 shows as "123.45".
        /// </summary>
        public static string FormatWithWPChange(this float price, Wp100 places)
        {
            return price.ToString("F" + (int)places);
        }
    }
}
