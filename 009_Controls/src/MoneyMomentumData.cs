/*
 * Holds one money momentum record in one of three shapes: a message pair, a price row with four
 * change figures, or an exit row with an exit date and rate. Fields that the chosen constructor
 * does not set keep their defaults.
 */
using System.Windows.Forms;

using Core;
using Strings;
using Data;

namespace Controls
{
    public class MoneyMomentumData
    {
        /// <summary>
        /// Sets only the two message strings, so Token and every number stay 0 and the other
        /// strings stay empty.
        /// </summary>
        public MoneyMomentumData(string md,string m)
        {
            msgDat = md;
            msg = m;
        }
        public MoneyMomentumData(int tok, string sec, string scrip, string adddate, float price, float weightage, float chg5p, float chg10p, float chg5m, float chg10m) // price data
        {
            Token = tok;
            Sector = sec;
            Scrip = scrip;
            AddDate = adddate;
            Price = price;
            Weightage = weightage;
            Chg5p = chg5p;
            Chg10p = chg10p;
            Chg5m = chg5m;
            Chg10m = chg10m;
        }
        /// <summary>
        /// Leaves the four change figures at 0 and the message strings empty.
        /// </summary>
        public MoneyMomentumData(int tok, string sec, string scrip, string adddate, float price, float weightage,string exitdate,float exitrate) // Exit data
        {
            Token = tok;
            Sector = sec;
            Scrip = scrip;
            AddDate = adddate;
            Price = price;
            Weightage = weightage;
            ExitDate = exitdate;
            ExitRate = exitrate;
        }

        public int Token;
        public string Sector = "";
        public string Scrip = "";
        public string AddDate = "";
        public float Price;
        public float Weightage;
        public string ExitDate = "";
        public float ExitRate;
        public float Chg5p;
        public float Chg10p;
        public float Chg5m;
        public float Chg10m;
        public string msgDat = "";
        public string msg = "";
    }
}
