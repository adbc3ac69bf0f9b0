/*
 * Lays out ipe80dw as a byte pointer, a bool and an ipe80eq held by value; ipe80az keeps a pointer
 * to one.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80dw
  {
    internal byte* a;
    internal bool b;
    internal ipe80eq c;
  }
}
