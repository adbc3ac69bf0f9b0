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
  internal class ipe80e0 : ipe80y {
    public Pkcs7ContentType a;
    public Pkcs7Content b;
    public byte[] c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void fn(ipe80is a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80e0() { }
  }
}
