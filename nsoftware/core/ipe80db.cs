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
  internal class ipe80db {
    public ipe80db(int a0, byte[] a1) { }
    public int b(ipe80db a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80db b(ipe80db a0, ipe80db a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public int j() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string k(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] l() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80db() { }
  }
}
