namespace Core
{
    public static class ConvertToX
    {
        /// <summary>
        /// double.TryParse in the current culture; a text that is no number gives false and 0.
        /// </summary>
        public static bool IsParseDouble(string s, out double d)
        {
            return double.TryParse(s, out d);
        }
    }
}
