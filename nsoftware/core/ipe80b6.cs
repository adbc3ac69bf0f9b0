/*
 * Sets out ipe80b6 as twelve void members. They take a byte array, one to three strings, a string
 * with a string array, or an int with a string; bf and bm share the signature (string, string,
 * string, bool).
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80b6
  {
    void bd(byte[] data);

    void be(string text);

    void bf(string text1, string text2, string text3, bool flag);

    void bg(string text);

    void eg(int code, string text);

    void bh(string text, string[] values);

    void bi(string text);

    void bj(string text);

    void bk(string text);

    void bl(string text1, string text2);

    void bm(string text1, string text2, string text3, bool flag);

    void bn(string text1, string text2);
  }
}
