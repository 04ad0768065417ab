namespace Prog
{
    /// <summary>
    /// Store key of the live scanner's settings. Each holds its own name as its value, so that
    /// equal names meet.
    /// </summary>
    public static class DDETable
    {
        public const string OPTION_KEY = "OPTION_KEY";
    }
}
