/*
 * Extends ipe80kd into ipe80it with eight void members. They take int-and-string pairs, a
 * string-int-string triple, two strings with a flag, a long and a string, a bare int, or an int, a
 * long, an int and a byte array.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80it : ipe80kd
  {
    void d(int code, string text);

    void b(string text1, int code, string text2);

    void a(string text1, string text2, bool flag, long size, string text3);

    void e(int code, string text);

    void a(int code);

    void f(int code, string text);

    void b(int code);

    void a(int code, long position, int length, byte[] data);
  }
}
