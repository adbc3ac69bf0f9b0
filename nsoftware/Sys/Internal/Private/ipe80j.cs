/*
 * Lays out ipe80j as an int, a uint and a byte pointer. With 8-byte pointers, the pointer sits at
 * offset 8 and the struct is 16 bytes; with 4-byte pointers it is 12.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace nsoftware.Sys.Internal.Private
{
  [StructLayout(LayoutKind.Sequential)]
  [EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public unsafe struct ipe80j
  {
    internal int a;
    internal uint b;
    internal byte* c;
  }
}
