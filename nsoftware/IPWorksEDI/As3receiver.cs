/*
 * Exposes an AS3 receiver as a designer-friendly component: FTP session commands such as logon,
 * listing and deletion, plus reading, parsing and answering a request, all forwarded to an engine
 * object held in obj. Property setters and public methods turn a core.ipe80e5 thrown by the engine
 * into the component's own exception wrapper; property getters let it pass. The engine reports
 * progress back through the core.ipe80dk interface implemented here. Each of those callbacks
 * builds an event-args object and raises the matching public event, marshalled through
 * InvokeThrough when a Control needs it. Licensing is settled in the constructor or, failing that,
 * at the first public method call through rtk_pass and rtk. Dispose releases any held License
 * before the engine.
 */
using System;
using System.ComponentModel;
using nsoftware.core;

namespace nsoftware.IPWorksEDI{
    /// <summary>
    /// LicenseManager.Validate(typeof(As3receiver), ...) reads this attribute to find the provider,
    /// so both validation paths in the constructor depend on it. DefaultEvent makes OnTransfer the
    /// event a designer wires up by default.
    /// </summary>
    [LicenseProvider(typeof(As3receiverExtraValues))]
    [DefaultEvent("OnTransfer")]
    public class As3receiver  : System.ComponentModel.Component, core.ipe80dk {
    
      
        /// <summary>
        /// Created once in the constructor and disposed by MyDispose. Nearly every property and
        /// method reads or writes state through it rather than through fields of this class.
        /// </summary>
        internal core.ipe80fm obj;
        /// <summary>
        /// Cached runtime key. Null means none has been set or derived yet. RuntimeLicense fills it
        /// lazily, and the one-time check in the public methods passes it as it stands.
        /// </summary>
        private string rtk = null;
        /// <summary>
        /// Holds the License returned by LicenseManager.Validate on the plain runtime path only. It
        /// stays null on the other two licensing paths, and MyDispose disposes and clears it.
        /// </summary>
        private License lob = null;


      /// <summary>
      /// Kept apart from its caller so that any failure to load System.Web happens when this method
      /// is compiled on its first call. That failure then surfaces at the call site inside
      /// GetHttpContext's try block, not in the constructor.
      /// </summary>
      private static object GetHttpContextBase() {
        return System.Web.HttpContext.Current;
      }

      /// <summary>
      /// Returns the current HttpContext, or null both outside a web request and when System.Web
      /// cannot be used. The constructor reads it only to choose its licensing path.
      /// </summary>
      private static object GetHttpContext() {
        try {
          return GetHttpContextBase();
        } catch {
          return null;
        }
      }

      /// <summary>
      /// Passes a null container, so the component is not registered with any container and must be
      /// disposed by its owner.
      /// </summary>
      public As3receiver() : this(null) {
      }
			
      /// <summary>
      /// The same key object must be handed to LockContext and UnlockContext. Being static, it is
      /// shared by all instances, and the lock on typeof(LicenseManager) keeps two constructors
      /// from using it at once.
      /// </summary>
      private static readonly object licenseManagerLock = new object();
      /// <summary>
      /// True once licensing has been accepted. The constructor sets it when core.ipe80ca.a()
      /// returns true, and otherwise the first public method whose check returns without throwing
      /// sets it.
      /// </summary>
      private bool rtk_pass = false;
      public As3receiver(System.ComponentModel.IContainer container) {
        // Registering with the container lets the container dispose this component, and through it
        // the engine, when the container itself is disposed.
        if (container != null)
          container.Add(this);
  
        // Initial engine values go through the same engine calls the property setters use. i is
        // AS3VersionOutgoing, v LogDirectory, m MDNTo, c(bool) Passive, o Password, e RemoteHost,
        // l RemotePath, a(byte[]) RequestB, y RequestHeadersString, a(int) SSLStartMode and h
        // User. A core.ipe80e5 raised anywhere in this block is dropped, so licensing still runs.
        try {
          // The engine receives this component twice, once per constructor argument, and calls the
          // core.ipe80dk members below through it.
          obj = new core.ipe80fm(this, this);
          obj.i("1.0");
          obj.v("");
          obj.m("");
          obj.c(true);
          obj.o("");
          obj.e("");
          obj.l("");
          // The request starts as a non-null, zero-length array, so the RequestB getter has an
          // array to return before any request is set.
          obj.a(new byte[0]);
          obj.y("");
          obj.a(3);
          obj.h("");
        }catch(core.ipe80e5){
        }

        // Three licensing paths. If core.ipe80ca.a() is true, later checks are skipped. Inside a
        // web request at runtime, validation runs under a temporary context and its outcome is
        // ignored. Otherwise Validate must succeed for construction to finish.
        if (core.ipe80ca.a())
          rtk_pass = true;
        else if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
          // LicenseManager.CurrentContext is process-wide, so swapping it is done under a lock on
          // the LicenseManager type. The original context is saved first and restored on every
          // exit from the try.
          lock(typeof(LicenseManager)) {
            LicenseContext licenseContext = LicenseManager.CurrentContext;
            try {
              // The temporary context is installed first and then locked, so no other code can
              // replace it while Validate runs.
              LicenseManager.CurrentContext = new ipe80hr();
              LicenseManager.LockContext(licenseManagerLock);
              // The returned License is not kept and any exception is swallowed, so on this path
              // lob stays null and rtk_pass stays false. The first public method call then
              // performs the check.
              LicenseManager.Validate(typeof(As3receiver), this);
            }catch (System.Exception) {
            }finally {
              // Unlocking must come before restoring, because assigning
              // LicenseManager.CurrentContext while it is locked throws InvalidOperationException.
              LicenseManager.UnlockContext(licenseManagerLock);
              LicenseManager.CurrentContext = licenseContext;
            }
          }
        }
        else lob = LicenseManager.Validate(typeof(As3receiver), this);
      }
      
