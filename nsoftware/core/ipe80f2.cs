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
  internal class ipe80f2 : ipe80e7 {
    public ipe80f2(object a0) : base(a0) { }
    internal ipe80jr _sSLAcceptServerCert;
    internal int _sSLStartMode = 0;
    internal ipe80hs _firewall;
    internal string _serverSSIDCode = "";
    internal string _c_string = "";
    internal byte[] _g_byte;
    internal int _j_int = 0;
    internal bool _q_bool = false;
    public bool au;
    public void SetMurlClientAuthentication(ipe80jr a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetReceiveThrumSequence(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetSendThrumSequence(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(string a0) { _serverSSIDCode = a0; }
    public void a(ipe80hs a0) { _firewall = a0; }
    public void c(string a0) { _c_string = a0; }
    public void c(ipe80jr a0) { _sSLAcceptServerCert = a0; }
    public void g(byte[] a0) { _g_byte = a0; }
    public void h(int a0) { _sSLStartMode = a0; }
    public void j(int a0) { _j_int = a0; }
    public void q(bool a0) { _q_bool = a0; }
    protected internal ipe80f2() { }
  }
}
