/*
 * Lays out ipe80iq as an int, an ipe80jq held by value, an int, a pointer to ipe80hk pointers and
 * an untyped pointer.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80iq
  {
    internal int a;
    internal ipe80jq b;
    internal int c;
    internal ipe80hk** d;
    internal void* e;
  }
}
