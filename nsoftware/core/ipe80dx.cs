/*
 * Sets out ipe80dx as eight void members. The a, b and c members each take an int and a string.
 * The remaining a overloads take a string with a flag array, five strings with a flag, a single
 * string, a byte array with three strings and flags, or an int, a long, an int and a byte array.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80dx
  {
    void a(int code, string text);

    void b(int code, string text);

    void c(int code, string text);

    void a(string text, bool[] flags);

    void a(string text1, string text2, string text3, string text4, string text5, bool flag);

    void a(string text);

    void a(byte[] data, string text1, string text2, string text3, bool[] flags);

    void a(int code, long position, int length, byte[] data);
  }
}
