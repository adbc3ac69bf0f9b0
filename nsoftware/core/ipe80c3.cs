/*
 * Sets out ipe80c3 as three overloads of a. They take an int with a string, a string alone, or a
 * byte array with three strings and a flag array.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80c3
  {
    void a(int code, string text);

    void a(string text);

    void a(byte[] data, string text1, string text2, string text3, bool[] flags);
  }
}
