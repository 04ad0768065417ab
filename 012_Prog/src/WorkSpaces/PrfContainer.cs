using System.Reflection;

namespace Prog.WorkSpaces
{
    /// <summary>
    /// The assembly a saved panel type is created from. The XBrowser and XQuery modules' panels
    /// are classes of this part, so every module name answers this assembly.
    /// </summary>
    public static class PrfContainer
    {
        public static Assembly GetAssembly()
        {
            return typeof(PrfContainer).Assembly;
        }

        public static Assembly GetAssembly(string module)
        {
            return typeof(PrfContainer).Assembly;
        }
    }
}
