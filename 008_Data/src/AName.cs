/*
 * Turns each row's stored token into that token's ScripName text from the Symbols info lookup.
 */
namespace Data {
	public class AName: AValue {
		private int[] cells;

		public AName(int[] cells) {
			this.cells = cells;
		}
		public override string Value(int row) {
			int token = cells[row];
			string p = Symbols.Symbols.Info(token,"ScripName");
               return p;
		}
	}
}
