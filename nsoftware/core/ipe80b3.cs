/*
 * Sets out ipe80b3, a 44-member interface. Members that take an ipe80jr, flag, string, byte array
 * or ipe80f sit beside members that return those types. Nine void members take nothing, and fs and
 * ft take two and five flags.
 */
using nsoftware.core;

namespace nsoftware.core
{
  internal interface ipe80b3
  {
    void fw(ipe80jr value);

    ipe80jr fx();

    void fy(ipe80jr value);

    ipe80jr fz();

    void a(bool flag);

    void b(bool flag);

    void c(string text);

    string d();

    void e(bool flag);

    byte[] f();

    void g(byte[] data);

    bool h();

    void i(bool flag);

    /// <summary>
    /// The j2cs prefix keeps ipe80f and ipe80h apart from the nsoftware.Sys.Internal.Private
    /// structs of the same names. This file imports neither of those namespaces, so the prefix is
    /// required either way.
    /// </summary>
    nsoftware.core.j2cs.ipe80f j();

    void k(nsoftware.core.j2cs.ipe80f value);

    nsoftware.core.j2cs.ipe80f l();

    string m();

    bool n();

    void o(bool flag);

    string p();

    void q(string text);

    void fu(nsoftware.core.j2cs.ipe80h value);

    void fv(nsoftware.core.j2cs.ipe80h value);

    void r();

    void s();

    void t();

    void u();

    void v();

    void w();

    void x();

    void f7();

    void y();

    void z(bool flag);

    void aa(bool flag);

    byte[] ab();

    byte[] ac();

    void ad(bool flag);

    void ae(bool flag);

    void fs(bool flag1, bool flag2);

    void ft(bool flag1, bool flag2, bool flag3, bool flag4, bool flag5);

    string af();

    string ag();

    string ah();

    void ai(string text);
  }
}
