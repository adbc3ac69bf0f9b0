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
  internal class ipe80dg {
    public ipe80dg(byte[] a0, int a1, int a2) { }
    public byte[] a() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(byte a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(long a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(int a0, long a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool d() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] e() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int f(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public int g() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] h() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string h(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public int i() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool k() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80dg() { }
  }
}
