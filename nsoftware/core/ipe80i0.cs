/*
 * Sets out ipe80i0 as two overloads of a: one takes an int alone, the other an int, a string and a
 * byte array.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80i0
  {
    void a(int code);

    void a(int code, string text, byte[] data);
  }
}
