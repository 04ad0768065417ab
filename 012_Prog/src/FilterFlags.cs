/*
 * Groups sixteen bull, bear and open-interest filter switches into one object that can be passed
 * as a unit. The constructor copies each argument into the matching public field.
 */
namespace Prog
{
    internal sealed class FilterFlags
    {
        public bool BullAbovePdClose;
        public bool BearBelowPdClose;
        public bool TraAbovePdHigh;
        public bool TraBelowPdHigh;
        public bool TraAboveDma;
        public bool TraBelowDma;
        public bool BullBrl2D;
        public bool BearBsl2D;
        public bool BULALOAVGP;
        public bool BERBLOANGP;       
        public bool OiAbove;
        public bool OiBelow;
        public bool BullBrl2W;
        public bool BearBsl2W;
        public bool BullBrl2M;
        public bool BearBsl2M;
        /// <summary>
        /// Arguments bind by position in field order. For example, the ninth and tenth set
        /// BULALOAVGP and BERBLOANGP, and the eleventh and twelfth set OiAbove and OiBelow.
        /// </summary>
        public FilterFlags(bool BAPDC, bool BBPDC, bool TAPDH, bool TBPDH, bool TADMA, bool TBDMA, bool BBRL2, bool BBSL2,bool bULALOAVGP,bool bERBLOANGP, bool oiAbove, bool oibelow, bool BBRL2W, bool BBSL2W, bool BBRL2M, bool BBSL2M)
        {
            this.BullAbovePdClose = BAPDC;
            this.BearBelowPdClose = BBPDC;
            this.TraAbovePdHigh = TAPDH;
            this.TraBelowPdHigh = TBPDH;
            this.TraAboveDma = TADMA;
            this.TraBelowDma = TBDMA;
            this.BullBrl2D = BBRL2;
            this.BearBsl2D = BBSL2;
            this.BULALOAVGP = bULALOAVGP;
            this.BERBLOANGP = bERBLOANGP; 
            this.OiAbove = oiAbove;
            this.OiBelow = oibelow;
            this.BullBrl2W = BBRL2W;
            this.BearBsl2W = BBSL2W;
            this.BullBrl2M = BBRL2M;
            this.BearBsl2M = BBSL2M;
        }
    }
}
