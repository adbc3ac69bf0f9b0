/*
 * Sets out ipe80ji as six void members. The a, b and c members take an int and a string; the other
 * a overloads take a string, an int and a string, a byte array with a flag, or nothing.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80ji
  {
    void a(int code, string text);

    void a(string text1, int code, string text2);

    void a(byte[] data, bool flag);

    void b(int code, string text);

    void c(int code, string text);

    void a();
  }
}
