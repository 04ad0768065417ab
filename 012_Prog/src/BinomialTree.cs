using System;
using System.Windows.Forms;
namespace Prog
{
    /// <summary>
    /// All state is static, so only one calculation can be in progress at a time; BinomialModel
    /// must be called before ComputeOptionValues, and concurrent callers overwrite each other's
    /// inputs.
    /// </summary>
    public static class BinomialTree
    {
        #region Properties
        /// <summary>
        /// Effictive Stock Price at a given Node Step & Node VeristicalRank
        /// </summary>
        public static double StockPrice
        {
            get
            {
                return stockprice;
            }

        }
        /// <summary>
        /// Stock's Route Mean Square Volatility
        /// </summary>
        public static double Volatility
        {
            get
            {
                return volatility;
            }

        }
        /// <summary>
        /// Risk free interest rate
        /// </summary>
        public static double InterestRate
        {
            get
            {
                return interestrate;
            }

        }
        #endregion
        #region Declaration
        private static double stockprice;
        private static double strikeprice;
        private static double timetoexp;
        private static double interestrate;
        private static double volatility;
        private static double dividend;
        private static double deltaT;
        private static double discountFactor;
        private static double p;
        private static double u;
        private static double d;
        private static double a;
        private static TreeNodeFactory myFactory = null; //Contains all the nodes. Once ComputeOptionValues is called, 
                                                          //a new TreeNodeFactory instance is stored. Otherwise this instance
                                                          //maintains the empty nodes list.
        private static int steps = 100;
        private static EnumStyle style = EnumStyle.American;
        #endregion
        #region Methods
        /// <summary>
        /// API: Calculates the Option Price for the Given parameters. The Option can be of American style or European style.
        /// </summary>
        /// <param name="s">settlement stock price</param>
        /// <param name="x">strike price</param>
        /// <param name="time">time to expiration</param>
        /// <param name="v">vol. of the stock (measured with anualised continuously compounding)</param>
        /// <param name="rf">risk free interest rate (use the zero coupon rate for the period same
        /// as the option's maturity, value would be calculated continously anualised compounding rate).</param>
        /// <param name="d">Dividend Rate (for Continuously Compounded)</param>
        /// <param name="sty">Option Exercise Style </param>
        /// <param name="step">Number of Levels. Each Timeline has up down levels. Two timelines would have 3 levels, 
        /// The child node of node stepping from 0->1 3 choices in node 1.</param>
        public static void BinomialModel(double s, double x, double time, double v,
            double rf, double d, EnumStyle sty, int step)
        {
            // Drops the previous tree so no results from earlier inputs survive a new parameter
            // set.
            myFactory = null;
            //store as locals.
            stockprice = s;
            strikeprice = x;
            timetoexp = time;
            volatility = v;
            interestrate = rf;
            dividend = d;
            steps = step;
            style = sty;
            // other parameter
            deltaT = timetoexp / steps;
            ComputeVariables();
        }
        /// <summary>
        /// Determines the Variables of the Binomial Option Pricing Model.
        /// </summary>
        private static void ComputeVariables()
        {
            // Per-step discount, e.g. rate 0.05 and deltaT 0.01 give exp(-0.0005), about 0.9995.
            discountFactor = Math.Exp(-1.0 * interestrate * deltaT);
            u = OptionUp();
            // Since d is 1/u, an up move followed by a down move returns to the same price, which
            // keeps the tree recombining.
            d = OptionDown();
            a = Calculatea();
            // Risk-neutral up probability. With volatility 0.2 and deltaT 0.01, u is about 1.0202
            // and d is about 0.9802; with rate 0.05 and no dividend, a is about 1.0005, giving p
            // of about 0.51. It lies between 0 and 1 only while d is below a and a is below u.
            p = (a - d) / (u - d);
        } // end of ComputeVariables
        private static double OptionUp()
        {
            return Math.Exp(volatility * Math.Sqrt(deltaT));
        } // end of OptionUp
        private static double OptionDown()
        {
            return Math.Exp(-volatility * Math.Sqrt(deltaT));
        } // end of OptionDown
        private static double Calculatea()
        {
            return Math.Exp((interestrate - dividend) * deltaT);
        } // end of Calculatea
        /// <summary>
        ///  Creates the Stock Price Tree
        /// </summary>
        /// <returns></returns>
        private static bool CreateStockPriceTree()
        {
            myFactory = null;
            myFactory = new TreeNodeFactory();
            // blank the list, if not residuals would remain..
            // causing many errors loke obv recalc of the opt values.
            bool allReset = myFactory.ResetNodes();
            // Creates (steps+1)(steps+2)/2 nodes, e.g. 5151 for 100 steps; step i holds ranks 0
            // through i.
            for (int i = 0; i <= steps; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    // here createNode does the differentiation bw up & down steps
                    BiTreeNode thisNode = myFactory.createNode(i, j, u, d, stockprice, deltaT);
                }
            }
            return true;
        } // end of StockPriceTree
        /// <summary>
        /// ComputeOptionValues. Calculates the Theoritical Value of the Option
        /// </summary>
        /// <param name="CallorPut">Call or Put option flag</param>
        /// <returns>The Option's Theoritical Price</returns>
        public static double ComputeOptionValues(string CallorPut)
        {
            // Rebuilds the tree on each call, so the call and the put can both be priced from the
            // same BinomialModel inputs.
            bool created = CreateStockPriceTree();
            for (int i = 0; i <= steps; i++)
            {
                // first , calculate the node-values at 
                // the max of the step.
                bool optvalsResult = myFactory.getNode(steps, i).SetSimple_optionValue(strikeprice, CallorPut);
            }
            if (steps > 0)
            {
                // Walks backwards from the step before expiry to the root, so both children of a
                // node are always computed before the node itself.
                for (int rank = (steps - 1); rank >= 0; rank--)
                {
                    for (int dom = 0; dom <= rank; dom++)
                    {
                        // Rank dom+1 on the next step is the up child, because rank counts up
                        // moves.
                        bool result1 = myFactory.getNode(rank, dom).
                            SetCalculatedOptionValue(p,
                                myFactory.getNode(rank + 1, dom + 1).OptionValue,
                                myFactory.getNode(rank + 1, dom).OptionValue,
                                style, CallorPut, strikeprice, discountFactor);
                    }
                }
            }
            // The root value at step 0 and rank 0 is the option price.
            return (myFactory.getNode(0, 0).OptionValue);
        } // end of ComputeOptionValues
        #endregion
    } // end of class

}
