namespace Prog
{
    /// <summary>
    /// Feature and error titles written to the logs; each holds its own name as its value.
    /// </summary>
    public static class LogsTitle
    {
        public const string UnusualVolume = "UnusualVolume";
        public const string SuitabilityScoreErrors = "SuitabilityScoreErrors";
    }
}
