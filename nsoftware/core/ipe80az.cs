/*
 * Lays out ipe80az as a uint, then structs held by value (three ipe80eq, an ipe80j8, two ipe80h,
 * an ipe80e4 and two ipe80eh), then a uint and a pointer to ipe80dw.
 */
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80az
  {
    internal uint a;
    internal ipe80eq b;
    internal ipe80j8 c;
    internal ipe80eq d;
    /// <summary>
    /// The name is fully qualified because nsoftware.core.j2cs, which is also imported here, has
    /// its own ipe80h, as the fu and fv parameters of ipe80b3 show. Without the prefix the name
    /// would be ambiguous.
    /// </summary>
    internal nsoftware.Sys.Internal.Private.ipe80h e;
    internal nsoftware.Sys.Internal.Private.ipe80h f;
    internal ipe80eq g;
    internal ipe80e4 h;
    internal ipe80eh i;
    internal ipe80eh j;
    internal uint k;
    internal ipe80dw* l;
  }
}
