/*
 * Lays out ipe80af as five ints in declaration order, 20 bytes with no padding and no pointers.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal struct ipe80af
  {
    internal int a;
    internal int b;
    internal int c;
    internal int d;
    internal int e;
  }
}
