using System;
using System.IO;
using System.Reflection;

namespace Core
{
    /// <summary>
    /// The folder that the log, the feature counts and the watch lists are kept in: the one set
    /// here, else the signed-in user's folder (LoginManager.UserPath), else, before the login, a
    /// folder of the program under the user's local application data.
    /// </summary>
    public static class UserFolder
    {
        private static string _path;
        private static string _beforeLogin;

        public static string Path
        {
            get
            {
                string path = _path;
                if (string.IsNullOrEmpty(path))
                    path = LoginManager.UserPath;
                if (string.IsNullOrEmpty(path))
                {
                    if (_beforeLogin == null)
                    {
                        Assembly entry = Assembly.GetEntryAssembly();
                        string name = entry != null ? entry.GetName().Name : "App";
                        _beforeLogin = System.IO.Path.Combine(
                            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), name);
                    }
                    path = _beforeLogin;
                }
                try
                {
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                }
                catch
                {
                }
                return path;
            }
            set { _path = value; }
        }
    }
}
