namespace Charting.Graph
{
    internal static class Suggestions
    {
        /// <summary>Default %K slowing of the stochastic signal.</summary>
        internal const string Defkslow = "3";
    }
}
