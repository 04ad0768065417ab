/*
 * Pairs one strike price with a put token and a call token, all public mutable integers.
 */
namespace Controls
{
    public class StkPutcallOI
    {
        public int puttok;
        public int calltok;
        public int strikeprice;

        /// <summary>
        /// Argument order is strike, put, call, unlike the field declaration order.
        /// </summary>
        public StkPutcallOI(int strikepri, int puttok, int calltok)
        {
            this.strikeprice = strikepri;
            this.puttok = puttok;
            this.calltok = calltok;
        }
    }
}
