using System.Reflection;

namespace Prog.WorkSpaces
{
    /// <summary>
    /// The namespace a module's panel types live under: its root namespace, which carries the
    /// assembly's name.
    /// </summary>
    public static class PrfInit
    {
        public static string BaseNamespace(Assembly assembly)
        {
            return assembly.GetName().Name;
        }
    }
}
