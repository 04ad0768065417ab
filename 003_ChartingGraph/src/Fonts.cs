namespace Charting.Graph
{
    /// <summary>Font families the chart dialogs use.</summary>
    internal static class Fonts
    {
        internal const string Tahoma = "Tahoma";
    }
}
