/*
 * Sets out ipe80h7 as seven void members. Its c8 takes an int, a long and an int but, unlike d5 in
 * ipe80h4, no byte array.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80h7
  {
    void dz(string text1, int code, string text2);

    void c6(string text);

    void c7(int code, string text);

    void ei(int code);

    void c8(int code, long position, int length);

    void ej(int code);

    void eg(int code, string text);
  }
}
