/*
 * Sets out ipe80jc as three overloads of a, each led by an int. The int is followed by a long, by
 * a long and a byte array, or by a string array and two strings.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80jc
  {
    void a(int code, long value);

    void a(int code, string[] values, string text1, string text2);

    void a(int code, long value, byte[] data);
  }
}
