/*
 * Wraps the LZ4 codec for byte arrays. The static constructor turns high-compression mode on, so
 * Compress uses EncodeHC; Decompress decodes from offset 0.
 */
namespace Core
{
    public class LZ4Compression
    {
        static readonly bool _highCompression;

        static LZ4Compression()
        {
            _highCompression = true;
        }

        /// <summary>
        /// Only the first len bytes of data are compressed.
        /// </summary>
        public static byte[] Compress(byte[] data, int len)
        {
            return _highCompression
                       ? LZ4.LZ4Codec.EncodeHC(data, 0, len)
                       : LZ4.LZ4Codec.Encode(data, 0, len);
        }

        public static byte[] Compress(byte[] data)
        {
            return Compress(data, data.Length);
        }

        public static byte[] Decompress(byte[] data)
        {
            return LZ4.LZ4Codec.Decode(data, 0);
        }
    }
}
