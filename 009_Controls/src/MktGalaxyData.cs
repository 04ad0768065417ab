/*
 * Saves and restores ten integer weightings held in the static MktGalaxyWeightage class. save
 * joins them with semicolons under the store key MktGalData, and Loadvalues splits that string and
 * assigns the values back in the same fixed order. The instance fields are not touched by either
 * static method.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;         

namespace Controls
{
    public class MktGalaxyData
    {
        public bool h52, l52, tg, tl, twg, twl, tm1g, tm1l, ty1g, ty1l, rl2, sl2, ann, uVol, sVol, tVol, tTO;
        public int score, green, red, blue;
        public Font fontsize;
        public MktGalaxyData()
        {
        }

        public static void Loadvalues()
        {
            string str = Core.Store.Get("MktGalData");

            // Nothing stored yet leaves every weighting at its current value.
            if (str == "")
                return;

            // Empty pieces are dropped, so an empty field such as "3;;5" shifts every later value
            // one position left.
            string[] ss = str.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            // Fewer than ten values aborts before any assignment, so a short string never applies
            // a partial set.
            if (ss.Length < 10)
            {
                return;
            }

            int a, b, c, d, e, f, g, h, i, j;

            // TryParse writes 0 on failure, so a non-numeric entry resets that weighting to 0
            // instead of keeping the old one.
            Int32.TryParse(ss[0], out a);
            Int32.TryParse(ss[1], out b);
            Int32.TryParse(ss[2], out c);
            Int32.TryParse(ss[3], out d);
            Int32.TryParse(ss[4], out e);
            Int32.TryParse(ss[5], out f);
            Int32.TryParse(ss[6], out g);
            Int32.TryParse(ss[7], out h);
            Int32.TryParse(ss[8], out i);
            Int32.TryParse(ss[9], out j);

            MktGalaxyWeightage.h52 = a;
            MktGalaxyWeightage.tg = b;
            MktGalaxyWeightage.twg = c;
            MktGalaxyWeightage.tm1g = d;
            MktGalaxyWeightage.ty1g = e;
            MktGalaxyWeightage.rl2 = f;
            MktGalaxyWeightage.ann = g;
            MktGalaxyWeightage.uVol = h;
            MktGalaxyWeightage.tVol = i;
            MktGalaxyWeightage.tTO = j;
        }

        public static void save()
        {
            string key = "MktGalData";
            // The order here must match the index order in Loadvalues. For example, h52=3 and tg=5
            // produce a string beginning "3;5;".
            string val = MktGalaxyWeightage.h52 + ";" + MktGalaxyWeightage.tg + ";" + MktGalaxyWeightage.twg +
                ";" + MktGalaxyWeightage.tm1g + ";" + MktGalaxyWeightage.ty1g + ";" + MktGalaxyWeightage.rl2 +
                ";" + MktGalaxyWeightage.ann + ";" + MktGalaxyWeightage.uVol + ";" + MktGalaxyWeightage.tVol +
                ";" + MktGalaxyWeightage.tTO;
            Core.Store.Insert(key, val);
        }
    }
}
