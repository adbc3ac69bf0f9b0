// Stands in for engine code missing from the first commit: it declares only the members the
// given files call. Values are kept where callers set and read them; protocol operations throw
// the library's own exception, as no protocol is rebuilt here.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.Sys.Internal.Private {
  internal static unsafe partial class ipe80e {
    public static string a() { throw nsoftware.core.EngineStandIn.Fail(); }
    public static string a(global::nsoftware.Sys.Internal.Private.ipe80h a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static int b() { throw nsoftware.core.EngineStandIn.Fail(); }
  }
}
