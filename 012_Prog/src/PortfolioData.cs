/*
 * Holds one portfolio position, made of its exchange, token, held quantity and average cost price,
 * all set by the constructor.
 */
namespace Prog
{
   public class PortfolioData
    {
		public int token ;
		public int exchange ;
       		public int holdingqty ;
       		public double Avgcostprice ;

        public PortfolioData(int ex, int tok, int hldqty, double acp)
        {
			exchange = ex;
           		this.token = tok ;
           		holdingqty = hldqty;
           		Avgcostprice = acp;
	
        }
    } 


}
