/*
 * Holds one dated record of cash and FO turnover for a market id, built by the turnover history
 * parser.
 */
namespace Prog
{
    public class MarketTOhistory
    {
        public int Mid;
       public string Date;
       public double Cashturnover;
       public double FOturnover;

       public MarketTOhistory(int m, string date, double cash, double fo)
        {
            Mid = m;
            Date = date;
           Cashturnover=cash;
            FOturnover = fo;
        }
        
    }
}
