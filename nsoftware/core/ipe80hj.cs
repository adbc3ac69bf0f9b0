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
  /// Keeps settings and results in plain fields behind short accessors; most getters have no
  /// matching setter here, so those fields change only through direct writes to these internal
  /// members.
  /// </summary>
  internal class ipe80hj : ipe80ca {
    /// <summary>The event sink (the component).</summary>
    internal ipe80ea events;
    /// <summary>
    /// Lock object stored by f(object) and returned by d6, null until set. A string argument binds
    /// to f(string) and sets _requestStatus, so a string used as the lock must first be cast to
    /// object.
    /// </summary>
    internal object _syncRoot;
    /// <summary>
    /// Created with the instance; ap hands back this same object, so callers fill or read it in
    /// place.
    /// </summary>
    internal global::nsoftware.core.j2cs.ipe80f _dataElements = new nsoftware.core.j2cs.ipe80f();
    internal string _dataFrom = "";
    internal string _dataTo = "";
    /// <summary>
    /// The byte-array fields start null; a(byte[]) stores the caller's array itself, so later
    /// changes to that array show through a3.
    /// </summary>
    internal byte[] _eDIDataB;
    internal string _eDIType = "";
    internal string _encryptionType = "";
    internal string _errorMessage = "";
    internal string _gISBVersion = "";
    internal string _logDirectory = "";
    internal string _logFile = "";
    internal string _pGPProvider = "";
    internal string _receiptSigningProtocol = "";
    internal string _receiptType = "";
    internal byte[] _requestB;
    internal string _requestHeaders = "";
    internal string _requestStatus = "";
    internal byte[] _responseB;
    internal string _responseHeaders = "";
    internal string _serverId = "";
    internal string _signatureType = "";
    internal string _transactionId = "";
    /// <summary>
    /// The first receiver goes to the ipe80ca base and the second becomes the event sink, which
    /// needs Gisbreceiver to convert to ipe80ea.
    /// </summary>
    public ipe80hj(Gisbreceiver a0, Gisbreceiver a1) : base(a0) { events = a1; }
    /// <summary>
    /// Hides the base Dispose instead of overriding it, so a call through a base-typed reference
    /// skips this method, though both paths end in the same base cleanup.
    /// </summary>
    public new void Dispose() { base.Dispose(); }
    public string a0() { return _dataTo; }
    public byte[] a1() { return _responseB; }
    public string a2() { return _receiptType; }
    public byte[] a3() { return _requestB; }
    public void a4() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string a7() { return _gISBVersion; }
    public string a8() { return _receiptSigningProtocol; }
    public string a9() { return _responseHeaders; }
    public object a9(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string ae() { return _errorMessage; }
    public void af() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string ag() { return _signatureType; }
    public void ah() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string ai() { return _transactionId; }
    public byte[] aj() { return _eDIDataB; }
    public string ak() { return _pGPProvider; }
    public void al() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string am() { return _eDIType; }
    public void an() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string ao() { return _dataFrom; }
    public global::nsoftware.core.j2cs.ipe80f ap() { return _dataElements; }
    public string aq() { return _requestHeaders; }
    public string av() { return _serverId; }
    public string ax() { return _encryptionType; }
    public string ay() { return _requestStatus; }
    public string az() { return _logFile; }
    public void a(byte[] a0) { _requestB = a0; }
    public void ba() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// b(string) sets the transaction id read by ai; d, e, g, h and i likewise store the PGP
    /// provider, request headers, signing protocol, log directory and server id, read back by ak,
    /// aq, a8, ec and av.
    /// </summary>
    public void b(string a0) { _transactionId = a0; }
    public void b(string a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public object d6() { return _syncRoot; }
    public void d(string a0) { _pGPProvider = a0; }
    public string ec() { return _logDirectory; }
    public void e(string a0) { _requestHeaders = a0; }
    public void f(string a0) { _requestStatus = a0; }
    public void f(object a0) { _syncRoot = a0; }
    public void g(string a0) { _receiptSigningProtocol = a0; }
    public void h(string a0) { _logDirectory = a0; }
    public void i(string a0) { _serverId = a0; }
    protected internal ipe80hj() { }
  }
}
