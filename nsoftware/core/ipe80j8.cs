/*
 * Lays out ipe80j8 as a byte pointer followed by an ipe80eq held by value. ipe80az, ipe80cx,
 * ipe80e4 and ipe80gf embed it.
 */
using nsoftware.core.j2cs;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80j8
  {
    internal byte* a;
    internal ipe80eq b;
  }
}
