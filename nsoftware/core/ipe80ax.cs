/*
 * Sets out ipe80ax as five overloads of a, told apart only by their parameters. Two take a byte
 * array and three strings plus either two ints or a flag; the others take two strings each paired
 * with an int, an int with a string, or a single string.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.Sys.Internal.Private;

namespace nsoftware.core
{
  internal interface ipe80ax
  {
    void a(byte[] data, string text1, string text2, string text3, int value1, int value2);

    void a(byte[] data, string text1, string text2, string text3, bool flag);

    void a(string text1, int value1, string text2, int value2);

    void a(int code, string text);

    void a(string text);
  }
}
