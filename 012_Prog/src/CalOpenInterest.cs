/*
 * Computes open-interest figures for an instrument token. These are the percent change of live OI
 * against the previous day's end-of-day value, a gross figure as a percent of previous-day volume,
 * the share of OI in the second and third futures months, and the summed live OI of its underlying
 * futures. CalRollOverPer keeps its token list and month slots in instance fields, so calls on one
 * shared instance overwrite each other's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Prog
{
    public class CalOpenInterest
    {
        List<int> FOtokens;
        double oi1, oi2, oi3;
        double rolloverper;
        public double GetOIChgPer(int tok)
        {
            float pDayoi = GetPdayOI(tok);
            float currOi = GetCurrOI(tok);
            float diff = currOi - pDayoi;
            // Returns 0 when previous OI, current OI or their difference is zero; otherwise, e.g.
            // previous 200 and current 250 give 50 / 200 * 100 = 25.
            if (pDayoi == 0 || diff == 0 || currOi == 0) return 0;
            double per = ((diff / pDayoi) * 100);
            return per;
        }

        public float GetPdayOI(int tok)
        {
            ExData.rsdata rsd = new ExData.rsdata();
            float pDayOI = 0;
            var sym = Symbols.Symbols.Name(tok);
            var ser = Symbols.Symbols.Series(tok);
            // The end-of-day lookup key is the symbol name, the literal 8903 and the series joined
            // by commas, and the value returned is that record's volume field.
            rsd = ExData.EODDatas.Get(Symbols.Symbols.MarketID(tok), sym + "," + "8903" + "," + ser);
            if (rsd == null) return pDayOI;
            pDayOI = rsd.volume;
            return pDayOI;
        }

        public float GetCurrOI(int tok)
        {
            float value;
            // A failed parse leaves value at 0, so a missing or non-numeric OI field counts as
            // zero OI.
            bool answer = float.TryParse(Data.Symbol.Value(tok, "OI"), out value);
            return value;
        }

        public double Grossdata(int tok)
        {
            double totVol = ExData.EODDatas.GetPDayVol(tok);
            double grossData = ExData.EODDatas.GetPDayGDD(tok);
            double per = 0;
            if (totVol != 0)
                per = grossData / totVol * 100;
            return per;
        }

        public double CalRollOverPer(int tok)
        {
            FOtokens = Symbols.Symbols.UnderlyingFutures(tok);
            if (FOtokens == null || FOtokens.Count <= 0) return 0;
            oi1 = oi2 = oi3 = 0;

            foreach (int t in FOtokens)
            {
                var OPType = Symbols.Symbols.OPType(t);
                // Option tokens are skipped, and among futures only months 1 to 3 fill a slot; a
                // later token of the same month overwrites an earlier one.
                if (OPType != "O")
                {
                    var n = Symbols.Symbols.FOMonth(t);
                    switch (n)
                    {
                        case 1:
                            oi1 = GetCurrOI(t);
                            break;
                        case 2:
                            oi2 = GetCurrOI(t);
                            break;
                        case 3:
                            oi3 = GetCurrOI(t);
                            break;
                        default:
                            continue;
                    }
                }
            }
            // Slots for month 1, 2 and 3 are reset at the start of each call and stay at zero when
            // no matching future is found. When all three are zero the division yields NaN. Example: 600,
            // 300, 100 gives 40%.
            rolloverper = ((oi2 + oi3) / (oi1 + oi2 + oi3)) * 100;
            return rolloverper;
        }

        public double GetCurCombinedFutOI(int t)
        {
            var toks = Symbols.Symbols.UnderlyingFutures(t);
            if (toks == null) return 0;
            return toks.Aggregate(0d, (current, tk) => current + GetCurrOI(tk));
        }

    }
}
