using System;

namespace Converters
{
    /// <summary>
    /// Conversions used when reading the tick-query server's binary replies.
    /// </summary>
    public static class Converts
    {
        /// <summary>
        /// Reads a 4-byte big-endian (network order) integer starting at index, the same order the
        /// 10-byte tick records are read in by hand. For example, 00 00 30 39 gives 12345.
        /// </summary>
        public static int BytesToInt(byte[] data, int index)
        {
            return (data[index] << 24) | (data[index + 1] << 16) | (data[index + 2] << 8) | data[index + 3];
        }

        /// <summary>
        /// Converts a boxed number or numeric text to an int, as Convert.ToInt32 does.
        /// </summary>
        public static int ToInt32(object value)
        {
            return Convert.ToInt32(value);
        }
    }
}
