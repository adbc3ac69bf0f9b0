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
  internal class ipe80jm {
    public static string a(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static string a(string a0, int a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static string a(global::nsoftware.core.j2cs.ipe80f a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static string b(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static void d(global::nsoftware.core.j2cs.ipe80f a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80jm() { }
  }
}
