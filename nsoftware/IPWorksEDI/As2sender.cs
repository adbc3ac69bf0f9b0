namespace nsoftware.IPWorksEDI {
	using System;
	using System.ComponentModel;
	using System.IO;
	using nsoftware.IPWorksEDI;
	using nsoftware.core;

  // **************************************************************************
  // As2senderConnectedEventArgs Class
  // **************************************************************************

  public class As2senderConnectedEventArgs : EventArgs {
    /// <summary>
    /// These fields are set only by As2sender before the event is raised. Handlers see them through
    /// read-only properties.
    /// </summary>
    internal int _StatusCode;
    /// <summary>
    /// The server's response code.
    ///      If the connection was successful, <i>StatusCode</i> will be zero and <i>Description</i> will be an empty string.
  /// </summary>
	  public int StatusCode {
      get { return _StatusCode; }
    }
    internal string _Description;
    /// <summary>
    /// The server's response description.
    ///      If the connection was successful, <i>StatusCode</i> will be zero and <i>Description</i> will be an empty string.
  /// </summary>
	  public string Description {
      get { return _Description; }
    }
  
  }


  // **************************************************************************
  // As2senderDisconnectedEventArgs Class
  // **************************************************************************

  public class As2senderDisconnectedEventArgs : EventArgs {
    internal int _StatusCode;
  	public int StatusCode {
      get { return _StatusCode; }
    }
    internal string _Description;
    /// <summary>
    /// The server's response description.
    ///      If the connection was successful, <i>StatusCode</i> will be zero and <i>Description</i> will be an empty string.
  /// </summary>
	  public string Description {
      get { return _Description; }
    }
  
  }


  // **************************************************************************
  // As2senderEndTransferEventArgs Class
  // **************************************************************************

  public class As2senderEndTransferEventArgs : EventArgs {
    internal int _Direction;
    /// <summary>
    /// Where the document went (0-server, 1-client).
  /// </summary>
	  public int Direction {
      get { return _Direction; }
    }
  
  }


  // **************************************************************************
  // As2senderErrorEventArgs Class
  // **************************************************************************

  public class As2senderErrorEventArgs : EventArgs {
    internal int _ErrorCode;
    /// <summary>
    /// Plus server-returned error code.
  /// </summary>
	  public int ErrorCode {
      get { return _ErrorCode; }
    }
    internal string _Description;
    /// <summary>
    /// Error text.  Possibly plus server-returned error description.
  /// </summary>
	  public string Description {
      get { return _Description; }
    }
  
  }


  // **************************************************************************
  // As2senderHeaderEventArgs Class
  // **************************************************************************

  public class As2senderHeaderEventArgs : EventArgs {
    internal string _Field;
    /// <summary>
    /// The field whose value is returned in Value.
  /// </summary>
	  public string Field {
      get { return _Field; }
    }
    internal string _Value;
    /// <summary>
    /// The parsed value of the header line.
  /// </summary>
	  public string Value {
      get { return _Value; }
    }
  
  }


  // **************************************************************************
  // As2senderSetCookieEventArgs Class
  // **************************************************************************

  public class As2senderSetCookieEventArgs : EventArgs {
    internal string _Name;
    /// <summary>
    /// Name of the cookie.
  /// </summary>
  	public string Name {
      get { return _Name; }
    }
    internal string _Value;
    /// <summary>
    /// 	Value of the cookie, as a string.
  /// </summary>
	  public string Value {
      get { return _Value; }
    }
    internal string _Expires;
    /// <summary>
    /// Expiration date (GMT)
    ///      Format: DayOfWeek, dd-MMM-yyyy hh:mm:ss
    ///      Where: Sun, Mon, Tue, Wed, Thu, Fri, Sat
  ///             MM: 01 .. 12.  
  /// </summary>
	  public string Expires {
      get { return _Expires; }
    }
    internal string _Domain;
    /// <summary>
    /// 	Domain name (optional).  Format: .[subdomain.]domain.[tld]
    ///      Where: domain is (for example) nsoftware, indy, google, yahoo, etc.
    ///                     tld is (for example) com, net, org, edu, etc.
  ///             Subdomain is an optional string.
  /// </summary>
	  public string Domain {
      get { return _Domain; }
    }
    internal string _Path;
    /// <summary>
    /// Path prefix for the request URL (optional). 	
  /// </summary>
	  public string Path {
      get { return _Path; }
    }
    internal bool _Secure;
    /// <summary>
    /// 	Secure instruction (optional, default is False)
    ///      Set this parameter to True if the cookie must  only be sent when the information 
  ///             exchange uses the Secure Socket Layer.                      
  /// </summary>
	  public bool Secure {
      get { return _Secure; }
    }
  
  }


  // **************************************************************************
  // As2senderSSLStatusEventArgs Class
  // **************************************************************************

  public class As2senderSSLStatusEventArgs : EventArgs {
    internal string _Message;
    public string Message {
      get { return _Message; }
    }
  
  }


  // **************************************************************************
  // As2senderStartTransferEventArgs Class
  // **************************************************************************

  public class As2senderStartTransferEventArgs : EventArgs {
    internal int _Direction;
    /// <summary>
    /// Where the document is going (0-server, 1-client).
  /// </summary>
	  public int Direction {
      get { return _Direction; }
    }
  
  }


  // **************************************************************************
  // As2senderTransferEventArgs Class
  // **************************************************************************

  public class As2senderTransferEventArgs : EventArgs {
    internal int _Direction;
    /// <summary>
    /// Where the document is going (0-server, 1-client).
  /// </summary>
	  public int Direction {
      get { return _Direction; }
    }
    internal long _BytesTransferred;
    /// <summary>
    /// Plus BytesTransferred.
  /// </summary>
	  public long BytesTransferred {
      get { return _BytesTransferred; }
    }
    internal int _PercentDone;
    /// <summary>
    /// = 100 * BytesTransferred / Transfer File size.
  /// </summary>
	  public int PercentDone {
      get { return _PercentDone; }
    }
    /// <summary>
    /// 	The data being transferred.
  /// </summary>
	  public String Text {
      // The text is converted again on every read. Read TextB once for repeated access to the raw
      // bytes.
      get { return ByteConverter.ToText(_TextB); }
    }
    internal byte[] _TextB;
    /// <summary>
    /// 	The data being transferred.
  /// </summary>
	  public byte[] TextB {
      get { return _TextB; }
    }
  
  }





  // **************************************************************************
  // As2senderSSLServerAuthenticationEventArgs Class
  // **************************************************************************

  public class As2senderSSLServerAuthenticationEventArgs : EventArgs {
    /// <summary>
    /// "OK" marks a certificate that validated. Any other text describes why validation failed.
    /// </summary>
    internal string _Status;
    /// <summary>
    /// Description of why the certificate could not be authenticated. If the Certificate can be validated then Status contains "OK".
  /// </summary>
	  public string Status {
      get { return _Status; }
    }
    internal String _CertSubject;
    /// <summary>
    /// The subject of the server certificate.
  ///Certificate subject fields are formatted according to RFC 2252. Common subject fields are listed below:
  ///<ul style="list-style: square; margin-left: 20px">
  /// <li>CN - Common Name</li>
  /// <li>C - Country or Region</li>
  /// <li>S - State or Province</li>
  /// <li>L - Locality</li>
  /// <li>O - Organization</li>
  /// <li>OU - Organization Unit</li>
  /// <li>E - E-Mail Address</li>
  /// <li>T - Title</li>
  /// </ul>                            
  /// </summary>
	  public String CertSubject {
      get { return _CertSubject; }
    }
    internal String _CertIssuer;
    /// <summary>
    /// The parsed issuer of the server certificate.  
  /// </summary>
	  public String CertIssuer {
      get { return _CertIssuer; }
    }
    internal byte[] _CertEncodedB;
    /// <summary>
    /// The certificate provided by the server,  in base64-encoded DER format.
  /// </summary>
	  public byte[] CertEncodedB {
      get { return _CertEncodedB; }
    }
    /// <summary>
    /// The true initializer is overwritten before any handler sees it. The dispatcher copies the
    /// caller's incoming value into this field.
    /// </summary>
    internal bool _Accept = true;
    /// <summary>
    /// 	Set this parameter to false (the default is true) if the server certificate could not be authenticated and the connection has to be abandoned.
  /// </summary>
	  public bool Accept {
      get { return _Accept; }
      set { _Accept = value; }
    }
  
  }



  // **************************************************************************
  // As2sender Class
  // **************************************************************************

  /// <summary>
	/// The As2sender component allows you to send documents via the AS2 protocol.
	/// </summary>

  [DefaultEvent("OnTransfer")]
  [LicenseProvider(typeof(nsoftware.IPWorksEDI.As2senderExtraValues))]
  
	public class As2sender : System.ComponentModel.Component, ipe80m {
    internal ipe80g8 obj;
    private String rtk;
    private License lob;

    /// <summary>
    /// This is kept apart from GetHttpContext so that any failure to bind System.Web is raised when
    /// this method is entered. The caller's catch can then turn it into null.
    /// </summary>
    private static object GetHttpContextBase() {
      return System.Web.HttpContext.Current;
    }

    /// <summary>
    /// Returns null when there is no current request, and also when reading it throws for any
    /// reason. The constructor treats both cases as "not hosted in a web request".
    /// </summary>
    private static object GetHttpContext() {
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
    /// Creates a new As2sender instance.
    /// </summary>
    public As2sender() : this(null) {}

    
	  /// <summary>
	  /// Becomes true after the first key check. It is only ever set, never cleared, so each
	  /// instance checks at most once after a successful call.
	  /// </summary>
	  private bool rtk_pass = false;

	/// <summary>
		/// Creates a new As2sender instance.
		/// </summary>
		public As2sender(IContainer container) {
      // The component joins the container before the inner object exists. If construction fails
      // later, the container still holds this instance.
      if (container != null) container.Add(this);

      try {
        // The component is passed twice, once as the owner and once as the ipe80m callback sink,
        // whose explicit implementations below raise the public events.
        obj = new ipe80g8(this, this);

        // These are the same setters the public properties use (y is AS2From, v is
        // EncryptingAlgorithm, z is MDNOptions, dd is Timeout, aw is UserAgent, and so on). The
        // values must stay in step with the DefaultValue attributes on those properties, or the
        // designer will treat defaults as changes.
        obj.y("");
        obj.x("");
        obj.w("");
        obj.b(0);
        obj.v("3DES");
        obj.s("");
        obj.ad("");
        obj.z("signed-receipt-protocol=optional, pkcs7-signature; signed-receipt-micalg=optional, sha1, md5");
        obj.aa("");
        obj.r("");
        obj.ab("");
        obj.dd(60);
        obj.aq("");
        obj.aw("IP*Works! V8 EDI Component - www.nsoftware.com");
      }
      catch (ipe80e5 e) {}

      // When this check passes, rtk_pass is set up front and the per-call key check in the public
      // methods is skipped for the life of the instance.
      if (ipe80ca.a()) {
        rtk_pass = true;
      }
      else if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
        // The swap of CurrentContext and the LockContext call are done under a lock on
        // typeof(LicenseManager), so two instances built at once cannot interleave and restore
        // each other's context.
        lock(typeof(LicenseManager)) {
          LicenseContext olc = LicenseManager.CurrentContext;
          try {
            LicenseManager.CurrentContext = new ipe80hr();
            // LockContext takes the static licenseManagerLock. The same object must be passed to
            // UnlockContext, which is why it is a static field and not a local or a per-instance
            // value.
            LicenseManager.LockContext(licenseManagerLock);
            // On this path the returned License is thrown away and any failure is swallowed, so
            // lob stays null and MyDispose has nothing to release for it.
            LicenseManager.Validate(typeof(As2sender), this);
          }
          catch(Exception e) {
          }
          finally {
            // UnlockContext must run before CurrentContext is reassigned. LicenseManager rejects a
            // change of CurrentContext while the context is locked, so reversing these two lines
            // would throw inside finally and leave the swapped context in place.
            LicenseManager.UnlockContext(licenseManagerLock);
            LicenseManager.CurrentContext = olc;
          }
        }
      }
      else lob = LicenseManager.Validate(typeof(As2sender), this);
    }
    

    
    /// <summary>
		/// This method disposes of the component's internal data.
		/// </summary>

    private void MyDispose() {
      // lob is nulled after disposal, so a repeated dispose skips it. obj.Dispose is still called
      // each time.
      if (lob != null) {
        lob.Dispose();
        lob = null;
      }
      obj.Dispose();
    }

    /// <summary>
    /// Runtime license key (derived automatically from the development license).
    /// </summary>
    [Browsable(false)]
		[DefaultValue("")]
    
    [Category("AS2Sender")]
    [Description("Runtime license key (derived automatically from the development license).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public string RuntimeLicense {
      get {
        // A non-empty cached key is returned as is. Only a null or empty rtk triggers a fresh
        // derivation.
        if (rtk != null && rtk.Length > 0) return rtk;
        try {
        int rtci = 0;
        /* 91 -> As2sender */ rtk = ipe80ec.a(91,typeof(As2sender),ref rtci);
        } catch (Exception e) {}
        // Never returns null; an absent key reads as "".
        return rtk == null ? "" : rtk;
      }
      // Null and empty assignments are ignored. "-" is first stored and then cleared to null, so
      // the next read derives the key again.
      set { if (value != null && value.Length > 0) rtk=value; if (value == "-") rtk=null; }
    }




		/// <summary>
		///    Dispose is part of the base Component implementation, and is used to clean up the component when it is
		///    used at design-time.
		/// </summary>
    protected override void Dispose(bool disposing) {
			// The finally clause makes sure base.Dispose runs even when releasing the inner object
			// throws.
			try
			{
				MyDispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
    }


    // **************************************************************************
    // Component design
    // **************************************************************************

    /// <summary>
    /// Information about the component. Click to visit the product web page.
    /// </summary>
    /// <remarks>
    /// This property can be used to obtain basic product information, including the version number.
    /// </remarks>
    [System.ComponentModel.ParenthesizePropertyName(true)]
    [DefaultValue("IP*Works! EDI V8 - www.nsoftware.com")]
    [Editor(typeof(AboutAs2senderTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    
    [Description("Information about the component. Click to visit the product web page.")]
    public string About {
      get {
        return "IP*Works! EDI V8 [Build 3531]";
      }
      // Writes are discarded. The value is fixed by the getter.
      set {}
    }

    /// <summary>
    /// Fired immediately after a connection completes (or fails).
    /// </summary>
    /// <remarks>
    /// The OnConnected event is fired when connection completes (or fails).  <i>StatusCode</i> is zero for success, nonzero if an error occurred (with <i>Description</i> set to the corresponding message).
    /// </remarks>
    [Description("Fired immediately after a connection completes (or fails).")]
		public event As2sender.OnConnectedHandler OnConnected;

    /// <summary>
    /// Fired when a connection is closed.
    /// </summary>
    /// <remarks>
    /// The OnDisconnected event is fired when a connection is closed.  StatusCode is zero for success, nonzero if an error occurred (with <i>Description</i> set to the corresponding message).
    /// </remarks>
    [Description("Fired when a connection is closed.")]
		public event As2sender.OnDisconnectedHandler OnDisconnected;

    /// <summary>
    /// Fired when a document finishes transferring.
    /// </summary>
    /// <remarks>
    /// The OnEndTransfer event is fired when a document finishes transferring.
    /// </remarks>
    [Description("Fired when a document finishes transferring.")]
		public event As2sender.OnEndTransferHandler OnEndTransfer;

    /// <summary>
    /// Information about errors during data delivery.
    /// </summary>
    /// <remarks>
    /// The OnError event is fired in case of exceptional conditions during the operation of the component.
    /// </remarks>
    [Description("Information about errors during data delivery.")]
		public event As2sender.OnErrorHandler OnError;

    /// <summary>
    /// Fired every time a header line comes in.
    /// </summary>
    /// <remarks>
    /// <para>The OnHeader event is fired for each header line in the response.</para>
    /// </remarks>
    [Description("Fired every time a header line comes in.")]
		public event As2sender.OnHeaderHandler OnHeader;

    /// <summary>
    /// Fired for every cookie set by the server.
    /// </summary>
    /// <remarks>
    /// <para>If the server specifies multiple cookies, the OnSetCookie event is fired multiple times, once for each cookie.</para>
    /// </remarks>
    [Description("Fired for every cookie set by the server.")]
		public event As2sender.OnSetCookieHandler OnSetCookie;
    /// <summary>
    /// Unlike the other dispatchers, this one builds its args before checking for a handler. The
    /// dispatch and error handling that follow are the same.
    /// </summary>
    private void fire_OnSetCookie(string name, string value, string expires, string domain, string path, bool secure) {
      As2senderSetCookieEventArgs e = new As2senderSetCookieEventArgs();
      e._Name = name;
      e._Value = value;
      e._Expires = expires;
      e._Domain = domain;
      e._Path = path;
      e._Secure = secure;

      if (OnSetCookie != null) {
      try {
        if (invoker != null && invoker.InvokeRequired) {
          lock(this) {
            IAsyncResult ar__ = invoker.BeginInvoke(OnSetCookie, new object[] {this, e});
            while (!ar__.IsCompleted) { ipe80fr.a(this, 10); }
            invoker.EndInvoke(ar__);
          }
        }
        else OnSetCookie(this, e);
      }
      catch (Exception ex__) {
        ipe80e5 exc__ = new ipe80e5(ex__, -1, "External application error: " + ex__.Message);
        if (OnError != null) {
          As2senderErrorEventArgs err__ = new As2senderErrorEventArgs();
          err__._ErrorCode = exc__.b();
          err__._Description = exc__.a();
          OnError(this, err__);
        }
        obj.dv(exc__);
      }
      }
    }


    /// <summary>
    /// Fired after the server presents its certificate to the client.
    /// </summary>
    /// <remarks>
    /// The component invokes the OnSSLServerAuthentication event after the server presents its certificate to the client (used in SSL connections only). If the received certificate cannot be verified, <i>Status</i> contains a description of the problem.
    /// <para><i>Accept</i> is initially set to true if the certificate was successfully verified. If the certificate could not be verified, <i>Accept</i> is initially set to false and the connection will be closed. At this point, the application may set <i>Accept</i> to true to continue the connection.</para>
    /// </remarks>
    [Description("Fired after the server presents its certificate to the client.")]
		public event As2sender.OnSSLServerAuthenticationHandler OnSSLServerAuthentication;


    /// <summary>
    /// Shows the progress of the secure connection.
    /// </summary>
    /// <remarks>
    /// The OnSSLStatus event is fired with information about the status of secure connection.
    /// </remarks>
    [Description("Shows the progress of the secure connection.")]
		public event As2sender.OnSSLStatusHandler OnSSLStatus;


    /// <summary>
    /// Fired when a document starts transferring (after the headers).
    /// </summary>
    /// <remarks>
    /// The OnStartTransfer event is fired when a document starts transferring (after the headers).
    /// </remarks>
    [Description("Fired when a document starts transferring (after the headers).")]
		public event As2sender.OnStartTransferHandler OnStartTransfer;

    /// <summary>
    /// Fired while a document transfers (delivers document).
    /// </summary>
    /// <remarks>
    /// The OnTransfer event will be fired while a document transfers.
    /// </remarks>
    [Description("Fired while a document transfers (delivers document).")]
		public event As2sender.OnTransferHandler OnTransfer;

    /// <summary>
    /// If set to a valid Control, all event calls are synchronized through it.
    /// </summary>
		[DefaultValue(null)]
    [Description("If set to a valid Control, all event calls are synchronized through it.")]
    [Browsable(true)]
    public System.Windows.Forms.Control InvokeThrough {
      get {
        return invoker;
      }
      // Null, or a control whose InvokeRequired is false, makes every handler run on the thread
      // that raises the event.
      set {
        invoker = value;
      }
    }
    private System.Windows.Forms.Control invoker = null;

    /// <summary>
    /// Gets or sets an object that can be used to synchronize access to this component.
    /// </summary>
    /// <remarks>
    /// <p>The SyncRoot property gets an object that can be used to synchronize access to this component during asynchronous operations.  
    ///    Lock this value when performing any action that might interfere with an event handler processing asynchronously.
    ///   </p>
    /// </remarks>
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object SyncRoot {
      get {
        return obj.d6();
      }
      // The setter goes through the ipe80ca view of the inner object, while the getter reads d6 on
      // obj.
      set {
        ((ipe80ca)obj).f(value);
      }
    }
    /// <summary>
    /// Every ipe80m callback follows this pattern. The args object is built only when a handler is
    /// attached, otherwise the call is a no-op. When InvokeThrough is set and the caller is off
    /// that control's thread, the handler is marshalled to it, and the raising thread waits for it
    /// to finish.
    /// </summary>
    void ipe80m.a(int statusCode, string description) {
      if (OnConnected != null) {
      As2senderConnectedEventArgs e = new As2senderConnectedEventArgs();
      e._StatusCode = statusCode;
      e._Description = description;
      try {
        if (invoker != null && invoker.InvokeRequired) {
          // lock(this) serializes marshalled dispatches from different threads. Only one
          // BeginInvoke/EndInvoke round trip is in flight per component at a time.
          lock(this) {
            IAsyncResult ar__ = invoker.BeginInvoke(OnConnected, new object[] {this, e});
            // The raising thread blocks here until the handler has run on the control's thread,
            // calling ipe80fr.a(this, 10) between completion checks.
            while (!ar__.IsCompleted) { ipe80fr.a(this, 10); }
            // EndInvoke rethrows any exception the handler raised on the control's thread, so
            // marshalled and direct calls both land in the same catch.
            invoker.EndInvoke(ar__);
          }
        }
        else OnConnected(this, e);
      }
      catch (Exception ex__) {
        // A handler exception is wrapped with error code -1 and the prefix "External application
        // error: ". It is first reported through OnError and then handed to obj.dv.
        ipe80e5 exc__ = new ipe80e5(ex__, -1, "External application error: " + ex__.Message);
        if (OnError != null) {
          As2senderErrorEventArgs err__ = new As2senderErrorEventArgs();
          err__._ErrorCode = exc__.b();
          err__._Description = exc__.a();
          // OnError is called directly here, not through InvokeThrough, so it runs on the raising
          // thread even when other events are marshalled.
          OnError(this, err__);
        }
        obj.dv(exc__);
      }
      }
    }

    void ipe80m.b(int statusCode, string description) {
      if (OnDisconnected != null) {
      As2senderDisconnectedEventArgs e = new As2senderDisconnectedEventArgs();
      e._StatusCode = statusCode;
      e._Description = description;
      try {
        if (invoker != null && invoker.InvokeRequired) {
          lock(this) {
            IAsyncResult ar__ = invoker.BeginInvoke(OnDisconnected, new object[] {this, e});
            while (!ar__.IsCompleted) { ipe80fr.a(this, 10); }
            invoker.EndInvoke(ar__);
          }
        }
        else OnDisconnected(this, e);
      }
      catch (Exception ex__) {
        ipe80e5 exc__ = new ipe80e5(ex__, -1, "External application error: " + ex__.Message);
        if (OnError != null) {
          As2senderErrorEventArgs err__ = new As2senderErrorEventArgs();
          err__._ErrorCode = exc__.b();
          err__._Description = exc__.a();
          OnError(this, err__);
        }
        obj.dv(exc__);
      }
      }
    }

    void ipe80m.a(int direction) {
      if (OnEndTransfer != null) {
      As2senderEndTransferEventArgs e = new As2senderEndTransferEventArgs();
      e._Direction = direction;
      try {
        if (invoker != null && invoker.InvokeRequired) {
          lock(this) {
            IAsyncResult ar__ = invoker.BeginInvoke(OnEndTransfer, new object[] {this, e});
            while (!ar__.IsCompleted) { ipe80fr.a(this, 10); }
            invoker.EndInvoke(ar__);
          }
        }
        else OnEndTransfer(this, e);
      }
      catch (Exception ex__) {
        ipe80e5 exc__ = new ipe80e5(ex__, -1, "External application error: " + ex__.Message);
        if (OnError != null) {
          As2senderErrorEventArgs err__ = new As2senderErrorEventArgs();
          err__._ErrorCode = exc__.b();
          err__._Description = exc__.a();
          OnError(this, err__);
        }
        obj.dv(exc__);
      }
      }
    }

    /// <summary>
    /// This raises OnError itself. An exception thrown by an OnError handler goes only to obj.dv
    /// and does not raise OnError again, so a failing error handler cannot re-enter itself.
    /// </summary>
    void ipe80m.c(int errorCode, string description) {
      if (OnError != null) {
      As2senderErrorEventArgs e = new As2senderErrorEventArgs();
      e._ErrorCode = errorCode;
      e._Description = description;
      try {
        if (invoker != null && invoker.InvokeRequired) {
          lock(this) {
            IAsyncResult ar__ = invoker.BeginInvoke(OnError, new object[] {this, e});
            while (!ar__.IsCompleted) { ipe80fr.a(this, 10); }
            invoker.EndInvoke(ar__);
          }
        }
        else OnError(this, e);
      }
      catch (Exception ex__) {
        ipe80e5 exc__ = new ipe80e5(ex__, -1, "External application error: " + ex__.Message);
        obj.dv(exc__);
      }
      }
    }

    void ipe80m.a(string field, string value) {
      if (OnHeader != null) {
      As2senderHeaderEventArgs e = new As2senderHeaderEventArgs();
      e._Field = field;
      e._Value = value;
      try {
        if (invoker != null && invoker.InvokeRequired) {
          lock(this) {
            IAsyncResult ar__ = invoker.BeginInvoke(OnHeader, new object[] {this, e});
            while (!ar__.IsCompleted) { ipe80fr.a(this, 10); }
            invoker.EndInvoke(ar__);
          }
        }
        else OnHeader(this, e);
      }
      catch (Exception ex__) {
        ipe80e5 exc__ = new ipe80e5(ex__, -1, "External application error: " + ex__.Message);
        if (OnError != null) {
          As2senderErrorEventArgs err__ = new As2senderErrorEventArgs();
          err__._ErrorCode = exc__.b();
          err__._Description = exc__.a();
          OnError(this, err__);
        }
        obj.dv(exc__);
      }
      }
    }

    /// <summary>
    /// accept is a one-element array that serves as an in/out slot. It must be non-null with at
    /// least one element. Its incoming value seeds Accept, and the handler's final choice is
    /// written back to it.
    /// </summary>
    void ipe80m.a(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept) {
      if (OnSSLServerAuthentication != null) {
      As2senderSSLServerAuthenticationEventArgs e = new As2senderSSLServerAuthenticationEventArgs();
      e._CertEncodedB = certEncoded;
      e._CertSubject = certSubject;
      e._CertIssuer = certIssuer;
      e._Status = status;
      // Accept starts from the caller's value, not from the field initializer's true. A handler
      // that does nothing therefore passes the incoming decision through unchanged.
      e._Accept = accept[0];
      try {
        if (invoker != null && invoker.InvokeRequired) {
          // This locks the same object as the other dispatchers; the cast does not change the lock
          // target.
          lock(this as As2sender) {
            IAsyncResult ar__ = invoker.BeginInvoke(OnSSLServerAuthentication, new object[] {this, e});
            while (!ar__.IsCompleted) { ipe80fr.a(this, 10); }
            invoker.EndInvoke(ar__);
          }
        }
        else OnSSLServerAuthentication(this, e);
      }
      catch (Exception ex__) {
        ipe80e5 exc__ = new ipe80e5(ex__, -1, "External application error: " + ex__.Message);
        if (OnError != null) {
          As2senderErrorEventArgs err__ = new As2senderErrorEventArgs();
          err__._ErrorCode = exc__.b();
          err__._Description = exc__.a();
          OnError(this, err__);
        }
        obj.dv(exc__);
      }
      // This write-back sits outside the try, so it runs even when the handler threw. Whatever
      // Accept held at that point is returned. With no handler attached, accept[0] is left
      // untouched.
      accept[0] = e._Accept;
      }
    }

    void ipe80m.a(string message) {
      if (OnSSLStatus != null) {
      As2senderSSLStatusEventArgs e = new As2senderSSLStatusEventArgs();
      e._Message = message;
      try {
        if (invoker != null && invoker.InvokeRequired) {
          lock(this) {
            IAsyncResult ar__ = invoker.BeginInvoke(OnSSLStatus, new object[] {this, e});
            while (!ar__.IsCompleted) { ipe80fr.a(this, 10); }
            invoker.EndInvoke(ar__);
          }
        }
        else OnSSLStatus(this, e);
      }
      catch (Exception ex__) {
        ipe80e5 exc__ = new ipe80e5(ex__, -1, "External application error: " + ex__.Message);
        if (OnError != null) {
          As2senderErrorEventArgs err__ = new As2senderErrorEventArgs();
          err__._ErrorCode = exc__.b();
          err__._Description = exc__.a();
          OnError(this, err__);
        }
        obj.dv(exc__);
      }
      }
    }

    void ipe80m.b(int direction) {
      if (OnStartTransfer != null) {
      As2senderStartTransferEventArgs e = new As2senderStartTransferEventArgs();
      e._Direction = direction;
      try {
        if (invoker != null && invoker.InvokeRequired) {
          lock(this) {
            IAsyncResult ar__ = invoker.BeginInvoke(OnStartTransfer, new object[] {this, e});
            while (!ar__.IsCompleted) { ipe80fr.a(this, 10); }
            invoker.EndInvoke(ar__);
          }
        }
        else OnStartTransfer(this, e);
      }
      catch (Exception ex__) {
        ipe80e5 exc__ = new ipe80e5(ex__, -1, "External application error: " + ex__.Message);
        if (OnError != null) {
          As2senderErrorEventArgs err__ = new As2senderErrorEventArgs();
          err__._ErrorCode = exc__.b();
          err__._Description = exc__.a();
          OnError(this, err__);
        }
        obj.dv(exc__);
      }
      }
    }

    void ipe80m.a(int direction, long bytesTransferred, int percentDone, byte[] text) {
      if (OnTransfer != null) {
      As2senderTransferEventArgs e = new As2senderTransferEventArgs();
      e._Direction = direction;
      e._BytesTransferred = bytesTransferred;
      e._PercentDone = percentDone;
      e._TextB = text;
      try {
        if (invoker != null && invoker.InvokeRequired) {
          lock(this) {
            IAsyncResult ar__ = invoker.BeginInvoke(OnTransfer, new object[] {this, e});
            while (!ar__.IsCompleted) { ipe80fr.a(this, 10); }
            invoker.EndInvoke(ar__);
          }
        }
        else OnTransfer(this, e);
      }
      catch (Exception ex__) {
        ipe80e5 exc__ = new ipe80e5(ex__, -1, "External application error: " + ex__.Message);
        if (OnError != null) {
          As2senderErrorEventArgs err__ = new As2senderErrorEventArgs();
          err__._ErrorCode = exc__.b();
          err__._Description = exc__.a();
          OnError(this, err__);
        }
        obj.dv(exc__);
      }
      }
    }

    /// <summary>
    /// Collection of files attached to the current message.
    /// </summary>
    /// <remarks>
    /// The Attachments property controls a collection of files attached to the message.
    /// </remarks>
    [Description("Collection of files attached to the current message.")]
    [Browsable(false)]
    
    [Category("AS2Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public EDIAttachmentList Attachments {
      // Each read wraps the inner list in a new EDIAttachmentList. Two reads never return the same
      // reference, but both wrap the same ipe80 list.
      get { return new EDIAttachmentList(obj.ax(), false); }
    }

    /// <summary>
    /// Collection of cookies.
    /// </summary>
    /// <remarks>
    /// Prior to a request, use this collection to specify cookies for the component to send. After a request the collection  will contain the cookies that were present in the response.
    /// </remarks>
    [Browsable(false)]
    
    [Category("AS2Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("Collection of cookies.")]
    public HTTPCookieList Cookies {
      // As with Attachments, each read builds a new wrapper over the same inner cookie list.
      get { return new HTTPCookieList(obj.ct(), false); }
    }

    /// <summary>
    /// The EDI or other data to be sent.
    /// </summary>
    /// <remarks>
    /// 
    /// <para>This property represents the data that the component is to send.</para>
    /// </remarks>
    [Browsable(false)]
    
    [Category("AS2Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("The EDI or other data to be sent.")]
    public EDIData EDIData {
      // Returns null when the inner object holds no data, rather than an empty wrapper.
      get { ipe80cj v = obj.a8(); return (v != null) ? new EDIData(v) : null; }
      // A null assignment is passed through as null, not replaced by an empty object.
      set { try { obj.a(value == null ? null : value.Unwrap()); } catch (ipe80e5 e) {throw new IPWorksEDIAs2senderException(e);} }
    }

    /// <summary>
    /// The designer serializes EDIData only when it is non-null. The same rule applies to each
    /// ShouldSerialize method below, except SSLServerCert.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeEDIData() { return (this.EDIData == null) ? false : true; }


    /// <summary>
    /// A set of properties related to firewall access.
    /// </summary>
    /// <remarks>
    /// 
    /// <para>This property includes the fields used to access a firewall.</para>
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    
    [Description("A set of properties related to firewall access.")]
    public Firewall Firewall {
      get { ipe80hs v = obj.bh(); return (v != null) ? new Firewall(v) : null; }
      set { try { obj.a(value == null ? null : value.Unwrap()); } catch (ipe80e5 e) {throw new IPWorksEDIAs2senderException(e);} }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeFirewall() { return (this.Firewall == null) ? false : true; }


    /// <summary>
    /// The MDN receipt returned from the server.
    /// </summary>
    /// <remarks>
    /// When an AS2 request is synchronous the MDNReceipt object may be examined after the request is completed to determine if any errors were reported.
    /// </remarks>
    [Browsable(true)]
    
    [Category("AS2Sender")]
    [Description("The MDN receipt returned from the server.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public MDNReceipt MDNReceipt {
      get { ipe80kj v = obj.ba(); return (v != null) ? new MDNReceipt(v) : null; }
      set { try { obj.a(value == null ? null : value.Unwrap()); } catch (ipe80e5 e) {throw new IPWorksEDIAs2senderException(e);} }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeMDNReceipt() { return (this.MDNReceipt == null) ? false : true; }


    /// <summary>
    /// A set of properties related to proxy access.
    /// </summary>
    /// <remarks>
    /// 
    /// <para>This property includes the fields used to connect through a proxy server.</para>
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    
    [Description("A set of properties related to proxy access.")]
    public Proxy Proxy {
      get { ipe80j2 v = obj.cp(); return (v != null) ? new Proxy(v) : null; }
      set { try { obj.a(value == null ? null : value.Unwrap()); } catch (ipe80e5 e) {throw new IPWorksEDIAs2senderException(e);} }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeProxy() { return (this.Proxy == null) ? false : true; }


    /// <summary>
    /// The public key certificate for the MDN receipt signature.
    /// </summary>
    /// <remarks>
    /// 
    /// <para><b>ReceiptSignerCert</b> is the public key part of the certificate used by the server to sign the MDNReceipt (if the server signs the receipt).</para>
    /// </remarks>
    [Description("The public key certificate for the MDN receipt signature.")]
    [Browsable(true)]
    
    [Category("AS2Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public Certificate ReceiptSignerCert {
      get { ipe80jr v = obj.bm(); return (v != null) ? new Certificate(v) : null; }
      // Each certificate property uses its own inner setter (b, e, d, ca, and c on the ipe80f2
      // view). Swapping one for another would silently assign the certificate to a different role.
      set { try { obj.b(value == null ? null : value.Unwrap()); } catch (ipe80e5 e) {throw new IPWorksEDIAs2senderException(e);} }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeReceiptSignerCert() { return (this.ReceiptSignerCert == null) ? false : true; }


    /// <summary>
    /// The public key certificate of the recipient. 
    /// </summary>
    /// <remarks>In order to send encrypted messages, the certificate used by the message's intended recipient  must be made available to the component.</remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    
    [Description("The public key certificate of the recipient.")]
    [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public Certificate RecipientCert {
      get { ipe80jr v = obj.bp(); return (v != null) ? new Certificate(v) : null; }
      set { try { obj.e(value == null ? null : value.Unwrap()); } catch (ipe80e5 e) {throw new IPWorksEDIAs2senderException(e);} }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeRecipientCert() { return (this.RecipientCert == null) ? false : true; }


    /// <summary>
    /// Contains the certificate to use when signing messages.
    /// </summary>
    /// <remarks>In order to send signed messages a certificate must be provided.</remarks>
    [Browsable(true)]
    
    [Category("AS2Sender")]
    [Description("Contains the certificate to use when signing messages.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public Certificate SigningCert {
      get { ipe80jr v = obj.a6(); return (v != null) ? new Certificate(v) : null; }
      set { try { obj.d(value == null ? null : value.Unwrap()); } catch (ipe80e5 e) {throw new IPWorksEDIAs2senderException(e);} }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSigningCert() { return (this.SigningCert == null) ? false : true; }


    /// <summary>
    /// Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.
    /// </summary>
    /// <remarks>The certificate provided is automatically accepted by the component when secure communications are taking place, even if it cannot be automatically validated.</remarks>
    [Browsable(true)]
    [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    
    [Category("AS2Sender")]
    [Description("Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Certificate SSLAcceptServerCert {
      get { ipe80jr v = obj.be(); return (v != null) ? new Certificate(v) : null; }
      // The setter goes through the ipe80f2 view of the inner object rather than obj directly.
      set { try { ((ipe80f2)obj).c(value == null ? null : value.Unwrap()); } catch (ipe80e5 e) {throw new IPWorksEDIAs2senderException(e);} }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSSLAcceptServerCert() { return (this.SSLAcceptServerCert == null) ? false : true; }


    /// <summary>
    /// The certificate to be used during SSL negotiation.
    /// </summary>
    /// <remarks>
    /// Useful when connected to an SSL server that requires a client certificate.
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    
    [Description("The certificate to be used during SSL negotiation.")]
    [Editor(typeof(CertificateUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public Certificate SSLCert {
      get { ipe80jr v = obj.b9(); return (v != null) ? new Certificate(v) : null; }
      set { try { obj.ca(value == null ? null : value.Unwrap()); } catch (ipe80e5 e) {throw new IPWorksEDIAs2senderException(e);} }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSSLCert() { return (this.SSLCert == null) ? false : true; }


    /// <summary>
    /// The server certificate for the last established connection.
    /// </summary>
    /// <remarks>
    /// Whenever a secure session is established, this property may be queried to obtain the certificate presented by the server.
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [ReadOnly(true)]
    
    [Description("The server certificate for the last established connection.")]
    public Certificate SSLServerCert {
      get { ipe80jr v = obj.bt(); return (v != null) ? new Certificate(v) : null; }
    }

    /// <summary>
    /// SSLServerCert is read-only and reflects the last connection, so it is never written to
    /// designer code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool ShouldSerializeSSLServerCert() { return false; }


    /// <summary>
    /// The AS2 Identifier of the sending system.
    /// </summary>
    /// <remarks>
    /// The  <b>AS2From</b> is the AS2 Identifier of the system sending the request.
    /// </remarks>
    [Browsable(true)]
    [DefaultValue("")]
    
    [Category("AS2Sender")]
    [Description("The AS2 Identifier of the sending system.")]
    public string AS2From {
      get {
        return obj.a3();
      }
      set {
        try {
          obj.y(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The AS2 Identifier of the receiving system.
    /// </summary>
    /// <remarks>
    /// The  <b>AS2To</b> is the AS2 Identifier of the system receiving the request.
    /// </remarks>
    [Browsable(true)]
    [DefaultValue("")]
    
    [Category("AS2Sender")]
    [Description("The AS2 Identifier of the receiving system.")]
    public string AS2To {
      get {
        return obj.bo();
      }
      set {
        try {
          obj.x(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The version of AS2 being used.
    /// </summary>
    /// <remarks>
    /// This property grants access to the AS2 version of the message being sent. Please refer to http://www.ietf.org/rfc/rfc4130.txt for more information.
    /// </remarks>
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("1.2")]
    [ReadOnly(true)]
    [Category("AS2Sender")]
    
    [Description("The version of AS2 being used.")]
    public string AS2Version {
      get {
        return obj.a4();
      }
    }

    /// <summary>
    /// Path to a directory to store data used in verifying AsyncMDNs.
    /// </summary>
    /// <remarks>
    /// This property specifies the name of a directory where the component stores the information needed to verify asynchronous receipts.
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue("")]
    
    [Description("Path to a directory to store data used in verifying AsyncMDNs.")]
    public string AsyncMDNInfoDir {
      get {
        return obj.ay();
      }
      set {
        try {
          obj.w(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The compression format (if any) to use.
    /// </summary>
    /// <remarks>
    /// This property specifies the compression format to use when sending messages.
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue(As2senderCompressionFormats.cfNone)]
    
    [Description("The compression format (if any) to use.")]
    public As2senderCompressionFormats CompressionFormat {
      get {
        // The inner integer is cast straight to the enum. Values outside the declared members pass
        // through unchanged.
        return (As2senderCompressionFormats) obj.bl();
      }
      set {
        try {
          obj.b((int)value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The algorithm used to encrypt the EDI data.
    /// </summary>
    /// <remarks>
    /// This property specifies the algorithm to use when encrypting the EDI data.
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue("3DES")]
    
    [Description("The algorithm used to encrypt the EDI data.")]
    public string EncryptingAlgorithm {
      get {
        return obj.aq();
      }
      set {
        try {
          obj.v(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The email address of the HTTP agent (optional).
    /// </summary>
    /// <remarks>
    /// Use this property to provide the email address of the person responsible for the component.
    /// </remarks>
    [Browsable(false)]
    [DefaultValue("")]
    
    [Category("AS2Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("The email address of the HTTP agent (optional).")]
    public string From {
      get {
        return obj.br();
      }
      set {
        try {
          obj.ag(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
    /// </summary>
    /// <remarks>
    /// This property specifies the name of the local host or user-assigned IP interface through which TCP/IP connections should be initiated or accepted. If empty, the default interface is used.
    /// </remarks>
    [Browsable(true)]
    [DefaultValue("")]
    
    [Category("AS2Sender")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
    public string LocalHost {
      get {
        return obj.fm();
      }
      set {
        try {
          obj.fl(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The path to a directory for logging.
    /// </summary>
    /// <remarks>
    /// The  <b>LogDirectory</b> is used to specify the path to a directory where the component writes log files.
    /// </remarks>
    [Browsable(true)]
    [DefaultValue("")]
    
    [Category("AS2Sender")]
    [Description("The path to a directory for logging.")]
    public string LogDirectory {
      get {
        return obj.ec();
      }
      set {
        try {
          obj.s(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The log file written.
    /// </summary>
    /// <remarks>
    /// The <b>LogFile</b> specifies the name of the log file written in the <b>LogDirectory</b>.
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue("")]
    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    
    [Description("The log file written.")]
    public string LogFile {
      get {
        return obj.bb();
      }
    }

    /// <summary>
    /// A URL indicating how the receipt is to be delivered.
    /// </summary>
    /// <remarks>
    /// This property is used to specify the  Receipt delivery URL. If the URL scheme is "mailto:" the receipt is delivered with electronic mail, "http:" the receipt is delivered via HTTP to the specific host. For synchronous delivery this property should be set to an empty string.
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue("")]
    
    [Description("A URL indicating how the receipt is to be delivered.")]
    public string MDNDeliveryOption {
      get {
        return obj.bk();
      }
      set {
        try {
          obj.ad(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// Used to indicate the options requested for the MDN receipt.
    /// </summary>
    /// <remarks>
    /// The format of <b>MDNOptions</b> needs to conform to that specified in RFC 2298.  The option <i>signed-receipt-protocol</i> determines whether a signed receipt is required for successful transmission.
    /// <p>The optional  <i>signed-receipt-micalg</i> parameter allows the sender to indicate the sender's preference for the MIC algorithm to be used in the creation of the signed receipt. The parameter is a comma-separated list of MIC algorithms, where the order of the list indicates the sender's preferred order of MIC algorithms, in decreasing order.</p>
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue("signed-receipt-protocol=optional, pkcs7-signature; signed-receipt-micalg=optional, sha1, md5")]
    
    [Description("Used to indicate the options requested for the MDN receipt.")]
    public string MDNOptions {
      get {
        return obj.bd();
      }
      set {
        try {
          obj.z(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// Used to indicate that a message disposition notification is requested.
    /// </summary>
    /// <remarks>
    /// This parameter is used to request a message disposition notification (MDN) from the receiving system.
    /// </remarks>
    [Browsable(true)]
    [Category("AS2Sender")]
    [DefaultValue("")]
    
    [Description("Used to indicate that a message disposition notification is requested.")]
    public string MDNTo {
      get {
        return obj.a2();
      }
      set {
        try {
          obj.aa(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The Id of the message.
    /// </summary>
    /// <remarks>
    /// <p>Typically each message carries with it an unique  Id in accordance with RFC 2822 and 2298.</p>
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(false)]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    
    [Description("The Id of the message.")]
    public string MessageId {
      get {
        return obj.at();
      }
      set {
        try {
          obj.q(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The Message Integrity Check(s) (one-way hash) of the outgoing message.
    /// </summary>
    /// <remarks>
    /// The <b>OriginalContentMIC </b> property contains the Message Integrity Check(s) (one-way hash) of the outgoing message.
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue("")]
    
    [Description("The Message Integrity Check(s) (one-way hash) of the outgoing message.")]
    public string OriginalContentMIC {
      get {
        return obj.a5();
      }
      set {
        try {
          obj.r(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The subject of the message.
    /// </summary>
    /// <remarks>
    /// The Subject property contains the subject of the message.
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue("")]
    
    [Description("The subject of the message.")]
    public string Subject {
      get {
        return obj.bc();
      }
      set {
        try {
          obj.ab(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// A timeout for the component.
    /// </summary>
    /// <remarks>
    ///   A timeout for the component.  The default value for the <i>Timeout</i> property is 60 (seconds).
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue(60)]
    
    [Description("A timeout for the component.")]
    public int Timeout {
      get {
        return obj.dy();
      }
      set {
        try {
          obj.dd(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// The URL to post to.
    /// </summary>
    /// <remarks>
    /// 
    /// <para>This property specifies the URL the request should be sent to.</para>
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue("")]
    
    [Description("The URL to post to.")]
    public string URL {
      get {
        return obj.cu();
      }
      set {
        try {
          obj.aq(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }

    /// <summary>
    /// Information about the user agent.
    /// </summary>
    /// <remarks>
    /// The UserAgent property may be specified in order to provide information about the component being used to perform the HTTP request.
    /// </remarks>
    [Category("AS2Sender")]
    [Browsable(true)]
    [DefaultValue("IP*Works! V8 EDI Component - www.nsoftware.com")]
    
    [Description("Information about the user agent.")]
    public string UserAgent {
      get {
        return obj.co();
      }
      set {
        try {
          obj.aw(value);
        }
        catch(ipe80e5 e) {
          throw new IPWorksEDIAs2senderException(e);
        }
      }
    }





    /// <summary>
    /// Set or retrieve configuration settings.
    /// </summary>
    /// <remarks>
    /// Config is a generic mechanism for setting or retrieving configuration settings specific to the implementation.
    /// </remarks>
    public string Config(string configurationString) {
      // The runtime key check runs before the first public operation on this instance. rtk_pass is
      // set only after ipe80ec.a returns, so if the check throws, the flag stays false and the
      // check runs again on the next call.
      if (!rtk_pass) {
        /* 91 -> As2sender */ ipe80ec.a(91,typeof(As2sender),rtk);
        rtk_pass = true;
      }
      try {
        // Config goes through the one-argument a9, and Reset goes through the parameterless a9.
        // These are different operations despite the shared name.
        return obj.a9(configurationString);
      }
      catch (ipe80e5 e) {
        // Every ipe80e5 from the inner object is rewrapped as IPWorksEDIAs2senderException, so
        // callers see only the public exception type.
        throw new IPWorksEDIAs2senderException(e);
      }
    }


    /// <summary>
    /// Processes events from the internal message queue.
    /// </summary>
    /// <remarks>
    /// <p>When the DoEvents method is called, the component processes any available internal events.</p>
    /// </remarks>
    public void DoEvents() {
      if (!rtk_pass) {
        /* 91 -> As2sender */ ipe80ec.a(91,typeof(As2sender),rtk);
        rtk_pass = true;
      }
      try {
        obj.du();
      }
      catch (ipe80e5 e) {
        throw new IPWorksEDIAs2senderException(e);
      }
    }


    /// <summary>
    /// Posts the EDI data to the specified URL.
    /// </summary>
    /// <remarks>Post is used to post the EDIData property object to the URL specified by the URL property using the AS2 protocol. </remarks>
    public void Post() {
      if (!rtk_pass) {
        /* 91 -> As2sender */ ipe80ec.a(91,typeof(As2sender),rtk);
        rtk_pass = true;
      }
      try {
        obj.av();
      }
      catch (ipe80e5 e) {
        throw new IPWorksEDIAs2senderException(e);
      }
    }


    /// <summary>
    /// Reads the MDN receipt returned by AS2 server for an asynchronous request.
    /// </summary>
    /// <remarks>
    /// <para>The ReadAsyncReceipt method will store the asynchronous MDN receipt in the MDNReceipt.</para>
    /// </remarks>
    public void ReadAsyncReceipt() {
      if (!rtk_pass) {
        /* 91 -> As2sender */ ipe80ec.a(91,typeof(As2sender),rtk);
        rtk_pass = true;
      }
      try {
        obj.bn();
      }
      catch (ipe80e5 e) {
        throw new IPWorksEDIAs2senderException(e);
      }
    }


    /// <summary>
    /// Resets the state of the control.
    /// </summary>
    /// <remarks>
    /// Reset is used to reset the state of the control.  All properties are set to their default values, and all internal buffers are cleared.
    /// </remarks>
    public void Reset() {
      if (!rtk_pass) {
        /* 91 -> As2sender */ ipe80ec.a(91,typeof(As2sender),rtk);
        rtk_pass = true;
      }
      try {
        obj.a9();
      }
      catch (ipe80e5 e) {
        throw new IPWorksEDIAs2senderException(e);
      }
    }


    /// <summary>
    /// Sets a header for the request.
    /// </summary>
    public void SetRequestHeader(string headerName, string headerValue) {
      if (!rtk_pass) {
        /* 91 -> As2sender */ ipe80ec.a(91,typeof(As2sender),rtk);
        rtk_pass = true;
      }
      try {
        obj.c(headerName, headerValue);
      }
      catch (ipe80e5 e) {
        throw new IPWorksEDIAs2senderException(e);
      }
    }


    /// <summary>
    /// Sets the TP Information for the component.
    /// </summary>
    /// <remarks>
    /// <p><b>SetTPInfo</b> is used to load the AS2 profile specified for a trading partner.</p>
    /// </remarks>
    public void SetTPInfo(string profile) {
      if (!rtk_pass) {
        /* 91 -> As2sender */ ipe80ec.a(91,typeof(As2sender),rtk);
        rtk_pass = true;
      }
      try {
        obj.p(profile);
      }
      catch (ipe80e5 e) {
        throw new IPWorksEDIAs2senderException(e);
      }
    }


    /// <summary>
    /// Verifies the MDN receipt returned by AS2 server for a synchronous request.
    /// </summary>
    /// <remarks>
    /// VerifyReceipt is used to verify the MDN receipts received from synchronous requests.
    /// </remarks>
    public void VerifyReceipt() {
      if (!rtk_pass) {
        /* 91 -> As2sender */ ipe80ec.a(91,typeof(As2sender),rtk);
        rtk_pass = true;
      }
      try {
        obj.aw();
      }
      catch (ipe80e5 e) {
        throw new IPWorksEDIAs2senderException(e);
      }
    }

    



    /// <summary>
    /// Static, so every instance passes the same key to LockContext and UnlockContext.
    /// </summary>
    private static readonly object licenseManagerLock = new object();               //synchronization object

    /// <summary>
    /// Each delegate takes the sender and a dedicated args type. The dispatchers pass them to
    /// BeginInvoke as an object array, so the element order (sender, then args) must match these
    /// signatures.
    /// </summary>
    public delegate void OnConnectedHandler(object sender, As2senderConnectedEventArgs e);
    public delegate void OnDisconnectedHandler(object sender, As2senderDisconnectedEventArgs e);
    public delegate void OnEndTransferHandler(object sender, As2senderEndTransferEventArgs e);
    public delegate void OnErrorHandler(object sender, As2senderErrorEventArgs e);
    public delegate void OnHeaderHandler(object sender, As2senderHeaderEventArgs e);
    public delegate void OnSSLServerAuthenticationHandler(object sender, As2senderSSLServerAuthenticationEventArgs e);
    public delegate void OnSSLStatusHandler(object sender, As2senderSSLStatusEventArgs e);
    public delegate void OnSetCookieHandler(object sender, As2senderSetCookieEventArgs e);
    public delegate void OnStartTransferHandler(object sender, As2senderStartTransferEventArgs e);
    public delegate void OnTransferHandler(object sender, As2senderTransferEventArgs e);



	}
}
