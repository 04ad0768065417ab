namespace Prog
{
    /// <summary>
    /// Reading back the chart symbols a workspace stored as text.
    /// </summary>
    public static class CHelper
    {
        /// <summary>
        /// Sets token to the stored token number; text that is not a number leaves it as it was.
        /// </summary>
        public static void ExtractToken(string stored, ref int token)
        {
            int t;
            if (int.TryParse((stored ?? "").Trim(), out t))
                token = t;
        }
    }
}
