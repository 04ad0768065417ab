namespace Anns
{
    /// <summary>
    /// Reads the result text of a server registration answer.
    /// </summary>
    public static class FieldSettingProvider
    {
        /// <summary>
        /// The answer's result description as text; "" when there is none.
        /// </summary>
        public static string GetStringResultDescript(object result)
        {
            if (result == null)
                return "";

            return result.ToString().Trim();
        }
    }
}
