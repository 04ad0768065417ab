/*
 * Holds one bar built by SymbolMovement as display strings: the interval label, prices in the
 * symbol's price format, volume, traded value, open interest and its change. Only Token can change
 * after construction.
 */
namespace Prog
{
    public class SymbolMovementData
    {
        public readonly string AvgPrice;
        public readonly string Close;
        public readonly string High;
        public readonly string Low;
        public readonly string Opcl;
        public readonly string Open;
        public readonly string TVal;
        public readonly string TVol;
        public readonly string Time;
        /// <summary>
        /// SymbolMovement parses this "#,##0" text back to compute the next bar's change.
        /// </summary>
        public readonly string Openint;
        public readonly string OpenintChg;
        public int Token;
        
        /// <summary>
        /// The arguments are positional strings: vo sets TVol and vl sets TVal.
        /// </summary>
        public SymbolMovementData(int tok,string ti, string o, string c, string h, string l, string vo, string vl
            ,string agPri,string diffco,string oi,string oichg)
        {
            Token = tok;
            Time = ti;
            Open = o;
            Close = c;
            High = h;
            Low = l;
            TVol = vo;
            TVal = vl;
            AvgPrice = agPri;
            Opcl = diffco;
            Openint = oi;
            OpenintChg = oichg;
        }
    }
}
