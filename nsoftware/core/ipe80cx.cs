/*
 * Lays out ipe80cx as two ints, an IntPtr, an ipe80j8 held by value, an untyped pointer and two
 * closing ints, in that order.
 */
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80cx
  {
    internal int a;
    internal int b;
    internal IntPtr c;
    internal ipe80j8 d;
    internal void* e;
    internal int f;
    internal int g;
  }
}
