/*
 * Finds the volatility at which a Black–Scholes-style premium with a dividend yield matches a
 * given option premium. It first doubles a guess until the premium overshoots, then bisects. The
 * normal distribution comes from the error function, computed through the regularized incomplete
 * gamma function by series or continued fraction. TimetoMatured separately gives the days from the
 * last trade date to a token's expiry.
 */
namespace Data {
 using System;

 public partial class ImpliedVolatilityCalc {
  /// <summary>
  /// Iteration cap and relative tolerance for the gamma series and continued fraction.
  /// </summary>
  private const int ITMAX = 100;
  private const double EPS = 3.0e-7;

  /// <summary>
  /// time is in days and is converted to years by dividing by 365.25. Any negative input, or any
  /// exception, returns 0.0.
  /// </summary>
  public static double GetImpliedVolatility(double xpri, double spri, double ir, double time, 
    double pre, double d, int optype) {
   double guess = 0;

   try {
    double xprice = xpri;
    double sprice = spri;    
    double irate = ir;
    double exptime = time;
    exptime = exptime / 365.25;

    double div = d;
    double premium = pre;
    int option = optype;

    if ((xprice < 0.0) || (sprice < 0.0) || (irate < 0.0) || (exptime < 0.0) || (div < 0.0) || (premium < 0.0)) {
     return 0.0;
    }

    double highguess, lowguess;

    highguess = lowguess = 0.0;
    // The search starts at 0.5 and doubles while the premium stays below the target. For example,
    // a true volatility of 1.7 ends with low 1.0, high 2.0 and next guess 1.5 after three
    // evaluations.
    guess = 0.5;
    do {
     double clow = GetPremium(option, xprice, sprice, exptime, guess, irate, div);
     if (clow < premium) {
      lowguess = guess;
      guess = guess * 2.0;
     } else {
      highguess = guess;
      guess = lowguess + (highguess - lowguess) * 0.5;
     }
    } while (!Double.IsNaN(guess) && highguess <= 0.0);

     // Bisection moves the low or high end to the guess, and the next guess is always the
     // midpoint. The loop stops at a width of 0.0005 or less: from a width of 1, that takes 11
     // passes.
     do {
      if (Double.IsNaN(guess)) {
       break;
      }
      double clow = GetPremium(option, xprice, sprice, exptime, guess, irate, div);
      if (clow < premium) {
       lowguess = guess;
       guess = lowguess + 0.5 * (highguess - lowguess);
      } else {
       highguess = guess;
      }
      guess = highguess - 0.5 * (highguess - lowguess);
     } while (!Double.IsNaN(guess) && highguess - lowguess > 0.0005);

    return guess;
   } catch (Exception e) {
    AppLogs.Logs.Write(e, "Error in iv");
    return 0.0;
   }
  }

  /// <summary>
  /// Both dates are read as four-digit year, month and day strings. The result is empty when the
  /// trade date is null or the expiry is shorter than eight characters. An expiry seven days after
  /// the trade date gives "7".
  /// </summary>
  public static string TimetoMatured(int token) {
   if (Core.LoginManager.LastTradeDate == null)
    return "";

   string expdate = Symbols.Symbols.ExpDate(token);

   if (expdate.Length < 8) {
    return "";
   }
   string yr  = expdate.Substring(0, 4);
   string mnt = expdate.Substring(4, 2);
   string day = expdate.Substring(6, 2);
   DateTime matdt = new DateTime(Convert.ToInt32(yr), Convert.ToInt32(mnt), Convert.ToInt32(day));

   string ltd = Core.LoginManager.LastTradeDate;
   yr  = ltd.Substring(0, 4);
   mnt = ltd.Substring(4, 2);
   day = ltd.Substring(6, 2);
   DateTime lastdt= new DateTime(Convert.ToInt32(yr), Convert.ToInt32(mnt), Convert.ToInt32(day));

   TimeSpan ts = matdt - lastdt;
   int val = ts.Days;

   return "" + val;
  }

