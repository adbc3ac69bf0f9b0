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
  internal class ipe80cf {
    internal string _a_string = "";
    public ipe80cf(string a0, string a1) { }
    public object a() { throw nsoftware.core.EngineStandIn.Fail(); }
    public HeaderFieldName b() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(string a0) { _a_string = a0; }
    protected internal ipe80cf() { }
  }
}
