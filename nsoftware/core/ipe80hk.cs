/*
 * Lays out ipe80hk as an int, an ipe80b8 pointer, an ipe80jq held by value, an IntPtr, two ipe80e3
 * pointers and a char pointer.
 */
using nsoftware.core;
using System;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80hk
  {
    internal int a;
    internal ipe80b8* b;
    internal ipe80jq c;
    internal IntPtr d;
    internal ipe80e3* e;
    internal ipe80e3* f;
    internal char* g;
  }
}
