/*
 * Lays out ipe80eh as an int, a byte pointer and an int. With 8-byte pointers they sit at offsets
 * 0, 8 and 16, and the struct is 24 bytes in all.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80eh
  {
    internal int a;
    internal byte* b;
    internal int c;
  }
}
