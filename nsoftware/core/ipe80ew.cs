/*
 * Lays out ipe80ew as two ints, eight bytes in declaration order.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal struct ipe80ew
  {
    internal int a;
    internal int b;
  }
}
