// Stands in for engine code missing from the first commit: it declares only the members the
// given files call. Values are kept where callers set and read them; protocol operations throw
// the library's own exception, as no protocol is rebuilt here.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// Every value is held in a field of this class. Getters return that field and setters assign it,
  /// so a value set here reads back unchanged through its getter. Certificates, firewall and MDN
  /// receipt are the exception: SetCertificate stores an ipe80jr in _certificate, while
  /// GetCertificate returns the CertificateCore in _GetCertificate. That field is not assigned
  /// anywhere in this class and stays null unless assembly code sets it directly. The firewall, MDN
  /// receipt and certificate pairs all work this way.
  /// </summary>
  internal class As2receiverCore {
    /// <summary>
    /// Null until SetSyncRoot runs; the constructors leave it unset.
    /// </summary>
    internal object _syncRoot;
    /// <summary>
    /// Created along with the instance, so GetAttachments and GetRequestHeaders return a non-null
    /// collection unless the internal field is replaced.
    /// </summary>
    internal global::nsoftware.core.j2cs.ipe80f _attachments = new nsoftware.core.j2cs.ipe80f();
    internal ipe80jr _certificate;
    internal ipe80hs _firewall;
    internal ipe80kj _mDNReceipt;
    internal global::nsoftware.core.j2cs.ipe80f _requestHeaders = new nsoftware.core.j2cs.ipe80f();
    internal ipe80jr _signerCert;
    internal ipe80jr _sSLAcceptServerCert;
    internal ipe80jr _sSLCert;
    /// <summary>
    /// String fields start as empty strings, so their getters return "" rather than null before any
    /// setter runs.
    /// </summary>
    internal string _aS2From = "";
    internal string _aS2To = "";
    internal int _compressionFormat = 0;
    internal string _incomingDir = "";
    internal string _localHost = "";
    internal string _logDirectory = "";
    internal string _logFile = "";
    internal string _mDNTo = "";
    internal string _messageId = "";
    internal string _receiptDeliveryOption = "";
    /// <summary>
    /// Null until SetRequest is called.
    /// </summary>
    internal byte[] _requestB;
    internal string _requestHeadersString = "";
    /// <summary>
    /// No setter in this class changes _scanResult or _compressionFormat, so GetScanResult and
    /// GetCompressionFormat return 0 unless the internal fields are set directly.
    /// </summary>
    internal int _scanResult = 0;
    internal CertificateCore _GetCertificate;
    internal EDIDataCore _GetEDIData;
    internal FirewallCore _GetFirewall;
    internal MDNReceiptCore _GetMDNReceipt;
    internal CertificateCore _GetSSLAcceptServerCert;
    internal CertificateCore _GetSSLCert;
    internal CertificateCore _GetSignerCert;
    /// <summary>
    /// ReportError overwrites this field on each call, so only the latest error is held. No member
    /// of this class reads it.
    /// </summary>
    internal CoreException pendingError;
    /// <summary>
    /// The three SetRuntime values are stored but have no getter here.
    /// </summary>
    internal string _SetRuntimeLang_string = "";
    internal string _SetRuntimeLink_string = "";
    internal string _SetRuntimeVersion_string = "";
    /// <summary>
    /// Both As2receiver arguments are ignored.
    /// </summary>
    public As2receiverCore(As2receiver a0, As2receiver a1) { }
    public void AckRequest() { throw nsoftware.core.EngineStandIn.FailCore(); }
    public string Config(string a0) { throw nsoftware.core.EngineStandIn.FailCore(); }
    public void CreateMDNReceipt(string a0, string a1, string a2) { throw nsoftware.core.EngineStandIn.FailCore(); }
    /// <summary>
    /// Dispose releases nothing; the fields keep their values.
    /// </summary>
    public void Dispose() { }
    public string GetAS2From() { return _aS2From; }
    public string GetAS2To() { return _aS2To; }
    public global::nsoftware.core.j2cs.ipe80f GetAttachments() { return _attachments; }
    public CertificateCore GetCertificate() { return _GetCertificate; }
    public int GetCompressionFormat() { return _compressionFormat; }
    public EDIDataCore GetEDIData() { return _GetEDIData; }
    public FirewallCore GetFirewall() { return _GetFirewall; }
    public string GetIncomingDir() { return _incomingDir; }
    public string GetLocalHost() { return _localHost; }
    public string GetLogDirectory() { return _logDirectory; }
    public string GetLogFile() { return _logFile; }
    public MDNReceiptCore GetMDNReceipt() { return _GetMDNReceipt; }
    public string GetMDNTo() { return _mDNTo; }
    public string GetMessageId() { return _messageId; }
    public string GetReceiptDeliveryOption() { return _receiptDeliveryOption; }
    /// <summary>
    /// This string is separate from the _requestHeaders collection: setting one does not change the
    /// other.
    /// </summary>
    public string GetRequestHeadersString() { return _requestHeadersString; }
    public global::nsoftware.core.j2cs.ipe80f GetRequestHeaders() { return _requestHeaders; }
    public byte[] GetRequest() { return _requestB; }
    public CertificateCore GetSSLAcceptServerCert() { return _GetSSLAcceptServerCert; }
    public CertificateCore GetSSLCert() { return _GetSSLCert; }
    public int GetScanResult() { return _scanResult; }
    public CertificateCore GetSignerCert() { return _GetSignerCert; }
    public object GetSyncRoot() { return _syncRoot; }
    public void ParseRequest() { throw nsoftware.core.EngineStandIn.FailCore(); }
    public void ProcessRequest() { throw nsoftware.core.EngineStandIn.FailCore(); }
    public void ReadRequest() { throw nsoftware.core.EngineStandIn.FailCore(); }
    public void ReportError(CoreException a0) { pendingError = a0; }
    public void SendAsyncMDN(string a0, byte[] a1, string a2) { throw nsoftware.core.EngineStandIn.FailCore(); }
    public void SendResponse() { throw nsoftware.core.EngineStandIn.FailCore(); }
    public void SetCertificate(ipe80jr a0) { _certificate = a0; }
    public void SetFirewall(ipe80hs a0) { _firewall = a0; }
    public void SetIncomingDir(string a0) { _incomingDir = a0; }
    public void SetLocalHost(string a0) { _localHost = a0; }
    public void SetLogDirectory(string a0) { _logDirectory = a0; }
    public void SetMDNReceipt(ipe80kj a0) { _mDNReceipt = a0; }
    public void SetRequestHeadersString(string a0) { _requestHeadersString = a0; }
    /// <summary>
    /// Unlike SetRequest, the stream form is not stored; it throws like the protocol operations.
    /// </summary>
    public void SetRequestStream(global::nsoftware.core.j2cs.ipe80h a0) { throw nsoftware.core.EngineStandIn.FailCore(); }
    /// <summary>
    /// The array reference is stored without copying, so later changes the caller makes to the
    /// array show through GetRequest.
    /// </summary>
    public void SetRequest(byte[] a0) { _requestB = a0; }
    public void SetRuntimeLang(string a0) { _SetRuntimeLang_string = a0; }
    public void SetRuntimeLink(string a0) { _SetRuntimeLink_string = a0; }
    public void SetRuntimeVersion(string a0) { _SetRuntimeVersion_string = a0; }
    public void SetSSLAcceptServerCert(ipe80jr a0) { _sSLAcceptServerCert = a0; }
    public void SetSSLCert(ipe80jr a0) { _sSLCert = a0; }
    public void SetSignerCert(ipe80jr a0) { _signerCert = a0; }
    public void SetSyncRoot(object a0) { _syncRoot = a0; }
    public void SetTPInfo(string a0) { throw nsoftware.core.EngineStandIn.FailCore(); }
    /// <summary>
    /// The parameterless constructor sets nothing beyond the field initialisers.
    /// </summary>
    protected internal As2receiverCore() { }
  }
}
