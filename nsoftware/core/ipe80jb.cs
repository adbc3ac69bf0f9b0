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
  internal class ipe80jb {
    internal string _c = "";
    internal byte[] _d;
    public void SetDefaultContentLength(long a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string a() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string b() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string c() { return _c; }
    public void c(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] d() { return _d; }
    public global::nsoftware.core.j2cs.ipe80h e() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80jb() { }
  }
}
