/*
 * Presents an AS2 receiving engine (As2receiverCore, held in obj) as a designer-visible component.
 * Most properties and methods forward to obj and rethrow its CoreException as
 * IPWorksEDIAs2receiverException. The engine calls back through IAs2receiverEvents, and the Fire
 * methods raise the public events, marshalled onto InvokeThrough's thread when that is needed.
 * Licensing is checked once in the constructor through LicenseManager, and again before the first
 * method call using rtk and the rtk_pass flag. Dispose releases the kept license and then the
 * engine.
 */
namespace nsoftware.IPWorksEDI {
using System;
using System.IO;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Web;
using System.Runtime.CompilerServices;
using nsoftware.IPWorksEDI.As2receiverwrapper;
using nsoftware.core;
using nsoftware.core.j2cs;




[DefaultEvent("OnSSLStatus")]
[LicenseProviderAttribute(typeof(As2receiverExtraValues))]
public class As2receiver : System.ComponentModel.Component, IAs2receiverEvents {
    /// <summary>
    /// Engine that holds all request, certificate and result state. If its constructor throws a
    /// CoreException, that exception is swallowed and obj stays null.
    /// </summary>
    internal As2receiverCore obj;
    /// <summary>
    /// Runtime license key. It is null until RuntimeLicense sets it or its getter fetches it, and
    /// it is handed to ValidateRuntimeKey on the first method call.
    /// </summary>
    string rtk = null;
    /// <summary>
    /// Key object for LicenseManager.LockContext and UnlockContext. Both calls must pass the same
    /// instance, so it is one static readonly object shared by all instances.
    /// </summary>
    private static readonly object licenseManagerLock = new object();
    
    /// <summary>
    /// Reads the ASP.NET context of the current thread, which is null outside a web request.
    /// </summary>
    private static object GetHttpContextBase() {
        return HttpContext.Current;
    }
    /// <summary>
    /// Any failure to read the context becomes null, so the constructor treats it as "not in a web
    /// request" instead of throwing.
    /// </summary>
    static object GetHttpContext()
    {
        try {
            return GetHttpContextBase();
        } catch {
            return default(object);
        }
    }
    
    /// <summary>
    /// License returned by LicenseManager.Validate on the non-web path. It stays null on the web
    /// path and is disposed and cleared in MyDispose.
    /// </summary>
    private System.ComponentModel.License lob;
    /// <summary>
    /// Code-only form that has no designer container.
    /// </summary>
    public As2receiver() : this(null)
    {
    }
    /// <summary>
    /// Becomes true once a license check passes. While it is false, each public method validates
    /// rtk first; if that validation throws, the flag stays false and the next call tries again.
    /// </summary>
    private bool rtk_pass = false;
    public As2receiver(System.ComponentModel.IContainer container) {
      // Registering with the container lets the container dispose this component along with its
      // owner.
      if (container != null) {
        container.Add(this);
      }
      try {
        // The engine is tagged with link, language and version before any other use.
        obj = new As2receiverCore(this, this);
        obj.SetRuntimeLink("");
        obj.SetRuntimeLang("CS");
        obj.SetRuntimeVersion("8.0.3531");
      } catch (CoreException) {
      }
      // A positive LicenseState skips both the LicenseManager check and every later per-call key
      // check.
      if (LicenseState.IsLicensed())
        rtk_pass = true;
      else
      {
          // Inside a live web request, validation runs under a fresh RuntimeLicenseContext and any
          // exception is discarded. Otherwise Validate runs against the current context and its
          // License is kept in lob.
          if ( (GetHttpContext() != null) 
              && (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) )
          {
              // Serializes the swap of the process-wide LicenseManager.CurrentContext between
              // threads that construct this component at the same time.
              lock (typeof(LicenseManager))
              {
                  // The caller's context is saved so the finally block can restore it whether
                  // validation succeeds or throws.
                  LicenseContext licenseContext = LicenseManager.CurrentContext;
                  try
                  {
                      LicenseManager.CurrentContext = new RuntimeLicenseContext();
                      LicenseManager.LockContext(As2receiver.licenseManagerLock);
                      // The returned License is discarded here, so lob stays null and rtk_pass
                      // stays false, which makes the first method call check the key again.
                      LicenseManager.Validate(typeof(As2receiver), this);
                  }
                  catch (Exception)
                  { }
                  finally
                  {
                      // Unlocking comes first because LicenseManager refuses to change
                      // CurrentContext while the context is locked.
                      LicenseManager.UnlockContext(As2receiver.licenseManagerLock);
                      LicenseManager.CurrentContext = licenseContext;
                  }
              }
          }
          else
              lob = LicenseManager.Validate(typeof(As2receiver), this);
      }
    }
    
