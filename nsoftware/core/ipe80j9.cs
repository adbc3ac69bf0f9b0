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
  internal class ipe80j9 {
    public ipe80j9(System.Security.Cryptography.SHA1CryptoServiceProvider a0, global::nsoftware.core.j2cs.ipe80h a1) { }
    public byte[] b() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int ff(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80j9() { }
  }
}
