/*
 * Sets out ipe80fp as eight void members. c5 takes an int, a string and an int, and c9 takes an
 * int, a long, an int, a byte array and a flag.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80fp
  {
    void dz(string text1, int code, string text2);

    void d1(string text1, string text2);

    void c5(int code, string text, int value);

    void c7(int code, string text);

    void ei(int code);

    void c9(int code, long position, int length, byte[] data, bool flag);

    void ej(int code);

    void eg(int code, string text);
  }
}
