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
  internal class ipe80y {
    internal ipe80ig _fh_ipe80ig;
    internal ipe80ig _fn_ipe80ig;
    internal ipe80gt _a_ipe80gt;
    internal ipe80ap _a_ipe80ap;
    public virtual void fh(ipe80ig output) { _fh_ipe80ig = output; }
    public virtual void fn(ipe80ig input) { _fn_ipe80ig = input; }
    public int aci;
    public void a(ipe80g4 a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80gt a0) { _a_ipe80gt = a0; }
    public void a(ipe80ap a0) { _a_ipe80ap = a0; }
    public void a(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(ipe80ig a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80g4 c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c(ipe80ig a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80y() { }
  }
}
