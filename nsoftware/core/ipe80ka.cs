/*
 * Sets out ipe80ka as thirteen members. cb takes a string and cd returns one. ce, cg and ci each
 * take an int, while cf, ch and cj each return one. cc, b7 and b8 return flags, and ca and b9 take
 * and return an ipe80jr.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80ka
  {
    void cb(string text);

    string cd();

    void ce(int value);

    int cf();

    void cg(int value);

    int ch();

    void ci(int value);

    int cj();

    bool cc();

    bool b7();

    bool b8();

    void ca(ipe80jr value);

    ipe80jr b9();
  }
}
