/*
 * Lays out ipe80f as two uints followed by a pointer to ipe80j; only the address is stored here,
 * not the ipe80j itself.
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
  public unsafe struct ipe80f
  {
    internal uint a;
    internal uint b;
    internal ipe80j* c;
  }
}
