/*
 * Lays out ipe80je as an int, an ipe80jq held by value, an int and a pointer to ipe80iq pointers.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal unsafe struct ipe80je
  {
    internal int a;
    internal ipe80jq b;
    internal int c;
    /// <summary>
    /// Pointers chain onward from here: each ipe80iq holds ipe80hk double pointers, and each
    /// ipe80hk points to an ipe80b8, with every hop a further dereference.
    /// </summary>
    internal ipe80iq** d;
  }
}
