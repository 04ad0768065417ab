/*
 * Bundles one row's integer token with its price, change, percent change and volume as strings,
 * all filled by the constructor.
 */
namespace Prog
{
    /// <summary>
    /// Holds one row of top stocks data.
    /// </summary>
    public class TopStockData
    {
        public string change;
        public string changeper;
        public string price;
        public int token;
        public string volume;

        public TopStockData(int tok, string pri, string chg, string chgp, string vol)
        {
            token = tok;
            price = pri;
            change = chg;
            changeper = chgp;
            volume = vol;
        }
    }
}
