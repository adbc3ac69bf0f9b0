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
  /// Holds receiver state in fields with short accessors plus virtual hooks that subclasses can
  /// override; the second constructor argument goes to the ipe80ca base.
  /// </summary>
  internal class ipe80id : ipe80ca, ipe80bo {
    /// <summary>The SSL event sink the receiver was created with.</summary>
    internal ipe80e8 sslEvents;
    /// <summary>
    /// _attachments and _requestHeaders are created with the instance and returned as the same
    /// objects by bc and bh, so callers add to them in place.
    /// </summary>
    internal global::nsoftware.core.j2cs.ipe80f _attachments = new nsoftware.core.j2cs.ipe80f();
    internal ipe80jr _certificate;
    internal ipe80cj _eDIData;
    internal ipe80kj _mDNReceipt;
    internal global::nsoftware.core.j2cs.ipe80f _requestHeaders = new nsoftware.core.j2cs.ipe80f();
    internal ipe80jr _signerCert;
    internal ipe80jr _sSLCert;
    internal int _compressionFormat = 0;
    internal string _localHost = "";
    internal string _logDirectory = "";
    internal string _logFile = "";
    internal string _mDNTo = "";
    internal string _messageId = "";
    internal byte[] _requestB;
    /// <summary>
    /// Set by y and read by bb; it is kept apart from the _requestHeaders collection, and writing
    /// one leaves the other unchanged.
    /// </summary>
    internal string _requestHeadersString = "";
    internal int _scanResult = 0;
    internal bool _b5 = false;
    internal string _c0 = "";
    internal string _c1 = "";
    internal bool _c4_bool = false;
    internal ipe80n _da;
    internal string _a9 = "";
    internal string _ay = "";
    internal string _bu = "";
    internal string _bv = "";
    internal string _u_string = "";
    internal int _ei_int = 0;
    internal int _ej_int = 0;
    internal string _ed_string = "";
    /// <summary>
    /// The virtual members below return or store plain fields, and b6, di, cy and cz do nothing, so
    /// an override decides any real behavior.
    /// </summary>
    protected internal virtual bool b5() { return _b5; }
    public virtual void c2(string A_0) { _localHost = A_0; }
    public virtual string c3() { return _localHost; }
    public virtual void b6() { }
    internal virtual void di() { }
    public virtual void cy() { }
    public virtual void cz() { }
    protected internal virtual string c0() { return _c0; }
    protected internal virtual string c1() { return _c1; }
    /// <summary>
    /// Stores the flag in _c4_bool, which no method here reads back.
    /// </summary>
    public virtual void c4(bool A_0) { _c4_bool = A_0; }
    protected internal virtual ipe80n da() { return _da; }
    /// <summary>
    /// The SSL sink is kept in sslEvents, while a1 is passed to the ipe80ca constructor.
    /// </summary>
    public ipe80id(ipe80e8 a0, object a1) : base(a1) { sslEvents = a0; }
    /// <summary>
    /// The public fields akf through l are not set here, so they start null, false or empty until a
    /// caller assigns them.
    /// </summary>
    public bool akf;
    public string ame;
    public string amf;
    public string amg;
    public string ao;
    public object au;
    public ipe80fw aw;
    public OutgoingMdnMessage ax;
    public object b9;
    public global::nsoftware.core.j2cs.ipe80h j;
    public bool l;
    /// <summary>
    /// Hides rather than overrides the base Dispose, so only calls through an ipe80id-typed
    /// reference reach it; it just runs the base cleanup.
    /// </summary>
    public new void Dispose() { base.Dispose(); }
    public ipe80jr a1() { return _sSLCert; }
    public string a2() { return _messageId; }
    public ipe80cj a8() { return _eDIData; }
    public string a9() { return _a9; }
    public string a9(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string ay() { return _ay; }
    public void a(byte[] a0) { _requestB = a0; }
    /// <summary>
    /// Stores the receipt object that bf returns; the a(byte[]) overload fills _requestB, read by
    /// bt.
    /// </summary>
    public void a(ipe80kj a0) { _mDNReceipt = a0; }
    public void a(string a0, string a1, string a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static global::nsoftware.core.ipe80n a(string a0, string a1, bool a2, ipe80ht a3, ref string a4) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80jr b3() { return _certificate; }
    public string bb() { return _requestHeadersString; }
    public global::nsoftware.core.j2cs.ipe80f bc() { return _attachments; }
    public int be() { return _scanResult; }
    public ipe80kj bf() { return _mDNReceipt; }
    public void bg() { throw nsoftware.core.EngineStandIn.Fail(); }
    public global::nsoftware.core.j2cs.ipe80f bh() { return _requestHeaders; }
    public string bi() { return _mDNTo; }
    public string bm() { return _logFile; }
    public int bp() { return _compressionFormat; }
    public byte[] bt() { return _requestB; }
    public string bu() { return _bu; }
    public string bv() { return _bv; }
    public void by() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// b, c and d with an ipe80jr each fill a different certificate: b sets the SSL certificate
    /// read by a1, c the signer read by bz, and d the certificate read by b3.
    /// </summary>
    public ipe80jr bz() { return _signerCert; }
    public void b(ipe80e5 a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(ipe80jr a0) { _sSLCert = a0; }
    public void c(ipe80jr a0) { _signerCert = a0; }
    public global::nsoftware.core.ipe80n c(string a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// _syncRoot is inherited from ipe80ca, so this returns the base's lock object.
    /// </summary>
    public object d6() { return _syncRoot; }
    /// <summary>
    /// The cast targets the t member declared on ipe80ca, so the value lands there even if a
    /// derived class hides t.
    /// </summary>
    public void dv(ipe80e5 a0) { ((ipe80ca)this).t = a0; }
    public void d(ipe80jr a0) { _certificate = a0; }
    public string ec() { return _logDirectory; }
    /// <summary>
    /// u, ei, ej and ed only store their arguments; no method here reads those fields back.
    /// </summary>
    public void u(string a0) { _u_string = a0; }
    /// <summary>
    /// v sets the log directory that ec returns; _logFile, read by bm, has no setter here.
    /// </summary>
    public void v(string a0) { _logDirectory = a0; }
    public void y(string a0) { _requestHeadersString = a0; }
    public void ei(int a0) { _ei_int = a0; }
    public void ej(int a0) { _ej_int = a0; }
    public void ed(string a0) { _ed_string = a0; }
    public bool em(global::nsoftware.core.j2cs.ipe80e a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80id() { }
  }
}
