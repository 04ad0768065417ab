using System.Reflection;

namespace Prog
{
    /// <summary>
    /// Finds the assembly that holds the workspace's windows: this one, or an add-on library
    /// loaded from its path.
    /// </summary>
    public static class Loader
    {
        public static Assembly FindForm()
        {
            return typeof(Loader).Assembly;
        }

        public static Assembly FindForm(string path)
        {
            return Assembly.LoadFrom(path);
        }
    }
}
