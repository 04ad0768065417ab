namespace Controls
{
    /// <summary>
    /// Every setting is static, so all readers in the process share one copy, and the last write
    /// wins.
    /// </summary>
    public class AutoTrade
    {
        public static string wlName = "";
        public static double Coefficient11, Coefficient12, Coefficient13;
        public static double Coefficient21, Coefficient22;
        public static double Coefficient31, Coefficient32, Coefficient33;
        public static double Coefficient41, Coefficient42;
        public static char Separator1, Separator2, Separator3, Separator4;
    }
}
