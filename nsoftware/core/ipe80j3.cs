/*
 * Lays out ipe80j3 as an int followed by an ipe80cw held by value, which itself holds an ipe80e3.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80j3
  {
    internal int a;
    internal ipe80cw b;
  }
}
