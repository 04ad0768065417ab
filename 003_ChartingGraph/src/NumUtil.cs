namespace Charting.Graph
{
    internal static class NumUtil
    {
        /// <summary>Parses an integer; false (and 0) when the text is not one.</summary>
        internal static bool ConvertInt(string text, out int value)
        {
            return int.TryParse(text, out value);
        }
    }
}
