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
  internal class ipe80iy : global::nsoftware.core.j2cs.ipe80h {
    public ipe80iy(global::nsoftware.core.j2cs.ipe80h a0, byte[] a1) { }
    public void a(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80gs a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public int fe(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] f() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool g() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80iy() { }
  }
}
