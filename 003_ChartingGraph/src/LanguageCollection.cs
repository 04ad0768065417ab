namespace Charting.Graph
{
    /// <summary>Texts of the signal dialogs: default periods and the parameter prompt.</summary>
    internal static class LanguageCollection
    {
        /// <summary>Default %K (and %D) period of the stochastic signal.</summary>
        internal const string DefKPrd = "9";

        internal const string val1 = "Enter ";
        internal const string val2 = ":";
    }
}
