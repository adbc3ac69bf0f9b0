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
  internal class ipe80hn {
    public void a(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80jr a0, ipe80dg a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void dn(ipe80db a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] d() { throw nsoftware.core.EngineStandIn.Fail(); }
    public DhClientPublicValue e() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void f() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80hn() { }
  }
}
