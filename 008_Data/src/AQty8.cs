namespace Data

{
    /// <summary>
    /// Grid column whose cells hold raw long quantities; the text for a row is formatted on each
    /// request.
    /// </summary>
    public class AQty8 : AValue
    {
        private readonly long[] cells;
        public AQty8(long[] cells)
        {
            this.cells = cells;
        }
        public override string Value(int row)
        {
            // Row must be a valid index into the array passed in; the array is kept by reference,
            // not copied.
            long cell = cells[row];
            return NetworkQueuePartitionSite.QuoteMenuItem(cell);
        }
    }
}
