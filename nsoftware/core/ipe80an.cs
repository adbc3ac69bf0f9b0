/*
 * Lays out ipe80an as two ints, an IntPtr, a field of type ipe80bz.gr and a second IntPtr, in that
 * order.
 */
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal struct ipe80an
  {
    internal int a;
    internal int b;
    internal IntPtr c;
    internal ipe80bz.gr d;
    internal IntPtr e;
  }
}
