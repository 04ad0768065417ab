using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The favourites panes of the home page and their pick dialogs: what a dialog or a pane
    /// stores is what FavouriteList reads back for the panes.
    /// </summary>
    public class ProgFavouritesTests
    {
        public ProgFavouritesTests()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ProgFavouritesTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            UserFolder.Path = folder;
        }

        // "Add to favourites" on a symbol opens the pick dialog with the token; it adds the token
        // at once and the favourites pane (built first, as the home page builds it) reads it back.
        [Fact]
        public void SymbolAddedFromThePickDialogIsReadBackAsAFavourite()
        {
            using (var pane = new Prog.FavScrips())
            using (var dlg = new Prog.SelectFavScrips { Args = "4711" })
            {
                dlg.Show();

                Assert.Contains(4711, Prog.FavouriteList.GetFavTokList());
                Assert.True(dlg.IsDisposed || !dlg.Visible);
            }
        }

        // From a symbol menu the pick dialog can open before any favourites pane was built: it
        // still stores the token and closes, and the pane built afterwards lists it.
        [Fact]
        public void SymbolAddedBeforeAnyPaneIsBuiltIsListedByThePaneBuiltAfter()
        {
            FieldInfo table = typeof(Prog.FavScrips).GetField("_tbl", BindingFlags.NonPublic | BindingFlags.Static);
            object before = table.GetValue(null);
            table.SetValue(null, null);
            List<int> stored;
            WL.WList.wlItems.TryGetValue("Favourite1", out stored);
            WL.WList.wlItems.Remove("Favourite1");
            try
            {
                var failures = new List<Exception>();
                System.Threading.ThreadExceptionEventHandler failed = (s, e) => failures.Add(e.Exception);
                System.Windows.Forms.Application.ThreadException += failed;
                using (var dlg = new Prog.SelectFavScrips { Args = "4712" })
                {
                    try { dlg.Show(); }
                    finally { System.Windows.Forms.Application.ThreadException -= failed; }

                    // Closed by its own OK step once the token is stored.
                    Assert.Empty(failures);
                    Assert.True(dlg.IsDisposed);
                }
                using (new Prog.FavScrips())
                {
                    var listed = (List<int>)typeof(Prog.FavScrips).GetField("_scripList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    Assert.Contains(4712, listed);
                }
            }
            finally
            {
                table.SetValue(null, before);
                WL.WList.wlItems.Remove("Favourite1");
                if (stored != null)
                    WL.WList.wlItems.Add("Favourite1", stored);
            }
        }

        /// <summary>
        /// The favourites pane's cells of a symbol added to it, after the feed's close of 100.00
        /// and trade at 102.50 at 09:20:00 (12000 seconds from 06:00).
        /// </summary>
        static string[] FavouriteCells(int token, params string[] ids)
        {
            // As the feed leaves them: prices in hundredths, the time in seconds from 06:00.
            int row = Data.Symbol.SymbolNo(token);
            foreach (var v in new[] { Tuple.Create("close", 10000), Tuple.Create("price", 10250), Tuple.Create("time", 12000) })
                ((int[])typeof(Data.Symbol).GetField(v.Item1, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[row] = v.Item2;
            List<int> stored;
            WL.WList.wlItems.TryGetValue("Favourite1", out stored);
            WL.WList.wlItems["Favourite1"] = new List<int> { token };
            try
            {
                using (new Prog.FavScrips())
                {
                    var table = (Core.Table.Table)typeof(Prog.FavScrips).GetField("_tbl", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    return ids.Select(id => FnoWindowsTests.Cell(table, id, 0)).ToArray();
                }
            }
            finally
            {
                WL.WList.wlItems.Remove("Favourite1");
                if (stored != null)
                    WL.WList.wlItems.Add("Favourite1", stored);
            }
        }

        [Fact]
        public void FavouriteShowsTheTimeOfTheLastTrade()
        {
            // 09:20:00 as the program writes trade times.
            Assert.Equal(new[] { DTConverter.TradeTime(12000) }, FavouriteCells(4713, "Time"));
        }

        [Fact]
        public void FavouriteShowsTheLastPriceAndItsChange()
        {
            Assert.Equal(new[] { "102.50", "2.50" }, FavouriteCells(4714, "LTP", "Change"));
        }

        // With nothing stored, the tools pane builds its default from the granted features (in
        // the default order) and stores it where FavouriteList reads the tools.
        [Fact]
        public void DefaultToolsFromGrantedFeaturesAreStoredAndReadBack()
        {
            FeatureMaster.Populate("News\nChart\n");
            Store.Insert("Tools", "");

            using (new Prog.FavTools())
            {
                Assert.Equal(new[] { "Chart", "News" }, Prog.FavouriteList.GetFavToolsList());
            }
        }
    }
}
