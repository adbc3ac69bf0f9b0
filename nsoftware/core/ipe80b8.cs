/*
 * Lays out ipe80b8 as an int, a byte pointer, a uint, a pointer to ipe80az and an untyped pointer.
 * ipe80aw, ipe80gf and ipe80hk refer to it through pointers.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80b8
  {
    internal int a;
    internal byte* b;
    internal uint c;
    internal ipe80az* d;
    internal void* e;
  }
}
