namespace SONG.Persist
{
    /// <summary>
    /// Stored settings the live scanner reads: the series it scans (equities).
    /// </summary>
    public static class LocalStore<T>
    {
        public static class Registery
        {
            public const string Series = "EQ";
        }
    }
}
