using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Prog;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The scrip master of ScripMasterFixture, built with a user folder even when an earlier test
    /// class has left none (the master's build writes its near-contract file there).
    /// </summary>
    public class ProgFoFixture
    {
        public ProgFoFixture()
        {
            // The class's own start runs first, so that a folder it sets counts as set.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Core.LoginManager).TypeHandle);
            FieldInfo userPath = typeof(Core.LoginManager).GetField("_userPath", BindingFlags.NonPublic | BindingFlags.Static);
            string mine = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ProgFoTests") + System.IO.Path.DirectorySeparatorChar;
            bool set = userPath.GetValue(null) == null;
            if (set)
                userPath.SetValue(null, mine);
            try
            {
                new ScripMasterFixture();
            }
            finally
            {
                // Put back unless the build set a folder of its own meanwhile.
                if (set && (string)userPath.GetValue(null) == mine)
                    userPath.SetValue(null, null);
            }
        }
    }

    /// <summary>
    /// The futures-spread, options-history and market-dynamics views: the spread figures, when a
    /// put/call reading becomes a history row, and the change bands scrips are counted in.
    /// </summary>
    public class ProgFoTests : IClassFixture<ProgFoFixture>
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private static T Hosted<T>(System.Windows.Forms.Form form) where T : System.Windows.Forms.Control
        {
            form.Show();
            System.Windows.Forms.Application.DoEvents();
            foreach (System.Windows.Forms.Control c in form.Controls)
            {
                if (c is T && c.Dock == System.Windows.Forms.DockStyle.Fill)
                    return (T)c;
            }
            return null;
        }

        // The spreads window opened on a watch list's items shows their spreads under the list's
        // name; it, the options history and the market dynamics windows host their views filling
        // the window, and the market dynamics window, which leaves its height to its view, shows
        // all seven band rows.
        [Fact]
        public void SpreadsOptionsHistoryAndMarketDynamicsWindowsHostTheirViews()
        {
            using (var form = new FrmArbitrage())
            {
                form.Args = new object[] { new List<int> { 1001 }, "WL" };
                FutSpread fs = Hosted<FutSpread>(form);
                Assert.NotNull(fs);
                Assert.Equal(string.Format(global::Strings.Strings.ViewSpreadsContextMenu, "WL", global::Strings.Strings.Spreads), form.Text);
                Assert.False(fs.ToolBarVisible);
            }
            using (var form = new FrmPutCallHis())
            {
                form.Args = new object[] { 1002 };
                Assert.NotNull(Hosted<PutCallHistory>(form));
            }
            using (var form = new FrmMarketDynamics())
            {
                MarketDynamics md = Hosted<MarketDynamics>(form);
                var grid = ((Core.Table.Table)typeof(MarketDynamics).GetField("_tbl", Any).GetValue(md)).Grid;
                Assert.Equal(7, grid.DisplayedRowCount(false));
            }
        }

        // Each spread is the later price less the earlier one, in the price format; a side with
        // no price yet leaves its spreads N/A.
        [Theory]
        [InlineData("100.00", "101.50", "103.00", "1.50", "3.00", "1.50")]
        [InlineData("100.00", "99.00", "98.50", "-1.00", "-1.50", "-0.50")]
        [InlineData("100.00", "101.50", "N/A", "1.50", "N/A", "N/A")]
        [InlineData("0.00", "101.50", "103.00", "N/A", "N/A", "1.50")]
        public void FutSpreadGivesNearSpotNextSpotAndNextNear(string spot, string near, string next, string nearspot, string nextspot, string nextnear)
        {
            Type dataType = typeof(FutSpread).Assembly.GetType("Prog.ArbitrageData");
            object d = Activator.CreateInstance(dataType, new object[] { 1001 });
            dataType.GetField("Spot").SetValue(d, spot);
            dataType.GetField("Near").SetValue(d, near);
            dataType.GetField("Next").SetValue(d, next);

            typeof(FutSpread).GetMethod("SetSpreads", Any).Invoke(null, new[] { d, "0.00" });

            Assert.Equal(new[] { nearspot, nextspot, nextnear }, new[]
            {
                (string)dataType.GetField("Nearspot").GetValue(d),
                (string)dataType.GetField("Nextspot").GetValue(d),
                (string)dataType.GetField("Nextnear").GetValue(d)
            });
        }

        // A reading joins the history only when its puts or calls differ from the newest row,
        // and the newest row is the top one. The view opens on a future, which stands for its
        // underlying in the built scrip master.
        [Fact]
        public void PutCallHistoryAddsAReadingOnlyWhenTheFiguresChange()
        {
            using (var view = new PutCallHistory(1002))
            {
                Assert.Equal(1001, typeof(PutCallHistory).GetField("_tok", Any).GetValue(view));
                Type sampleType = typeof(PutCallHistory).GetNestedType("Sample", BindingFlags.NonPublic);
                MethodInfo add = typeof(PutCallHistory).GetMethod("AddSample", Any);
                Func<int, int, int, int, bool> read = (puts, calls, oiputs, oicalls) => (bool)add.Invoke(view, new[]
                {
                    Activator.CreateInstance(sampleType, DateTime.Now,
                        new PutCallInfo(calls, puts, (float)puts / calls), new PutCallInfo(oicalls, oiputs, (float)oiputs / oicalls))
                });

                Assert.True(read(150, 200, 1000, 800));
                Assert.False(read(150, 200, 1000, 800));
                Assert.True(read(150, 200, 1000, 900));
                Assert.True(read(160, 200, 1000, 900));

                var rows = (IList)typeof(PutCallHistory).GetField("Rows", Any).GetValue(view);
                Assert.Equal(3, rows.Count);
                var traded = (PutCallInfo)sampleType.GetField("Traded").GetValue(rows[0]);
                Assert.Equal(160, traded.puts);
                Assert.Equal(0.8f, traded.pcr);
            }
        }

        // Bands run from 5 % and more up to 5 % and more down; exactly 0 is a band of its own,
        // and a scrip with no change figure is not counted.
        [Fact]
        public void MarketDynamicsCountsScripsIntoChangeBands()
        {
            MethodInfo count = typeof(MarketDynamics).GetMethod("Count", Any);
            var counts = new int[7];
            var changes = new List<string> { "6.10", "5.00", "3.20", "0.50", "0.00", "-0.50", "-2.00", "-4.99", "-5.00", "-12.00", "", "-" };

            int total = (int)count.Invoke(null, new object[] { changes, counts });

            Assert.Equal(10, total);
            Assert.Equal(new[] { 2, 1, 1, 1, 1, 2, 2 }, counts);
        }
    }
}
