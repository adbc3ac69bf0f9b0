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
  internal class ipe80in {
    public ipe80in(global::nsoftware.core.j2cs.ipe80h a0) { }
    public ipe80in(string a0, int a1, byte[] a2) { }
    public void a(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80j9 a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void f(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void h(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void i(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void k(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void n(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void o(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string p() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] t() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object v() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string w() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80in() { }
  }
}
