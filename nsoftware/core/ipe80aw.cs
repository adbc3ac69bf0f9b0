/*
 * Lays out ipe80aw as two uints, then pointers interleaved with uints, then three ints and three
 * closing uints, in that order.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80aw
  {
    internal uint a;
    internal uint b;
    /// <summary>
    /// c holds the address of ipe80b8 pointers, so reaching an ipe80b8 takes two dereferences. f
    /// points to untyped pointers and h points to uints.
    /// </summary>
    internal ipe80b8** c;
    internal void* d;
    internal uint e;
    internal void** f;
    internal uint g;
    internal uint* h;
    internal int i;
    internal int j;
    internal int k;
    internal uint l;
    internal uint m;
    internal uint n;
  }
}
