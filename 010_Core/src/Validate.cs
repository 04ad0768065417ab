namespace Core
{
    public static class Validate
    {
        /// <summary>
        /// Whether the text is a number; value holds it, or 0 when it is not.
        /// </summary>
        public static bool IsFloatValue(string text, out float value)
        {
            return float.TryParse(text, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out value);
        }
    }
}
