/*
 * Plain record of an exchange with expiry date, segment and status; the constructor takes status
 * before segment.
 */
namespace Prog {
	public class Market {
		public string exchange = "";
		public string expiryDate = "";
		public string segment = "";
		public string status = "";

		public Market(string m, string e, string s, string seg) {
			exchange = m;
			expiryDate = e;
			status = s;
			segment = seg;
		}
	}
}
