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
  internal class ipe80by {
    public void a() { throw nsoftware.core.EngineStandIn.Fail(); }
    public static byte[] a(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] b() { throw nsoftware.core.EngineStandIn.Fail(); }
    public static byte[] b(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80by() { }
  }
}
