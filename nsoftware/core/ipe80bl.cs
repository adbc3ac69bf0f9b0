/*
 * Sets out ipe80bl as seven void members: six overloads of a, and a b that takes an int and a
 * string, the same shape as one of the a overloads.
 */
using nsoftware.core;
using nsoftware.Sys.Internal.Private;

namespace nsoftware.core
{
  internal interface ipe80bl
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
