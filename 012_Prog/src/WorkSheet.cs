namespace Prog
{
    /// <summary>
    /// One row of the volume window for a token: today's volume against its 5-day and 30-day
    /// averages, the near future's open interest and price figures, the combined open interest
    /// change, the pivot value, the resistance/support level and the gross delivery change.
    /// </summary>
    public class WorkSheet
    {
        public int Token;
        public double Volume, Wkvol, Monvol, Wkvolper, Monvolper;
        public double NrOi, CombineOi, ChgOIper, ChgCombineOIper;
        public double NrFutPri, NrPriChg, NrPriChgPer, NrPivotVal;
        public int RsLevel;
        public double Gddper;

        public WorkSheet(int token, double volume, double wkvol, double monvol, double wkvolper, double monvolper,
                         double nrOi, double combineOi, double chgOIper, double chgCombineOIper,
                         double nrFutPri, double nrPriChg, double nrPriChgPer, double nrPivotVal, int rsLevel, double gddper)
        {
            Token = token;
            Volume = volume;
            Wkvol = wkvol;
            Monvol = monvol;
            Wkvolper = wkvolper;
            Monvolper = monvolper;
            NrOi = nrOi;
            CombineOi = combineOi;
            ChgOIper = chgOIper;
            ChgCombineOIper = chgCombineOIper;
            NrFutPri = nrFutPri;
            NrPriChg = nrPriChg;
            NrPriChgPer = nrPriChgPer;
            NrPivotVal = nrPivotVal;
            RsLevel = rsLevel;
            Gddper = gddper;
        }
    }
}
