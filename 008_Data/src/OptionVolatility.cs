/*
 * Computes an option's implied volatility as a percentage from a spot price string and the token's
 * stored price, strike, option type and time to maturity, using a rate read once at type load.
 */
using System;

namespace Data
{
  public class OptionVolatility
    {
      private static readonly double  Interestrate = Core.LoginManager.InterestRate;
      /// <summary>
      /// Holds the latest result, is shared by every call, and is overwritten at the start of each
      /// computation.
      /// </summary>
      public static double iv = 0;

      public static double GetOptionVolatity(int i,string spotprice)
      {
          try
          {
              double spot;
              bool isValid = double.TryParse(spotprice, out spot);

              // A spot price that fails to parse counts as zero and returns zero.
              iv = 0;
              if(spot != 0.0)
              {
                  string price = Symbol.Value(i, "PRICE");
                  string _tMature = ImpliedVolatilityCalc.TimetoMatured(i);
                  // A maturity of 00:00:00 means no time is left, so zero is returned without
                  // calling the solver.
                  if (_tMature == "00:00:00")
                      return iv = 0;

                  string _strike = Symbol.Value(i, "StrikePrice");
                  string _option = Symbols.Symbols.OPType(i);
                  double intvalue,tmatureValue,stricevalue;
                 
                  // A failed parse leaves that value at zero.
                  bool isvalidInst = double.TryParse(price , out intvalue);
                  bool isvalidtmature = double.TryParse(_tMature, out tmatureValue);
                  bool isvalidstrice = double.TryParse(_strike, out stricevalue);
                  
                  // Option type CE passes 0 and any other type passes 1; results of 0.001 or less
                  // are not scaled to percent.
                  iv = ImpliedVolatilityCalc.GetImpliedVolatility(spot, stricevalue, Interestrate, tmatureValue, intvalue, 0.0, (_option == "CE" ? 0 : 1));
                  if (iv != 0 && iv > 0.001)
                      iv = iv * 100;
              }
             
              return iv;
          }
          catch (Exception)
          {
              return 0;
          }
      }
    }
}
