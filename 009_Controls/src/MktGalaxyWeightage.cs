/*
 * Holds weight values as public static mutable integers on a struct, so they are shared across the
 * whole process and any assignment is seen by every reader; the struct has no instance state.
 */
namespace Controls
{
    public struct MktGalaxyWeightage
    {
        /// <summary>
        /// Sixteen weights in the first set.
        /// </summary>
        public static int h52=5;
        public static int l52 = 5;
        public static int tg = 4;
        public static int tl = 4;
        public static int twg = 2;
        public static int twl = 2;
        public static int tm1g = 3;
        public static int tm1l = 3;
        public static int ty1g = 4;
        public static int ty1l = 4;
        public static int rl2 = 4;
        public static int sl2 = 4;
        public static int ann=2;
        public static int uVol = 3;
        public static int tVol = 4;
        public static int tTO=4;

        /// <summary>
        /// Ten weights with a "d" prefix, each starting with the same value as the unprefixed field
        /// of the matching name.
        /// </summary>
        public static int dh52=5;
        public static int dtg = 4;
        public static int dtwg = 2;
        public static int dtm1g = 3;
        public static int dty1g = 4;
        public static int drl2 = 4;
        public static int dann = 2;
        public static int duVol=3;
        public static int dtVol=4;
        public static int dtTO=4;
    }
}
