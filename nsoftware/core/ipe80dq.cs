/*
 * Sets out ipe80dq as eleven void members. Its dz, d1, ei, ej and eg match members of ipe80fp in
 * name and signature, and d5 matches ipe80h4, so a class implementing several of these interfaces
 * can satisfy each matching pair with one method.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80dq
  {
    void dy(int code, string text);

    void dz(string text1, int code, string text2);

    void d0(int code, string text);

    void ej(int code);

    void eg(int code, string text);

    void d1(string text1, string text2);

    void d2(string text, bool[] flags);

    void d3(string text1, string text2, string text3, string text4, string text5, bool flag);

    void d4(string text1, int code, string text2);

    void ei(int code);

    void d5(int code, long position, int length, byte[] data);
  }
}
