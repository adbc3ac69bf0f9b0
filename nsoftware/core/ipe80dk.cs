/*
 * Sets out ipe80dk as nine void members with the same names and signatures as ipe80jf, so one
 * class can satisfy both interfaces with a single set of methods.
 */
using nsoftware.core;
using nsoftware.Sys.Internal.Private;

namespace nsoftware.core
{
  internal interface ipe80dk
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