      /// <summary>
      /// Releases the License first, then the engine. It runs from Dispose(bool) for both values of
      /// the flag.
      /// </summary>
      private void MyDispose() {
        if (lob != null) {
          lob.Dispose();
          lob = null;
        }
        // The engine is disposed unconditionally. Any later property or method call reaches a
        // disposed engine.
        obj.Dispose();
      }
    
        #region Properties

        [Browsable(false)]
        [Description("Runtime license key (derived automatically from the development license).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue("")]
        [Category("AS3Receiver")]
        public string RuntimeLicense
        {
          // A non-empty cached key is returned at once. Otherwise derivation is attempted, and its
          // result is cached for later calls.
          get {
            if (rtk != null && rtk.Length > 0) return rtk;
              try {
                int size = 0;
                // The size value is filled by reference and not used here. If derivation throws,
                // rtk keeps its previous value. For example, a never-set key with a failing lookup
                // yields "" on every read, with a new attempt each time.
                rtk = core.ipe80ec.a(94, typeof(As3receiver), ref size);
              }catch (System.Exception) {
              }
            return (rtk == null) ? "" : rtk;
          }
          // Null or "" leaves the key unchanged. "-" is first stored and then cleared to null, so
          // the next read derives the key again. Any other value replaces the key as given.
          set {
            if (value != null && value.Length > 0) rtk = value;
            if (value == "-") rtk = null;
          }
        }
		

      /// <summary>
      /// Component's finalizer calls Dispose(false), so MyDispose can also run on the finalizer
      /// thread. base.Dispose sits in finally so container removal and Disposed still happen if
      /// MyDispose throws.
      /// </summary>
      protected override void Dispose(bool disposing) 
      {
        try {
          MyDispose();
        } finally {
          base.Dispose(disposing);
        }
      }


        #region ComponentModel Properties
            
        [ParenthesizePropertyName(true)]
        [Description("Information about the component. Click to visit the product web page.")]
        [Editor(typeof(AboutAs3receiverTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("IP*Works! EDI V8 - www.componentvendor.example")]
        public string About {
          // The getter returns a fixed build string and the setter discards its value, so designer
          // assignments to this property have no effect.
          get { return "IP*Works! EDI V8 [Build 3531]"; }
          set { }
        }

        /// <summary>
        /// Each public event is raised only from its matching core.ipe80dk callback below. Handlers
        /// run either on the engine's calling thread or, through InvokeThrough, on the Control's
        /// thread.
        /// </summary>
        [Description("Fired to indicate changes in connection state.")]
        public event OnConnectionStatusHandler OnConnectionStatus;
        public delegate void OnConnectionStatusHandler(
          object sender, As3receiverConnectionStatusEventArgs e);

        [Description("Fired when a directory entry is received.")]
        public event OnDirListHandler OnDirList;
        public delegate void OnDirListHandler(
          object sender, As3receiverDirListEventArgs e);

        [Description("Fired when a file completes downloading/uploading.")]
        public event OnEndTransferHandler OnEndTransfer;
        public delegate void OnEndTransferHandler(
          object sender, As3receiverEndTransferEventArgs e);

        [Description("Information about errors during data delivery.")]
        public event OnErrorHandler OnError;
        public delegate void OnErrorHandler(
          object sender, As3receiverErrorEventArgs e);

        [Description("Traces the commands sent to the server, and the respective replies.")]
        public event OnPITrailHandler OnPITrail;
        public delegate void OnPITrailHandler(
          object sender, As3receiverPITrailEventArgs e);

        [Description("Fired after the server presents its certificate to the client.")]
        public event OnSSLServerAuthenticationHandler OnSSLServerAuthentication;
        public delegate void OnSSLServerAuthenticationHandler(
          object sender, As3receiverSSLServerAuthenticationEventArgs e);

        [Description("Shows the progress of the secure connection.")]
        public event OnSSLStatusHandler OnSSLStatus;
        public delegate void OnSSLStatusHandler(
          object sender, As3receiverSSLStatusEventArgs e);

        [Description("Fired when a file starts downloading/uploading.")]
        public event OnStartTransferHandler OnStartTransfer;
        public delegate void OnStartTransferHandler(
          object sender, As3receiverStartTransferEventArgs e);

        [Description("Fired during file download/upload.")]
        public event OnTransferHandler OnTransfer;
        public delegate void OnTransferHandler(
          object sender, As3receiverTransferEventArgs e);


        /// <summary>
        /// Null by default, in which case events are raised directly on whatever thread the engine
        /// calls back on. The Control's state is not checked here beyond InvokeRequired.
        /// </summary>
        private System.Windows.Forms.Control invoker = null;
        [Browsable(true)]
        [DefaultValue(null)]
        [Description("If set to a valid Control, all event calls are synchronized through it.")]
        public System.Windows.Forms.Control InvokeThrough {
          get { return invoker; }
          set { invoker = value; }
        }

        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets or sets an object that can be used to synchronize access to this component.")]
        public object SyncRoot {
          // The getter asks the engine for the object. The setter goes through a cast of obj to
          // core.ipe80ca, which throws InvalidCastException if the engine is not of that type.
          get { return obj.d6(); }
          set { ((core.ipe80ca)obj).f(value); }
        }

        #endregion

        #region ipe80dk Implementation
 
        /// <summary>
        /// Raises OnError directly on the current thread, not through InvokeThrough, and then
        /// always hands the exception to obj.dv when the handler returns normally. An exception
        /// thrown by the OnError handler here is not caught, so obj.dv is skipped in that case.
        /// </summary>
        private void FireExternalError(core.ipe80e5 ex) {
          if (OnError != null) {
            As3receiverErrorEventArgs errorArgs = new As3receiverErrorEventArgs();
            errorArgs._ErrorCode = ex.b();
            errorArgs._Description = ex.a();
            OnError(this, errorArgs);
          }
          obj.dv(ex);
        }

        /// <summary>
        /// The pattern shared by every callback: nothing is built when no handler is attached;
        /// otherwise the engine's values are copied into a fresh args object and the event is
        /// raised, synchronously on the Control's thread when InvokeThrough requires it.
        /// </summary>
        void core.ipe80dk.a(string connectionEvent, int statusCode, string description) {
          if (OnConnectionStatus != null) {
            As3receiverConnectionStatusEventArgs e = new As3receiverConnectionStatusEventArgs();
            e._ConnectionEvent = connectionEvent;
            e._StatusCode = statusCode;
            e._Description = description;
            try {
              // BeginInvoke posts the handler to the Control's thread. The loop then waits for
              // IsCompleted, calling core.ipe80fr.a(this, 10) between checks, before EndInvoke.
              // The engine thread therefore stays inside this callback until the handler has run.
              // lock(this) lets only one thread at a time wait this way for this component.
              if (invoker != null && invoker.InvokeRequired) {
                lock(this) {
                  IAsyncResult ar = invoker.BeginInvoke(OnConnectionStatus, new object[] { this, e });
                  while (!ar.IsCompleted)
                    core.ipe80fr.a(this, 10);
                  invoker.EndInvoke(ar);
                }
              }
              else OnConnectionStatus(this, e);
            }
            catch (System.Exception err) {
              core.ipe80e5 ex = new core.ipe80e5(err, -1, "External application error: " + err.Message);
              FireExternalError(ex);
            }
          }
        }
        /// <summary>
        /// Raised once per directory entry the engine reports, carrying both the raw entry text and
        /// its parsed name, size, time and directory flag.
        /// </summary>
        void core.ipe80dk.a(string dirEntry, string fileName, bool isDir, long fileSize, string fileTime) {
          if (OnDirList != null) {
            As3receiverDirListEventArgs e = new As3receiverDirListEventArgs();
            e._DirEntry = dirEntry;
            e._FileName = fileName;
            e._IsDir = isDir;
            e._FileSize = fileSize;
            e._FileTime = fileTime;
            try {
              if (invoker != null && invoker.InvokeRequired) {
                lock(this) {
                  IAsyncResult ar = invoker.BeginInvoke(OnDirList, new object[] { this, e });
                  while (!ar.IsCompleted)
                    core.ipe80fr.a(this, 10);
                  invoker.EndInvoke(ar);
                }
              }
              else OnDirList(this, e);
            }
            catch (System.Exception err) {
              core.ipe80e5 ex = new core.ipe80e5(err, -1, "External application error: " + err.Message);
              FireExternalError(ex);
            }
          }
        }
        /// <summary>
        /// Carries only the direction of the finished transfer. The matching start is reported
        /// through core.ipe80dk.b(int).
        /// </summary>
        void core.ipe80dk.a(int direction) {
          if (OnEndTransfer != null) {
            As3receiverEndTransferEventArgs e = new As3receiverEndTransferEventArgs();
            e._Direction = direction;
            try {
              if (invoker != null && invoker.InvokeRequired) {
                lock(this) {
                  IAsyncResult ar = invoker.BeginInvoke(OnEndTransfer, new object[] { this, e });
                  while (!ar.IsCompleted)
                    core.ipe80fr.a(this, 10);
                  invoker.EndInvoke(ar);
                }
              }
              else OnEndTransfer(this, e);
            }
            catch (System.Exception err) {
              core.ipe80e5 ex = new core.ipe80e5(err, -1, "External application error: " + err.Message);
              FireExternalError(ex);
            }
          }
        }
        /// <summary>
        /// Handler failures go straight to obj.dv here. Routing them through FireExternalError
        /// would raise OnError again and re-enter the very handler that just failed.
        /// </summary>
        void core.ipe80dk.a(int errorCode, string description) {
          if (OnError != null) {
            As3receiverErrorEventArgs e = new As3receiverErrorEventArgs();
            e._ErrorCode = errorCode;
            e._Description = description;
            try {
              if (invoker != null && invoker.InvokeRequired) {
                lock(this) {
                  IAsyncResult ar = invoker.BeginInvoke(OnError, new object[] { this, e });
                  while (!ar.IsCompleted)
                    core.ipe80fr.a(this, 10);
                  invoker.EndInvoke(ar);
                }
              }
              else OnError(this, e);
            }
            catch (System.Exception err) {
              core.ipe80e5 ex = new core.ipe80e5(err, -1, "External application error: " + err.Message);
                obj.dv(ex); // cannot fire OnError
            }
          }
        }
        /// <summary>
        /// Relays one traced message with its direction. Handler failures are routed like the other
        /// events, so they can trigger OnError.
        /// </summary>
        void core.ipe80dk.b(int direction, string message) {
          if (OnPITrail != null) {
            As3receiverPITrailEventArgs e = new As3receiverPITrailEventArgs();
            e._Direction = direction;
            e._Message = message;
            try {
              if (invoker != null && invoker.InvokeRequired) {
                lock(this) {
                  IAsyncResult ar = invoker.BeginInvoke(OnPITrail, new object[] { this, e });
                  while (!ar.IsCompleted)
                    core.ipe80fr.a(this, 10);
                  invoker.EndInvoke(ar);
                }
              }
              else OnPITrail(this, e);
            }
            catch (System.Exception err) {
              core.ipe80e5 ex = new core.ipe80e5(err, -1, "External application error: " + err.Message);
              FireExternalError(ex);
            }
          }
        }
        /// <summary>
        /// accept is a one-slot in/out parameter. Slot 0 seeds e.Accept before the handler runs and
        /// receives the handler's decision afterwards, so the array must have at least one element.
        /// </summary>
        void core.ipe80dk.a(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept) {
          if (OnSSLServerAuthentication != null) {
            As3receiverSSLServerAuthenticationEventArgs e = new As3receiverSSLServerAuthenticationEventArgs();
            e._CertEncodedB = certEncoded;
            e._CertSubject = certSubject;
            e._CertIssuer = certIssuer;
            e._Status = status;
            e._Accept = accept[0];
            try {
              if (invoker != null && invoker.InvokeRequired) {
                lock (this) {
                  IAsyncResult ar = invoker.BeginInvoke(OnSSLServerAuthentication, new object[] { this, e });
                  while (!ar.IsCompleted)
                    core.ipe80fr.a(this, 10);
                  invoker.EndInvoke(ar);
                }
              }
              else OnSSLServerAuthentication(this, e);
            }
            catch (System.Exception err) {
              core.ipe80e5 ex = new core.ipe80e5(err, -1, "External application error: " + err.Message);
              FireExternalError(ex);
            }
            // The write-back sits after the try/catch, so a decision set before a handler throws
            // still reaches the engine. With no handler attached, the array is left as the engine
            // passed it.
            accept[0] = e._Accept;
          }
        }
        /// <summary>
        /// Relays one SSL progress message with no other data.
        /// </summary>
        void core.ipe80dk.a(string message) {
          if (OnSSLStatus != null) {
            As3receiverSSLStatusEventArgs e = new As3receiverSSLStatusEventArgs();
            e._Message = message;
            try {
              if (invoker != null && invoker.InvokeRequired) {
                lock(this) {
                  IAsyncResult ar = invoker.BeginInvoke(OnSSLStatus, new object[] { this, e });
                  while (!ar.IsCompleted)
                    core.ipe80fr.a(this, 10);
                  invoker.EndInvoke(ar);
                }
              }
              else OnSSLStatus(this, e);
            }
            catch (System.Exception err) {
              core.ipe80e5 ex = new core.ipe80e5(err, -1, "External application error: " + err.Message);
              FireExternalError(ex);
            }
          }
        }
        /// <summary>
        /// Carries only the direction of the transfer that is starting, mirroring the
        /// end-of-transfer callback.
        /// </summary>
        void core.ipe80dk.b(int direction) {
          if (OnStartTransfer != null) {
            As3receiverStartTransferEventArgs e = new As3receiverStartTransferEventArgs();
            e._Direction = direction;
            try {
              if (invoker != null && invoker.InvokeRequired) {
                lock(this) {
                  IAsyncResult ar = invoker.BeginInvoke(OnStartTransfer, new object[] { this, e });
                  while (!ar.IsCompleted)
                    core.ipe80fr.a(this, 10);
                  invoker.EndInvoke(ar);
                }
              }
              else OnStartTransfer(this, e);
            }
            catch (System.Exception err) {
              core.ipe80e5 ex = new core.ipe80e5(err, -1, "External application error: " + err.Message);
              FireExternalError(ex);
            }
          }
        }
        /// <summary>
        /// The text array is placed into the args by reference, together with the byte count and
        /// percentage the engine supplied.
        /// </summary>
        void core.ipe80dk.a(int direction, long bytesTransferred, int percentDone, byte[] text) {
          if (OnTransfer != null) {
            As3receiverTransferEventArgs e = new As3receiverTransferEventArgs();
            e._Direction = direction;
            e._BytesTransferred = bytesTransferred;
            e._PercentDone = percentDone;
            e._TextB = text;
            try {
              if (invoker != null && invoker.InvokeRequired) {
                lock(this) {
                  IAsyncResult ar = invoker.BeginInvoke(OnTransfer, new object[] { this, e });
                  while (!ar.IsCompleted)
                    core.ipe80fr.a(this, 10);
                  invoker.EndInvoke(ar);
                }
              }
              else OnTransfer(this, e);
            }
            catch (System.Exception err) {
              core.ipe80e5 ex = new core.ipe80e5(err, -1, "External application error: " + err.Message);
              FireExternalError(ex);
            }
          }
        }
        #endregion
        [Description("Collection of files attached to the current message.")]
        [Category("AS3Receiver")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        public EDIAttachmentList Attachments {
          // Each read builds a new list wrapper over the engine's attachment data, so holding an
          // old list is not needed to see later attachments.
          get { return new EDIAttachmentList(obj.bc(), true); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(true)]
        [Description("The decryption and receipt signing certificate.")]
        [Category("AS3Receiver")]
        [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)) ]
        public Certificate Certificate {
          // Each read builds a new Certificate wrapper, or returns null when the engine holds
          // none. Two reads therefore return different objects.
          get {
             core.ipe80jr cert;
             cert = obj.b3();
             return (cert==null) ? null : new Certificate(cert);
          }
          // Null is passed through to the engine as null, which removes the certificate. Otherwise
          // the wrapped engine certificate from Unwrap is handed over.
          set {
            try {
              obj.d((value==null) ? null : value.Unwrap());
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeCertificate() {
          return (!(this.Certificate == null));
        }             
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]        
        [Description("The EDI data sent in Request.")]
        [Category("AS3Receiver")]
        [Browsable(true)]
        [ReadOnly(true)]
        public EDIData EDIData {
          // Read-only. The EDI data comes from the engine, which fills it while handling a
          // request.
          get { 
            core.ipe80cj ret = obj.a8();
            return (ret==null) ? null : new EDIData(ret);
          }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeEDIData() {
          return false;
        }              
  
        [Browsable(true)]
        [Description("A set of properties related to firewall access.")]
        [Category("AS3Receiver")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Firewall Firewall {
          get {
             core.ipe80hs firewall;
             firewall = obj.ag();
             // Returns a new Firewall wrapper on each read, or null when the engine has none. The
             // setter below treats null the same way as the certificate properties do.
             return (firewall==null) ? null : new Firewall(firewall);
          }
          set {
            try {
              obj.a((value==null) ? null : value.Unwrap());
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeFirewall() {
          return (!(this.Firewall == null));
        }             
    

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(true)]
        [Description("The MDN-based receipt generated by the component.")]
        [Category("AS3Receiver")]
        public MDNReceipt MDNReceipt {
          get {
             core.ipe80kj receipt;
             receipt = obj.bf();
             // Returns a new MDNReceipt wrapper on each read. Setting null clears the receipt in
             // the engine; a non-null value is unwrapped first.
             return (receipt==null) ? null : new MDNReceipt(receipt);
          }
          set {
            try {
              obj.a((value==null) ? null : value.Unwrap());
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeMDNReceipt() {
          return (!(this.MDNReceipt == null));
        }             
    
        [Description("The headers in the AS3 request.")]
        [Category("AS3Receiver")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(true)]
        public HeaderList RequestHeaders {
          // Builds a new HeaderList over the engine's parsed headers on each read. The false
          // argument differs from the true passed for Attachments.
          get { return (new HeaderList(obj.bh(), false)); }
        }

        [Category("AS3Receiver")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("Your trading partner's certificate.")]
        [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Certificate SignerCert {
          get {
             core.ipe80jr cert;
             cert = obj.bz();
             // Null from the engine comes back as null, so callers must check before use.
             return (cert==null) ? null : new Certificate(cert);
          }
          set {
            try {
              obj.c((value==null) ? null : value.Unwrap());
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeSignerCert() {
          return (!(SignerCert == null));
        }             
    
        [Description("Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.")]
        [Category("AS3Receiver")]
        [Browsable(true)]
        [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Certificate SSLAcceptServerCert {
          get {
             core.ipe80jr cert;
             cert = obj.ah();
             // Follows the same wrapper-or-null rule as the other certificate getters. The setter
             // below passes null through to the engine.
             return (cert==null) ? null : new Certificate(cert);
          }
          set {
            try {
              obj.a((value==null) ? null : value.Unwrap());
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeSSLAcceptServerCert() {
          return (!(SSLAcceptServerCert == null));
        }             
    

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("AS3Receiver")]
        [Description("The certificate to be used during SSL negotiation.")]
        [Browsable(true)]
        [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Certificate SSLCert {
          get {
             core.ipe80jr cert;
             cert = obj.a1();
             // Each read wraps the engine's current SSL certificate anew.
             return (cert==null) ? null : new Certificate(cert);
          }
          set {
            try {
              obj.b((value==null) ? null : value.Unwrap());
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeSSLCert() {
          return (!(SSLCert == null));
        }             
    
        [ReadOnly(true)]
        [Category("AS3Receiver")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("The server certificate for the last established connection.")]
        public Certificate SSLServerCert {
          get {
             core.ipe80jr cert;
             // Read-only. It reports whatever certificate the engine captured from its last
             // connection.
             cert = obj.q();
             return (cert==null) ? null : new Certificate(cert);
          }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeSSLServerCert() {
          // Always false, so this runtime-only value is never serialized by the designer.
          return false;          
        }             
    

        [Description("The identity of the sending system.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("AS3Receiver")]
        public string AS3From {
          // Read-only values taken from the engine after a request has been handled. AS3To,
          // AS3VersionIncoming, MessageId and ScanResult follow the same rule.
          get { return obj.ae(); }
        }

        [DefaultValue("")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The identity of the receiving system.")]
        [Category("AS3Receiver")]
        public string AS3To {
          get { return obj.aa(); }
        }

        [DefaultValue("1.0")]
        [Description("The version of AS3 being used.")]
        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("AS3Receiver")]
        [Browsable(true)]
        public string AS3VersionIncoming {
          get { return obj.o(); }
        }

        [DefaultValue("1.0")]
        [Description("The version of AS3 being used.")]
        [Browsable(true)]
        [Category("AS3Receiver")]
        public string AS3VersionOutgoing {
          // Reads back the value set in the constructor ("1.0") unless it has been changed since.
          get { return obj.k(); }
          set {
            try {
              obj.i(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [Category("AS3Receiver")]
        [Browsable(true)]
        [DefaultValue(As3receiverCompressionFormats.cfNone)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The compression format used on the incoming message.")]
        [ReadOnly(true)]
        public As3receiverCompressionFormats CompressionFormat {
          // The engine's int is cast without a range check, so a value with no named member passes
          // through as an unnamed enum value.
          get { return (As3receiverCompressionFormats) obj.bp(); }
        }

        [Category("AS3Receiver")]
        [Description("Shows whether the component is connected.")]
        [DefaultValue(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Connected {
          // Reads connection state from the engine. Writing hands the flag to the engine, which
          // opens or closes the connection as it decides.
          get { return obj.b(); }
          set {
            try {
              obj.d(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [DefaultValue("")]
        [Category("AS3Receiver")]
        [Description("An FTP command to be sent directly to the FTP server.")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FTPCommand {
          // The getter always returns "", so a command written here cannot be read back.
          get { return ""; }
          set {
            try {
              obj.n(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }               

        [Category("AS3Receiver")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The last reply from the FTP server.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string FTPLastReply {
          // Returns the engine's stored reply text as it stands.
          get { return obj.c(); }
        }

        [Category("AS3Receiver")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
        [DefaultValue("")]
        [Browsable(true)]
        public string LocalHost {
          // Defaults to whatever the engine reports, since the constructor does not set it.
          get { return obj.c3(); }
          set {
            try {
              obj.c2(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }               

        [Category("AS3Receiver")]
        [Description("The path to a directory for logging.")]
        [Browsable(true)]
        [DefaultValue("")]
        public string LogDirectory {
          // The constructor initialises this to "" through obj.v.
          get { return obj.ec(); }
          set {
            try {
              obj.v(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }               

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Category("AS3Receiver")]
        [Description("The log file written.")]
        public string LogFile {
          // Read-only. Reports the log file name the engine records.
          get { return obj.bm(); }
        }

        [Browsable(true)]
        [Category("AS3Receiver")]
        [Description("The URL for the Message Disposition Notification (MDN).")]
        [DefaultValue("")]
        public string MDNTo {
          // The constructor initialises this to "" through obj.m.
          get { return obj.bi(); }
          set {
            try {
              obj.m(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }               

        [Browsable(true)]
        [Description("The message ID of the incoming message.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Category("AS3Receiver")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string MessageId {
          get { return obj.a2(); }
        }

        [Browsable(true)]
        [Category("AS3Receiver")]
        [Description("Controls whether to direct the server into passive mode.  Recommended if behind a firewall.")]
        [DefaultValue(true)]
        public bool Passive {
          // Starts as true because the constructor passes true through obj.c.
          get { return obj.aj(); }
          set {
            try {
              obj.c(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }               

        [Description("The password to login with.")]
        [Browsable(true)]
        [Category("AS3Receiver")]
        [DefaultValue("")]
        public string Password {
          // The getter returns the stored password as the engine holds it.
          get { return obj.ai(); }
          set {
            try {
              obj.o(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }               

        [DefaultValue("")]
        [Browsable(true)]
        [Category("AS3Receiver")]
        [Description("The domain name or IP address of the FTP server.")]
        public string RemoteHost {
          // Starts as "" from the constructor's obj.e call.
          get { return obj.i(); }
          set {
            try {
              obj.e(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }               

        [Browsable(true)]
        [DefaultValue("")]
        [Description("The current path in the FTP server.")]
        [Category("AS3Receiver")]
        public string RemotePath {
          // Starts as "" from the constructor's obj.l call.
          get { return obj.ak(); }
          set {
            try {
              obj.l(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }               

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The port for the FTP service (default is 21).")]
        [DefaultValue(21)]
        [Category("AS3Receiver")]
        public int RemotePort {
          // Not set by the constructor, so a new component starts with the engine's own default.
          get { return obj.ad(); }
          set {
            try {
              obj.b(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }
        [Description("The AS3 request to process.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("AS3Receiver")]
        [Browsable(false)]
        public byte[] RequestB {
          // Returns the engine's array directly, without the Clone used by the setter.
          get {
            return obj.bt();
          }
          set {
            try {
              // The setter copies the caller's array, so changing that array later does not alter
              // the stored request. Null is passed on as null.
              obj.a((value==null) ? null : (byte[]) value.Clone());
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [Browsable(true)]
        [Category("AS3Receiver")]
        [DefaultValue("")]
        [Description("The AS3 request to process.")]
        public string Request {
          // Shares storage with RequestB. Both directions convert through core.j2cs.ipe80l.a, so a
          // string read here reflects the last bytes set by either property.
          get { return core.j2cs.ipe80l.a(obj.bt()); }
          set {
            try {
              obj.a(core.j2cs.ipe80l.a(value));
            } catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }
        /// <summary>
        /// Stores a request built from only the given slice of value through the same engine setter
        /// as RequestB. Out-of-range offset or length is handled by ipe80ic.h and the engine, not
        /// here.
        /// </summary>
        public void SetRequest(byte[] value, int offset, int length) {
          try {
            obj.a(ipe80ic.h(value, offset, length));
          }
          catch (core.ipe80e5 ex) {
            throw new IPWorksEDIAs3receiverException(ex);
          }
        }

        [Description("The headers in the AS3 request.")]
        [Category("AS3Receiver")]
        [DefaultValue("")]
        [Browsable(true)]
        public string RequestHeadersString {
          // Raw header text, kept in the engine separately from the RequestHeaders list.
          get { return obj.bb(); }
          set {
            try {
              obj.y(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [Category("AS3Receiver")]
        [Description("The result of invoking ParseRequest.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        [DefaultValue(0)]
        [Browsable(true)]
        public int ScanResult {
          // Read-only int from the engine. Nothing in this class interprets its value.
          get { return obj.be(); }
        }

        [DefaultValue(As3receiverSSLStartModes.sslNone)]
        [Browsable(true)]
        [Description("Determines how the component starts the SSL negotiation. By default, SSL will not be used.")]
        [Category("AS3Receiver")]
        public As3receiverSSLStartModes SSLStartMode {
          // Enum values are sent to the engine as their int values and read back by casting, so
          // any int the engine holds comes back unchecked.
          get { return (As3receiverSSLStartModes) obj.g(); }
          set {
            try {
              obj.a((int) value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }

        [Description("The user id to login as.")]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("AS3Receiver")]
        public string User {
          // Starts as "" from the constructor's obj.h call.
          get { return obj.e(); }
          set {
            try {
              obj.h(value);
            }
            catch (core.ipe80e5 ex) {
              throw new IPWorksEDIAs3receiverException(ex);
            }
          }
        }               

        #endregion

      #region Methods

      /// <summary>
      /// Asks the engine to abort through obj.af.
      /// </summary>
      public void Abort() {
        // One-time check shared by every public method. It passes the rtk field, not the
        // RuntimeLicense getter, so an unset and never-read key goes in as null. It sits outside
        // the try, so its exceptions are not wrapped, rtk_pass stays false, and the next call
        // checks again.
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.af();
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      /// <summary>
      /// Passes the configuration string to the engine and returns the engine's reply unchanged.
      /// </summary>
      public string Config(string configurationString) {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          return obj.a9(configurationString);
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      /// <summary>
      /// Passes headers, MDN and message text to the engine in that order.
      /// </summary>
      public void CreateMDNReceipt(string headers, string MDN, string message) {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.a(headers, MDN, message);
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      /// <summary>
      /// Hands the file name to the engine. Results from this method and from GetFileSize and
      /// GetFileTime are not returned here.
      /// </summary>
      public void DeleteFile(string fileName) {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.j(fileName);
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      public void GetFileSize(string fileName) {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.b(fileName);
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      public void GetFileTime(string fileName) {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.g(fileName);
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      /// <summary>
      /// Entries arrive through OnDirList, raised by the engine for each entry, rather than as a
      /// return value. ListDirectoryLong reports the same way.
      /// </summary>
      public void ListDirectory(string filesToList) {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.k(filesToList);
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      public void ListDirectoryLong(string filesToList) {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.d(filesToList);
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      /// <summary>
      /// Logoff, like Logon, takes no arguments and returns nothing; engine failures become the
      /// component's exception wrapper.
      /// </summary>
      public void Logoff() {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.a();
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      public void Logon() {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.z();
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      /// <summary>
      /// The result appears afterwards in the read-only properties such as ScanResult, since
      /// nothing is returned here.
      /// </summary>
      public void ParseRequest() {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.by();
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      /// <summary>
      /// The request must already be loaded through Request, RequestB, SetRequest or ReadRequest,
      /// since no input is taken here.
      /// </summary>
      public void ProcessRequest() {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.b6();
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      /// <summary>
      /// Hands the file name to the engine, replacing the request data that the Request properties
      /// read.
      /// </summary>
      public void ReadRequest(string filename) {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.a(filename);
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
      /// <summary>
      /// Hands the file name to the engine as the target for the response, using the engine's
      /// current receipt state.
      /// </summary>
      public void SendResponse(string filename) {
        if (!rtk_pass) { core.ipe80ec.a(94, typeof(As3receiver), rtk); rtk_pass = true; }
      
        try {
          obj.f(filename);
        }
        catch (core.ipe80e5 ex) {
          throw new IPWorksEDIAs3receiverException(ex);
        }
      }
		
		
      #endregion


        // end of class
    }

    // end of namespace
}
