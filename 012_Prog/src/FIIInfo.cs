/*
 * A plain data record for one FII entry: date, equity or debt label, gross purchase and sale
 * amounts, and investment, held in public fields.
 */
namespace Prog
{
    public class FIIInfo
    {
        public FIIInfo(string Date,string EquityDebt,float GrossPurchase,float GrossSale,string Investment,string InvestmentUs,float Conversion)
        {
            this.Date = Date;
            this.EquityDebt = EquityDebt;
            this.GrossPurchase = GrossPurchase;
            this.GrossSale = GrossSale;
            this.Investment = Investment;
            this.InvestmentUs = InvestmentUs;
            this.Conversion = Conversion;
        }
        /// <summary>
        /// The shorter constructor leaves InvestmentUs null and Conversion at 0.
        /// </summary>
        public FIIInfo(string Date, string EquityDebt, float GrossPurchase, float GrossSale, string Investment)
        {
            this.Date = Date;
            this.EquityDebt = EquityDebt;
            this.GrossPurchase = GrossPurchase;
            this.GrossSale = GrossSale;
            this.Investment = Investment;
        }
        public string Date;
        public string EquityDebt;
        public float GrossPurchase;
        public float GrossSale;
        public string Investment;
        public string InvestmentUs;
        public float Conversion;
    }
}
