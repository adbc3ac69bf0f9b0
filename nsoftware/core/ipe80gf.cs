/*
 * Lays out ipe80gf as fifteen fields in fixed order. Ints are interleaved with an ipe80b8 pointer,
 * an ipe80j8 held by value, untyped pointers, an ipe80b8 double pointer and a pointer to untyped
 * pointers, and the struct ends with two ints.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80gf
  {
    internal int a;
    internal int b;
    internal ipe80b8* c;
    internal ipe80j8 d;
    internal void* e;
    internal int f;
    /// <summary>
    /// Unlike c, which points at an ipe80b8 directly, g holds the address of ipe80b8 pointers, so
    /// each entry needs a second dereference.
    /// </summary>
    internal ipe80b8** g;
    internal int h;
    internal void** i;
    internal int j;
    internal void* k;
    internal int l;
    internal void* m;
    internal int n;
    internal int o;
  }
}
