namespace Prog.WorkSpaces
{
    /// <summary>
    /// Text comparison of stored workspace values.
    /// </summary>
    public static class ValueChecker
    {
        public static bool IsSame(string a, string b)
        {
            return string.Equals(a, b);
        }
    }
}
