using System;

namespace Prog
{
    /// <summary>
    /// String comparisons shared by the scanner windows.
    /// </summary>
    public static class StrLib
    {
        /// <summary>True when both texts are equal, ignoring case; two nulls are the same.</summary>
        public static bool IsSame(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
