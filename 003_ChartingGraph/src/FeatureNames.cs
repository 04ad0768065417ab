namespace Charting.Graph
{
    /// <summary>Feature codes the chart checks with FeatureMaster.</summary>
    internal static class FeatureNames
    {
        /// <summary>Indicators in panels of their own.</summary>
        internal const string ALRCV1 = "ALRCV1";
    }
}
