namespace Data

{
    public class AText : AValue
    {
        /// <summary>
        /// Row must be a valid index; the array is kept by reference.
        /// </summary>
        private string[] cells;
        public AText(string[] cells)
        {
            this.cells = cells;
        }
        public override string Value(int row)
        {
            return cells[row];
        }
    }
 }
