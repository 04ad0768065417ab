namespace Prog
{
    /// <summary>
    /// Replies of the data server's history downloads, which come packed: the text inside, or ""
    /// when the reply holds no packed text.
    /// </summary>
    internal static class HttpUtils
    {
        internal static string DecodeRaw(byte[] data)
        {
            return X.Pack.Compression.Decompress(data);
        }
    }
}
