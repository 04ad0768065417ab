/*
 * Static holder of shared values: a string name, ten doubles and four chars, with no logic.
 */
namespace Controls
{
    public class AutoTrade
    {
        public static string wlName = "";
        public static double c11, c12, c13;
        public static double c21, c22;
        public static double c31, c32, c33;
        public static double c41, c42;
        public static char s1, s2, s3, s4;
    }
}
