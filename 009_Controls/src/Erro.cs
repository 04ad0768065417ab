namespace Controls
{
    /// <summary>
    /// Error messages of the pie chart.
    /// </summary>
    internal static class Erro
    {
        internal const string elementvaluecannotbelaza = "A pie chart element value cannot be negative.";
    }
}
