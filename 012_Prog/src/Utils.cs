using System.Reflection;

namespace Prog
{
    /// <summary>
    /// Names the workspace builds window type names from: an assembly's top name, and the
    /// namespace its windows live in (the root namespace, which carries the assembly's name).
    /// </summary>
    public static class Utils
    {
        public static string GetTop(Assembly asm)
        {
            return asm.GetName().Name;
        }

        public static string GetCMns(string top)
        {
            return top;
        }
    }
}
