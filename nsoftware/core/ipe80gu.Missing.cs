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
  internal unsafe partial class ipe80gu {
    /// <summary>
    /// _syncRoot has no initial value: f(object) sets it and d6() returns it, so d6() yields null
    /// before that call.
    /// </summary>
    internal object _syncRoot;
    internal ipe80jr _sSLCert;
    internal ipe80jr _sSLServerCert;
    /// <summary>
    /// The three AS3 strings start empty. e, h(string), and f(string) or Config write them, and o,
    /// z and k read them back.
    /// </summary>
    internal string _aS3From = "";
    internal string _aS3To = "";
    internal string _aS3Version = "";
    /// <summary>
    /// _connected, _fTPLastReply and _sSLServerCert are only read in this class, through bi, g()
    /// and bt. They therefore report their initial values unless written from outside.
    /// </summary>
    internal bool _connected = false;
    /// <summary>
    /// l(string) writes _fTPCommand, while g() reads _fTPLastReply, not this field.
    /// </summary>
    internal string _fTPCommand = "";
    internal string _fTPLastReply = "";
    internal string _localHost = "";
    internal bool _passive = false;
    internal string _remoteHost = "";
    internal string _remotePath = "";
    internal int _remotePort = 0;
    internal int _sSLStartMode = 0;
    internal string _c_string = "";
    /// <summary>
    /// Public fields with no initialisers; the byte array and the strings start null.
    /// </summary>
    public byte[] bodyText;
    public string fromLabel;
    public string headerText;
    public string log;
    public MessageBodyFormatter mBodyFormatter;
    public object messageBodyFormat;
    public string toLabel;
    public string versionLabel;
    /// <summary>Sets the AS3 version the messages carry.</summary>
    public void Config(string a0) { _aS3Version = a0; }
    public void CreateBodyPart(ipe80kj a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// new hides the inherited Dispose, and this version only forwards to it.
    /// </summary>
    public new void Dispose() { base.Dispose(); }
    public void EncodeMessageBody() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string GetAllHeaders() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetMessageBody(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string a9(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool aa() { return _passive; }
    /// <summary>
    /// ai(string) writes the host that a() returns; the a(string) overload throws instead.
    /// </summary>
    public void ai(string a0) { _remoteHost = a0; }
    public string a() { return _remoteHost; }
    public void a(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Stores the certificate that b() returns.
    /// </summary>
    public void a(ipe80jr a0) { _sSLCert = a0; }
    public ipe80jr be() { return _sSLAcceptServerCert; }
    public int bg() { return _sSLStartMode; }
    public ipe80hs bh() { return _firewall; }
    public bool bi() { return _connected; }
    public int bs() { return _remotePort; }
    public ipe80jr bt() { return _sSLServerCert; }
    public ipe80jr b() { return _sSLCert; }
    public void b(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// c(bool) writes the flag that aa() reads; c(string) fills _c_string, and the parameterless
    /// c() throws.
    /// </summary>
    public void c(bool a0) { _passive = a0; }
    public void c(string a0) { _c_string = a0; }
    public object d6() { return _syncRoot; }
    /// <summary>
    /// Assigns through an ipe80ca view of this object, so t resolves to the member that ipe80ca
    /// declares.
    /// </summary>
    public void dv(ipe80e5 a0) { ((ipe80ca)this).t = a0; }
    public void d(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void e() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void e(string a0) { _aS3From = a0; }
    public void fl(string a0) { _localHost = a0; }
    public string fm() { return _localHost; }
    /// <summary>
    /// Writes the same field as Config, so the later call wins: Config("X") then f("Y") leaves k()
    /// returning "Y".
    /// </summary>
    public void f(string a0) { _aS3Version = a0; }
    public void f(object a0) { _syncRoot = a0; }
    /// <summary>
    /// Treats false as a no-op and throws on true.
    /// </summary>
    public void f(bool a0) { if (a0) throw nsoftware.core.EngineStandIn.Fail(); }
    public string g() { return _fTPLastReply; }
    public void g(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void h(string a0) { _aS3To = a0; }
    /// <summary>
    /// h(int) stores the start mode that bg() returns; h(string) sets _aS3To instead.
    /// </summary>
    public void h(int a0) { _sSLStartMode = a0; }
    public void impConfig(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string impGetLog() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string impGetStatusCode() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string i() { return _remotePath; }
    public void i(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Stores the port that bs() returns, with no range check; the j(string) overload throws.
    /// </summary>
    public void j(int a0) { _remotePort = a0; }
    public void j(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string k() { return _aS3Version; }
    /// <summary>
    /// Writes the path that i() returns. Despite the shared name, k() reads the version, not this
    /// path.
    /// </summary>
    public void k(string a0) { _remotePath = a0; }
    public void l(string a0) { _fTPCommand = a0; }
    public void m(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string o() { return _aS3From; }
    public void q() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string z() { return _aS3To; }
    /// <summary>
    /// These four take arguments but only throw, so nothing from their inputs is recorded.
    /// </summary>
    public void cw(string a0, string a1, bool a2, long a3, string a4) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void cx(int a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d5(int a0, long a1, int a2, byte[] a3) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void dz(string a0, int a1, string a2) { throw nsoftware.core.EngineStandIn.Fail(); }
  }
}
