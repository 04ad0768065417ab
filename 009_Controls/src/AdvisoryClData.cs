/*
 * Holds one advisory record as public fields that the constructors fill. The shorter constructor
 * leaves StopL at zero and trDays at its initializer value. Neither constructor sets GRetPer.
 */
namespace Controls
{
	public class AdvisoryClData
	{
		public int Token;
		public string Sno = "";
		public string Scrip = "";
		public string InitDate = "";
		public float InitPrice;
		public string LS = "";
		public float StopL;
		public float Target;
		public string trDays = ViewProvider.QuoteMenuItem(594);
		public float GRetPer;

		public AdvisoryClData(int tok, string sno, string scrip, string ls, string initdt, float initpri, float stoploss, float Target, string trdays)
		{
			Token = tok;
			Sno = sno;
			Scrip = scrip;
			InitDate = initdt;
			InitPrice = initpri;
			LS = ls;
			StopL = stoploss;
			this.Target = Target;
			trDays = trdays;
		}
		public AdvisoryClData(int tok, string sno, string scrip, string ls, string initdt, float initpri, float Target)
		{
			Token = tok;
			Sno = sno;
			Scrip = scrip;
			InitDate = initdt;
			InitPrice = initpri;
			LS = ls;
			this.Target = Target;
		}
	}
}
