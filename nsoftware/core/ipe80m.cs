/*
 * Sets out ipe80m as nine void members. The a, b and c members take an int with a string, and a
 * and b also take an int alone. Further a overloads take two strings, one string, a byte array
 * with three strings and flags, or an int, a long, an int and a byte array.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80m
  {
    void a(int code, string text);

    void b(int code, string text);

    void a(int code);

    void c(int code, string text);

    void a(string text1, string text2);

    void a(string text);

    void a(byte[] data, string text1, string text2, string text3, bool[] flags);

    void b(int code);

    void a(int code, long position, int length, byte[] data);
  }
}
