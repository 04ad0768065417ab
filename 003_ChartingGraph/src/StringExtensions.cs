using System;

namespace Charting.Graph
{
    internal static class StringExtensions
    {
        /// <summary>Equal text, ignoring case.</summary>
        internal static bool IsEqual(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }
    }
}
