/*
 * Sets out ipe80ay. Its a, b and c members each take an int and a string, and further a overloads
 * take two strings, or an int, a long, an int and a byte array.
 */
using nsoftware.core;
using nsoftware.Sys.Internal.Private;

namespace nsoftware.core
{
  internal interface ipe80ay
  {
    void a(int code, string text);

    void b(int code, string text);

    void c(int code, string text);

    void a(string text1, string text2);

    void a(int code, long position, int length, byte[] data);
  }
}
