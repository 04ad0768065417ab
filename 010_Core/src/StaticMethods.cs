using System.Text.RegularExpressions;

namespace Core
{
    public static class StaticMethods
    {
        /// <summary>
        /// True when value matches the regular expression filter, ignoring case (the symbol
        /// dialog passes "^(a|b)$" alternatives).
        /// </summary>
        public static bool CommonFilter(string value, string filter)
        {
            return Regex.IsMatch(value ?? "", filter, RegexOptions.IgnoreCase);
        }
    }
}
