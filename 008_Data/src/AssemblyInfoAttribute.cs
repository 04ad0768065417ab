/*
 * An attribute taking one string argument, which the constructor ignores.
 */
namespace Data
{
 using System;

 internal class AssemblyInfoAttribute : Attribute {
  public AssemblyInfoAttribute(string str) {
  }
 }
}
