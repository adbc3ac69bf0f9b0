/*
 * Sets out ipe80d4. One member takes an int with a string, a and b each take two strings, and
 * another a takes a string with a string array.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80d4
  {
    void a(int code, string text);

    void a(string text1, string text2);

    void b(string text1, string text2);

    void a(string text, string[] values);
  }
}
