namespace Charting.Graph
{
    /// <summary>
    /// Each type here stands for one ordinary call that the designer code makes through it.
    /// </summary>
    internal sealed class AssistantCollection
    {
        internal static System.Type QuoteMenuItem(System.RuntimeTypeHandle handle) { return System.Type.GetTypeFromHandle(handle); }
    }
}
