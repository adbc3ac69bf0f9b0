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
  internal class InternalProfilemgr : InternalComponent {
    /// <summary>
    /// The ipe80jr fields only receive what SetEncryptionCert, SetSigningCert and SetSSLCert pass
    /// in; the matching getters return the Cert fields instead.
    /// </summary>
    internal ipe80jr _encryptionCert;
    internal ipe80jr _signingCert;
    internal ipe80jr _sSLCert;
    /// <summary>
    /// String fields start at "", bools false and _partnerCount 0, so getters called before setters
    /// return those values.
    /// </summary>
    internal string _asyncMDNUrl = "";
    internal bool _createDirStruct = false;
    internal string _dataDir = "";
    /// <summary>
    /// The Dir fields have getters only; nothing here writes them, so they read "" unless assembly
    /// code assigns the internal fields.
    /// </summary>
    internal string _dirDeleted = "";
    internal string _dirIncoming = "";
    internal string _dirLogs = "";
    internal string _dirOutgoing = "";
    internal string _dirPending = "";
    internal string _dirPendingInfo = "";
    internal string _dirSent = "";
    internal string _email = "";
    internal bool _optionCompress = false;
    internal bool _optionEncrypt = false;
    internal bool _optionSign = false;
    internal string _organization = "";
    /// <summary>
    /// Read through GetPartnerCountNative only; ListPartnersNative throws, so the count stays 0
    /// unless assigned elsewhere in the assembly.
    /// </summary>
    internal int _partnerCount = 0;
    internal bool _requestMDN = false;
    internal bool _requestMDNSigned = false;
    internal bool _requestMDNSynchronous = false;
    internal bool _requireEncrypt = false;
    internal bool _requireSign = false;
    internal string _url = "";
    /// <summary>
    /// Returned by GetEncryptionCert, GetSSLCert and GetSigningCert; they start null and nothing
    /// here assigns them.
    /// </summary>
    internal Cert _GetEncryptionCert;
    internal Cert _GetSSLCert;
    internal Cert _GetSigningCert;
    /// <summary>
    /// Holds the last exception passed to omError; nothing here throws it or clears it.
    /// </summary>
    internal global::nsoftware.IPWorksEDI.IPWorksEDIException pendingError;
    /// <summary>
    /// Ignores both arguments; only the field initializers take effect.
    /// </summary>
    public InternalProfilemgr(Profilemgr a0, Profilemgr a1) { }
    /// <summary>
    /// ConfigNative throws for every input, so no configuration is read or applied.
    /// </summary>
    public string ConfigNative(string a0) { throw nsoftware.core.EngineStandIn.FailPublic(); }
    /// <summary>
    /// DeleteProfileNative throws on each call; no profile is removed.
    /// </summary>
    public void DeleteProfileNative(string a0) { throw nsoftware.core.EngineStandIn.FailPublic(); }
    /// <summary>
    /// Does nothing, so fields keep their values afterwards.
    /// </summary>
    public void Dispose() { }
    public string GetAsyncMDNUrlNative() { return _asyncMDNUrl; }
    public bool GetCreateDirStructNative() { return _createDirStruct; }
    public string GetDataDirNative() { return _dataDir; }
    public string GetDirDeletedNative() { return _dirDeleted; }
    public string GetDirIncomingNative() { return _dirIncoming; }
    public string GetDirLogsNative() { return _dirLogs; }
    public string GetDirOutgoingNative() { return _dirOutgoing; }
    public string GetDirPendingInfoNative() { return _dirPendingInfo; }
    public string GetDirPendingNative() { return _dirPending; }
    public string GetDirSentNative() { return _dirSent; }
    public string GetEmailNative() { return _email; }
    public Cert GetEncryptionCert() { return _GetEncryptionCert; }
    public bool GetOptionCompressNative() { return _optionCompress; }
    public bool GetOptionEncryptNative() { return _optionEncrypt; }
    public bool GetOptionSignNative() { return _optionSign; }
    public string GetOrganizationNative() { return _organization; }
    public int GetPartnerCountNative() { return _partnerCount; }
    /// <summary>
    /// Throws for any property name instead of returning a value.
    /// </summary>
    public string GetPropertyNative(string a0) { throw nsoftware.core.EngineStandIn.FailPublic(); }
    public bool GetRequestMDNNative() { return _requestMDN; }
    public bool GetRequestMDNSignedNative() { return _requestMDNSigned; }
    public bool GetRequestMDNSynchronousNative() { return _requestMDNSynchronous; }
    public bool GetRequireEncryptNative() { return _requireEncrypt; }
    public bool GetRequireSignNative() { return _requireSign; }
    public Cert GetSSLCert() { return _GetSSLCert; }
    public Cert GetSigningCert() { return _GetSigningCert; }
    /// <summary>
    /// Throws for any input.
    /// </summary>
    public string GetTPInfoNative(string a0) { throw nsoftware.core.EngineStandIn.FailPublic(); }
    public string GetUrlNative() { return _url; }
    /// <summary>
    /// ListPartnersNative and ListPropertiesNative throw, so no Partner or Property callback is
    /// raised from here.
    /// </summary>
    public void ListPartnersNative() { throw nsoftware.core.EngineStandIn.FailPublic(); }
    public void ListPropertiesNative() { throw nsoftware.core.EngineStandIn.FailPublic(); }
    /// <summary>
    /// LoadProfileNative, ResetNative and SaveProfileNative throw on each call; ResetNative leaves
    /// every field as it was.
    /// </summary>
    public void LoadProfileNative(string a0) { throw nsoftware.core.EngineStandIn.FailPublic(); }
    public void ResetNative() { throw nsoftware.core.EngineStandIn.FailPublic(); }
    public void SaveProfileNative(string a0) { throw nsoftware.core.EngineStandIn.FailPublic(); }
    /// <summary>
    /// Setters store their argument with no checks; null is kept and later returned by the matching
    /// getter.
    /// </summary>
    public void SetAsyncMDNUrlNative(string a0) { _asyncMDNUrl = a0; }
    public void SetCreateDirStructNative(bool a0) { _createDirStruct = a0; }
    public void SetDataDirNative(string a0) { _dataDir = a0; }
    public void SetEmailNative(string a0) { _email = a0; }
    public void SetEncryptionCert(ipe80jr a0) { _encryptionCert = a0; }
    public void SetOptionCompressNative(bool a0) { _optionCompress = a0; }
    public void SetOptionEncryptNative(bool a0) { _optionEncrypt = a0; }
    public void SetOptionSignNative(bool a0) { _optionSign = a0; }
    public void SetOrganizationNative(string a0) { _organization = a0; }
    /// <summary>
    /// Throws, so property values cannot be changed through this method.
    /// </summary>
    public void SetPropertyNative(string a0, string a1) { throw nsoftware.core.EngineStandIn.FailPublic(); }
    public void SetRequestMDNNative(bool a0) { _requestMDN = a0; }
    public void SetRequestMDNSignedNative(bool a0) { _requestMDNSigned = a0; }
    public void SetRequestMDNSynchronousNative(bool a0) { _requestMDNSynchronous = a0; }
    public void SetRequireEncryptNative(bool a0) { _requireEncrypt = a0; }
    public void SetRequireSignNative(bool a0) { _requireSign = a0; }
    public void SetSSLCert(ipe80jr a0) { _sSLCert = a0; }
    public void SetSigningCert(ipe80jr a0) { _signingCert = a0; }
    public void SetUrlNative(string a0) { _url = a0; }
    /// <summary>
    /// Stores rather than throws: each call overwrites the previous error, and a null argument
    /// clears it.
    /// </summary>
    public void omError(global::nsoftware.IPWorksEDI.IPWorksEDIException a0) { pendingError = a0; }
    /// <summary>
    /// Same result as the two-argument constructor; protected internal allows subclasses and
    /// assembly code to use it.
    /// </summary>
    protected internal InternalProfilemgr() { }
  }
}
