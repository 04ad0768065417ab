/*
 * Prices European calls and puts with the Black-Scholes model under a continuous yield d, and
 * returns the normal probabilities and Greeks through ref parameters. The normal distribution is
 * computed here: Myerf maps its argument to erf, erf takes P(1/2, x²) from gammp, and gammp picks
 * the series in gser or the continued fraction in gcf. ITMAX and EPS are shared by both
 * expansions.
 */
using System;
using Core;
using AppLogs;

namespace Prog
{
    public static partial class BlackScholes
    {
        /// <summary>
        /// Iteration cap for gser and gcf; without convergence their result keeps 0.0, so gammp
        /// yields 0.0 on the series path and 1.0 on the continued-fraction path.
        /// </summary>
        private static int ITMAX = 100;
        private static double EPS = 3.0e-7;

        public static void Black_Scholes(double s, double e, double time, double rf, double sigma, double d, 
            ref double nd1, ref double nd2, ref double call, ref double put,
            ref double Gamma, ref double Theta, ref double Thetap, ref double Vega, ref double Rho, ref double Rhop)
        {
            // Cost of carry, so b - rf equals -d and exp((b - rf) * time) in the Greeks is the
            // dividend discount; e.g. rf = 0.05, d = 0.02 gives exp(-0.02 * time).
            double b = rf - d;

            try
            {
                // Only the numerator; d2 divides it by sigma·√time to give the usual first
                // argument and d3 the second, so nd1 = N(d2) and nd2 = N(d3).
                double d1 = SDMaths.Log((s / e)) + ((b + 0.5 * SDMaths.Pow(sigma, 2)) * time);
                double d2 = d1 / (sigma * SDMaths.Sqrt(time));
                double d3 = d2 - sigma * SDMaths.Sqrt(time);
                nd1 = Myerf(d2);
                nd2 = Myerf(d3);
                // 1 - N(x) equals N(-x) and feeds the put, Thetap and Rhop.
                double CDF1 = 1 - Myerf(d2);
                double CDF2 = 1 - Myerf(d3);

                double Ans_Call = s * SDMaths.Exp(-d * time) * nd1 - (e * nd2 * SDMaths.Exp(-rf * time));
                call = Ans_Call;

                double Ans_Put = e * CDF2 * SDMaths.Exp(-rf * time) - s * SDMaths.Exp(-d * time) * CDF1;
                put = Ans_Put;

                /* Caculating Greeks */

                /* Gamma - second derivative of pricing formula wrt underlying price */
                double n_d1 = (1 / SDMaths.Sqrt(2 * Math.PI)) * SDMaths.Exp(-0.5 * SDMaths.Pow(d2, 2));
                Gamma = n_d1 * SDMaths.Exp((b - rf) * time) / (s * sigma * SDMaths.Sqrt(time));

                /* Theta - Derrivative of pricing model wrt time (Forward) */
                Theta = -( s * SDMaths.Exp( ( b - rf ) * time ) * sigma * n_d1 ) /
                        ( 2.0 * SDMaths.Sqrt( time ) ) -
                        ( b - rf ) * s * SDMaths.Exp( ( b - rf ) * time ) * nd1 -
                        rf * e * SDMaths.Exp( -rf * time ) * nd2;

                /* Theta - Derrivative of pricing model wrt time (Backward) */
                Thetap = -( s * SDMaths.Exp( ( b - rf ) * time ) * sigma * n_d1 ) /
                        ( 2.0 * SDMaths.Sqrt( time ) ) +
                        ( b - rf ) * s * SDMaths.Exp( ( b - rf ) * time ) * CDF1 +
                        rf * e * SDMaths.Exp( -rf * time ) * CDF2;

                /* Greek Vega - derivative of pricing model wrt to vol */
                Vega = s * SDMaths.Exp( ( b - rf ) * time ) * SDMaths.Sqrt( time ) * n_d1;

                /* Greek Rho - derivative of pricing model wrt to int rate */
                Rho = e * time * SDMaths.Exp( -rf * time ) * nd2;
                Rhop = -e * time * SDMaths.Exp( -rf * time ) * CDF2;
            }
            catch ( Exception ex )
            {
                // Exceptions are logged and swallowed, leaving outputs assigned before the throw;
                // double division by zero (time = 0) gives infinity or NaN instead of throwing.
                Logs.Write( ex, "Black_Scholes" );
            }
        }

