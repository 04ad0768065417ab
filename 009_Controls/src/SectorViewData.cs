/*
 * Holds one sector's name and three float values, which the constructor assigns in order to Wt,
 * WtRet and WtRetPer.
 */
namespace Controls
{
    sealed class SectorViewData
    {
        public string Sector = "";
        public float Wt;
        public float WtRet;
        public float WtRetPer;

        public SectorViewData(string sec, float w1, float w2, float w3)
        {
            this.Sector = sec;
            this.Wt = w1;
            this.WtRet = w2;
            this.WtRetPer = w3;
        }
    }
}
