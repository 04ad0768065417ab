namespace Prog
{
    /// <summary>
    /// Index fields the live scanner reads: the day's high and low as the index table names them.
    /// </summary>
    public static class FloodInfo
    {
        public const string DH = "High";
        public const string DL = "Low";
    }
}
