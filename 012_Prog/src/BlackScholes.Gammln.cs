using System;

namespace Prog
{
    public static partial class BlackScholes
    {
        static readonly double[] GammlnCof =
        {
            76.18009172947146, -86.50532032941677, 24.01409824083091,
            -1.231739572450155, 0.1208650973866179e-2, -0.5395239384953e-5
        };

        /// <summary>
        /// ln(Gamma(xx)) for xx &gt; 0 by the Lanczos series (error below 2e-10), as the incomplete
        /// gamma functions above need it; e.g. 0.5 gives ln(sqrt(pi)) = 0.5723649.
        /// </summary>
        private static double gammln(double xx)
        {
            double x = xx, y = xx;
            double tmp = x + 5.5;
            tmp -= (x + 0.5) * Math.Log(tmp);
            double ser = 1.000000000190015;
            for (int j = 0; j < 6; j++)
                ser += GammlnCof[j] / ++y;
            return -tmp + Math.Log(2.5066282746310005 * ser / x);
        }
    }
}
