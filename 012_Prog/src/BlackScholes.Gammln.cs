namespace Prog
{
    public static partial class BlackScholes
    {
        /// <summary>
        /// ln(Gamma(xx)) for xx &gt; 0, as the incomplete gamma functions above need it: the
        /// Lanczos series Data's ImpliedVolatilityCalc holds.
        /// </summary>
        private static double gammln(double xx)
        {
            return Data.ImpliedVolatilityCalc.Gammln(xx);
        }
    }
}
