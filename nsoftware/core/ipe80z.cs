/*
 * Sets out ipe80z: gf takes a byte array with an offset and a count, gg returns a byte array, and
 * ge returns a long.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80z
  {
    void gf(byte[] data, int offset, int count);

    byte[] gg();

    long ge();
  }
}
