/*
 * Lays out ipe80jq as two ints, eight bytes. ipe80hk, ipe80iq and ipe80je hold it by value.
 */
using nsoftware.core;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  [StructLayout(LayoutKind.Sequential)]
  internal struct ipe80jq
  {
    internal int a;
    internal int b;
  }
}
