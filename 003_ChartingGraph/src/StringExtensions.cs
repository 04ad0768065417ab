using System;
using System.Windows.Forms;

namespace Charting.Graph
{
    internal static class StringExtensions
    {
        /// <summary>Equal text, ignoring case.</summary>
        internal static bool IsEqual(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Parses an integer; false (and 0) when the text is not one.</summary>
        internal static bool TryToInt32(this string value, out int result)
        {
            return int.TryParse((value ?? "").Trim(), out result);
        }

        /// <summary>Shows the text to the user as advice and returns the answer.</summary>
        internal static DialogResult Advise(this string message)
        {
            return MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
