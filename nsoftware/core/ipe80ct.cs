/*
 * Lays out ipe80ct as four uints alternating with three ushorts.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  /// <summary>
  /// Sequential alignment pads each ushort out to four bytes. The offsets are 0, 4, 8, 12, 16, 20
  /// and 24, giving 28 bytes, not the 22 the fields themselves need.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct ipe80ct
  {
    internal uint a;
    internal ushort b;
    internal uint c;
    internal ushort d;
    internal uint e;
    internal ushort f;
    internal uint g;
  }
}
