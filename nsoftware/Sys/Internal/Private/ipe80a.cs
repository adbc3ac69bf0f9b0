/*
 * Lays out ipe80a as a sequential unsafe struct of three char pointers, each followed by an int,
 * then one more int, in that order.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace nsoftware.Sys.Internal.Private
{
  /// <summary>
  /// Sequential layout ties each field's offset to its declaration order, so reordering or
  /// inserting fields moves every later offset.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  [EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  internal unsafe struct ipe80a
  {
    [MarshalAs(UnmanagedType.I2)] internal char* a;
    internal int b;
    [MarshalAs(UnmanagedType.I2)] internal char* c;
    internal int d;
    [MarshalAs(UnmanagedType.I4)] internal char* e;
    internal int f;
    internal int g;
  }
}
