/*
 * Lays out ipe80as as pointers and uints inside a block fixed at 512 bytes.
 */
using nsoftware.core;
using nsoftware.Sys.Internal.Private;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
  /// <summary>
  /// Size = 512 sets the struct's size. With 8-byte pointers the seven fields end at offset 44,
  /// padded to 48, so bytes 48 to 512 are reserved padding.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 512)]
  internal unsafe struct ipe80as
  {
    internal char* a;
    internal char* b;
    internal uint c;
    internal uint d;
    internal uint e;
    internal void* f;
    internal uint g;
  }
}
