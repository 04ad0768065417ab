using System;

namespace ExData
{
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(String str) { }
    }
    public class LSDataStructute
    {
        public String fdhigh = "", fdlow = "", omhigh = "", omlow = "",
            tmhigh = "", tmlow = "", twhigh = "", twlow = "", oyhigh = "", oylow = "",
            oyhdate = "", oyldate = "", annualret = "", yeartoret = "", priceband = "",
            weekchange = "", volatility = "", peratio = "", athigh = "", atlow = "",
            athighdate = "", atlowdate = "";
        public double movAvg14 = 0, movAvg50 = 0, movAvg100 = 0, movAvg200 = 0;
        public double epsVal = 0;
        public int avgdailyvol5 = 0;
        public int avgdailyvol21 = 0;
        public String epsyrQtr = "";
        public String day5ret = "", mon1ret = "";
        /// <summary>
        /// avg30 is stored in avgdailyvol21; the fields keep string form as supplied, with no
        /// parsing.
        /// </summary>
        public LSDataStructute(String fdh, String fdl, String twh, String twl, String omh, String oml,
            String tmh, String tml, String oyh, String oyl, String oyhd, String oyld, String annret, String yetoret,
            String pb, String wc, String vol, String per, String ath, String atl, String athdate, String atldate,
            double ma14, double ma50, double ma100, double ma200, int avg5, int avg30, String d5ret, String m1ret)
        {
            fdhigh = fdh; fdlow = fdl; twhigh = twh; twlow = twl; omhigh = omh;
            omlow = oml; tmhigh = tmh; tmlow = tml; oyhigh = oyh; oylow = oyl;
            oyhdate = oyhd; oyldate = oyld; annualret = annret; yeartoret = yetoret;
            priceband = pb; weekchange = wc; volatility = vol; peratio = per;
            athigh = ath; atlow = atl; athighdate = athdate; atlowdate = atldate;
            movAvg14 = ma14; movAvg50 = ma50; movAvg100 = ma100; movAvg200 = ma200;
            avgdailyvol5 = avg5; avgdailyvol21 = avg30;
            day5ret = d5ret; mon1ret = m1ret;
        }

        /// <summary>
        /// Earnings-only instance: every other string field stays empty and the numeric fields stay
        /// 0.
        /// </summary>
        public LSDataStructute(double eps ,String epsQ)
        {
            epsVal = eps;
            epsyrQtr = epsQ;
        }
    }
}
