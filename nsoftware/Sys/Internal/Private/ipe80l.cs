/*
 * Lays out ipe80l as eight shorts, a through h, packed back to back into 16 bytes. It holds no
 * pointers, so it needs no unsafe context.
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
  public struct ipe80l
  {
    internal short a;
    internal short b;
    internal short c;
    internal short d;
    internal short e;
    internal short f;
    internal short g;
    internal short h;
  }
}
