/*
 * Lays out ipe80g0 as two ints and an untyped pointer. With 8-byte pointers the pointer sits at
 * offset 8 and the struct is 16 bytes.
 */
using nsoftware.core;
using nsoftware.Sys.Internal.Private;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
  internal unsafe struct ipe80g0
  {
    internal int a;
    internal int b;
    internal void* c;
  }
}
