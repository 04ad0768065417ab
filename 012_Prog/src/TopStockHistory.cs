/*
 * Holds one stock-history record, filled by one of two constructors: one by token with an absolute
 * and percentage change, one by ticker with a last close and ten change figures. Fields that the
 * chosen constructor does not assign keep their defaults.
 */
namespace Prog
{
    public class TopStockHistory
    {
        public int token;
        public float Change;
        public float ChangePer;

        public float LClose,WkChgp,MnChgp,TMChgp,SMChgp,YChgp,WDChgp,MDChgp,QDChgp,YDChgp,LDChgp;
        public float close;
        public string Ticker;
        /// <summary>
        /// Token form: sets only token, Change and ChangePer, so Ticker stays null and every other
        /// float stays 0.
        /// </summary>
        public TopStockHistory(int tok, float chg, float chgper)
        {
            token = tok;
            Change = chg;
            ChangePer = chgper;
        }
        /// <summary>
        /// Ticker form: copies each argument, in order, into the matching field; token, Change,
        /// ChangePer and close stay 0.
        /// </summary>
        public TopStockHistory(string Tic, float LCls, float WekChgp, float MChgp, float TMnChgp, float SMnChgp, float OYChgp, float WkDChgp, float MnDChgp,
                               float QrDChgp, float OYDChgp, float LEDChgp)   
        {
            Ticker = Tic;
            LClose = LCls;
            WkChgp = WekChgp;
            MnChgp = MChgp;
            TMChgp = TMnChgp;
            SMChgp = SMnChgp;
            YChgp = OYChgp;
            WDChgp = WkDChgp;
            MDChgp = MnDChgp;
            QDChgp = QrDChgp;
            YDChgp = OYDChgp;
            LDChgp = LEDChgp;
        }
      
    }
}
