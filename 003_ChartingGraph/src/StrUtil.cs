using System.Windows.Forms;

namespace Charting.Graph
{
    internal static class StrUtil
    {
        /// <summary>"True"/"1" (any case, spaces ignored) is true; anything else false.</summary>
        internal static bool ParseBool(string value)
        {
            string v = (value ?? "").Trim();
            bool b;
            return bool.TryParse(v, out b) ? b : v == "1";
        }

        /// <summary>The box's text without trailing spaces.</summary>
        internal static string FormatTrimEnd(TextBox box)
        {
            return box.Text.TrimEnd();
        }
    }
}