  /// <summary>
  /// d1 and d2 use the log of the first price over the second, plus rate minus dividend. The first
  /// price therefore acts as the underlying and the second as the strike. Option 0 prices a call, 1
  /// a put, and any other value gives 0.
  /// </summary>
  private static double GetPremium(int option, double xprice, double sprice, double exdays, double guess, double irate, double div) {
   double b = irate - div;
   double cc = Math.Log(xprice / sprice) + (b + 0.5 * Math.Pow(guess, 2)) * exdays;
   double d1 = cc / (guess * Math.Sqrt(exdays));
   double d2 = d1 - (guess * Math.Sqrt(exdays));
   double nd1 = Myerf(d1);
   double nd2 = Myerf(d2);
   double nd1min = 1 - nd1;
   double nd2min = 1 - nd2;

   double premium = 0.0;

   switch (option) {
    case 0:
    premium = xprice * Math.Exp(-div * exdays) * nd1 - sprice * nd2 * Math.Exp(-irate * exdays);
    break;
    case 1:
    premium = sprice * nd2min * Math.Exp(-irate * exdays) - xprice * Math.Exp(-div*exdays) * nd1min;
    break;
   }
   return premium;
  }

  /// <summary>
  /// Standard normal CDF: N(x) = (1 + erf(x/√2)) / 2.
  /// </summary>
  private static double Myerf(double argin) { return 0.5 * (1 + Erf(argin / Math.Sqrt(2))); }
  /// <summary>
  /// erf(x) equals P(1/2, x²), given the sign of x.
  /// </summary>
  private static double Erf(double x) {
   double gammcf = Gammp(0.5, x * x);

   return (x < 0.0 ? -gammcf : gammcf);
  }

  private static double Gammp(double a, double x) {
   double gamser = 0; double gammcf = 0; double gln = 0;

   if (x < 0.0 || a <= 0.0)
    return 0;
   // The series is used below a + 1. Otherwise the continued fraction gives Q, and its complement
   // P is returned.
   if (x < (a + 1.0)) {
    Gser(ref gamser, a, x, ref gln);
    return gamser;
   } else {
    Gcf(ref gammcf, a, x, ref gln);
    return (1.0 - gammcf);
   }
  }

  /// <summary>
  /// Evaluates the continued fraction for Q(a,x), rescaling by 1/a1 at each step and stopping when
  /// h changes by less than EPS relative to itself. If it does not converge within ITMAX passes,
  /// gammcf keeps the 0 that Gammp passed in.
  /// </summary>
  private static void Gcf(ref double gammcf, double a, double x, ref double gln) {
   int i;
   double an, h;
   double gold = 0.0;
   double fac = 1.0;
   double b1 = 1;
   double b0 = 0;
   double a0 = 1.0;
   double a1 = x;
   gln = Gammln(a);
   for (i = 1; i <= ITMAX; i++) {
    an = (double) i;
    double ana = an - a;
    a0 = (a1 + a0 * ana) * fac;
    b0 = (b1 + b0 * ana) * fac;
    double anf = an * fac;
    a1 = x * a0 + anf * a1;
    b1 = x * b0 + anf * b1;
    if (a1 > 0.0 || a1 < 0.0) {
     fac = 1.0 / a1;
     h = b1 * fac;
     if (Math.Abs((h - gold) / h) < EPS) {
      gammcf = (Math.Exp(-x + a * Math.Log(x) - gln) * h);
      return;
     }
     gold = h;
    }
   }
  }

  /// <summary>
  /// Sums the series for P(a,x) until a term falls below EPS times the sum. If that never happens
  /// within ITMAX terms, gamser keeps the 0 that Gammp passed in.
  /// </summary>
  private static void Gser(ref double gamser, double a, double x, ref double gln) {
   gln = Gammln(a);

   if (x <= 0.0) {
    gamser = 0.0;
    return;
   }
   double ap = a;
   double summ = 1.0 / a;
   double del = summ;
   for (int n = 1; n <= ITMAX; n++) {
    ++ap;
    del *= x / ap;
    summ += del;
    if (Math.Abs(del) < Math.Abs(summ) * EPS) {
     gamser = (summ * Math.Exp(-x + a * Math.Log(x) - gln));
     return;
    }
   }
  }
 }
}
