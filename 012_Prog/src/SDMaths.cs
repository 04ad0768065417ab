using System;

namespace Prog
{
    /// <summary>
    /// The maths calls of the option pricing (BlackScholes), over System.Math.
    /// </summary>
    public static class SDMaths
    {
        public static double Exp(double d) { return Math.Exp(d); }
        public static double Sqrt(double d) { return Math.Sqrt(d); }
        public static double Log(double d) { return Math.Log(d); }
        public static double Abs(double d) { return Math.Abs(d); }
        public static double Pow(double x, double y) { return Math.Pow(x, y); }
    }
}
