namespace Data {
 using System;

 public partial class ImpliedVolatilityCalc {
  static readonly double[] GammlnCof = {
   76.18009172947146, -86.50532032941677, 24.01409824083091,
   -1.231739572450155, 0.1208650973866179e-2, -0.5395239384953e-5 };

  /// <summary>
  /// ln(Gamma(xx)) for xx &gt; 0 by the Lanczos series (error below 2e-10), e.g. 0.5 gives
  /// ln(sqrt(pi)) = 0.5723649. Prog's BlackScholes uses it too.
  /// </summary>
  public static double Gammln(double xx) {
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
