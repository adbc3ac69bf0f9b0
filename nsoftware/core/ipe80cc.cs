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
  /// <summary>
  /// Keeps configuration in plain fields: each setter stores its argument and the matching getter
  /// returns it unchanged, with no validation.
  /// </summary>
  internal class ipe80cc : ipe80fc {
    internal ipe80hs _firewall;
    internal ipe80kj _mDNReceipt;
    internal ipe80jr _receiptSignerCert;
    internal ipe80jr _recipientCert;
    internal ipe80jr _signingCert;
    internal ipe80jr _sSLCert;
    internal ipe80jr _sSLServerCert;
    /// <summary>
    /// Starts empty rather than null, so fm returns "" until fl is called.
    /// </summary>
    internal string _localHost = "";
    /// <summary>
    /// Zero until dd is called; dy reads it back.
    /// </summary>
    internal int _timeout = 0;
    internal string _d6_string = "";
    internal bool _c4_bool = false;
    internal int _SetThreadCount_int = 0;
    internal bool _SetSecure_bool = false;
    internal string _ca_string = "";
    /// <summary>
    /// d6(string) fills _d6_string, while the parameterless d6 overload returns the sync root
    /// instead; the two share a name but not a value.
    /// </summary>
    public virtual void d6(string A_0) { _d6_string = A_0; }
    public virtual void d7(byte[] A_0, string A_1, string A_2, string A_3, bool[] A_4) { }
    public virtual void c4(bool A_0) { _c4_bool = A_0; }
    protected internal virtual string impGetMessage(ipe80gz msg) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal virtual void impInit() { }
    public virtual void DoResponseHeader(int httpVersion, string header) { }
    public virtual void SetThreadCount(int c) { _SetThreadCount_int = c; }
    public virtual void SetSecure(bool value) { _SetSecure_bool = value; }
    public ipe80cc(object a0, object a1) : base(a0, a1) { }
    /// <summary>
    /// Hides rather than overrides the base Dispose, so a call through a base-typed reference skips
    /// this method; it only forwards to the base.
    /// </summary>
    public new void Dispose() { base.Dispose(); }
    public string a9(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80hs a0) { _firewall = a0; }
    public void a(ipe80kj a0) { _mDNReceipt = a0; }
    public void a(string a0, string a1, bool a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80jr b9() { return _sSLCert; }
    /// <summary>
    /// _sSLAcceptServerCert is not declared in this class, so be returns a field inherited from a
    /// base.
    /// </summary>
    public ipe80jr be() { return _sSLAcceptServerCert; }
    public ipe80hs bh() { return _firewall; }
    public ipe80jr bt() { return _sSLServerCert; }
    public void b(ipe80jr a0) { _receiptSignerCert = a0; }
    public void ca(string a0) { _ca_string = a0; }
    public void ca(ipe80jr a0) { _sSLCert = a0; }
    /// <summary>
    /// Returns the object stored by ipe80ca.f, not the string given to d6(string).
    /// </summary>
    public object d6() { return _syncRoot; }
    public void d8() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void dd(int a0) { _timeout = a0; }
    public void du() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// The cast makes t resolve to the field declared on ipe80ca, even if a class between here and
    /// ipe80ca declares another t.
    /// </summary>
    public void dv(ipe80e5 a0) { ((ipe80ca)this).t = a0; }
    public int dy() { return _timeout; }
    public void d(ipe80jr a0) { _signingCert = a0; }
    public void e(ipe80jr a0) { _recipientCert = a0; }
    public void fl(string a0) { _localHost = a0; }
    public string fm() { return _localHost; }
    /// <summary>
    /// Passes null for both base constructor arguments.
    /// </summary>
    protected internal ipe80cc() : base(default(object), default(object)) { }
  }
}
