using System;
using System.Collections.Generic;
using System.IO;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The "did you know" tip: the tips file shipped beside the settings file DDATA13, read
    /// through the program's own folder settings.
    /// </summary>
    [Collection("LoginNewsUi")]
    public class TipTests
    {
        [Fact]
        public void ShippedTipsFileGivesANewUserATipThatTheDialogShows()
        {
            // The folder the program keeps DDATA13 in: the repository root, above the tests' build.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));
            Assert.True(File.Exists(Path.Combine(root, "DDATA13")));
            string allUsers = LoginManager.AllUsersPath, user = LoginManager._userPathOnly;
            string userDir = Path.Combine(Path.GetTempPath(), "TipTests");
            if (Directory.Exists(userDir))
                Directory.Delete(userDir, true);
            Directory.CreateDirectory(userDir);
            var shown = new List<string>();
            try
            {
                LoginManager.AllUsersPath = root;
                LoginManager._userPathOnly = userDir;

                int last = -1;
                Assert.True(Dukbox.isnewday(ref last, false));
                LoginNewsUi.Run(() => { Dukbox.Show2(last, false); return 0; }, shown);
            }
            finally
            {
                LoginManager.AllUsersPath = allUsers;
                LoginManager._userPathOnly = user;
            }

            Assert.Contains(shown, s => s.Contains("Click the announcement shown in the status bar"));
        }
    }
}
