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
  internal class ipe80d5 {
    public ipe80d5(object a0, ipe80g8 a1) { }
    public bool ae() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool af() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool aj() { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80jr ak() { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80jr al() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string am() { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80jr ao() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool ap() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object aq() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string av() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string aw() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string ax() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool az() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object g() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string k() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void l(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool o() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string z() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80d5() { }
  }
}
