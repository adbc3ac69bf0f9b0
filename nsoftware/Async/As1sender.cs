// Stands in for engine code missing from the first commit: it declares only the members the
// given files call. Values are kept where callers set and read them; protocol operations throw
// the library's own exception, as no protocol is rebuilt here.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.Async {
  internal unsafe partial class As1sender {
    /// <summary>
    /// Keeps the AS1 sender's settings and results as plain public fields, which the IPWorksEDI
    /// As1sender wrapper reads and writes directly through its properties. Only construction,
    /// Dispose and FireException complete; every other method throws the exception that FailAsync
    /// builds, so the wrapper turns each call into an IPWorksEDIAs1senderException. Errors handed
    /// over by the wrapper's Fire methods are only stored. No method here calls back into the
    /// wrapper.
    /// </summary>
    internal global::nsoftware.async.IPWorksEDIException pendingError;
    /// <summary>
    /// Neither argument is stored, so this class never calls the wrapper's Fire methods.
    /// </summary>
    public As1sender(global::nsoftware.IPWorksEDI.As1sender a0, global::nsoftware.IPWorksEDI.As1sender a1) { }
    public global::nsoftware.core.j2cs.ipe80f Attachments;
    public int CompressionFormat;
    /// <summary>
    /// Assigning this only stores the flag; it opens no connection.
    /// </summary>
    public bool Connected;
    public global::nsoftware.Async.EDIData EDIData;
    public string EncryptingAlgorithm;
    public global::nsoftware.Async.Firewall Firewall;
    public string From;
    public string LocalHost;
    public string LogDirectory;
    public string LogFile;
    /// <summary>
    /// The wrapper's constructor sets this to the same text as the DefaultValue on its MDNOptions
    /// property.
    /// </summary>
    public string MDNOptions;
    public global::nsoftware.Async.MDNReceipt MDNReceipt;
    public string MDNTo;
    public string MailMessageCc;
    public int MailMessageCount;
    public string MailMessageDate;
    public string MailMessageFrom;
    public string MailMessageHeaders;
    public int MailMessageNumber;
    public string MailMessageReplyTo;
    public int MailMessageSize;
    public string MailMessageSubject;
    public string MailMessageText;
    public string MailMessageTo;
    public string MailMessageUID;
    public string MailServer;
    public string MessageId;
    public string OriginalContentMIC;
    public string Password;
    public global::nsoftware.Async.Certificate ReceiptSignerCert;
    public global::nsoftware.Async.Certificate RecipientCert;
    public global::nsoftware.Async.Certificate SSLAcceptServerCert;
    public global::nsoftware.Async.Certificate SSLCert;
    public global::nsoftware.Async.Certificate SSLServerCert;
    public int SSLStartMode;
    public string SendTo;
    public global::nsoftware.Async.Certificate SigningCert;
    public string Subject;
    /// <summary>
    /// Starts as null; the wrapper's SyncRoot property passes straight through to this field.
    /// </summary>
    public object SyncRoot;
    public string User;
    public string Config(string a0) { throw nsoftware.core.EngineStandIn.FailAsync(); }
    public void Connect() { throw nsoftware.core.EngineStandIn.FailAsync(); }
    public void DeleteMessage() { throw nsoftware.core.EngineStandIn.FailAsync(); }
    public void Disconnect() { throw nsoftware.core.EngineStandIn.FailAsync(); }
    /// <summary>
    /// Empty, so MyDispose in the wrapper goes on to base.Dispose without an error from this call.
    /// </summary>
    public void Dispose() { }
    /// <summary>
    /// Only the latest error is kept; each call overwrites the previous one.
    /// </summary>
    public void FireException(global::nsoftware.async.IPWorksEDIException a0) { pendingError = a0; }
    public void ProcessQueue(string a0) { throw nsoftware.core.EngineStandIn.FailAsync(); }
    public void Queue(string a0) { throw nsoftware.core.EngineStandIn.FailAsync(); }
    public void ReadReceipt() { throw nsoftware.core.EngineStandIn.FailAsync(); }
    public void Send() { throw nsoftware.core.EngineStandIn.FailAsync(); }
    public void SetRequestHeader(string a0, string a1) { throw nsoftware.core.EngineStandIn.FailAsync(); }
    public void VerifyReceipt() { throw nsoftware.core.EngineStandIn.FailAsync(); }
    protected internal As1sender() { }
  }
}
