using System;

namespace Prog {
    /// <summary>
    /// Takes a string and discards it; the attribute carries no data at runtime.
    /// </summary>
    internal class AssemblyInfoAttribute : Attribute {
        public AssemblyInfoAttribute(string str) {
        }
    }
}
