namespace Prog
{
    /// <summary>
    /// Builds window titles from their parts.
    /// </summary>
    public static class Formatter
    {
        public static string Concatenate(params string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
