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
  internal unsafe class ipe80dp {
    internal int _aa = 0;
    internal string _i = "";
    internal byte[] _o;
    public ipe80dp(int a0, byte[] a1, string a2, object a3) { }
    public ipe80dp(int a0, byte[] a1, string a2, bool a3) { }
    public void Dispose() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int aa() { return _aa; }
    public void a(ipe80b8* a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80b8* a(string a0, byte[] a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80fq b() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c() { throw nsoftware.core.EngineStandIn.Fail(); }
    public System.IntPtr e() { throw nsoftware.core.EngineStandIn.Fail(); }
    public global::nsoftware.core.ipe80p g() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string i() { return _i; }
    public int k() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] o() { return _o; }
    public byte[] q() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool z() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80dp() { }
  }
}
