/*
 * Extends ipe80kd into ipe80d3 with eight void members. The a, b and c overloads take an int and a
 * string; others take strings alone, with an int or with a byte array, and one takes two strings,
 * a flag, a byte array and a flag array.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80d3 : ipe80kd
  {
    void a(int code, string text);

    void a(string text1, int code, string text2);

    void b(int code, string text);

    void c(int code, string text);

    void a(string text);

    void a(string text, byte[] data);

    void b(string text);

    void a(string text1, string text2, bool flag, byte[] data, bool[] flags);
  }
}