        /// <summary>
        /// Normal CDF as 0.5·(1 + erf(x/√2)); argin = 0 gives 0.5.
        /// </summary>
        private static double Myerf( double argin )
        {
            return 0.5 * ( 1 + erf( argin / SDMaths.Sqrt( 2 ) ) );
        }

        /// <summary>
        /// P(1/2, x²) equals erf(|x|), and the sign of x is restored because erf is odd.
        /// </summary>
        private static double erf(double x)
        {
            double pos = gammp(0.5, x * x);
            double neg = -gammp(0.5, x * x);
            double result = (x >= 0.0 ? pos : neg);
            return result;
        }

        /// <summary>
        /// Negative x or non-positive a gives 0.0; below a + 1 (1.5 for erf) the series is used,
        /// above it 1 minus the continued fraction.
        /// </summary>
        private static double gammp(double a, double x)
        {
            double gamser = 0.0;
            double gammcf = 0.0;
            double gln = 0.0;
            if ((x < 0.0) || (a <= 0.0))
            {
                return 0.0;
            }
            if (x < a + 1.0)
            {
                gser(ref gamser, a, x, ref gln);
                return gamser;
            }
            else
            {
                gcf(ref gammcf, a, x, ref gln);
                return 1.0 - gammcf;
            }
        }

        /// <summary>
        /// Rescales each pass by fac = 1/a1 to keep terms bounded; the a1 test also rejects NaN.
        /// Converged g is scaled by exp(-x + a·ln x - gln).
        /// </summary>
        private static void gcf(ref double gammcf, double a, double x, ref double gln)
        {
            int n;
            double gold = 0.0;
            double a0 = 1.0;
            double a1 = x;
            double b0 = 0.0;
            double b1 = 1.0;
            double fac = 1.0;
            double an, ana, anf;
            gln = gammln(a);
            for (n = 1; n <= ITMAX; n++) /* ++ is inc by 1 */
            {
                an = (double)n;
                ana = an - a;
                a0 = (a1 + a0 * ana) * fac;
                b0 = (b1 + b0 * ana) * fac;
                anf = an * fac;
                a1 = x * a0 + anf * a1;
                b1 = x * b0 + anf * b1;
                if (a1 > 0.0 || a1 < 0.0)
                {
                    fac = 1.0 / a1;
                    double g = b1 * fac;
                    if (SDMaths.Abs((g - gold) / g) < EPS)
                    {
                        gammcf = SDMaths.Exp(-x + a * SDMaths.Log(x) - gln) * g;
                        return;
                    }
                    gold = g;
                }
            }
        }

        /// <summary>
        /// Each term del is the previous times x/ap; summing stops once a term is under EPS of the
        /// sum.
        /// </summary>
        private static void gser(ref double gamser, double a, double x, ref double gln)
        {
            int n;
            double sum, del, ap;
            gln = gammln(a);
            if (x <= 0.0)
            {
                gamser = 0.0;

                return;
            }
            else
            {
                ap = a;
                del = sum = 1.0 / a;
                for (n = 1; n <= ITMAX; n++)
                {
                    ++ap;
                    del *= x / ap;
                    sum += del;
                    if (SDMaths.Abs(del) < SDMaths.Abs(sum) * EPS)
                    {
                        gamser = sum * SDMaths.Exp(-x + a * SDMaths.Log(x) - gln);
                        return;
                    }
                }
            }
        }
    }
}
