/*
 * Sets out ipe80io with one member, a, which takes a byte array with an offset and a count.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80io
  {
    void a(byte[] data, int offset, int count);
  }
}
