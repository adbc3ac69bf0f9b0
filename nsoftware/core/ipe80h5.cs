/*
 * Lays out ipe80h5 as an int, a signed-byte pointer, a char pointer, two ints and an ipe80eq held
 * by value.
 */
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80h5
  {
    internal int a;
    internal sbyte* b;
    internal char* c;
    internal int d;
    internal int e;
    internal ipe80eq f;
  }
}
