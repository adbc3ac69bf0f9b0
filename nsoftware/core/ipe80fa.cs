/*
 * Sets out ipe80fa with the same seven signatures as ipe80bl, so a class implementing both can
 * serve each pair with one public method.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80fa
  {
    void a(string text1, int code, string text2);

    void a(int code, string text);

    void a(string text1, string text2);

    void a(long value);

    void b(int code, string text);

    void a(string text);

    void a(byte[] data, string text1, string text2, string text3, bool[] flags);
  }
}
