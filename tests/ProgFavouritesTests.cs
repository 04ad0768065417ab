using System;
using System.IO;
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
