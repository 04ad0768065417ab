using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Rules the market windows of Prog rest on.
    /// </summary>
    public class ProgWindowsTests
    {
        /// <summary>
        /// RSI and its symbol window keep the last price of each token to flash rises and falls;
        /// they register that table with Data.Symbol, and a new snapshot (Symbol.Init, which
        /// DataReq.InitSeq runs) empties it, so the first price after it is not compared with a
        /// price of the old snapshot.
        /// </summary>
        [Fact]
        public void NewSnapshotEmptiesTheLastPricesAWindowRegistered()
        {
            var lastPrices = new Dictionary<int, float> { { 101, 12.5f }, { 102, 7.25f } };
            Data.Symbol.AddSnaphotScripDependendents(lastPrices);

            Data.Symbol.Init();

            Assert.Empty(lastPrices);
        }

        /// <summary>
        /// The status window shows progress messages that worker threads raise; once it is
        /// closed, a later message no longer reaches it.
        /// </summary>
        [Fact]
        public void ClosedStatusWindowTakesNoMoreProgressMessages()
        {
            string progress = (string)typeof(Prog.SeqStatus).Assembly.GetType("Prog.MenuItemDesignerPartitionSite")
                .GetMethod("QuoteMenuItem", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(int) }, null)
                .Invoke(null, new object[] { 54946 });
            var status = new Prog.SeqStatus();
            status.Show();
            status.Close();

            Exception raised = null;
            var worker = new Thread(() => { try { EventManager.Invoke(progress, "step 2"); } catch (Exception e) { raised = e; } });
            worker.Start();
            worker.Join();

            Assert.Null(raised);
        }

        /// <summary>
        /// A symbol view's chart has no select-symbol button; its download button, once clicked,
        /// is the one switched off, and the interval list stays usable.
        /// </summary>
        [Fact]
        public void SymbolViewChartDownloadSwitchesOffItsOwnButton()
        {
            using (var form = new Form())
            {
                var chart = new Prog.FrmCTXChart(true, 1001, 0, 0, Charting.Graph.ChartingStyle.Line) { Dock = DockStyle.Fill };
                form.Controls.Add(chart);
                form.Show();
                const BindingFlags Member = BindingFlags.NonPublic | BindingFlags.Instance;
                var items = (List<ToolStripItem>)typeof(Prog.FrmCTXChart).GetField("_items", Member).GetValue(chart);
                var interval = (ToolStripComboBox)typeof(Prog.FrmCTXChart).GetField("_tc", Member).GetValue(chart);
                // Advanced chart, download, interval, period, style.
                ToolStripItem download = items[1];

                download.PerformClick();

                Assert.False(download.Enabled);
                Assert.True(interval.Enabled);
            }
        }
    }
}
