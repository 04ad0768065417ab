namespace Symbols
{
    /// <summary>
    /// Where the shared profile files (such as the group name map) are kept.
    /// </summary>
    public class ProfileManager
    {
        public static string HomeDir
        {
            get { return Core.LoginManager.AllUsersPath; }
        }
    }
}
