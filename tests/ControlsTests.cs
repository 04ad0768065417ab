using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Controls;
using Core;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        const int TokA = 101, TokB = 202;
        static readonly Portfolio P1 = new Portfolio { Name = "Growth", TotalDeposit = 100000 };
        static readonly Portfolio P2 = new Portfolio { Name = "Income", TotalDeposit = 50000 };

        /// <summary>
        /// The state a login leaves: the user folder (here one of the test's own; the portfolio
        /// files go beside it), read once when the portfolio tables are first used. The previous
        /// folder is put back at once, since other tests read it too.
        /// </summary>
        static ControlsTests()
        {
            FieldInfo userPath = typeof(LoginManager).GetField("_userPath", BindingFlags.NonPublic | BindingFlags.Static);
            object previous = userPath.GetValue(null);
            userPath.SetValue(null, Path.Combine(Path.GetTempPath(), "ControlsPortfolioTests") + "\\user");
            RuntimeHelpers.RunClassConstructor(typeof(PortfolioManagement).TypeHandle);
            userPath.SetValue(null, previous);
        }

        /// <summary>
        /// Empty portfolio tables.
        /// </summary>
        static void Reset()
        {
            PortfolioManagement.Transactions = new List<Transaction>();
            PortfolioManagement.portfolios = new List<Portfolio>();
            PortfolioManagement.ConsHoldings = new List<ConsolidatedHoldings>();
            PortfolioManagement.PandLs = new List<ProfitAndLoss>();
            PortfolioManagement.tport = new List<string>();
        }

        static Transaction Trade(Portfolio p, int tok, TransactionType type, double price, uint qty, int day, double comm = 0)
        {
            return new Transaction { Portfolio = p, Token = tok, TransType = type, Price = price, Quantity = qty, TransDate = new DateTime(2026, 3, day), CommPaid = comm };
        }

        [Fact]
        public void RebuildConsolidatesBuysAndMatchesSalesFirstInFirstOut()
        {
            Reset();
            var buy1 = Trade(P1, TokA, TransactionType.BUY, 100, 10, 2);
            var buy2 = Trade(P1, TokA, TransactionType.BUY, 130, 10, 3);
            var sell = Trade(P1, TokA, TransactionType.SELL, 150, 15, 4);
            PortfolioManagement.Transactions.AddRange(new[] { buy1, buy2, sell });

            PortfolioManagement.RebuildTables();

            Assert.Equal(new[] { "Growth" }, PortfolioManagement.portfolios.Select(p => p.Name).ToArray());
            // The sale closes the older lot whole and half of the newer one.
            Assert.Equal(2, PortfolioManagement.PandLs.Count);
            Assert.Same(buy1, PortfolioManagement.PandLs[0].BuyTrans);
            Assert.Equal(10u, PortfolioManagement.PandLs[0].AdjQty);
            Assert.Same(buy2, PortfolioManagement.PandLs[1].BuyTrans);
            Assert.Equal(5u, PortfolioManagement.PandLs[1].AdjQty);
            Assert.All(PortfolioManagement.PandLs, pl => Assert.Same(sell, pl.SellTrans));
            Assert.Equal(0u, buy1.HoldingQty);
            Assert.Equal(5u, buy2.HoldingQty);
            // What is left is priced at the cost of the lot still held.
            var ch = Assert.Single(PortfolioManagement.ConsHoldings);
            Assert.Equal(TokA, ch.Token);
            Assert.Equal(5u, ch.Qty);
            Assert.Equal(130.0, ch.Price, 6);
            Assert.Equal(new DateTime(2026, 3, 2), PortfolioManagement.PeriodFromDate);
        }

        [Fact]
        public void BuysAverageTheHoldingPriceAndEachPortfolioKeepsItsOwnHolding()
        {
            Reset();
            PortfolioManagement.Transactions.AddRange(new[]
            {
                Trade(P1, TokA, TransactionType.BUY, 100, 10, 2),
                Trade(P2, TokA, TransactionType.BUY, 90, 5, 2),
                Trade(P1, TokA, TransactionType.BUY, 120, 30, 3),
                Trade(P1, TokB, TransactionType.BUY, 50, 4, 3),
            });

            PortfolioManagement.RebuildTables();

            Assert.Equal(3, PortfolioManagement.ConsHoldings.Count);
            var a1 = PortfolioManagement.ConsHoldings.Single(c => c.Portfolio.Name == "Growth" && c.Token == TokA);
            Assert.Equal(40u, a1.Qty);
            Assert.Equal(115.0, a1.Price, 6);
            var a2 = PortfolioManagement.ConsHoldings.Single(c => c.Portfolio.Name == "Income");
            Assert.Equal(5u, a2.Qty);
            Assert.Equal(90.0, a2.Price, 6);
            Assert.Empty(PortfolioManagement.PandLs);
        }

        [Fact]
        public void SellingTheWholeHoldingRemovesItAndLeavesTheOtherPortfolioAlone()
        {
            Reset();
            var other = Trade(P2, TokA, TransactionType.BUY, 90, 5, 1);
            var buy = Trade(P1, TokA, TransactionType.BUY, 100, 10, 2);
            PortfolioManagement.Transactions.AddRange(new[] { other, buy });
            PortfolioManagement.RebuildTables();

            var sell = Trade(P1, TokA, TransactionType.SELL, 80, 10, 5);
            PortfolioManagement.Transactions.Add(sell);
            PortfolioManagement.updatePandLs(sell);
            PortfolioManagement.updateConsHoldings(sell);

            var left = Assert.Single(PortfolioManagement.ConsHoldings);
            Assert.Equal("Income", left.Portfolio.Name);
            Assert.Equal(5u, other.HoldingQty);
            var pl = Assert.Single(PortfolioManagement.PandLs);
            Assert.Same(buy, pl.BuyTrans);
            Assert.Equal(10u, pl.AdjQty);
        }

        [Fact]
        public void PortfolioTotalsCountOnlyThatPortfoliosTrades()
        {
            Reset();
            PortfolioManagement.Transactions.AddRange(new[]
            {
                Trade(P1, TokA, TransactionType.BUY, 100, 10, 2, 5),
                Trade(P1, TokB, TransactionType.BUY, 50, 4, 2, 2),
                Trade(P1, TokA, TransactionType.SELL, 120, 6, 3, 3),
                Trade(P2, TokA, TransactionType.BUY, 90, 100, 2, 40),
                Trade(null, TokA, TransactionType.BUY, 1, 1, 2, 1),
            });

            Assert.Equal(1200.0, PortfolioManagement.getTotalBuyValue("Growth"), 6);
            Assert.Equal(720.0, PortfolioManagement.getTotalSellValue("Growth"), 6);
            Assert.Equal(10.0, PortfolioManagement.getTotalCommPaid("Growth"), 6);
            Assert.Equal(9000.0, PortfolioManagement.getTotalBuyValue("Income"), 6);
            Assert.Equal(0.0, PortfolioManagement.getTotalSellValue("Income"), 6);
        }

        [Fact]
        public void SelectedPortfoliosShareIsTheirPartOfTheMarketValue()
        {
            Reset();
            PortfolioManagement.Transactions.AddRange(new[]
            {
                Trade(P1, TokA, TransactionType.BUY, 100, 3, 2),
                Trade(P2, TokB, TransactionType.BUY, 50, 2, 2),
            });
            PortfolioManagement.RebuildTables();
            // Market values as the portfolio window fills them from the last price.
            for (int i = 0; i < PortfolioManagement.ConsHoldings.Count; i++)
            {
                ConsolidatedHoldings c = PortfolioManagement.ConsHoldings[i];
                c.MarketValue = c.Token == TokA ? 300 : 100;
                PortfolioManagement.ConsHoldings[i] = c;
            }
            PortfolioManagement.selectPFMarketValue = 400;
            PortfolioManagement.totalMarketValueofCH = 400;

            PortfolioManagement.tport = new List<string> { "Growth" };
            Assert.Equal(75.0, PortfolioManagement.selectPFPCHolding, 6);
            PortfolioManagement.tport = new List<string> { "Growth", "Income" };
            Assert.Equal(100.0, PortfolioManagement.selectPFPCHolding, 6);
            Assert.Equal(100.0, PortfolioManagement.totalPCHoldingofCH, 6);
        }

        [Theory]
        [InlineData(AlertType.GAINVAL, 650.0, 10.0, true)]
        [InlineData(AlertType.GAINVAL, 400.0, 10.0, false)]
        [InlineData(AlertType.LOSSVAL, -650.0, -10.0, true)]
        [InlineData(AlertType.LOSSVAL, -400.0, -10.0, false)]
        [InlineData(AlertType.LOSSVAL, 650.0, 10.0, false)]
        [InlineData(AlertType.GAINPERVAL, 650.0, 12.0, true)]
        [InlineData(AlertType.LOSSPERVAL, -650.0, -8.0, false)]
        public void PortfolioAlertFiresWhenTheHoldingsGainOrLossPassesTheValue(AlertType type, double gainLoss, double gainLossPc, bool fires)
        {
            Reset();
            PortfolioManagement.Transactions.Add(Trade(P1, TokA, TransactionType.BUY, 100, 10, 2));
            PortfolioManagement.RebuildTables();
            ConsolidatedHoldings c = PortfolioManagement.ConsHoldings[0];
            c.GainLoss = gainLoss;
            c.GainLossPC = gainLossPc;
            PortfolioManagement.ConsHoldings[0] = c;

            // The value is entered positive for losses too: 500 means a loss beyond -500, 10 a
            // loss beyond -10 %.
            double value = type == AlertType.GAINVAL || type == AlertType.LOSSVAL ? 500 : 10;
            var alert = new Alert(TokA, "Growth", type, AlertCriteria.GREATERTHAN, value);

            Assert.Equal(fires, alert.CheckOccurance("Growth", TokA));
            Assert.False(alert.CheckOccurance("Income", TokA));
            if (fires)
                Assert.Equal(type == AlertType.GAINVAL || type == AlertType.LOSSVAL ? gainLoss : gainLossPc, alert.LastTriggeredValue, 6);
        }

        /// <summary>
        /// The sector view of the growth value portfolio reads the holdings GrowthValue keeps: rows
        /// of one sector add their weights into one slice, in the order the sectors first come.
        /// </summary>
        [Fact]
        public void SectorViewSumsTheGrowthValueWeightsBySector()
        {
            List<Growthval> rows = GrowthValue.GetEntryData();
            rows.Clear();
            rows.Add(new Growthval(TokA, "Banks", "A", "", 100, 100, 10));
            rows.Add(new Growthval(TokB, "IT", "B", "", 50, 50, 5));
            rows.Add(new Growthval(TokB + 1, "Banks", "C", "", 20, 20, 15));
            try
            {
                using var view = new SectorView("growth value");
                var pie = Find<System.Drawing.PieChart.PieChartControl>(view);
                Assert.Equal(new decimal[] { 25, 5 }, pie.Values);
            }
            finally
            {
                rows.Clear();
            }
        }

        /// <summary>
        /// The key rates of a downloaded rate file: each section's name, its items and their
        /// values, as the key rates window reads them by name.
        /// </summary>
        [Fact]
        public void RatesFileStoresEachRateUnderItsOwnName()
        {
            const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
            FieldInfo raw = typeof(RBIRate).GetField("_b", Static);
            Dictionary<string, string> keyRt = RBIRate.KeyRt;
            Dictionary<int, string> spot = RBIRate.CurSpotPrice;
            raw.SetValue(null, X.Pack.Compression.Compress(
                "RBI Repo Rate=~~~Bank,Repo,Reverse Repo,MSF~~~7.00,6.50,3.35,6.75\r\n" +
                "Keys Ratio=~~~CRR,SLR~~~4.50,18.00\r\n" +
                "CUR=~~~USD,EUR,JPY,GBP~~~83.10,90.20,0.56,105.30\r\n" +
                "MFR=~~~Base,Savings,Term~~~8.75%-9.40%,2.70,6.00%-7.25%\r\n"));
            try
            {
                typeof(RBIRate).GetMethod("FileProcess", Static).Invoke(null, null);
                Assert.Equal(new[] { "7.00%", "6.50%", "3.35%", "4.50%", "18.00%", "83.1000", "8.75%-9.40%", "2.70%", "6.00%-7.25%" },
                    new[] { "Bank Rate", "Repo Rate", "Reverse Repo Rate", "Cash Reserve Ratio", "Statutory Liquidity Ratio", "USD/INR",
                        "Base Rate", "Savings Deposit Rate", "Term Deposit Rate" }.Select(k => RBIRate.KeyRt.TryGetValue(k, out string v) ? v : null));
            }
            finally
            {
                raw.SetValue(null, null);
                RBIRate.KeyRt = keyRt;
                RBIRate.CurSpotPrice = spot;
            }
        }

        /// <summary>
        /// The sector map's minute pass on its own thread, for a market with no sector lists: the
        /// table is set on the window's thread. (The framework's own check, on under a debugger,
        /// throws when a control's handle is used from another thread.)
        /// </summary>
        [Fact]
        public void SectorMapPassWithNoListsTouchesTheTableOnlyOnTheWindowThread()
        {
            const BindingFlags Inst = BindingFlags.NonPublic | BindingFlags.Instance;
            // The markets a login leaves: one, active, with no sector lists loaded.
            if (LoginManager.Exchanges == null)
                LoginManager.Exchanges = new[] { "1,NSE" };
            List<int> broker = UC.BrokerMarket, active = UC.ActiveMarket;
            UC.BrokerMarket = new List<int> { 1 };
            UC.ActiveMarket = new List<int> { 1 };
            bool check = System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls;
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            var form = new System.Windows.Forms.Form();
            try
            {
                var map = new SectorMap();
                // The map's own minute thread is kept from running; the test runs its passes.
                typeof(SectorMap).GetField("proceed", Inst).SetValue(map, false);
                form.Controls.Add(map);
                form.Show();
                Exception error = null;
                var worker = new System.Threading.Thread(() =>
                {
                    try { typeof(SectorMap).GetMethod("Process", Inst).Invoke(map, null); }
                    catch (TargetInvocationException e) { error = e.InnerException; }
                });
                worker.Start();
                while (worker.IsAlive)
                    System.Windows.Forms.Application.DoEvents();
                Assert.Null(error);
            }
            finally
            {
                form.Dispose();
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = check;
                UC.BrokerMarket = broker;
                UC.ActiveMarket = active;
            }
        }

        static T Find<T>(System.Windows.Forms.Control c) where T : System.Windows.Forms.Control
        {
            if (c is T t) return t;
            foreach (System.Windows.Forms.Control child in c.Controls)
            {
                T found = Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }
    }
}
