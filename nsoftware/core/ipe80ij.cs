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
  /// Keeps settings in fields behind letter-named setters and getters whose letters seldom match: e
  /// stores _dataFrom that an returns, and j stores _dataTo that ax returns.
  /// </summary>
  internal class ipe80ij : ipe80fc {
    /// <summary>
    /// Built with the instance; ag returns this same object, so callers change its contents in
    /// place.
    /// </summary>
    internal global::nsoftware.core.j2cs.ipe80f _dataElements = new nsoftware.core.j2cs.ipe80f();
    internal ipe80jr _sSLCert;
    internal ipe80jr _sSLServerCert;
    internal string _dataFrom = "";
    internal string _dataTo = "";
    internal byte[] _eDIDataB;
    /// <summary>
    /// Set by a(string) and with no getter here, while the array overload a(byte[]) fills _eDIDataB
    /// that ao returns; the two are kept apart.
    /// </summary>
    internal string _eDIData = "";
    internal string _eDIFile = "";
    internal string _eDIType = "";
    internal bool _encryptData = false;
    internal string _gISBVersion = "";
    internal string _localHost = "";
    internal string _logDirectory = "";
    internal string _logFile = "";
    internal string _pGPProvider = "";
    internal string _receiptSecurity = "";
    internal string _receiptSigningProtocol = "";
    internal string _receiptTo = "";
    internal string _receiptType = "";
    internal string _replyHeaders = "";
    internal string _requestStatus = "";
    internal byte[] _responseContentB;
    internal bool _signData = false;
    internal string _subject = "";
    /// <summary>
    /// Stored by dd and read by dy without a range check; it stays 0 until dd runs.
    /// </summary>
    internal int _timeout = 0;
    internal string _transactionId = "";
    /// <summary>
    /// Both arguments go on to the ipe80fc base; this class keeps neither.
    /// </summary>
    public ipe80ij(Gisbsender a0, Gisbsender a1) : base(a0, a1) { }
    public new void Dispose() { base.Dispose(); }
    public string a9(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string aa() { return _pGPProvider; }
    public string ad() { return _transactionId; }
    public byte[] ae() { return _responseContentB; }
    public string af() { return _requestStatus; }
    public global::nsoftware.core.j2cs.ipe80f ag() { return _dataElements; }
    public string ah() { return _receiptType; }
    public string ai() { return _receiptSigningProtocol; }
    public string aj() { return _gISBVersion; }
    public void ak() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string al() { return _replyHeaders; }
    public string am() { return _subject; }
    public string an() { return _dataFrom; }
    public byte[] ao() { return _eDIDataB; }
    public string ap() { return _receiptTo; }
    public string aq() { return _eDIFile; }
    public void av() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string ax() { return _dataTo; }
    public string ay() { return _logFile; }
    public void a(byte[] a0) { _eDIDataB = a0; }
    public void a(string a0) { _eDIData = a0; }
    public ipe80jr b9() { return _sSLCert; }
    /// <summary>
    /// be and bh read _sSLAcceptServerCert and _firewall, which come from a base class rather than
    /// this one.
    /// </summary>
    public ipe80jr be() { return _sSLAcceptServerCert; }
    public ipe80hs bh() { return _firewall; }
    public ipe80jr bt() { return _sSLServerCert; }
    public void b(string a0) { _pGPProvider = a0; }
    /// <summary>
    /// ca stores the SSL certificate that b9 returns; bt reads _sSLServerCert, which no method here
    /// sets.
    /// </summary>
    public void ca(ipe80jr a0) { _sSLCert = a0; }
    /// <summary>
    /// c and d with a bool set signing and encryption, which q and i() return; i(string) is a
    /// different member that sets _receiptType, read by ah.
    /// </summary>
    public void c(bool a0) { _signData = a0; }
    public void c(string a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public object d6() { return _syncRoot; }
    public void dd(int a0) { _timeout = a0; }
    public void du() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// The cast writes t on the ipe80ca ancestor, so the value lands there even if a class in
    /// between hides t.
    /// </summary>
    public void dv(ipe80e5 a0) { ((ipe80ca)this).t = a0; }
    public int dy() { return _timeout; }
    public void d(bool a0) { _encryptData = a0; }
    /// <summary>
    /// Unlike d(bool), the string overload sets the log directory that ec returns.
    /// </summary>
    public void d(string a0) { _logDirectory = a0; }
    public string ec() { return _logDirectory; }
    public void e(string a0) { _dataFrom = a0; }
    public void fl(string a0) { _localHost = a0; }
    public string fm() { return _localHost; }
    /// <summary>
    /// f stores the EDI type read by z; g, h, k and m store the EDI file, subject, GISB version and
    /// receipt address read by aq, am, aj and ap.
    /// </summary>
    public void f(string a0) { _eDIType = a0; }
    public void g(string a0) { _eDIFile = a0; }
    public void h(string a0) { _subject = a0; }
    public bool i() { return _encryptData; }
    public void i(string a0) { _receiptType = a0; }
    public void j(string a0) { _dataTo = a0; }
    public void k(string a0) { _gISBVersion = a0; }
    public void m(string a0) { _receiptTo = a0; }
    public string o() { return _receiptSecurity; }
    public bool q() { return _signData; }
    public string z() { return _eDIType; }
    /// <summary>
    /// Passes null for both base arguments, so the ipe80fc base gets no Gisbsender through this
    /// constructor.
    /// </summary>
    protected internal ipe80ij() : base(default(object), default(object)) { }
  }
}
