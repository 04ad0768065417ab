/*
 * Attribute taking one string argument, which its constructor discards.
 */
using System;

namespace Core
{
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        { }
    }
}
