/*
 * Lays out ipe80e3 as a uint and a pointer to signed-byte pointers, two levels of indirection.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80e3
  {
    internal uint a;
    internal sbyte** b;
  }
}
