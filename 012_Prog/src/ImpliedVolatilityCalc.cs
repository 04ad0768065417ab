/*
 * Finds an option's implied volatility by bisection on a Black-Scholes-style premium, and counts
 * the days from the last trade date to a symbol's expiry. GetImpliedVolatility prices each guess
 * through GetPremium, which turns d1 and d2 into normal probabilities via Myerf, erf and gammp;
 * gammp picks the gser series or the gcf continued fraction, both bounded by ITMAX terms and the
 * EPS tolerance.
 */
using AppLogs;
using Core;
using System;
using System.Windows.Forms;
using Symbols;
using Strings;
using System.Xml.Serialization;

namespace Prog
{
    public partial class ImpliedVolatilityCalc
    {

        public ImpliedVolatilityCalc()
        {
        }

        /// <summary>
        /// If gser or gcf has not converged after this many terms, it returns without setting its
        /// result.
        /// </summary>
        private static int ITMAX = 100;
        private static Double EPS = 3.0e-7;

        public static Double GetImpliedVolatility(Double xpri, Double spri, Double ir, Double time, Double pre, Double d, int optype)
        {
            try
            {
                Double Xpri = xpri;
                Double Spri = spri;
                Double Ir = ir;
                Double Time = time;
                // Days become years, so ir, d and the returned volatility are annual figures.
                Time = Time / 365.25;
                Double div = d;

                Double accuracy = 0.0005;

                if (Xpri < 0 || Spri < 0 || Ir < 0 || Time < 0 || div < 0 || pre < 0)			// unable to calculate the implied volalitility
                {
                    return 0.0;
                }

                Double Iv, guess, guessup, guessdown, premium;

                Double dguess;

                guess = 0.500;
                guessup = 0.0;
                guessdown = 0.0;
                premium = 0.0;

                // Bracketing: from 0.5 the guess doubles while its premium stays below pre; the
                // first guess reaching pre becomes guessup and ends the loop, with guess moved to
                // the bracket midpoint. For example, too low at 0.5 but enough at 1.0 gives a
                // bracket of 0.5 to 1.0 and a guess of 0.75.
                do
                {
                    premium = GetPremium(optype, Xpri, Spri, Time, guess, Ir, div);

                    if (premium < pre)
                    {
                        guessdown = guess;

                        guess = guess * 2;
                    }
                    else
                    {
                        guessup = guess;

                        guess = guessdown + ((guessup - guessdown) * 0.5);
                    }
                }
                while (guessup <= 0.0);

                // Bisection: each pass moves one bracket end onto the priced guess until the width
                // is at most accuracy; a bracket 0.5 wide takes ten passes, since 0.5 / 2^10 is
                // about 0.00049.
                do
                {
                    premium = GetPremium(optype, Xpri, Spri, Time, guess, Ir, div);

                    if (premium < pre)
                    {
                        guessdown = guess;

                        dguess = (guessup - guessdown) * 0.5;

                        guess = guessdown + dguess;
                    }
                    else
                    {
                        guessup = guess;
                    }

                    // Recomputed on every pass, so the returned guess is the midpoint of the final
                    // bracket.
                    guess = guessup - ((guessup - guessdown) * 0.5);

                } while ((guessup - guessdown) > accuracy);

                Iv = guess;
                return Iv;
            }
            catch (Exception e)
            {
                // Any exception is logged and returns 0, the same value given for negative input.
                Logs.Write(e, "GetImpliedVolatility");
                return 0;
            }
        }      

        /// <summary>
        /// Returns the whole days from LoginManager.LastTradeDate to the symbol's expiry, both read
        /// as four year, two month and two day digits. The result is empty when no trade date is
        /// set or the expiry text is shorter than eight characters, and negative when the expiry
        /// comes first.
        /// </summary>
        public static string TimetoMatured(int token)
        {
            if (LoginManager.LastTradeDate == null)
            {
                return "";
            }
            string Exp_date = Symbols.Symbols.ExpDate(token);
            if (Exp_date.Length < 8)
            {
                return "";
            }
            string en_year = Exp_date.Substring(0, 4);
            string en_month = Exp_date.Substring(4, 2);
            string en_day = Exp_date.Substring(6, 2);
            DateTime endate = new DateTime(Convert.ToInt32(en_year), Convert.ToInt32(en_month), Convert.ToInt32(en_day));

            string last_date = LoginManager.LastTradeDate;
            string l_year = last_date.Substring(0, 4);
            string l_month = last_date.Substring(4, 2);
            string l_day = last_date.Substring(6, 2);
            DateTime ladate = new DateTime(Convert.ToInt32(l_year), Convert.ToInt32(l_month), Convert.ToInt32(l_day));

            TimeSpan diffdate = endate - ladate;

            int td = diffdate.Days;

            return Convert.ToString(td);
        }

