/*
 * Lays out ipe80e4 as an ipe80j8 and an ipe80eh, both held by value, in that order.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal struct ipe80e4
  {
    internal ipe80j8 a;
    internal ipe80eh b;
  }
}
