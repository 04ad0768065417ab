using System;
using System.IO;
using System.Reflection;

namespace Core
{
    /// <summary>
    /// The folder that the log, the feature counts and the watch lists are kept in. Until the
    /// login sets it to LoginManager.UserPath, it is a folder of the program under the user's
    /// local application data.
    /// </summary>
    public static class UserFolder
    {
        private static string _path;

        public static string Path
        {
            get
            {
                if (string.IsNullOrEmpty(_path))
                {
                    Assembly entry = Assembly.GetEntryAssembly();
                    string name = entry != null ? entry.GetName().Name : "App";
                    _path = System.IO.Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), name);
                }
                try
                {
                    if (!Directory.Exists(_path))
                        Directory.CreateDirectory(_path);
                }
                catch
                {
                }
                return _path;
            }
            set { _path = value; }
        }
    }
}
