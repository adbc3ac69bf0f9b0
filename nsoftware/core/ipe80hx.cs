/*
 * Lays out ipe80hx as an int, three uints and an untyped pointer. The four 4-byte fields fill 16
 * bytes, so an 8-byte pointer follows at offset 16 with no padding.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
  internal unsafe struct ipe80hx
  {
    internal int a;
    internal uint b;
    internal uint c;
    internal uint d;
    internal void* e;
  }
}
