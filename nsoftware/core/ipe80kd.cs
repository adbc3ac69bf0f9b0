/*
 * Sets out ipe80kd, the base of ipe80d3 and ipe80it. One a takes three strings, a string array and
 * a flag; c takes a string; another a takes a byte array, two strings and a flag array.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80kd
  {
    void a(string text1, string text2, string text3, string[] values, bool flag);

    void c(string text);

    void a(byte[] data, string text1, string text2, bool[] flags);
  }
}
