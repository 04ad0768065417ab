using System.Text;

namespace Anns
{
    /// <summary>
    /// String helpers for announcement headlines and the search keywords matched against them.
    /// </summary>
    public static class UCString
    {
        private static readonly char[] brackets = { '[', ']', '(', ')', '{', '}', '<', '>' };

        /// <summary>
        /// Removes the bracket characters from the text and keeps the words they enclosed, so a
        /// keyword still matches a headline like "[keyword] ...".
        /// </summary>
        public static string EraseBrackets(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";

            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (System.Array.IndexOf(brackets, c) < 0)
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Never null, and in composed form, so headlines and keywords typed or received in
        /// decomposed form still compare equal.
        /// </summary>
        public static string GetString(this string text)
        {
            if (text == null)
                return "";

            return text.Normalize(NormalizationForm.FormC);
        }
    }
}
