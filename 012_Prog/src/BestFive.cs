using System;
using Core;

namespace Prog
{
    /// <summary>
    /// Holds a symbol id for a row.
    /// </summary>
    public struct RowItem
    {
        public int SymbolId;
        public RowItem(int symbolId)
        {
            SymbolId = symbolId;
        }
    }

    [Serializable]
    public struct SymbolMeterItem
    {
        public int mid;
        public string sid;
        public int token;

        public SymbolMeterItem(int tok, String SymId, int mktID)
        {
            mid = mktID;
            sid = SymId;
            token = tok;
        }

        /// <summary>
        /// Read live on every access from the symbol's "PC" field; nothing is cached in the struct.
        /// </summary>
        public double value
        {
            get
            {
                return Globals.Str2Dbl(Data.Symbol.Value(this.token, "PC"));
            }
        }

        /// <summary>
        /// Formats as ticker followed by the "PC" value in parentheses; if the lookup fails, the
        /// error is logged and the default struct text is returned.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return Symbols.Symbols.Ticker(this.token) + " (" + Data.Symbol.Value(this.token, "PC") + ")"; 
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e);
                return base.ToString();
            }
        }

    }

}
