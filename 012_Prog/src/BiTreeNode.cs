namespace Prog
{
    using System;

    /// <summary>
    /// A single point in the tree; the option value stays at -999 until one of the setters runs.
    /// </summary>
    public class BiTreeNode
    {
        private const bool DEBUG = false;
        private Double _optionValue = BiTreeNode.NODE_OPTIONVAL_NOTSET;
        /// <summary>
        /// Sentinel for "not yet computed"; a real option value is never negative, so it cannot be
        /// confused with a result.
        /// </summary>
        private const int NODE_OPTIONVAL_NOTSET = -999;
        public BiTreeNode(int stp, int vertRank)
        {
            step = stp;
            verticalRank = vertRank;
        }
        /// <summary>
        /// Node's timeline step
        /// </summary>
        public int step;
        /// <summary>
        /// Node's stock price
        /// </summary>
        public double stockPrice;
        /// <summary>
        /// Vertical Rank
        /// </summary>
        public int verticalRank;
        public Double OptionValue
        {
            get
            {
                return _optionValue;
            }
        }
        /// <summary>
        /// Add the Sum of all PresentValues of Respective Dividends of that Node.
        /// Presently only a single Dividend. Have allowed 4 inputs.
        /// </summary>
        /// <param name="dividend1">The Dividend VALUE On Ex-Date1.</param>
        /// <param name="dividend1date">The Ex-Dvidend Time1.</param>
        /// <param name="dividend2">The Dividend VALUE On Ex-Date2.</param>
        /// <param name="dividend2date">The Ex-Dvidend Time2.</param>
        /// <param name="dividend3">The Dividend VALUE On Ex-Date3.</param>
        /// <param name="dividend3date">The Ex-Dvidend Time3.</param>
        /// <param name="dividend4">The Dividend VALUE On Ex-Date4.</param>
        /// <param name="dividend4date">The Ex-Dvidend Time4.</param>
        /// <returns></returns>
        public bool AddDividendPresentValues(double deltaT, double riskfreeRate,
            double dividend1, double dividend1date,
            double dividend2, double dividend2date,
            double dividend3, double dividend3date,
            double dividend4, double dividend4date)
        {
            // Each dividend still to be paid after this node's time adds its discounted amount to
            // the node price; one already paid, or one with amount zero, adds nothing.
            stockPrice = stockPrice + DividendPresentValue(dividend1, dividend1date, riskfreeRate, deltaT);
            stockPrice = stockPrice + DividendPresentValue(dividend2, dividend2date, riskfreeRate, deltaT);
            stockPrice = stockPrice + DividendPresentValue(dividend3, dividend3date, riskfreeRate, deltaT);
            stockPrice = stockPrice + DividendPresentValue(dividend4, dividend4date, riskfreeRate, deltaT);
            return true;
        }
        /// <summary>
        /// Sets the Option's value at a given node.
        /// </summary>
        /// <param name="p">The Option's Up Probability</param>
        /// <param name="optionValUpChild">the Option's Value on the Up Step child</param>
        /// <param name="_optionValueDownChild">the Option's Value on the Down Step Child</param>
        /// <param name="style">Option's exercise style. American / European</param>
        /// <param name="CallorPut">Option's Sub-Type</param>
        /// <param name="strike">Option's Strike price</param>
        /// <param name="discountFactor">Option's discounting Value. Risk free interest factor.</param>
        /// <returns>true, if the Node's OptionValue is to be succesfully set. </returns>
        public bool SetCalculatedOptionValue(double p, double optionValUpChild, double _optionValueDownChild,
            EnumStyle style, string CallorPut, double strike, double discountFactor)
        {
            if (style == EnumStyle.European)
            {
                // European value is the discounted expected value of the two children, with no
                // early exercise.
                _optionValue = ((p * optionValUpChild + (1.0 - p) * _optionValueDownChild) * discountFactor);
            } // no testing is needed for the valuation of an European Option, i.e. for a given
            // node & Timeline its current OptionValue is the same as the calculated one
            // so its a Static Value, but an American style Option's value at a node
            // would be compared to its intrinsic value at the node.
            // Isa call, then if the node OptionValue > intrinsic value, OK, then,
            // the American style option's value would be choosen as present OptionValue
            // else, intrinsic Value would be its choosen OptionValue at this node.
            else
            {
                // American value is the larger of the continuation value and immediate exercise at
                // this node's price.
                double optValue = (p * optionValUpChild + (1.0 - p) * _optionValueDownChild) * discountFactor;
                // Any type other than the call string is treated as a put.
                if (CallorPut == EnumOptionType.Call)
                {
                    _optionValue = Math.Max(SimpleCall(this.stockPrice, strike), optValue);
                }
                else
                {
                    _optionValue = Math.Max(SimplePut(this.stockPrice, strike), optValue);
                }
            }
            return true;
        }
        /// <summary>
        /// Calculates the Simple, Immediate Value of an Option, were it to be exercised at that time.
        /// </summary>
        /// <param name="strike">the strike price at which the option would be exercised.</param>
        /// <param name="CallorPut">The sub-Type of option.</param>
        /// <returns>true, if the Simple OptionValue, can be reset.</returns>
        public bool SetSimple_optionValue(double strike, string CallorPut)
        {
            _optionValue = Simple_optionValue(this.stockPrice, strike, CallorPut);
            return true;
        }
        #region private Methods
        /// <summary>
        /// Simple_optionValue
        /// </summary>
        /// <param name="price"></param>
        /// <param name="strike"></param>
        /// <returns></returns>
        private static double Simple_optionValue(double price, double strike, string CallorPut)
        {
            if (CallorPut == EnumOptionType.Call)
            {
                return SimpleCall(price, strike);
            }
            else
            {
                return SimplePut(price, strike);
            }
        }
        /// <summary>
        /// SimpleCall
        /// </summary>
        /// <param name="price"></param>
        /// <param name="strike"></param>
        /// <returns></returns>
        private static double SimpleCall(double price, double strike)
        {
            //  max(0,price-strikePrice)
            return (Math.Max(0, (price - strike)));
        }
        /// <summary>
        /// SimplePut
        /// </summary>
        /// <param name="price"></param>
        /// <param name="strike"></param>
        /// <returns></returns>
        private static double SimplePut(double price, double strike)
        {
            return (Math.Max(0, (strike - price)));
        }
        /// <summary>
        /// DividendPresentValue
        /// </summary>
        /// <param name="dividendAmount"></param>
        /// <param name="dividendDate"></param>
        /// <param name="rate"></param>
        /// <param name="deltaT"></param>
        /// <returns></returns>
        private double DividendPresentValue(double dividendAmount, double dividendDate, double rate, double deltaT)
        {
            double presentValue = 0.00;
            // Time left from this node to the ex-date, e.g. a dividend at 0.5 with deltaT 0.01 at
            // step 30 is 0.2 away.
            double divtime = dividendDate - (step * deltaT);
            // A dividend dated at or before this node is treated as already paid and contributes
            // zero.
            if (divtime > 0)
            {
                presentValue = PresentValue(dividendAmount, divtime, rate);
            }
            return presentValue;
        }
        /// <summary>
        /// PresentValue
        /// </summary>
        /// <param name="value"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        private double PresentValue(double value, double time, double riskFreeRate)
        {
            // Continuous discounting, e.g. 1.0 at rate 0.05 over 0.2 gives about 0.99.
            return value * Math.Exp(-1.0 * riskFreeRate * time);
        }
        #endregion
    } // end of subclass BiTreeNode.
}
