/*
 * Sets out ipe80b4: d6 takes a string, and d7 takes a byte array, three strings and a flag array.
 */
using nsoftware.IPWorksEDI;
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80b4
  {
    void d6(string text);

    void d7(byte[] data, string text1, string text2, string text3, bool[] flags);
  }
}
