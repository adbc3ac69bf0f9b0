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
  internal class ipe80ge : ipe80y {
    public void a(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public Rc2CbcIv b;
    protected internal ipe80ge() { }
  }
}
