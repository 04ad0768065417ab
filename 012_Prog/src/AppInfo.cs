namespace AppMain
{
    /// <summary>
    /// The application's name, title, copyright line and folders, as the start and the splash use
    /// them, and the About window shows them.
    /// </summary>
    public static class AppInfo
    {
        /// <summary>The name shown to the user, e.g. when a second copy is started.</summary>
        public const string AppName = "Aporter";

        /// <summary>The title that names the one-copy mutex.</summary>
        public const string Title = "Aporter";

        public const string AppCopyright = "Copyright © Example Software, 2014";

        /// <summary>The version of the program's parts.</summary>
        public static string Version
        {
            get { return typeof(AppInfo).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>The user-data folder, under the user's path, that holds init.txt.</summary>
        public const string AporterFolder = "Aporter";

        /// <summary>The Strings key of the maker's web address on the splash.</summary>
        public const string TorrarelUrl = "TorrarelUrl";

        /// <summary>The folder the program is installed in.</summary>
        public static string AppInstallDir
        {
            get { return System.Windows.Forms.Application.StartupPath; }
        }
    }
}
