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
  internal class ipe80ak {
    internal string _d = "";
    internal byte[] _f;
    public string a() { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80ak a(byte a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80ak a(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80ak a(int a0, int a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static bool a(byte[] a0, byte[] a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public int b() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] b(int a0, int a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte c(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ByteAppendChain c(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string d() { return _d; }
    public byte[] d(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public int d(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static bool d(byte[] a0, byte[] a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80ak e(byte[] a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public object e(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public object e(byte a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] f() { return _f; }
    protected internal ipe80ak() { }
  }
}
