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
  internal class ipe80gz {
    internal bool _a = false;
    internal string _c = "";
    internal bool _d = false;
    public bool a() { return _a; }
    public bool a(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public int b() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string c() { return _c; }
    public bool d() { return _d; }
    public long e() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string f() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80gz() { }
  }
}
