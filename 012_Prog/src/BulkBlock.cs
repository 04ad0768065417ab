/*
 * Holds one record of string fields plus an integer quantity and a float price, and the
 * constructor copies each argument into its field.
 */
using System.Windows.Forms;

namespace Prog
{
	internal sealed class BulkBlock
	{
		#region variables

		public string BBDate = "";	  
		public string Client  ="";
		public string Dealtype  ="";
		public string MID = "";
		public string Ticker  ="";
		public int Qty;
		public float Price;

		#endregion

		#region c'tor

		//------------------------
		// c'tor
		public BulkBlock(string mid, string bbdate, string ticker, string client, string dealtype,int qty,double price)
		{
			MID = mid;
			BBDate  = bbdate;
			Ticker  = ticker;
			Client  = client;
			Dealtype  = dealtype;
			Qty = qty;
            // The double argument is narrowed to float, so prices beyond about seven significant
            // digits lose precision.
            Price = (float)price;
            
		}

		#endregion
	}
}
