/*
 * Formats 64-bit cells as price strings, either as fixed hundredths or scaled by a per-segment
 * multiplier and format.
 */
namespace Data {
	public class ALPrice : AValue {
		private readonly  ulong[] cells;

		public ALPrice(ulong[] cells) {
			this.cells = cells;
		}

		public override string Value(int row) {
			ulong l = cells[row];
			string v = (l/100).ToString();
			// Adding 100 pads the remainder to two digits: 12345 gives 123.45, and 5 gives 0.05.
			string p = ((l%100)+100).ToString();
			return v+"."+p.Substring(1);
		}
		public override string Value(int row, int token)

		{
			int s = Symbols.Symbols.Segment(token);
			float m = mult[s];
			ulong  l  = cells[row];
			decimal t = (l/(decimal)m);
			return (t.ToString(format[s]));
		}
	}
}
