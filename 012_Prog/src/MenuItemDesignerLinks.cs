using System.IO;
using System.Reflection;
using System.Text;

namespace Prog
{
    // The links that MenuItemDesignerPartitionSite calls to load and decode its string table.
    // The table is not shipped and nothing is decoded: each link compiles and hands back nothing
    // (the name decoder gives no bytes, the others null).

    internal sealed class PageContextFileFactory
    {
        internal static byte[] QuoteMenuItem(string text) { return new byte[0]; }
    }

    internal sealed class ProcessTypeFileFactory
    {
        internal static Encoding QuoteMenuItem() { return null; }
    }

    internal sealed class FileServiceFileFactory
    {
        internal static Encoding QuoteMenuItem() { return null; }
    }

    internal sealed class AssemblyDesignerFileFactory
    {
        internal static string QuoteMenuItem(Encoding encoding, byte[] bytes, int index, int count) { return null; }
    }

    internal sealed class DeploymentStackFileFactory
    {
        internal static Stream QuoteMenuItem(Assembly assembly, string name) { return null; }
    }

    internal sealed class ProcessEventArgsPartitionSite
    {
        internal static byte[] QuoteMenuItem(long key, Stream stream) { return null; }
    }
}
