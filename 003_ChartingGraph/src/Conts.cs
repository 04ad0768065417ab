using System.Text;

namespace Charting.Graph
{
    internal static class Conts
    {
        /// <summary>The single-byte character set the intraday corporate-action files are kept in.</summary>
        internal static readonly Encoding ACharset = Encoding.GetEncoding("iso-8859-1");
    }
}
