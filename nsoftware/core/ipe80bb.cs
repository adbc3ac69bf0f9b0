/*
 * Lays out ipe80bb as an int, an ipe80eq and an ipe80e4 held by value, another int and an untyped
 * pointer.
 */
using nsoftware.core;
using nsoftware.core.j2cs;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80bb
  {
    internal int a;
    internal ipe80eq b;
    internal ipe80e4 c;
    internal int d;
    internal void* e;
  }
}
