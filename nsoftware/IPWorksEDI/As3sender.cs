/*
 * Wraps an inner ipe80gu object as a component: every public property and method forwards to that
 * object and turns its ipe80e5 failures into IPWorksEDIAs3senderException. The class also
 * implements ipe80jf, so the inner object can call back into it to raise the public events. The
 * constructor first seeds the inner object, then picks a license validation path based on
 * ipe80ca.a() and on whether an HTTP context exists. Each public method runs a one-time ipe80ec.a
 * check keyed on rtk before its first forward, and all of them share the rtk_pass flag. Event
 * handlers can be marshalled through InvokeThrough, and any exception a handler throws goes to
 * OnError and obj.dv.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Drawing.Design;
using nsoftware.core;

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// OnTransfer is the event a designer selects by default. LicenseManager.Validate in the
  /// constructor finds its license provider, As3senderExtraValues, through the LicenseProvider
  /// attribute.
  /// </summary>
  [DefaultEvent("OnTransfer")]
  [LicenseProvider(typeof(As3senderExtraValues))]
  public class As3sender : System.ComponentModel.Component, ipe80jf {
    /// <summary>
    /// There is one delegate per event; each receives this component as sender and an args object
    /// whose underscore fields the matching ipe80jf callback fills before raising the event.
    /// </summary>
    public delegate void OnConnectionStatusHandler(object sender, As3senderConnectionStatusEventArgs e);
    public delegate void OnDirListHandler(object sender, As3senderDirListEventArgs e);
    public delegate void OnEndTransferHandler(object sender, As3senderEndTransferEventArgs e);
    public delegate void OnErrorHandler(object sender, As3senderErrorEventArgs e);
    public delegate void OnPITrailHandler(object sender, As3senderPITrailEventArgs e);
    public delegate void OnSSLServerAuthenticationHandler(object sender, As3senderSSLServerAuthenticationEventArgs e);
    public delegate void OnSSLStatusHandler(object sender, As3senderSSLStatusEventArgs e);
    public delegate void OnStartTransferHandler(object sender, As3senderStartTransferEventArgs e);
    public delegate void OnTransferHandler(object sender, As3senderTransferEventArgs e);

		 /// <summary>
		 /// Created in the constructor with this component passed for both arguments; every
		 /// property, method and SyncRoot forwards to it, and MyDispose disposes it.
		 /// </summary>
		 internal ipe80gu obj;
		 /// <summary>
		 /// Static token passed to LicenseManager.LockContext and UnlockContext; UnlockContext
		 /// requires the same object that locked the context, so both calls must use this field.
		 /// </summary>
		 private static readonly object licenseManagerLock = new object();
     /// <summary>
     /// Holds the license returned by Validate on the non-web path. It stays null when ipe80ca.a()
     /// is true or the web path runs, and MyDispose disposes it at most once.
     /// </summary>
     private License lob;
     private static object GetHttpContextBase()
      {
        // Do not remove: indirect reference to System.Web for dependency purposes
        return System.Web.HttpContext.Current;
      }

    /// <summary>
    /// Keeping the System.Web access in a separate method means that if that assembly cannot be
    /// loaded, the failure raised when GetHttpContextBase is compiled or run lands inside this try
    /// and becomes null. A null result therefore means either no current request or no usable
    /// System.Web.
    /// </summary>
    private static object GetHttpContext()
      {
        try
        {
          return GetHttpContextBase();
        }
        catch
        {
          return null;
        }
      }

     /// <summary>
     /// Runtime key cache: filled by the RuntimeLicense setter or lazily by its getter, and passed
     /// to ipe80ec.a on the first licensed method call.
     /// </summary>
     string rtk;
	  
		  /// <summary>
		  /// Starts false unless the constructor finds ipe80ca.a() true. Each public method sets it
		  /// after a successful ipe80ec.a check, so one success skips the check for every later
		  /// call on this instance. The parameterless constructor chains here with a null
		  /// container.
		  /// </summary>
		  bool rtk_pass = false;	  public As3sender() : this(null) {}
     /// <summary>
     /// With a container, the component adds itself so that disposing the container also disposes
     /// this component; with null it stands alone.
     /// </summary>
     public As3sender(IContainer container)
      { bool b = (container == null);
        if (!b) container.Add(this);
        try {
          // Seeds the inner object with the same calls the property setters make. For example,
          // obj.f("1.0") is what AS3Version's setter calls and obj.v("3DES") is
          // EncryptingAlgorithm's, matching their DefaultValue attributes. A failure of type
          // ipe80e5 while seeding is caught here, and construction goes on to the license step.
          obj = new ipe80gu(this, this);
          obj.e("");obj.h("");obj.f("1.0");obj.b(0);obj.v("3DES");obj.s("");obj.z("signed-receipt-protocol=optional, pkcs7-signature; signed-receipt-micalg=optional, sha1, md5");obj.aa("");obj.r("");obj.c(true);obj.o("");obj.ai("");obj.k("");obj.h(3);obj.ab("");obj.n("");}
        catch(ipe80e5 ec){}
		  
        // When ipe80ca.a() returns true, license checks are skipped for this instance and
        // rtk_pass starts true.
        b = ipe80ca.a();
        if (b) rtk_pass = true;
        else
        {
          // The web path runs only when an HTTP context exists and LicenseManager reports runtime
          // usage; at design time, or outside a web request, the else branch validates directly.
          b = GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime;
          if (b)
          {
            // LicenseManager.CurrentContext is process-wide, so locking on the LicenseManager type
            // serializes this swap with other threads that lock the same way.
            lock (typeof(LicenseManager))
            {
              LicenseContext savedContext = LicenseManager.CurrentContext;
              try
              {
                // An ipe80hr instance replaces the license context only for this Validate call.
                // LockContext then keeps other code from changing CurrentContext until the finally
                // block unlocks it.
                LicenseManager.CurrentContext = new ipe80hr();
                LicenseManager.LockContext(licenseManagerLock);
                LicenseManager.Validate(typeof(As3sender), this);
                // The return ends the constructor only after finally has run, and lob is not set
                // on this path. A LicenseException or other failure from Validate is caught and
                // ignored, so construction also ends normally in that case.
                return;
              }
              catch (Exception)
              {
              }
              finally
              {
                LicenseManager.UnlockContext(licenseManagerLock);
                // Restoring the saved context after unlocking returns LicenseManager to its prior
                // state whether Validate succeeded or threw.
                LicenseManager.CurrentContext = savedContext;
              }
            }
          }
          else
          {
            // Validate throws LicenseException when no license is granted, so construction fails
            // here instead of returning an instance; a granted license is kept in lob.
            lob = LicenseManager.Validate(typeof(As3sender), this);
          }
        }
      }

     /// <summary>
     /// Nulls lob after disposing it so a repeated Dispose does not release the license twice, then
     /// disposes the inner object. Dispose(bool) calls this inside a try, so base.Dispose still
     /// runs if either step throws.
     /// </summary>
     private void MyDispose()
      { if(lob != null)
        { lob.Dispose();
         lob = null;}
        obj.Dispose();
      }

 	   [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] 
       [DefaultValue("")]
       [Category("AS3Sender")]
       [Description("Runtime license key (derived automatically from the development license)."), Browsable(false)]
       public string RuntimeLicense
        { get {
            // A cached non-empty key is returned as it is. Otherwise ipe80ec.a is asked for one,
            // and an exception from it leaves rtk unchanged. Example: rtk is null and the call
            // throws, so the getter returns ""; rtk is null and the call returns a key, so the key
            // is cached and returned.
            bool b = !(rtk == null || rtk.Length == 0);
            if (b) return rtk;
            
            try {int args=0;
            	rtk=ipe80ec.a(93,typeof(As3sender),ref args);
			} catch (Exception e) {}
			b = (rtk==null);
            return b ? "" : rtk; }
         // Null or empty input leaves the stored key unchanged. Assigning "-" first stores "-"
         // because it is non-empty, then the second test clears rtk to null, so the next read
         // derives a key again.
         set { bool b = !(value == null || value.Length == 0);
         	if (b) rtk = value;
            b = (value=="-");
            if (b) rtk = null;}
        }


     /// <summary>
     /// Cleans up the component's dynamic resources (sockets, MIME sections, etc.)
     /// </summary>
     protected override void Dispose(bool disposing)
      { try{MyDispose();} finally{base.Dispose(disposing);}
      }
       /// <summary>
       /// The empty setter lets the property show as editable in a property grid while any assigned
       /// value is discarded; the getter always returns the same literal.
       /// </summary>
       [ParenthesizePropertyName(true)]
       [Description("Information about the component. Click to visit the product web page.")]
       [Editor(typeof(AboutAs3senderTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [DefaultValue("IP*Works! EDI V8 - www.component-vendor.example")]
       public string About
        { get {return "IP*Works! EDI V8 [Build 3531]";}
          set {}
        }


    /// <summary>
	/// Fired to indicate changes in connection state.
	/// </summary>
	
	[Description("Fired to indicate changes in connection state.")]
	public event OnConnectionStatusHandler OnConnectionStatus;
	/// <summary>
	/// Fired when a directory entry is received.
	/// </summary>
	
	[Description("Fired when a directory entry is received.")]
	public event OnDirListHandler OnDirList;
	/// <summary>
	/// Fired when a file completes downloading/uploading.
	/// </summary>
	
	[Description("Fired when a file completes downloading/uploading.")]
	public event OnEndTransferHandler OnEndTransfer;
	/// <summary>
	/// Information about errors during data delivery.
	/// </summary>
	
	[Description("Information about errors during data delivery.")]
	public event OnErrorHandler OnError;
	/// <summary>
	/// Traces the commands sent to the server, and the respective replies.
	/// </summary>
	
	[Description("Traces the commands sent to the server, and the respective replies.")]
	public event OnPITrailHandler OnPITrail;
	/// <summary>
	/// Fired after the server presents its certificate to the client.
	/// </summary>
	
	[Description("Fired after the server presents its certificate to the client.")]
	public event OnSSLServerAuthenticationHandler OnSSLServerAuthentication;
	/// <summary>
	/// Shows the progress of the secure connection.
	/// </summary>
	
	[Description("Shows the progress of the secure connection.")]
	public event OnSSLStatusHandler OnSSLStatus;
	/// <summary>
	/// Fired when a file starts downloading/uploading.
	/// </summary>
	
	[Description("Fired when a file starts downloading/uploading.")]
	public event OnStartTransferHandler OnStartTransfer;
	/// <summary>
	/// Fired during file download/upload.
	/// </summary>
	
	[Description("Fired during file download/upload.")]
	public event OnTransferHandler OnTransfer;

     /// <summary>
     /// The visual control through which all events are synchronized.
     /// </summary>
     [Description("If set to a valid Control, all event calls are synchronized through it.")]
     [DefaultValue(null)]
     [Browsable(true)]
     public System.Windows.Forms.Control InvokeThrough
      { get { return invoker;}
        // When this control is set and InvokeRequired is true on the raising thread, every event
        // handler is marshalled onto the control's thread; null makes handlers run on whichever
        // thread raised the event.
        set { invoker = value;}
      }
     private System.Windows.Forms.Control invoker;

     /// <summary>
     /// An object that can be used to synchronize access to the component.
     /// </summary>
     [Description("Gets or sets an object that can be used to synchronize access to this component.")]
     [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
     [Browsable(false)]
     public object SyncRoot
      { get { return obj.d6(); }
        // Both directions go straight to the inner object; this wrapper keeps no copy of the
        // value.
        set { obj.f(value); }
      }


     /// <summary>
     /// Fired to indicate changes in connection state.
     /// </summary>
     void ipe80jf.a(string connectionEvent, int statusCode, string description)
      {
         // The args object is built only when a handler is attached, and it is filled from the
         // callback parameters before dispatch.
         if (OnConnectionStatus != null)
         {
            As3senderConnectionStatusEventArgs e = new As3senderConnectionStatusEventArgs();
			e._ConnectionEvent = connectionEvent;
			e._StatusCode = statusCode;
			e._Description = description;
            try
             {
              // When marshalling is needed, BeginInvoke queues the handler on the control's
              // thread. This thread holds lock(this), which serializes marshalled dispatches from
              // different threads, and calls ipe80fr.a(this, 10) repeatedly until the call
              // completes, then calls EndInvoke. Otherwise the handler runs synchronously here.
              if (invoker != null && invoker.InvokeRequired)
               {lock (this) {IAsyncResult ar = invoker.BeginInvoke(OnConnectionStatus, new Object[] {this, e});
                while(!ar.IsCompleted) ipe80fr.a(this, 10);
                invoker.EndInvoke(ar);}}
              else OnConnectionStatus(this, e);
             }
            catch(Exception ex)
             {
               // A handler exception is wrapped with code -1 and a message prefixed "External
               // application error: ". It is shown to OnError if a handler is attached, then
               // handed to obj.dv, and it is not rethrown from this callback.
               ipe80e5 ie = new ipe80e5(ex, -1, "External application error: " + ex.Message);
               if (OnError != null) {
                 As3senderErrorEventArgs errevt = new As3senderErrorEventArgs();
               	 errevt._ErrorCode = ie.b();
				 errevt._Description = ie.a();
				 OnError(this,errevt);
               }
			   obj.dv(ie); 
             }
          }
      }
     /// <summary>
     /// Fired when a directory entry is received.
     /// </summary>
     void ipe80jf.a(string dirEntry, string fileName, bool isDir, long fileSize, string fileTime)
      {
         // This uses the same dispatch as the connection-status callback and carries one directory
         // entry as raw text plus its parsed name, directory flag, size and time string.
         if (OnDirList != null)
         {
            As3senderDirListEventArgs e = new As3senderDirListEventArgs();
			e._DirEntry = dirEntry;
			e._FileName = fileName;
			e._IsDir = isDir;
			e._FileSize = fileSize;
			e._FileTime = fileTime;
            try
             {
              // Marshalled and direct dispatch both pass the same args instance, so a handler sees
              // identical values either way.
              if (invoker != null && invoker.InvokeRequired)
               {lock (this) {IAsyncResult ar = invoker.BeginInvoke(OnDirList, new Object[] {this, e});
                while(!ar.IsCompleted) ipe80fr.a(this, 10);
                invoker.EndInvoke(ar);}}
              else OnDirList(this, e);
             }
            catch(Exception ex)
             {
               ipe80e5 ie = new ipe80e5(ex, -1, "External application error: " + ex.Message);
               if (OnError != null) {
                 As3senderErrorEventArgs errevt = new As3senderErrorEventArgs();
               	 errevt._ErrorCode = ie.b();
				 errevt._Description = ie.a();
				 OnError(this,errevt);
               }
			   obj.dv(ie); 
             }
          }
      }
     /// <summary>
     /// Fired when a file completes downloading/uploading.
     /// </summary>
     void ipe80jf.a(int direction)
      {
         // Only the direction value is forwarded. Handler failures are reported through OnError
         // and obj.dv exactly as in the other callbacks.
         if (OnEndTransfer != null)
         {
            As3senderEndTransferEventArgs e = new As3senderEndTransferEventArgs();
			e._Direction = direction;
            try
             {
              if (invoker != null && invoker.InvokeRequired)
               {lock (this) {IAsyncResult ar = invoker.BeginInvoke(OnEndTransfer, new Object[] {this, e});
                while(!ar.IsCompleted) ipe80fr.a(this, 10);
                invoker.EndInvoke(ar);}}
              else OnEndTransfer(this, e);
             }
            catch(Exception ex)
             {
               ipe80e5 ie = new ipe80e5(ex, -1, "External application error: " + ex.Message);
               if (OnError != null) {
                 As3senderErrorEventArgs errevt = new As3senderErrorEventArgs();
               	 errevt._ErrorCode = ie.b();
				 errevt._Description = ie.a();
				 OnError(this,errevt);
               }
			   obj.dv(ie); 
             }
          }
      }
     /// <summary>
     /// Information about errors during data delivery.
     /// </summary>
     void ipe80jf.a(int errorCode, string description)
      {
         // This raises OnError itself when the inner object reports an error code and description.
         if (OnError != null)
         {
            As3senderErrorEventArgs e = new As3senderErrorEventArgs();
			e._ErrorCode = errorCode;
			e._Description = description;
            try
             {
              if (invoker != null && invoker.InvokeRequired)
               {lock (this) {IAsyncResult ar = invoker.BeginInvoke(OnError, new Object[] {this, e});
                while(!ar.IsCompleted) ipe80fr.a(this, 10);
                invoker.EndInvoke(ar);}}
              else OnError(this, e);
             }
            catch(Exception ex)
             {
               // A failing OnError handler is not reported back to OnError, which would re-enter
               // the handler that just threw; the wrapped exception goes only to obj.dv.
               ipe80e5 ie = new ipe80e5(ex, -1, "External application error: " + ex.Message);
			   obj.dv(ie); 
             }
          }
      }
     /// <summary>
     /// Traces the commands sent to the server, and the respective replies.
     /// </summary>
     void ipe80jf.b(int direction, string message)
      {
         // Each traced line carries a direction value and the message text; the dispatch and
         // failure handling match the other callbacks.
         if (OnPITrail != null)
         {
            As3senderPITrailEventArgs e = new As3senderPITrailEventArgs();
			e._Direction = direction;
			e._Message = message;
            try
             {
              if (invoker != null && invoker.InvokeRequired)
               {lock (this) {IAsyncResult ar = invoker.BeginInvoke(OnPITrail, new Object[] {this, e});
                while(!ar.IsCompleted) ipe80fr.a(this, 10);
                invoker.EndInvoke(ar);}}
              else OnPITrail(this, e);
             }
            catch(Exception ex)
             {
               ipe80e5 ie = new ipe80e5(ex, -1, "External application error: " + ex.Message);
               if (OnError != null) {
                 As3senderErrorEventArgs errevt = new As3senderErrorEventArgs();
               	 errevt._ErrorCode = ie.b();
				 errevt._Description = ie.a();
				 OnError(this,errevt);
               }
			   obj.dv(ie); 
             }
          }
      }
     /// <summary>
     /// Fired after the server presents its certificate to the client.
     /// </summary>
     void ipe80jf.a(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept)
      {
         // accept is a one-element array used as an in-out flag: accept[0] seeds the args and is
         // overwritten with the args' value after dispatch.
         if (OnSSLServerAuthentication != null)
         {
            As3senderSSLServerAuthenticationEventArgs e = new As3senderSSLServerAuthenticationEventArgs();
			e._CertEncodedB = certEncoded;
			e._CertSubject = certSubject;
			e._CertIssuer = certIssuer;
			e._Status = status;
			// Reading accept[0] requires a non-null array with at least one element, and it is
			// read only when a handler is attached, so with no handler the flag is left as the
			// caller set it.
			e._Accept = accept[0];
            try
             {
              if (invoker != null && invoker.InvokeRequired)
               {lock (this) {IAsyncResult ar = invoker.BeginInvoke(OnSSLServerAuthentication, new Object[] {this, e});
                while(!ar.IsCompleted) ipe80fr.a(this, 10);
                invoker.EndInvoke(ar);}}
              else OnSSLServerAuthentication(this, e);
             }
            catch(Exception ex)
             {
               ipe80e5 ie = new ipe80e5(ex, -1, "External application error: " + ex.Message);
               if (OnError != null) {
                 As3senderErrorEventArgs errevt = new As3senderErrorEventArgs();
               	 errevt._ErrorCode = ie.b();
				 errevt._Description = ie.a();
				 OnError(this,errevt);
               }
			   obj.dv(ie); 
             }
			// This copy runs after the try and catch, so the handler's choice is kept even if the
			// handler threw. Example: accept[0] is false, the handler sets the args' accept flag
			// to true and then throws, and accept[0] ends true.
			accept[0] = e._Accept;
          }
      }
     /// <summary>
     /// Shows the progress of the secure connection.
     /// </summary>
     void ipe80jf.a(string message)
      {
         // Carries a single status message; dispatch and failure handling match the other
         // callbacks.
         if (OnSSLStatus != null)
         {
            As3senderSSLStatusEventArgs e = new As3senderSSLStatusEventArgs();
			e._Message = message;
            try
             {
              if (invoker != null && invoker.InvokeRequired)
               {lock (this) {IAsyncResult ar = invoker.BeginInvoke(OnSSLStatus, new Object[] {this, e});
                while(!ar.IsCompleted) ipe80fr.a(this, 10);
                invoker.EndInvoke(ar);}}
              else OnSSLStatus(this, e);
             }
            catch(Exception ex)
             {
               ipe80e5 ie = new ipe80e5(ex, -1, "External application error: " + ex.Message);
               if (OnError != null) {
                 As3senderErrorEventArgs errevt = new As3senderErrorEventArgs();
               	 errevt._ErrorCode = ie.b();
				 errevt._Description = ie.a();
				 OnError(this,errevt);
               }
			   obj.dv(ie); 
             }
          }
      }
     /// <summary>
     /// Fired when a file starts downloading/uploading.
     /// </summary>
     void ipe80jf.b(int direction)
      {
         // Raises OnStartTransfer with only the direction value; dispatch and failure handling
         // match the other callbacks.
         if (OnStartTransfer != null)
         {
            As3senderStartTransferEventArgs e = new As3senderStartTransferEventArgs();
			e._Direction = direction;
            try
             {
              if (invoker != null && invoker.InvokeRequired)
               {lock (this) {IAsyncResult ar = invoker.BeginInvoke(OnStartTransfer, new Object[] {this, e});
                while(!ar.IsCompleted) ipe80fr.a(this, 10);
                invoker.EndInvoke(ar);}}
              else OnStartTransfer(this, e);
             }
            catch(Exception ex)
             {
               ipe80e5 ie = new ipe80e5(ex, -1, "External application error: " + ex.Message);
               if (OnError != null) {
                 As3senderErrorEventArgs errevt = new As3senderErrorEventArgs();
               	 errevt._ErrorCode = ie.b();
				 errevt._Description = ie.a();
				 OnError(this,errevt);
               }
			   obj.dv(ie); 
             }
          }
      }
     /// <summary>
     /// Fired during file download/upload.
     /// </summary>
     void ipe80jf.a(int direction, long bytesTransferred, int percentDone, byte[] text)
      {
         // bytesTransferred, percentDone and the text bytes are forwarded as given, with no range
         // or null check here.
         if (OnTransfer != null)
         {
            As3senderTransferEventArgs e = new As3senderTransferEventArgs();
			e._Direction = direction;
			e._BytesTransferred = bytesTransferred;
			e._PercentDone = percentDone;
			e._TextB = text;
            try
             {
              if (invoker != null && invoker.InvokeRequired)
               {lock (this) {IAsyncResult ar = invoker.BeginInvoke(OnTransfer, new Object[] {this, e});
                while(!ar.IsCompleted) ipe80fr.a(this, 10);
                invoker.EndInvoke(ar);}}
              else OnTransfer(this, e);
             }
            catch(Exception ex)
             {
               ipe80e5 ie = new ipe80e5(ex, -1, "External application error: " + ex.Message);
               if (OnError != null) {
                 As3senderErrorEventArgs errevt = new As3senderErrorEventArgs();
               	 errevt._ErrorCode = ie.b();
				 errevt._Description = ie.a();
				 OnError(this,errevt);
               }
			   obj.dv(ie); 
             }
          }
      }
     
    /// <summary>
    /// Collection of files attached to the current message.
    /// </summary>
    [Category("AS3Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("Collection of files attached to the current message.")]
    [Browsable(false)]
    public EDIAttachmentList Attachments
     { get
        { return new EDIAttachmentList(obj.ax(), false);}
     }
    /// <summary>
    /// The EDI or other data to be sent.
    /// </summary>
    [Category("AS3Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("The EDI or other data to be sent.")]
    [Browsable(false)]
    public EDIData EDIData
     { get{ipe80cj xobj__ = obj.a8(); return xobj__ != null ? new EDIData(xobj__) : null;}
       // The getter builds a new EDIData wrapper around the inner object on each read, or returns
       // null when there is none. The setter passes the unwrapped value, or null, to obj.a.
       set{try{ obj.a(value != null ? value.Unwrap():null); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// Designer code serialization finds this method by naming convention and writes EDIData only
    /// while it is non-null; each check goes through the getter and builds a wrapper.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeEDIData()
        { return (this.EDIData != null); }
     /// <summary>
    /// A set of properties related to firewall access.
    /// </summary>
    [Category("AS3Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("A set of properties related to firewall access.")]
    [Browsable(true)]
    public Firewall Firewall
     { get{ipe80hs xobj__ = obj.bh(); return xobj__ != null ? new Firewall(xobj__) : null;}
       // obj.a is the same method name used by the EDIData, MDNReceipt and SSLCert setters, so the
       // compile-time type returned by Unwrap decides which overload runs.
       set{try{ obj.a(value != null ? value.Unwrap():null); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeFirewall()
        { return (this.Firewall != null); }
     /// <summary>
    /// The MDN receipt returned from the server.
    /// </summary>
    [Category("AS3Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("The MDN receipt returned from the server.")]
    [Browsable(true)]
    public MDNReceipt MDNReceipt
     { get{ipe80kj xobj__ = obj.ba(); return xobj__ != null ? new MDNReceipt(xobj__) : null;}
       // The MDN receipt is writable as well as readable; assigning null passes null to the inner
       // object.
       set{try{ obj.a(value != null ? value.Unwrap():null); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeMDNReceipt()
        { return (this.MDNReceipt != null); }
     /// <summary>
    /// The public key certificate for the MDN receipt signature.
    /// </summary>
    [Category("AS3Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description("The public key certificate for the MDN receipt signature.")]
    [Browsable(true)]
    public Certificate ReceiptSignerCert
     { get{ipe80jr xobj__ = obj.bm(); return xobj__ != null ? new Certificate(xobj__) : null;}
       // obj.b is also the name called with an int by CompressionFormat and with a string by Send;
       // here the unwrapped certificate type selects the overload.
       set{try{ obj.b(value != null ? value.Unwrap():null); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeReceiptSignerCert()
        { return (this.ReceiptSignerCert != null); }
     /// <summary>
    /// The public key certificate of the recipient.
    /// </summary>
    [Category("AS3Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description("The public key certificate of the recipient.")]
    [Browsable(true)]
    public Certificate RecipientCert
     { get{ipe80jr xobj__ = obj.bp(); return xobj__ != null ? new Certificate(xobj__) : null;}
       // obj.e is also called with a string by AS3From and with no arguments by Logon, so the
       // argument type keeps these setters apart.
       set{try{ obj.e(value != null ? value.Unwrap():null); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeRecipientCert()
        { return (this.RecipientCert != null); }
     /// <summary>
    /// Contains the certificate to use when signing messages.
    /// </summary>
    [Category("AS3Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description("Contains the certificate to use when signing messages.")]
    [Browsable(true)]
    public Certificate SigningCert
     { get{ipe80jr xobj__ = obj.a6(); return xobj__ != null ? new Certificate(xobj__) : null;}
       // The signing certificate goes through obj.d, the same name ListDirectory calls with a
       // string.
       set{try{ obj.d(value != null ? value.Unwrap():null); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSigningCert()
        { return (this.SigningCert != null); }
     /// <summary>
    /// Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.
    /// </summary>
    [Category("AS3Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description("Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.")]
    [Browsable(true)]
    public Certificate SSLAcceptServerCert
     { get{ipe80jr xobj__ = obj.be(); return xobj__ != null ? new Certificate(xobj__) : null;}
       // obj.c is also called with a bool by Passive and with no arguments by Logoff; the
       // certificate argument selects this overload.
       set{try{ obj.c(value != null ? value.Unwrap():null); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSSLAcceptServerCert()
        { return (this.SSLAcceptServerCert != null); }
     /// <summary>
    /// The certificate to be used during SSL negotiation.
    /// </summary>
    [Category("AS3Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Description("The certificate to be used during SSL negotiation.")]
    [Browsable(true)]
    public Certificate SSLCert
     { get{ipe80jr xobj__ = obj.b(); return xobj__ != null ? new Certificate(xobj__) : null;}
       // The overload of obj.a taking the unwrapped certificate is chosen here, distinct from the
       // EDIData, Firewall and MDNReceipt ones.
       set{try{ obj.a(value != null ? value.Unwrap():null); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSSLCert()
        { return (this.SSLCert != null); }
     /// <summary>
    /// The server certificate for the last established connection.
    /// </summary>
    [Category("AS3Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("The server certificate for the last established connection.")]
    [ReadOnly(true)]
    [Browsable(true)]
    public Certificate SSLServerCert
     { get{ipe80jr xobj__ = obj.bt(); return xobj__ != null ? new Certificate(xobj__) : null;}
     }
    /// <summary>
    /// Always false, so the read-only server certificate is never written into designer code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSSLServerCert()
        { return false; }
     /// <summary>
    /// The identity of the sending system.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The identity of the sending system.")]
    [Browsable(true)]
    public string AS3From
     { get{return obj.o();}
       // The constructor seeds the same obj.e(string) call with "", matching the DefaultValue.
       set{try{ obj.e(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The identity of the receiving system.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The identity of the receiving system.")]
    [Browsable(true)]
    public string AS3To
     { get{return obj.z();}
       // obj.h(string) is chosen by the string argument; the int overload of the same name belongs
       // to SSLStartMode.
       set{try{ obj.h(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The version of AS3 being used.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("1.0")]
    [Description("The version of AS3 being used.")]
    [Browsable(true)]
    public string AS3Version
     { get{return obj.k();}
       // The constructor passes "1.0" through this same call, matching the DefaultValue.
       set{try{ obj.f(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The compression format (if any) to use.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue(As3senderCompressionFormats.cfNone)]
    [Description("The compression format (if any) to use.")]
    [Browsable(true)]
    public As3senderCompressionFormats CompressionFormat
     { get{return (As3senderCompressionFormats) obj.bl();}
       // The int cast selects obj.b(int) among the overloads of that name. The getter casts any
       // int back, so an undefined number reads as an unnamed enum value instead of failing.
       set{try{ obj.b((int) value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// Shows whether the component is connected.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue(false)]
    [Description("Shows whether the component is connected.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool Connected
     { get{return obj.bi();}
       // The bool argument selects obj.f(bool); the string and object overloads of that name
       // belong to AS3Version and SyncRoot.
       set{try{ obj.f(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The algorithm used to encrypt the EDI data.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("3DES")]
    [Description("The algorithm used to encrypt the EDI data.")]
    [Browsable(true)]
    public string EncryptingAlgorithm
     { get{return obj.aq();}
       // The constructor seeds "3DES" through the same obj.v call.
       set{try{ obj.v(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// An FTP command to be sent directly to the FTP server.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("An FTP command to be sent directly to the FTP server.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    public string FTPCommand
     { get{return "";}
       // Reading always yields "", so a command that was sent cannot be read back through this
       // property.
       set{try{ obj.l(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The last reply from the FTP server.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The last reply from the FTP server.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    [Browsable(true)]
    public string FTPLastReply
     { get{return obj.g();}
     }
    /// <summary>
    /// The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    public string LocalHost
     { get{return obj.fm();}
       // Unlike most string settings, LocalHost is not seeded by the constructor, so its initial
       // value comes from the inner object.
       set{try{ obj.fl(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The path to a directory for logging.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The path to a directory for logging.")]
    [Browsable(true)]
    public string LogDirectory
     { get{return obj.ec();}
       // The constructor seeds "" through the same obj.s call.
       set{try{ obj.s(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The log file written.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The log file written.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    [Browsable(true)]
    public string LogFile
     { get{return obj.bb();}
     }
    /// <summary>
    /// Used to indicate the options requested for the MDN receipt.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("signed-receipt-protocol=optional, pkcs7-signature; signed-receipt-micalg=optional, sha1, md5")]
    [Description("Used to indicate the options requested for the MDN receipt.")]
    [Browsable(true)]
    public string MDNOptions
     { get{return obj.bd();}
       // The long DefaultValue string is the same one the constructor passes to obj.z, so a fresh
       // instance is not serialized for this property.
       set{try{ obj.z(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The system to which an MDN should be directed.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The system to which an MDN should be directed.")]
    [Browsable(true)]
    public string MDNTo
     { get{return obj.a2();}
       // The constructor seeds "" through the same obj.aa call.
       set{try{ obj.aa(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The Id of the message.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The Id of the message.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public string MessageId
     { get{return obj.at();}
       // MessageId is hidden from the designer and not serialized, so it is set only from code.
       set{try{ obj.q(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The Message Integrity Check(s) (one-way hash) of the outgoing message.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The Message Integrity Check(s) (one-way hash) of the outgoing message.")]
    [Browsable(true)]
    public string OriginalContentMIC
     { get{return obj.a5();}
       // The constructor seeds "" through the same obj.r call.
       set{try{ obj.r(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// Controls whether to direct the server into passive mode.  Recommended if behind a firewall.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue(true)]
    [Description("Controls whether to direct the server into passive mode.  Recommended if behind a firewall.")]
    [Browsable(true)]
    public bool Passive
     { get{return obj.aa();}
       // The constructor calls obj.c(true), so a new instance starts with this value, matching
       // DefaultValue(true).
       set{try{ obj.c(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The password to login with.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The password to login with.")]
    [Browsable(true)]
    public string Password
     { get{return obj.a0();}
       // The getter returns whatever obj.a0 yields; this wrapper does no masking.
       set{try{ obj.o(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The domain name or IP address of the FTP server.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The domain name or IP address of the FTP server.")]
    [Browsable(true)]
    public string RemoteHost
     { get{return obj.a();}
       // The constructor seeds "" through the same obj.ai call.
       set{try{ obj.ai(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The current path in the FTP server.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The current path in the FTP server.")]
    [Browsable(true)]
    public string RemotePath
     { get{return obj.i();}
       // The constructor seeds "" through the same obj.k call.
       set{try{ obj.k(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The port for the FTP service (default is 21).
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue(21)]
    [Description("The port for the FTP service (default is 21).")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public int RemotePort
     { get{return obj.bs();}
       // The constructor never calls obj.j, so the initial port is whatever the inner object
       // starts with.
       set{try{ obj.j(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// Determines how the component starts the SSL negotiation. By default, SSL will not be used.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue(As3senderSSLStartModes.sslNone)]
    [Description("Determines how the component starts the SSL negotiation. By default, SSL will not be used.")]
    [Browsable(true)]
    public As3senderSSLStartModes SSLStartMode
     { get{return (As3senderSSLStartModes) obj.bg();}
       // The int cast selects obj.h(int), and the constructor's obj.h(3) call goes to this same
       // int overload.
       set{try{ obj.h((int) value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The subject of the message.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The subject of the message.")]
    [Browsable(true)]
    public string Subject
     { get{return obj.bc();}
       // The constructor seeds "" through the same obj.ab call.
       set{try{ obj.ab(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }
    /// <summary>
    /// The user id to login as.
    /// </summary>
    [Category("AS3Sender")]
    [DefaultValue("")]
    [Description("The user id to login as.")]
    [Browsable(true)]
    public string User
     { get{return obj.a1();}
       // The constructor seeds "" through the same obj.n call.
       set{try{ obj.n(value); }
           catch(ipe80e5 e){ throw new IPWorksEDIAs3senderException(e); }}
     }

    /// <summary>
    /// Stops the transfer (this method is valid only when the component is using the passive data transfer mode).
    /// </summary>
    public void Abort()
        {
		  // First-call license check. ipe80ec.a runs with rtk outside the try, so a failure there
		  // is not wrapped, and rtk_pass stays false, so the next call repeats the check. After a
		  // success the flag skips the check for every method of this instance.
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          obj.q();
          }
          catch(ipe80e5 e)
          {
            // Only ipe80e5 is translated into the component's exception type; other exception
            // types pass through unchanged.
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Set or retrieve a configuration setting.
    /// </summary>
    public string Config(string configurationString)
        {
		  // Config also triggers the one-time check, so even reading a setting can throw from
		  // ipe80ec.a before the inner object is reached.
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          // The string produced by the inner object is returned to the caller unchanged.
          return obj.a9(configurationString);
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Deletes the specified file from the FTP server.
    /// </summary>
    public void DeleteFile(string fileName)
        {
		  // The file name is passed through without validation; null or empty handling is left to
		  // the inner object.
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          obj.a(fileName);
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Returns the size of the specified file.
    /// </summary>
    public void GetFileSize(string fileName)
        {
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          // The method returns void, so whatever obj.i produces is not passed back from this call.
          obj.i(fileName);
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Returns the timestamp of the specified file.
    /// </summary>
    public void GetFileTime(string fileName)
        {
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          // As with GetFileSize, nothing is returned from this call; only failures surface, as
          // IPWorksEDIAs3senderException.
          obj.j(fileName);
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Returns the directory listing of the current directory.
    /// </summary>
    public void ListDirectory(string filesToList)
        {
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          // filesToList is forwarded as given to obj.d, the same name the SigningCert setter uses
          // with a certificate argument.
          obj.d(filesToList);
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Returns the detailed directory listing of the current directory.
    /// </summary>
    public void ListDirectoryLong(string filesToList)
        {
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          // The argument goes to obj.g, a separate call from the one ListDirectory uses.
          obj.g(filesToList);
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Logs off of the FTP server.
    /// </summary>
    public void Logoff()
        {
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          // The no-argument obj.c is selected here, distinct from the bool and certificate
          // overloads used by Passive and SSLAcceptServerCert.
          obj.c();
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Logs on to the FTP server
    /// </summary>
    public void Logon()
        {
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          // The no-argument obj.e is selected, distinct from the string and certificate overloads
          // used by AS3From and RecipientCert.
          obj.e();
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Reads the MDN receipt from the specified file.
    /// </summary>
    public void ReadReceipt(string filename)
        {
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          // The file name goes to obj.m; failures reading it come back as
          // IPWorksEDIAs3senderException.
          obj.m(filename);
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Sends the specified file to the remote host.
    /// </summary>
    public void Send(string filename)
        {
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          // The string argument selects obj.b(string), distinct from the int overload used by
          // CompressionFormat.
          obj.b(filename);
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

    /// <summary>
    /// Verifies the MDN receipt.
    /// </summary>
    public void VerifyReceipt()
        {
		  if(!rtk_pass)
		   {
              ipe80ec.a(93, typeof(As3sender), rtk);
			  rtk_pass = true;
		  	}
          try
          {
          // Verification takes no arguments here and works only on state already held by the inner
          // object.
          obj.aw();
          }
          catch(ipe80e5 e)
          {
            throw new IPWorksEDIAs3senderException(e);
          }
        }

  }
}
