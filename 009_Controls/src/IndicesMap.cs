namespace Controls
{
    /// <summary>
    /// The index map: the sector map's table (stocks, advanced, declined, unchanged, turnover,
    /// average change) with one row per index of the chosen exchange instead of one per sector.
    /// </summary>
    public class IndicesMap : SectorMap
    {
        /// <summary>
        /// The flag is passed on to the sector map's constructor, which ignores it.
        /// </summary>
        public IndicesMap(bool idxmap) : base(idxmap)
        {
            groupType = ViewProvider.QuoteMenuItem(26066);
        }
    }
}