    /// <summary>
    /// Disposes the kept license, if any, before the engine; obj.Dispose runs even when lob is
    /// null.
    /// </summary>
    private void MyDispose() {
        if (lob != null) {
            lob.Dispose();
            lob = null;
        }
        obj.Dispose();
    }
    
    [Category("AS2Receiver")]
    [DefaultValue("")]
    [Description("Runtime license key (derived automatically from the development license).")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public string RuntimeLicense {
      // Returns the stored key if it is non-empty. Otherwise it asks LicenseKeys for one and
      // caches it in rtk, returning "" if the lookup gives null or throws; a null result is
      // retried on the next read.
      get {
        if (this.rtk != null && this.rtk.Length > 0) return this.rtk;
          try {
            // sCnt is required by the lookup's ref parameter and is not read afterwards.
            int sCnt = 0;
            rtk = LicenseKeys.GetRuntimeKey(92, typeof(As2receiver), ref sCnt);
          }
          catch (Exception) {}
          return (rtk != null? rtk : "");
      }
      // Null or empty values leave the key as it is. "-" is first stored (its length is 1) and
      // then cleared to null, so the getter looks the key up again.
      set {
        if (value != null && value.Length > 0) rtk = value;
        if (value == "-") rtk = null;
      }
    }
    /// <summary>
    /// The finally block makes sure the base Component disposal still runs if releasing the license
    /// or the engine throws.
    /// </summary>
    protected override void Dispose(bool disposing) {
        try {
            MyDispose();
        } finally {
            base.Dispose(disposing);
        }
    }
    [Description("Information about the component. Click to visit the product web page.")]
    [ParenthesizePropertyName(true)]
    [DefaultValue("IP*Works! EDI V8 - www.edi-vendor.example")]
    [Editor(typeof(AboutAs2receiverTypeEditor), typeof(UITypeEditor))]
    public string About {
        // The text is fixed and the setter ignores its input, so assigning this property,
        // including from designer code, changes nothing.
        get {
          return "IP*Works! EDI V8 [Build 3531]";
        }
        set {
        }
    }



    [Description("Information about errors during data delivery.")]
    public event OnErrorHandler OnError;
    public delegate void OnErrorHandler(object sender, As2receiverErrorEventArgs e);
    [Description("For asynchronous HTTPS MDNs, fired after the server presents its certificate.")]
    public event OnSSLServerAuthenticationHandler OnSSLServerAuthentication;
    public delegate void OnSSLServerAuthenticationHandler(object sender, As2receiverSSLServerAuthenticationEventArgs e);
    [Description("Shows the progress of the secure connection.")]
    public event OnSSLStatusHandler OnSSLStatus;
    public delegate void OnSSLStatusHandler(object sender, As2receiverSSLStatusEventArgs e);

    /// <summary>
    /// Control whose thread runs event handlers. While it is null, handlers run on whichever thread
    /// the engine fires from.
    /// </summary>
    Control invoker = null;

    [Browsable(true)]
    [DefaultValue(null)]
    [Description("If set to a valid Control, all event calls are synchronized through it.")]
    public Control InvokeThrough {
      set {
        invoker = value;
      }
      get {
        return invoker;
      }
    }

    [Browsable(false)]
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    public object SyncRoot {
      get {
        // The sync object is stored in the engine, not in this wrapper.
        return (object) obj.GetSyncRoot();
      }
      set {
        obj.SetSyncRoot(value);
      }
    }

    /// <summary>
    /// Does nothing when there are no subscribers. If the handler must be marshalled, it is queued
    /// with BeginInvoke and this thread polls IsCompleted under lock(this), so the call stays
    /// synchronous; EndInvoke then rethrows any handler exception. A handler exception is wrapped
    /// with code -1 and passed to obj.ReportError, and unlike the other Fire methods, OnError is
    /// not raised a second time.
    /// </summary>
    void IAs2receiverEvents.FireError(int errorCode, string description) {
      if (OnError != null) {
        As2receiverErrorEventArgs e = new As2receiverErrorEventArgs();
        e._ErrorCode = errorCode;
        e._Description = description;
        try {
          if (invoker != null && invoker.InvokeRequired) {
            lock (this) {
              IAsyncResult result = invoker.BeginInvoke(OnError, new object[] { this, e});
              while (!result.IsCompleted) {
                ThreadUtil.Wait(this, 10);
              }
              invoker.EndInvoke(result);
            }
          } else {
            OnError(this, e);
          }
        } catch (Exception ex) {
          CoreException ipge = new CoreException(ex, -1, "External application error: " + ex.Message);
          obj.ReportError(ipge);
        }
      }
    }
    /// <summary>
    /// accept is a one-element in/out array. accept[0] seeds e.Accept, and the handler's final
    /// Accept is copied back at the end, even after a handler exception. For example, if the engine
    /// passes false and the handler sets Accept to true, accept[0] becomes true.
    /// </summary>
    void IAs2receiverEvents.FireSSLServerAuthentication(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept) {
      if (OnSSLServerAuthentication != null) {
        As2receiverSSLServerAuthenticationEventArgs e = new As2receiverSSLServerAuthenticationEventArgs();
        e._CertEncodedB = certEncoded;
        e._CertSubject = certSubject;
        e._CertIssuer = certIssuer;
        e._Status = status;
        e._Accept = accept[0];
        try {
          if (invoker != null && invoker.InvokeRequired) {
            lock (this) {
              IAsyncResult result = invoker.BeginInvoke(OnSSLServerAuthentication, new object[] { this, e});
              while (!result.IsCompleted) {
                ThreadUtil.Wait(this, 10);
              }
              invoker.EndInvoke(result);
            }
          } else {
            OnSSLServerAuthentication(this, e);
          }
        } catch (Exception ex) {
          CoreException ipge = new CoreException(ex, -1, "External application error: " + ex.Message);
            // A failing handler is reported twice. First OnError is called directly on this
            // thread, without InvokeThrough, with code -1 and the "External application error"
            // text; then the engine gets the same exception through ReportError.
            if (OnError != null) {
                As2receiverErrorEventArgs e1 = new As2receiverErrorEventArgs();
                e1._ErrorCode = ipge.GetCode();
                e1._Description = ipge.GetDescription();
                OnError(this, e1);
            }
          obj.ReportError(ipge);
        }
        accept[0] = e._Accept;
      }
    }
    /// <summary>
    /// Follows the same marshalling and error path as FireSSLServerAuthentication, but has no value
    /// to copy back.
    /// </summary>
    void IAs2receiverEvents.FireSSLStatus(string message) {
      if (OnSSLStatus != null) {
        As2receiverSSLStatusEventArgs e = new As2receiverSSLStatusEventArgs();
        e._Message = message;
        try {
          if (invoker != null && invoker.InvokeRequired) {
            lock (this) {
              IAsyncResult result = invoker.BeginInvoke(OnSSLStatus, new object[] { this, e});
              while (!result.IsCompleted) {
                ThreadUtil.Wait(this, 10);
              }
              invoker.EndInvoke(result);
            }
          } else {
            OnSSLStatus(this, e);
          }
        } catch (Exception ex) {
          CoreException ipge = new CoreException(ex, -1, "External application error: " + ex.Message);
            if (OnError != null) {
                As2receiverErrorEventArgs e1 = new As2receiverErrorEventArgs();
                e1._ErrorCode = ipge.GetCode();
                e1._Description = ipge.GetDescription();
                OnError(this, e1);
            }
          obj.ReportError(ipge);
        }
      }
    }

    [Category("AS2Receiver")]
    [Description("Collection of files attached to the current message.")]
    [Browsable(false)]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    public EDIAttachmentList Attachments {
      get {
        // A new wrapper is built on each read, so two reads return different list objects.
        return new EDIAttachmentList(obj.GetAttachments(), true);
      }
    }

    [Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
    [Description("The decryption and receipt signing certificate.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
    [Category("AS2Receiver")]
    [Browsable(true)]
    public Certificate Certificate {
      get {
        // A new Certificate wrapper is built on each read; the result is null when the engine has
        // none.
        CertificateCore val = obj.GetCertificate();
        return val != null ? new Certificate(val) : null;
      }
      set {
        try {
          // The engine gets the inner core object from Unwrap; null clears its certificate.
          obj.SetCertificate(value != null ? value.Unwrap() : null);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeCertificate() {
      return (this.Certificate != null) ? true : false;
    }
    
    [Description("The EDI data sent in Request.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
    [Category("AS2Receiver")]
    [Browsable(true)]
    [ReadOnly(true)]
    public EDIData EDIData {
      get {
        EDIDataCore val = obj.GetEDIData();
        return val != null ? new EDIData(val) : null;
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeEDIData() {
        return false;
    }

    [Description("A set of properties related to firewall access.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
    [Category("AS2Receiver")]
    [Browsable(true)]
    public Firewall Firewall {
      get {
        FirewallCore val = obj.GetFirewall();
        return val != null ? new Firewall(val) : null;
      }
      set {
        try {
          obj.SetFirewall(value != null ? value.Unwrap() : null);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeFirewall() {
      return (this.Firewall != null) ? true : false;
    }
    
    [Description("The MDN-based receipt generated by the component.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
    [Category("AS2Receiver")]
    [Browsable(true)]
    public MDNReceipt MDNReceipt {
      get {
        MDNReceiptCore val = obj.GetMDNReceipt();
        return val != null ? new MDNReceipt(val) : null;
      }
      set {
        try {
          obj.SetMDNReceipt(value != null ? value.Unwrap() : null);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeMDNReceipt() {
      return (this.MDNReceipt != null) ? true : false;
    }
    
    [Description("The HTTP headers in the AS2 request.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
    [Category("AS2Receiver")]
    [Browsable(true)]
    public HeaderList RequestHeaders {
      get {
        // A new HeaderList is built on each read over the engine's headers.
        return new HeaderList(obj.GetRequestHeaders(), false);
      }
    }
    
    [Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
    [Description("Your trading partner's certificate.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Category("AS2Receiver")]
    [Browsable(false)]
    public Certificate SignerCert {
      get {
        CertificateCore val = obj.GetSignerCert();
        return val != null ? new Certificate(val) : null;
      }
      set {
        try {
          obj.SetSignerCert(value != null ? value.Unwrap() : null);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSignerCert() {
      return (this.SignerCert != null) ? true : false;
    }
    
    [Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
    [Description("For sending HTTPS asynchronous MDNs, a server certificate to unconditionally accept.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
    [Category("AS2Receiver")]
    [Browsable(true)]
    public Certificate SSLAcceptServerCert {
      get {
        CertificateCore val = obj.GetSSLAcceptServerCert();
        return val != null ? new Certificate(val) : null;
      }
      set {
        try {
          obj.SetSSLAcceptServerCert(value != null ? value.Unwrap() : null);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSSLAcceptServerCert() {
      return (this.SSLAcceptServerCert != null) ? true : false;
    }
    
    [Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
    [Description("The certificate used for client authentication.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
    [Category("AS2Receiver")]
    [Browsable(true)]
    public Certificate SSLCert {
      get {
        CertificateCore val = obj.GetSSLCert();
        return val != null ? new Certificate(val) : null;
      }
      set {
        try {
          obj.SetSSLCert(value != null ? value.Unwrap() : null);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSSLCert() {
      return (this.SSLCert != null) ? true : false;
    }

    /// <summary>
    /// This read-only string and the ones below it are fetched from the engine on every read; none
    /// is cached here.
    /// </summary>
    [Category("AS2Receiver")]
    [Description("The AS2 Identifier of the sending system.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string AS2From {
      get {
        return obj.GetAS2From();
      }
    }
    
    [Category("AS2Receiver")]
    [Description("The AS2 Identifier of the receiving system.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string AS2To {
      get {
        return obj.GetAS2To();
      }
    }
    
    [Category("AS2Receiver")]
    [Description("The compression format used on the incoming message.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [DefaultValue(As2receiverCompressionFormats.cfNone)]
    [ReadOnly(true)]
    public As2receiverCompressionFormats CompressionFormat {
      get {
        // Casting an int to an enum does not validate it, so an engine value with no named member
        // passes through as a bare number.
        return (As2receiverCompressionFormats) obj.GetCompressionFormat();
      }
    }
    
    [Category("AS2Receiver")]
    [Description("The directory to be used to store incoming messages.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    [Browsable(true)]
    [DefaultValue("")]
    public string IncomingDir {
      get {
        return obj.GetIncomingDir();
      }
      set {
        try {
          obj.SetIncomingDir(value);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    
    [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Category("AS2Receiver")]
    [Browsable(true)]
    [DefaultValue("")]
    public string LocalHost {
      get {
        return obj.GetLocalHost();
      }
      set {
        try {
          obj.SetLocalHost(value);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    
    [Category("AS2Receiver")]
    [Description("The path to a directory for logging.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    [Browsable(true)]
    [DefaultValue("")]
    public string LogDirectory {
      get {
        return obj.GetLogDirectory();
      }
      set {
        try {
          obj.SetLogDirectory(value);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    
    [Category("AS2Receiver")]
    [Description("The log file written.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string LogFile {
      get {
        return obj.GetLogFile();
      }
    }
    
    [Category("AS2Receiver")]
    [Description("The recipient for the Message Disposition Notification (MDN).")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MDNTo {
      get {
        return obj.GetMDNTo();
      }
    }
    
    [Category("AS2Receiver")]
    [Description("The message ID of the incoming message.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string MessageId {
      get {
        return obj.GetMessageId();
      }
    }
    
    [Category("AS2Receiver")]
    [Description("A URL indicating how the receipt is to be delivered.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [DefaultValue("")]
    [ReadOnly(true)]
    public string ReceiptDeliveryOption {
      get {
        return obj.GetReceiptDeliveryOption();
      }
    }
    
    [Description("The HTTP request to be processed.")]
    [Category("AS2Receiver")]
    [Browsable(false)]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    public byte[] RequestB {
      // The setter clones the caller's array, so later changes by the caller don't reach the
      // engine. This getter makes no copy of its own.
      get {
        return obj.GetRequest();
      }
      set {
        try {
          obj.SetRequest(value != null ? (byte[]) value.Clone() : null);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    
    [Description("The HTTP request to be processed.")]
    [Category("AS2Receiver")]
    [Browsable(false)]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    public string Request {
      // Text view of the same request that RequestB exposes, converted both ways by ByteConverter,
      // so setting either one replaces what the other returns.
      get {
        return ByteConverter.ToText(obj.GetRequest());
      }
      set {
        try {
          obj.SetRequest(ByteConverter.ToBytes(value));
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    /// <summary>
    /// Only the given range reaches the engine. For example, offset 4 and length 10 pass bytes 4
    /// through 13 of value.
    /// </summary>
    public void SetRequest(byte[] value, int offset, int length) {
      try {
        obj.SetRequest(ArrayUtil.Slice(value, offset, length));
      } catch (CoreException ex) {
        throw new IPWorksEDIAs2receiverException(ex);
      }
    }
    
    [Description("The HTTP headers in the AS2 request.")]
    [Category("AS2Receiver")]
    [Browsable(true)]
    [DefaultValue("")]
    public string RequestHeadersString {
      // String form of the request headers, kept in the engine alongside the RequestHeaders list.
      get {
        return obj.GetRequestHeadersString();
      }
      set {
        try {
          obj.SetRequestHeadersString(value);
        } catch (CoreException ex) {
          throw new IPWorksEDIAs2receiverException(ex);
        }
      }
    }
    
    [Category("AS2Receiver")]
    [Description("The result of invoking ParseRequest.")]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [DefaultValue(0)]
    [ReadOnly(true)]
    public int ScanResult {
      get {
        return obj.GetScanResult();
      }
    }
        
    /// <summary>
    /// Like every public method below, this one validates the runtime key at most once per instance
    /// before calling the engine. Engine failures come back as IPWorksEDIAs2receiverException
    /// carrying the CoreException.
    /// </summary>
    public void AckRequest() {
      if (!this.rtk_pass) {
          LicenseKeys.ValidateRuntimeKey(92, typeof(As2receiver), rtk);
          this.rtk_pass = true;
      }
      try {
        obj.AckRequest();
      } catch (CoreException e) {
        throw new IPWorksEDIAs2receiverException(e);
      }
    }

    public string Config(string configurationString) {
      if (!this.rtk_pass) {
          LicenseKeys.ValidateRuntimeKey(92, typeof(As2receiver), rtk);
          this.rtk_pass = true;
      }
      try {
        // The engine's reply string is returned unchanged.
        return obj.Config(configurationString);
      } catch (CoreException e) {
        throw new IPWorksEDIAs2receiverException(e);
      }
    }

    public void CreateMDNReceipt(string headers, string MDN, string message) {
      if (!this.rtk_pass) {
          LicenseKeys.ValidateRuntimeKey(92, typeof(As2receiver), rtk);
          this.rtk_pass = true;
      }
      try {
        // The three strings are passed to the engine as given; no null or empty checks are made
        // here.
        obj.CreateMDNReceipt(headers, MDN, message);
      } catch (CoreException e) {
        throw new IPWorksEDIAs2receiverException(e);
      }
    }

    public void ParseRequest() {
      if (!this.rtk_pass) {
          LicenseKeys.ValidateRuntimeKey(92, typeof(As2receiver), rtk);
          this.rtk_pass = true;
      }
      try {
        obj.ParseRequest();
      } catch (CoreException e) {
        throw new IPWorksEDIAs2receiverException(e);
      }
    }

    public void ProcessRequest() {
      if (!this.rtk_pass) {
          LicenseKeys.ValidateRuntimeKey(92, typeof(As2receiver), rtk);
          this.rtk_pass = true;
      }
      try {
        obj.ProcessRequest();
      } catch (CoreException e) {
        throw new IPWorksEDIAs2receiverException(e);
      }
    }

    public void ReadRequest() {
      if (!this.rtk_pass) {
          LicenseKeys.ValidateRuntimeKey(92, typeof(As2receiver), rtk);
          this.rtk_pass = true;
      }
      try {
        obj.ReadRequest();
      } catch (CoreException e) {
        throw new IPWorksEDIAs2receiverException(e);
      }
    }

    public void SendAsyncMDN(string URL, byte[] MDNReceipt, string MDNReceiptHeaders) {
      if (!this.rtk_pass) {
          LicenseKeys.ValidateRuntimeKey(92, typeof(As2receiver), rtk);
          this.rtk_pass = true;
      }
      try {
        // The MDNReceipt array is passed as given, without the clone that the RequestB setter
        // makes.
        obj.SendAsyncMDN(URL, MDNReceipt, MDNReceiptHeaders);
      } catch (CoreException e) {
        throw new IPWorksEDIAs2receiverException(e);
      }
    }

    public void SendResponse() {
      if (!this.rtk_pass) {
          LicenseKeys.ValidateRuntimeKey(92, typeof(As2receiver), rtk);
          this.rtk_pass = true;
      }
      try {
        obj.SendResponse();
      } catch (CoreException e) {
        throw new IPWorksEDIAs2receiverException(e);
      }
    }

    public void SetRequestStream(System.IO.Stream inputStream) {
      if (!this.rtk_pass) {
          LicenseKeys.ValidateRuntimeKey(92, typeof(As2receiver), rtk);
          this.rtk_pass = true;
      }
      try {
        // The .NET stream is wrapped with StreamAdapter for the engine; this method neither reads
        // nor closes it.
        obj.SetRequestStream(StreamAdapter.Wrap(inputStream));
      } catch (CoreException e) {
        throw new IPWorksEDIAs2receiverException(e);
      }
    }
    
    public void SetTPInfo(string profile) {
      if (!this.rtk_pass) {
          LicenseKeys.ValidateRuntimeKey(92, typeof(As2receiver), rtk);
          this.rtk_pass = true;
      }
      try {
        // The profile string is handed to the engine unchanged.
        obj.SetTPInfo(profile);
      } catch (CoreException e) {
        throw new IPWorksEDIAs2receiverException(e);
      }
    }
    
}

} // namespace nsoftware.IPWorksEDI
