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
  internal class IPEDIRnifreceiver {
    /// <summary>
    /// Created with the object and not replaced by any method here, so GetAttachments keeps
    /// returning this same instance for callers to fill or read in place.
    /// </summary>
    internal global::nsoftware.core.j2cs.ipe80f _attachments = new nsoftware.core.j2cs.ipe80f();
    /// <summary>
    /// The ipe80jr fields only receive what SetCertificate, SetRecipientCert and SetSignerCert pass
    /// in; no method here reads them back.
    /// </summary>
    internal ipe80jr _certificate;
    /// <summary>
    /// Like _attachments, GetQOSSpecifications returns this same instance on every call.
    /// </summary>
    internal global::nsoftware.core.j2cs.ipe80f _qOSSpecifications = new nsoftware.core.j2cs.ipe80f();
    internal ipe80jr _recipientCert;
    internal ipe80jr _signerCert;
    /// <summary>
    /// String fields start at "" rather than null, so a getter called before its setter returns an
    /// empty string; bools start false and ints 0.
    /// </summary>
    internal string _actionCode = "";
    internal bool _actionMessage = false;
    internal string _actionMessageStandardName = "";
    internal string _actionMessageStandardVersion = "";
    internal string _businessActivity = "";
    internal string _deliveryHeaderXML = "";
    internal string _encryptingAlgorithm = "";
    /// <summary>
    /// _encryptionType and _globalUsageCode have setters, but _responseType and _rNIFVersion have
    /// getters only, so those two read 0 unless assembly code assigns the internal fields.
    /// </summary>
    internal int _encryptionType = 0;
    internal string _fromRole = "";
    internal string _fromService = "";
    internal int _globalUsageCode = 0;
    internal string _messageDateTime = "";
    internal string _messageReceiverId = "";
    internal string _messageReceiverLocation = "";
    internal string _messageSenderId = "";
    internal string _messageSenderLocation = "";
    internal string _messageTrackingId = "";
    internal string _originalActionCode = "";
    internal string _originalMessageStandardName = "";
    internal string _originalMessageStandardVersion = "";
    internal string _originalMessageTrackingId = "";
    internal string _partnerId = "";
    internal bool _partnerKnown = false;
    internal string _partnerLocation = "";
    internal string _partnerPIPBindingId = "";
    internal string _partnerURL = "";
    internal string _pIPCode = "";
    internal string _pIPInstanceId = "";
    internal string _pIPVersion = "";
    internal string _preambleHeaderXML = "";
    internal bool _replyMessage = false;
    internal int _responseType = 0;
    internal int _rNIFVersion = 0;
    internal bool _secureTransportRequired = false;
    internal string _serviceContent = "";
    internal string _serviceHeaderXML = "";
    internal string _signalCode = "";
    internal bool _signalMessage = false;
    internal string _signalVersion = "";
    internal string _standardName = "";
    internal string _standardVersion = "";
    internal string _toRole = "";
    internal string _toService = "";
    /// <summary>
    /// These are what GetCertificate, GetRecipientCert and GetSignerCert return; they start null,
    /// nothing here assigns them, and they are separate from the ipe80jr fields the Set methods
    /// fill.
    /// </summary>
    internal global::nsoftware.IPWorksEDI.IPWorksEDI.IIPEDICertificate _GetCertificate;
    internal global::nsoftware.IPWorksEDI.IPWorksEDI.IIPEDICertificate _GetRecipientCert;
    internal global::nsoftware.IPWorksEDI.IPWorksEDI.IIPEDICertificate _GetSignerCert;
    /// <summary>
    /// Both arguments are ignored and each field keeps its initializer, so any Rnifreceiver, or
    /// null, can be passed.
    /// </summary>
    public IPEDIRnifreceiver(Rnifreceiver a0, Rnifreceiver a1) { }
    /// <summary>
    /// Never assigned here, so it is null until other code sets it; a lock on it while null throws
    /// ArgumentNullException.
    /// </summary>
    public object Sync;
    /// <summary>
    /// Throws for every input, so no configuration string is read or applied.
    /// </summary>
    public string Config(string a0) { throw nsoftware.core.EngineStandIn.FailPublic(); }
    /// <summary>
    /// Does nothing: fields keep their values, and the object can still be used afterwards.
    /// </summary>
    public void Dispose() { }
    /// <summary>
    /// Returns the live instance, not a copy, so changes made through it show up on later calls.
    /// </summary>
    public global::nsoftware.core.j2cs.ipe80f GetAttachments() { return _attachments; }
    public global::nsoftware.IPWorksEDI.IPWorksEDI.IIPEDICertificate GetCertificate() { return _GetCertificate; }
    public global::nsoftware.core.j2cs.ipe80f GetQOSSpecifications() { return _qOSSpecifications; }
    public global::nsoftware.IPWorksEDI.IPWorksEDI.IIPEDICertificate GetRecipientCert() { return _GetRecipientCert; }
    public global::nsoftware.IPWorksEDI.IPWorksEDI.IIPEDICertificate GetSignerCert() { return _GetSignerCert; }
    /// <summary>
    /// ParseHeaders, ParseRequest and ReadRequest throw on each call, so no field is ever filled
    /// from a request here.
    /// </summary>
    public void ParseHeaders() { throw nsoftware.core.EngineStandIn.FailPublic(); }
    public void ParseRequest() { throw nsoftware.core.EngineStandIn.FailPublic(); }
    public void ReadRequest() { throw nsoftware.core.EngineStandIn.FailPublic(); }
    /// <summary>
    /// Throws for any header name instead of returning a value.
    /// </summary>
    public string RequestHeader(string a0) { throw nsoftware.core.EngineStandIn.FailPublic(); }
    /// <summary>
    /// Throws, so it does not put fields back to their initial values; restoring them means calling
    /// each setter.
    /// </summary>
    public void Reset() { throw nsoftware.core.EngineStandIn.FailPublic(); }
    /// <summary>
    /// Throws on each call; nothing is sent.
    /// </summary>
    public void SendResponse() { throw nsoftware.core.EngineStandIn.FailPublic(); }
    /// <summary>
    /// Stores its argument as is, with no null check; a later call replaces it.
    /// </summary>
    public void SetCertificate(ipe80jr a0) { _certificate = a0; }
    public void SetRecipientCert(ipe80jr a0) { _recipientCert = a0; }
    public void SetSignerCert(ipe80jr a0) { _signerCert = a0; }
    /// <summary>
    /// Each getter returns its field unchanged, and each setter below writes the same field, so a
    /// value set is read straight back.
    /// </summary>
    public string get_ActionCode() { return _actionCode; }
    public string get_ActionMessageStandardName() { return _actionMessageStandardName; }
    public string get_ActionMessageStandardVersion() { return _actionMessageStandardVersion; }
    public bool get_ActionMessage() { return _actionMessage; }
    public string get_BusinessActivity() { return _businessActivity; }
    public string get_DeliveryHeaderXML() { return _deliveryHeaderXML; }
    public string get_EncryptingAlgorithm() { return _encryptingAlgorithm; }
    public int get_EncryptionType() { return _encryptionType; }
    public string get_FromRole() { return _fromRole; }
    public string get_FromService() { return _fromService; }
    public int get_GlobalUsageCode() { return _globalUsageCode; }
    public string get_MessageDateTime() { return _messageDateTime; }
    public string get_MessageReceiverId() { return _messageReceiverId; }
    public string get_MessageReceiverLocation() { return _messageReceiverLocation; }
    public string get_MessageSenderId() { return _messageSenderId; }
    public string get_MessageSenderLocation() { return _messageSenderLocation; }
    public string get_MessageTrackingId() { return _messageTrackingId; }
    public string get_OriginalActionCode() { return _originalActionCode; }
    public string get_OriginalMessageStandardName() { return _originalMessageStandardName; }
    public string get_OriginalMessageStandardVersion() { return _originalMessageStandardVersion; }
    public string get_OriginalMessageTrackingId() { return _originalMessageTrackingId; }
    public string get_PIPCode() { return _pIPCode; }
    public string get_PIPInstanceId() { return _pIPInstanceId; }
    public string get_PIPVersion() { return _pIPVersion; }
    public string get_PartnerId() { return _partnerId; }
    public bool get_PartnerKnown() { return _partnerKnown; }
    public string get_PartnerLocation() { return _partnerLocation; }
    public string get_PartnerPIPBindingId() { return _partnerPIPBindingId; }
    public string get_PartnerURL() { return _partnerURL; }
    public string get_PreambleHeaderXML() { return _preambleHeaderXML; }
    /// <summary>
    /// Read-only here; no set_RNIFVersion exists, unlike almost all other values.
    /// </summary>
    public int get_RNIFVersion() { return _rNIFVersion; }
    public bool get_ReplyMessage() { return _replyMessage; }
    /// <summary>
    /// Also read-only; no set_ResponseType exists.
    /// </summary>
    public int get_ResponseType() { return _responseType; }
    public bool get_SecureTransportRequired() { return _secureTransportRequired; }
    public string get_ServiceContent() { return _serviceContent; }
    public string get_ServiceHeaderXML() { return _serviceHeaderXML; }
    public string get_SignalCode() { return _signalCode; }
    public bool get_SignalMessage() { return _signalMessage; }
    public string get_SignalVersion() { return _signalVersion; }
    public string get_StandardName() { return _standardName; }
    public string get_StandardVersion() { return _standardVersion; }
    public string get_ToRole() { return _toRole; }
    public string get_ToService() { return _toService; }
    /// <summary>
    /// Setters store without checks, so passing null makes the matching getter return null despite
    /// the "" start.
    /// </summary>
    public void set_ActionCode(string a0) { _actionCode = a0; }
    public void set_ActionMessageStandardName(string a0) { _actionMessageStandardName = a0; }
    public void set_ActionMessageStandardVersion(string a0) { _actionMessageStandardVersion = a0; }
    /// <summary>
    /// Bool setters likewise store the value directly, with no side effects on other fields.
    /// </summary>
    public void set_ActionMessage(bool a0) { _actionMessage = a0; }
    public void set_BusinessActivity(string a0) { _businessActivity = a0; }
    public void set_DeliveryHeaderXML(string a0) { _deliveryHeaderXML = a0; }
    public void set_EncryptingAlgorithm(string a0) { _encryptingAlgorithm = a0; }
    public void set_EncryptionType(int a0) { _encryptionType = a0; }
    public void set_FromRole(string a0) { _fromRole = a0; }
    public void set_FromService(string a0) { _fromService = a0; }
    public void set_GlobalUsageCode(int a0) { _globalUsageCode = a0; }
    public void set_MessageDateTime(string a0) { _messageDateTime = a0; }
    public void set_MessageReceiverId(string a0) { _messageReceiverId = a0; }
    public void set_MessageReceiverLocation(string a0) { _messageReceiverLocation = a0; }
    public void set_MessageSenderId(string a0) { _messageSenderId = a0; }
    public void set_MessageSenderLocation(string a0) { _messageSenderLocation = a0; }
    public void set_MessageTrackingId(string a0) { _messageTrackingId = a0; }
    public void set_OriginalActionCode(string a0) { _originalActionCode = a0; }
    public void set_OriginalMessageStandardName(string a0) { _originalMessageStandardName = a0; }
    public void set_OriginalMessageStandardVersion(string a0) { _originalMessageStandardVersion = a0; }
    public void set_OriginalMessageTrackingId(string a0) { _originalMessageTrackingId = a0; }
    public void set_PIPCode(string a0) { _pIPCode = a0; }
    public void set_PIPInstanceId(string a0) { _pIPInstanceId = a0; }
    public void set_PIPVersion(string a0) { _pIPVersion = a0; }
    public void set_PartnerId(string a0) { _partnerId = a0; }
    public void set_PartnerKnown(bool a0) { _partnerKnown = a0; }
    public void set_PartnerLocation(string a0) { _partnerLocation = a0; }
    public void set_PartnerPIPBindingId(string a0) { _partnerPIPBindingId = a0; }
    public void set_PartnerURL(string a0) { _partnerURL = a0; }
    public void set_PreambleHeaderXML(string a0) { _preambleHeaderXML = a0; }
    public void set_ReplyMessage(bool a0) { _replyMessage = a0; }
    public void set_SecureTransportRequired(bool a0) { _secureTransportRequired = a0; }
    public void set_ServiceContent(string a0) { _serviceContent = a0; }
    public void set_ServiceHeaderXML(string a0) { _serviceHeaderXML = a0; }
    public void set_SignalCode(string a0) { _signalCode = a0; }
    public void set_SignalMessage(bool a0) { _signalMessage = a0; }
    public void set_SignalVersion(string a0) { _signalVersion = a0; }
    public void set_StandardName(string a0) { _standardName = a0; }
    public void set_StandardVersion(string a0) { _standardVersion = a0; }
    public void set_ToRole(string a0) { _toRole = a0; }
    public void set_ToService(string a0) { _toService = a0; }
    /// <summary>
    /// Same result as the two-argument constructor: only field initializers run; protected internal
    /// lets subclasses and assembly code use it.
    /// </summary>
    protected internal IPEDIRnifreceiver() { }
  }
}
