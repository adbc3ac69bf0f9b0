// Stands in for engine code missing from the first commit: it declares only the members the
// given files call. Values are kept where callers set and read them; protocol operations throw
// the library's own exception, as no protocol is rebuilt here.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  internal class ipe80ht {
    internal string _b = "";
    internal string _e_string = "";
    internal string _i_string = "";
    internal string _j_string = "";
    internal string _l_string = "";
    internal string _n_string = "";
    internal string _o_string = "";
    internal string _p_string = "";
    public string aym;
    public object ayn;
    public string ayq;
    public string ayr;
    public int ays;
    public byte[] ayt;
    public string ayu;
    public string ayv;
    public object aza;
    public object a(global::nsoftware.core.ipe80n a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string a(ipe80g8 a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string b() { return _b; }
    public void c(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string d() { throw nsoftware.core.EngineStandIn.Fail(); }
    public global::nsoftware.core.ipe80n e() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void e(string a0) { _e_string = a0; }
    public string g() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void g(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void h(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void i(string a0) { _i_string = a0; }
    public void j(string a0) { _j_string = a0; }
    public void k(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void l(string a0) { _l_string = a0; }
    public void n(string a0) { _n_string = a0; }
    public void o(string a0) { _o_string = a0; }
    public void p(string a0) { _p_string = a0; }
    public void q(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void r(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80ht() { }
  }
}
