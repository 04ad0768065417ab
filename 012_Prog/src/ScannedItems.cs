/*
 * Holds one scan result row as public fields. The constructor copies its eight arguments straight
 * into them, with price, volume and date kept as strings.
 */
namespace Prog
{
	public class ScannedItems
	{
		public bool IsSymbol;
		public string Dt;
		public string Price;
		public int Scancod;
		public string Symbol;
		public int Token;
		public string Volume;
		public double Nearvalper;

		public ScannedItems(string d, string sym, string pri, string vol, int sc, int t, bool isSymbol, double nearvalper)
		{
			Dt = d;
			Symbol = sym;
			Price = pri;
			Volume = vol;
			Scancod = sc;
			Token = t;
			IsSymbol = isSymbol;
			Nearvalper = nearvalper;
		}
	}
}
