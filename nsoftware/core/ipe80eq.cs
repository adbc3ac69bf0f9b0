/*
 * Lays out ipe80eq as an int and an IntPtr. With 8-byte pointers it is 16 bytes, four of them
 * padding; with 4-byte pointers it is 8.
 */
using nsoftware.core;
using System;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal struct ipe80eq
  {
    internal int a;
    internal IntPtr b;
  }
}
