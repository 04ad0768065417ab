namespace Prog
{
    /// <summary>
    /// The hidden string table read by offset in another form: the same table as
    /// MenuItemDesignerPartitionSite (offset 10804, the theme event, is read through both), so
    /// each lookup is that table's.
    /// </summary>
    internal static class StringTable
    {
        internal static string Get(int offset)
        {
            return MenuItemDesignerPartitionSite.QuoteMenuItem(offset);
        }
    }
}
