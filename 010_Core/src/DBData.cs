namespace Core
{
    /// <summary>
    /// Reads values kept as text in the research call records.
    /// </summary>
    public static class DBData
    {
        /// <summary>
        /// The importance level of a record ("0" highest). False, with level -1, when the text
        /// holds no number, so such records keep the default look.
        /// </summary>
        public static bool GetImpLevel(string text, out int level)
        {
            if (text != null && int.TryParse(text.Trim(), out level))
                return true;

            level = -1;
            return false;
        }
    }
}
