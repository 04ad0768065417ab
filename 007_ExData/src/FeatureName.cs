namespace ExData
{
    /// <summary>
    /// Feature codes that the option chain checks with FeatureMaster.AcceptedSilent. Each holds its
    /// own name, as the other feature-code holders do.
    /// </summary>
    public class FeatureName
    {
        public const string SilentMode = "SilentMode";
        public const string CHART = "CHART";
        public const string Readonly_Chart = "Readonly_Chart";
    }
}
