/*
 * Lays out ipe80cw as a uint followed by an ipe80e3 held by value; ipe80j3 embeds this struct in
 * turn.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80cw
  {
    internal uint a;
    internal ipe80e3 b;
  }
}
