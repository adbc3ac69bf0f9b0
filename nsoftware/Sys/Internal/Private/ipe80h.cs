/*
 * Lays out ipe80h as two uints, eight bytes with no padding. ipe80az embeds two of these by value
 * as its fields e and f.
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
  public struct ipe80h
  {
    internal uint a;
    internal uint b;
  }
}
