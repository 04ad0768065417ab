/*
 * Plain value holders with public fields whose only logic is copying constructor arguments into
 * fields. Fields that a constructor skips keep their defaults: null for strings and zero for
 * numbers.
 */
using ExData;
using Charting;
using Charting.Graph;
using Controls;
using Symbols;
using Strings;
using System.Windows.Forms;


namespace Prog
{
    /// <summary>
    /// Pairs a symbol with its volatility, both kept as strings, so any numeric value must be
    /// converted to text before it is stored.
    /// </summary>
    public struct Volatility{ public string Symbol, Volati;
       public Volatility(string sym, string vol){Symbol = sym; Volati = vol;}
    }
    /// <summary>
    /// Every field except Cur1MthRtn is readonly, so only the current-month return can change after
    /// construction.
    /// </summary>
    internal sealed class HisReturnVal
    {
        public readonly float LtdClose;
        public float Cur1MthRtn;
        public readonly float Yr1CurMthRtn;
        public readonly float Yr2CurMthRtn;
        public readonly float Yr3CurMthRtn;
        public readonly float Yr4CurMthRtn;
        public readonly float Yr5CurMthRtn;
        public readonly float Yr6CurMthRtn;
        public readonly float Yr7CurMthRtn;
        public readonly float Yr8CurMthRtn;
        public readonly float Yr9CurMthRtn;
        public readonly float Yr10CurMthRtn;
        public readonly float Yr11CurMthRtn;
        public readonly float Yr12CurMthRtn;
        public readonly float Yr13CurMthRtn;
        public readonly float Yr14CurMthRtn;
        public readonly float Yr15CurMthRtn;
        /// <summary>
        /// Parameters map to fields purely by position, close first, then the current month, then
        /// years 1 to 15; since all are floats, swapping two arguments still compiles and silently
        /// stores them in the wrong fields.
        /// </summary>
        public HisReturnVal(float close, float curmonthreturn, float oneyrcurmonthreturn, float twoyrcurmonthreturn, float threeyrcurmonthreturn, float fouryrcurmonthreturn, float fiveyrcurmonthreturn, float sixyrcurmonthreturn,
    float sevenyrcurmonthreturn, float eightyrcurmonthreturn, float nineyrcurmonthreturn, float tenyrcurmonthreturn, float levenyrcurmonthreturn, float twelveyrcurmonthreturn, float thirteenyrcurmonthreturn,
    float fourteenyrcurmonthreturn, float fifteenyrcurmonthreturn)
        {
            LtdClose = close;
            Cur1MthRtn = curmonthreturn;
            Yr1CurMthRtn = oneyrcurmonthreturn;
            Yr2CurMthRtn = twoyrcurmonthreturn;
            Yr3CurMthRtn = threeyrcurmonthreturn;
            Yr4CurMthRtn = fouryrcurmonthreturn;
            Yr5CurMthRtn = fiveyrcurmonthreturn;
            Yr6CurMthRtn = sixyrcurmonthreturn;
            Yr7CurMthRtn = sevenyrcurmonthreturn;
            Yr8CurMthRtn = eightyrcurmonthreturn;
            Yr9CurMthRtn = nineyrcurmonthreturn;
            Yr10CurMthRtn = tenyrcurmonthreturn;
            Yr11CurMthRtn = levenyrcurmonthreturn;
            Yr12CurMthRtn = twelveyrcurmonthreturn;
            Yr13CurMthRtn = thirteenyrcurmonthreturn;
            Yr14CurMthRtn = fourteenyrcurmonthreturn;
            Yr15CurMthRtn = fifteenyrcurmonthreturn;
        }
    }
    /// <summary>
    /// Each constructor fills a different subset of the fields, so readers must know which
    /// constructor built an instance before relying on a field.
    /// </summary>
    public class NewScripData
    {
        public string Exchange, ExpiredDate, OptionType, Series, SymbolName, Ticker;
        public int MarketLot, Token;
        public float StrikePrice;
        /// <summary>
        /// Sets only ticker, series and token; Exchange and SymbolName stay null.
        /// </summary>
        public NewScripData(string tic, string ser, int tok)
        {
            Ticker = tic;
            Series = ser;
            Token = tok;
        }
        public NewScripData(string xch, string tic, string ser, int tok, string symname)
        {
            Exchange = xch;
            Ticker = tic;
            Series = ser;
            Token = tok;
            SymbolName = symname;
        }
        /// <summary>
        /// Sets no Series, leaving it null, while filling the option details: strike, lot, option
        /// type and expiry date.
        /// </summary>
        public NewScripData(string xch, string tic, int tok, string symname, float stprice, int marlot, string optype, string exdate)
        {
            Exchange = xch;
            Ticker = tic;
            Token = tok;
            SymbolName = symname;
            MarketLot = marlot;
            OptionType = optype;
            StrikePrice = stprice;
            ExpiredDate = exdate;
        }
    }
}
