namespace Data
{
    /// <summary>
    /// Hidden-string table: the text behind each offset is not decoded; each offset gives the
    /// placeholder "ToolboxQueuePartitionSite.&lt;offset&gt;".
    /// </summary>
    internal sealed class ToolboxQueuePartitionSite
    {
        internal static string QuoteMenuItem(int offset)
        {
            return "ToolboxQueuePartitionSite." + offset;
        }
    }
}
