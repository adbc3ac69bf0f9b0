/*
 * Sets out ipe80h4 as seven void members. Its dz, ei, d5, ej and eg share names and signatures
 * with ipe80dq, and cw takes two strings, a flag, a long and a string.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80h4
  {
    void dz(string text1, int code, string text2);

    void cw(string text1, string text2, bool flag, long size, string text3);

    void cx(int code, string text);

    void ei(int code);

    void d5(int code, long position, int length, byte[] data);

    void ej(int code);

    void eg(int code, string text);
  }
}
