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
  internal unsafe class ipe80bz {
    internal unsafe delegate ipe80b8* gr(void* a0, uint a1, ipe80az* a2, IntPtr a3);
    public static string a(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80bz() { }
  }
}