        /// <summary>
        /// Prices at volatility guess over exdays years; xprice sits where the underlying price
        /// goes and sprice where the strike goes, f is d1, and d2 is d1 minus guess times the
        /// square root of exdays. Nnd1 and Nnd2 serve as N(-d1) and N(-d2) for the put, and any
        /// other option code gives 0.
        /// </summary>
        private static Double GetPremium(int option, Double xprice, Double sprice, Double exdays, Double guess, Double irate, Double div)
        {
            Double b = irate - div;
            Double f = (Math.Log(xprice / sprice) + (b + 0.5 * Math.Pow(guess, 2.0)) * exdays) / (guess * Math.Sqrt(exdays));
            Double d2 = f - guess * Math.Sqrt(exdays);
            Double nd1 = Myerf(f);
            Double nd2 = Myerf(d2);
            Double Nnd1 = (1.0 - nd1);
            Double Nnd2 = (1.0 - nd2);
            Double premium = 0;
            if (option == (int)OPTIONTYPE.CE)
            {
                premium = xprice * Math.Exp(-div * exdays) * nd1 - sprice * nd2 * Math.Exp(-irate * exdays);
            }
            else if (option == (int)OPTIONTYPE.PE)
            {
                premium = sprice * Nnd2 * Math.Exp(-irate * exdays) - xprice * Math.Exp(-div * exdays) * Nnd1;
            }
            return premium;
        }

        private static Double Myerf(Double argin)
        {
            // Standard normal cumulative distribution, 0.5 times (1 + erf(x / sqrt 2)); an
            // argument of 0 gives 0.5.
            return 0.5 * (1 + erf(argin / Math.Sqrt(2.0)));
        }

        private static double erf(double x)
        {
            // Evaluated on x squared, so only the magnitude is computed; the sign of x is applied
            // afterwards.
            double val = gammp(0.5, x * x);
            double nvall = -val;

            if (x < 0)
            {
                return nvall;
            }
            return val;
        }

        private static double gammp(double a, double x)
        {
            double gamser = 0, gammcf = 0, gln = 0;

            if (x < 0.0 || a <= 0.0)
            {
                return 0;
            }

            // Below a + 1 the series is used; otherwise gcf supplies the complement. With a = 0.5
            // from erf, the switch happens at x squared = 1.5.
            if (x < (a + 1.0))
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

        private static void gcf(ref Double gammcf, Double a, Double x, ref Double gln)
        {
            int n;
            Double gold = 0.0, g, fac = 1.0, b1 = 1.0;
            Double b0 = 0.0, anf, ana, an, a1, a0 = 1.0;

            gln = gammln(a);

            a1 = x;   /* Set up for evaluating continued fraction */

            /* Iterate to convergence. */
            for (n = 1; n <= ITMAX; n++)
            {
                an = n;
                ana = an - a;

                a0 = (a1 + a0 * ana) * fac;
                b0 = (b1 + b0 * ana) * fac;
                anf = an * fac;

                a1 = x * a0 + anf * a1;
                b1 = x * b0 + anf * b1;

                // A zero a1 skips renormalizing and the convergence test for this term;
                // convergence means successive g values differ by a relative amount under EPS.
                if (a1 > 0.0 || a1 < 0.0)
                {
                    fac = 1.0 / a1;   /* Renormalize */
                    g = b1 * fac;

                    if (Math.Abs((g - gold) / g) < EPS)
                    {
                        gammcf = Math.Exp(-x + a * Math.Log(x) - gln) * g;
                        return;
                    }

                    gold = g;
                }
            }

            // If it has not converged, gammcf keeps the caller's 0, so gammp then returns 1.
            return;
        }

        private static void gser(ref Double gamser, Double a, Double x, ref Double gln)
        {
            gln = gammln(a);

            if (x <= 0.0)
            {
                gamser = 0.0;
                return;
            }

            {
                int n;
                Double sum, del, ap;

                ap = a;

                // Each term is the previous one times x / (a + n); summing stops once a term falls
                // below EPS times the running sum.
                del = sum = 1.0 / a;

                for (n = 1; n <= ITMAX; n++)
                {
                    ap += 1.0;
                    del *= x / (ap);
                    sum += del;

                    if (Math.Abs(del) < Math.Abs(sum) * EPS)
                    {
                        gamser = sum * Math.Exp(-x + a * Math.Log(x) - gln);
                        return;
                    }
                }
                // If it has not converged, gamser keeps the caller's 0.
                return;

            }
        }

    }
}
