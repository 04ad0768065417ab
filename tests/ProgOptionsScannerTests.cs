using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Prog;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The option-pricing rules (Black-Scholes price and greeks, the binomial tree, implied
    /// volatility) and the put/call-ratio and open-interest rankings of the F&amp;O windows.
    /// </summary>
    public class ProgOptionsScannerTests
    {
        // Spot 100, strike 95, half a year, 8 % rate, 25 % volatility, 3 % yield. Reference values
        // from the closed-form generalised Black-Scholes formulas.
        private const double S = 100, K = 95, T = 0.5, R = 0.08, V = 0.25, Q = 0.03;

        private static double[] Price(double s, double k, double t, double r, double v, double q)
        {
            double nd1 = 0, nd2 = 0, call = 0, put = 0, gamma = 0, theta = 0, thetap = 0, vega = 0, rho = 0, rhop = 0;
            BlackScholes.Black_Scholes(s, k, t, r, v, q, ref nd1, ref nd2, ref call, ref put,
                ref gamma, ref theta, ref thetap, ref vega, ref rho, ref rhop);
            return new[] { nd1, nd2, call, put, gamma, theta, vega, rho, rhop };
        }

        [Fact]
        public void BlackScholes_gives_the_call_put_and_greeks_of_the_generalised_formula()
        {
            double[] r = Price(S, K, T, R, V, Q);
            Assert.Equal(0.698457, r[0], 4);     // N(d1), the call delta before the yield discount
            Assert.Equal(0.634273, r[1], 4);     // N(d2)
            Assert.Equal(10.912598, r[2], 3);    // call
            Assert.Equal(3.676401, r[3], 3);     // put
            Assert.Equal(0.0194205, r[4], 5);    // gamma
            Assert.Equal(-8.636202, r[5], 3);    // call theta
            Assert.Equal(24.275667, r[6], 3);    // vega
            Assert.Equal(28.946627, r[7], 3);    // call rho
            Assert.Equal(-16.690871, r[8], 3);   // put rho
        }

        [Fact]
        public void BlackScholes_call_and_put_keep_put_call_parity()
        {
            double[] r = Price(120, 100, 0.25, 0.06, 0.4, 0.0);
            // C - P = S e^{-qT} - K e^{-rT}
            Assert.Equal(120 - 100 * Math.Exp(-0.06 * 0.25), r[2] - r[3], 6);
        }

        [Fact]
        public void BinomialTree_european_price_converges_to_black_scholes_and_american_put_is_worth_more()
        {
            double[] bs = Price(S, K, T, R, V, Q);

            // The tree looks its nodes up by a linear scan, so a small step count keeps this quick;
            // at 40 steps the European prices lie within a few cents of the closed form.
            BinomialTree.BinomialModel(S, K, T, V, R, Q, EnumStyle.European, 40);
            double call = BinomialTree.ComputeOptionValues(EnumOptionType.Call);
            double put = BinomialTree.ComputeOptionValues(EnumOptionType.Put);
            Assert.InRange(call - bs[2], -0.1, 0.1);
            Assert.InRange(put - bs[3], -0.1, 0.1);

            BinomialTree.BinomialModel(S, K, T, V, R, Q, EnumStyle.American, 40);
            double americanPut = BinomialTree.ComputeOptionValues(EnumOptionType.Put);
            // Early exercise has value for a put when rates exceed the yield.
            Assert.True(americanPut > put + 0.01, americanPut + " vs " + put);
        }

        [Theory]
        [InlineData(0, 0.30)]
        [InlineData(1, 0.45)]
        public void ImpliedVolatility_recovers_the_volatility_a_premium_was_priced_with(int optype, double vol)
        {
            double days = 73.05;    // 0.2 years of 365.25 days
            double[] r = Price(S, K, days / 365.25, R, vol, 0.0);
            double premium = optype == 0 ? r[2] : r[3];
            double iv = Data.ImpliedVolatilityCalc.GetImpliedVolatility(S, K, R, days, premium, 0.0, optype);
            Assert.Equal(vol, iv, 3);
        }

        private static T Bare<T>()
        {
            return (T)FormatterServices.GetUninitializedObject(typeof(T));
        }

        private static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        private static object GetField(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void Openinterest_lists_a_rise_among_the_leaders_a_fall_among_the_laggards_and_no_change_in_neither()
        {
            var oi = Bare<Openinterest>();
            var leaders = new List<int>();
            var laggards = new List<int>();
            var dicLeaders = new Dictionary<int, Openinterestgainersandlosers>();
            var dicLaggards = new Dictionary<int, Openinterestgainersandlosers>();
            SetField(oi, "leaders", leaders);
            SetField(oi, "laggards", laggards);
            SetField(oi, "Dicleaders", dicLeaders);
            SetField(oi, "Diclaggards", dicLaggards);
            MethodInfo filter = typeof(Openinterest).GetMethod("FilterData", BindingFlags.NonPublic | BindingFlags.Instance);

            // Previous OI 2000: a total of 2300 is +300 (+15 %), 1500 is -500 (-25 %).
            filter.Invoke(oi, new object[] { 11, 2300.0, 300.0, 15.0 });
            filter.Invoke(oi, new object[] { 12, 1500.0, -500.0, -25.0 });
            filter.Invoke(oi, new object[] { 13, 2000.0, 0.0, 0.0 });

            Assert.Equal(new[] { 11 }, leaders);
            Assert.Equal(new[] { 12 }, laggards);
            Assert.Equal(2300.0, dicLeaders[11].TotalCurrOi);
            Assert.Equal(300.0, dicLeaders[11].ChangeOi);
            Assert.Equal(15.0, dicLeaders[11].ChgperOi);
            Assert.Equal(-25.0, dicLaggards[12].ChgperOi);
            Assert.False(dicLeaders.ContainsKey(13) || dicLaggards.ContainsKey(13));
        }

        [Fact]
        public void PutcallRatio_orders_leaders_by_highest_ratio_and_laggards_by_lowest()
        {
            var pcr = Bare<PutcallRatio>();
            var data = new Dictionary<int, PutCallInfo>
            {
                { 1, new PutCallInfo(100, 150, 1.5f) },
                { 2, new PutCallInfo(400, 200, 0.5f) },
                { 3, new PutCallInfo(120, 300, 2.5f) },
            };
            SetField(pcr, "PCRData", data);
            var leaders = new List<int> { 1, 2, 3 };
            var laggards = new List<int> { 1, 2, 3 };
            var desc = (Comparison<int>)Delegate.CreateDelegate(typeof(Comparison<int>), pcr, typeof(PutcallRatio).GetMethod("SortleadersAsc", BindingFlags.NonPublic | BindingFlags.Instance));
            var asc = (Comparison<int>)Delegate.CreateDelegate(typeof(Comparison<int>), pcr, typeof(PutcallRatio).GetMethod("SortlaggardsAsc", BindingFlags.NonPublic | BindingFlags.Instance));
            new Core.Sorter().InsertionSort(leaders, desc);
            new Core.Sorter().InsertionSort(laggards, asc);
            Assert.Equal(new[] { 3, 1, 2 }, leaders);
            Assert.Equal(new[] { 2, 1, 3 }, laggards);
        }
    }
}
