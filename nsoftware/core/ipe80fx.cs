/*
 * Lays out ipe80fx as an int, two uints and a char pointer. With 8-byte pointers the pointer
 * begins at offset 16, giving 24 bytes.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80fx
  {
    internal int a;
    internal uint b;
    internal uint c;
    internal char* d;
  }
}
