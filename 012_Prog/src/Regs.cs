using System.IO;

namespace Prog
{
    /// <summary>
    /// Reads a stored text file whole.
    /// </summary>
    public static class Regs
    {
        public static string ReadString(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
