/*
 * Lays out ipe80i4 as three ints followed by a pointer to untyped pointers. With 8-byte pointers,
 * four bytes of padding place that pointer at offset 16.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80i4
  {
    internal int a;
    internal int b;
    internal int c;
    internal void** d;
  }
}
