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
  internal class ipe80ef {
    public ipe80ef(object a0, object a1) { }
    public ipe80ef(object a0, ipe80kf a1) { }
    public ipe80ef(object a0, ipe80kn a1) { }
    public void af() { throw nsoftware.core.EngineStandIn.Fail(); }
    public global::nsoftware.core.j2cs.ipe80f a() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string b() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(global::nsoftware.core.j2cs.ipe80h a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public object c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void e() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void e(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80in f(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public object f(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public object g() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void g(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void i() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void q() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] z() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80ef() { }
  }
}
