/*
 * Declares an attribute whose constructor takes a string and stores nothing.
 */
using System;

namespace WelroZo
{
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str) { }
    }
}
