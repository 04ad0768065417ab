/*
 * Plain field containers for per-symbol market values. None of them has behaviour beyond
 * constructors that copy arguments into fields, so callers read and write the public fields
 * directly.
 */
namespace ExData
{
    public class rsdata
    {
        public float high;
        public float low;
        public float close;
        public float volume;
    }

    public class MRSData
    {
        /// <summary>
        /// Each string starts as a one-character null-char string rather than null, so a reader
        /// gets a non-null value before anything is assigned.
        /// </summary>
        public string sl2 = "\0";
        public string sl1 = "\0";
        public string pp = "\0";
        public string rl1 = "\0";
        public string rl2 = "\0";
    }

    public class EODDataStructute
    {
        public double open;
        public double high;
        public double low;
        public double close;
        public double volume;
        public double GrsDeliData;
        public double Change;
        public double ChangePer;
        public double Openint;
        public double chgopenint;
        public double gddavg;

        /// <summary>
        /// All eleven parameters are doubles taken by position, so swapping two arguments at a call
        /// site still compiles and silently stores values in the wrong fields.
        /// </summary>
        public EODDataStructute(double op, double h, double lo, double cl, double vol, double gdd, double chg, double chgper, double openi, double chgopenin, double gdavg)
        {
            open = op;
            high = h;
            low = lo;
            close = cl;
            volume = vol;
            GrsDeliData = gdd;
            Change = chg;
            ChangePer = chgper;
            Openint = openi;
            chgopenint = chgopenin;
            gddavg = gdavg;
        }
    }

    public class optdata
    {
        
        public float Openint;
        public float chgopenint;
    }

    public class RslData
    {
        public float Wsl2;
        public float Wsl1;
        public float Wpp;
        public float Wrl1;
        public float Wrl2;
        public float Msl2;
        public float Msl1;
        public float Mpp;
        public float Mrl1;
        public float Mrl2;

        /// <summary>
        /// Takes the five W values and then the five M values, each group ordered s2, s1, pp, r1,
        /// r2; every parameter is a float, so argument order alone ties values to fields.
        /// </summary>
        public RslData(float ws2,float ws1,float wpp,float wr1, float wr2,float ms2,float ms1, float mpp, float mr1, float mr2)
        {
            Wsl2 = ws2;
            Wsl1 = ws1;
            Wpp = wpp;
            Wrl1 = wr1;
            Wrl2 = wr2;
            Msl2 = ms2;
            Msl1 = ms1;
            Mpp = mpp;
            Mrl2 = mr2;
            Mrl1 = mr1;
        }
    }
}
