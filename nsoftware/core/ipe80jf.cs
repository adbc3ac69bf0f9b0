/*
 * Sets out ipe80jf as nine void members that match ipe80dk signature for signature.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80jf
  {
    void a(string text1, int code, string text2);

    void a(string text1, string text2, bool flag, long size, string text3);

    void a(int code);

    void a(int code, string text);

    void b(int code, string text);

    void b(int code);

    void a(int code, long position, int length, byte[] data);

    void a(string text);

    void a(byte[] data, string text1, string text2, string text3, bool[] flags);
  }
}
