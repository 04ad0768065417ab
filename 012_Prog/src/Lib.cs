namespace Prog
{
    /// <summary>
    /// Number parsing for saved layouts; text that is not a number reads as 0.
    /// </summary>
    public static class Lib
    {
        public static int StrtoInt(string s)
        {
            int n;
            int.TryParse(s, out n);
            return n;
        }
    }
}
