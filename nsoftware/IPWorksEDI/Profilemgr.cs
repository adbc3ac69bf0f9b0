namespace nsoftware.IPWorksEDI {
  using System;
  using System.ComponentModel;
  using System.Drawing.Design;
  using System.Windows.Forms;
  using System.Web;
  using System.Web.UI;
  using nsoftware.IPWorksEDI;
  using nsoftware.core;

[LicenseProvider(typeof(ProfilemgrExtraValues))]
[DefaultEvent("OnProperty")]
public class Profilemgr : System.ComponentModel.Component, IProfilemgrEvents {
  internal InternalProfilemgr obj;  // The C# class that does all the work.
  /// <summary>
  /// A private lock key used with LicenseManager.LockContext so that only this class can unlock the
  /// context it locked.
  /// </summary>
  private static readonly object licenseManagerLock = new object();  // For override of Validate.

  /// <summary>
  /// Kept in its own method so that a failure touching HttpContext, for example outside a web host,
  /// surfaces in the caller's try block and becomes null.
  /// </summary>
  private static object GetHttpContextBase() { return HttpContext.Current; }
  private static object GetHttpContext() {
  try { return GetHttpContextBase(); }
  catch { return null; }
  }

  #region OnError

  /// <summary>
  /// Information about errors during data delivery.
  /// </summary>
  [Description("Information about errors during data delivery.")]
  public event OnErrorHandler OnError;

  /// <summary>
  /// Information about errors during data delivery.
  /// </summary>
  /// <remarks>
  /// The OnError event is fired in case of exceptions that occur during the delivery of the data.
  /// </remarks>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">An OnErrorEventArgs containing the event parameters.</param>
  public delegate void OnErrorHandler(object sender, ProfilemgrErrorEventArgs e);
  #endregion
  #region OnPartner

  /// <summary>
  /// Fired when ListPartners is invoked.
  /// </summary>
  [Description("Fired when ListPartners is invoked.")]
  public event OnPartnerHandler OnPartner;

  /// <summary>
  /// Fired when ListPartners is invoked.
  /// </summary>
  /// <remarks>
  /// The OnPartner event is fired when ListPartners is invoked, for each partner found in the Profile Mgr's data directory.
  /// </remarks>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">An OnPartnerEventArgs containing the event parameters.</param>
  public delegate void OnPartnerHandler(object sender, ProfilemgrPartnerEventArgs e);
  #endregion
  #region OnPartnerDirectory

  /// <summary>
  /// Fired before accessing partner.cfg of a trading partner.
  /// </summary>
  [Description("Fired before accessing partner.cfg of a trading partner.")]
  public event OnPartnerDirectoryHandler OnPartnerDirectory;

  /// <summary>
  /// Fired before accessing partner.cfg of a trading partner.
  /// </summary>
  /// <remarks>
  /// The OnPartnerDirectory event is fired for each partner directory found in the Profile Mgr's DataDir
  /// prior to accessing partner.cfg in that directory.
  /// </remarks>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">An OnPartnerDirectoryEventArgs containing the event parameters.</param>
  public delegate void OnPartnerDirectoryHandler(object sender, ProfilemgrPartnerDirectoryEventArgs e);
  #endregion
  #region OnProperty

  /// <summary>
  /// Fired when ListProperties is invoked.
  /// </summary>
  [Description("Fired when ListProperties is invoked.")]
  public event OnPropertyHandler OnProperty;

  /// <summary>
  /// Fired when ListProperties is invoked.
  /// </summary>
  /// <remarks>
  /// The OnProperty event is fired for each property which has been assigned a value.
  /// </remarks>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">An OnPropertyEventArgs containing the event parameters.</param>
  public delegate void OnPropertyHandler(object sender, ProfilemgrPropertyEventArgs e);
  #endregion

  // constructor/destructor
  public Profilemgr() : this(null) { }
  private string rtk = "";	// Holds the runtime key, if deduced from development license.
private bool rtk_pass = false;

	/// <summary>
	/// Registering with the container lets the container dispose this component along with its
	/// other components.
	/// </summary>
	public Profilemgr(System.ComponentModel.IContainer container) {
    if (container != null) 
      container.Add(this);

    // The native defaults are set explicitly to match the DefaultValue attributes on the
    // properties, so designer serialization treats untouched values as default. Setter failures
    // here are ignored so the component can still be constructed.
    try {
      obj = new InternalProfilemgr(this, this);
    obj.SetAsyncMDNUrlNative("");
    // CreateDirStruct defaults to true, matching its DefaultValue(true) attribute below.
    obj.SetCreateDirStructNative(true);
    obj.SetDataDirNative("");
    obj.SetEmailNative("");
    obj.SetOptionCompressNative(false);
    obj.SetOptionEncryptNative(false);
    obj.SetOptionSignNative(false);
    obj.SetOrganizationNative("");
    obj.SetRequestMDNNative(false);
    // RequestMDNSigned and RequestMDNSynchronous default to true. All other flags default to
    // false.
    obj.SetRequestMDNSignedNative(true);
    obj.SetRequestMDNSynchronousNative(true);
    obj.SetRequireEncryptNative(false);
    obj.SetRequireSignNative(false);
    obj.SetUrlNative("");
    } catch (IPWorksEDIException) {
    }

    // Exactly one of three license paths runs. If the check is skipped, rtk_pass is set so that
    // methods never validate again.
    if (InternalComponent.SkipLicenseCheck()) {
      rtk_pass = true;
    } else if (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime && (GetHttpContext() != null)) {
      // LicenseManager.CurrentContext is process-wide, so the swap is done under a lock on the
      // LicenseManager type to keep concurrent constructors from seeing each other's context.
      lock (typeof(LicenseManager)) {
        LicenseContext licenseContextOld = LicenseManager.CurrentContext;
        try {
          LicenseManager.CurrentContext =
            new HttpRuntimeLicenseContext();
          // LockContext stops other code from changing the context while Validate runs. The
          // finally block must unlock before restoring the old context, or the restore would be
          // refused.
          LicenseManager.LockContext(licenseManagerLock);
          LicenseManager.Validate(typeof(Profilemgr), this);
        } catch (Exception) {
        } finally {
          LicenseManager.UnlockContext(licenseManagerLock);
          LicenseManager.CurrentContext = licenseContextOld;
        }
      }
    } else {
      // Outside ASP.NET, Validate throws if no valid license exists, so construction fails. The
      // returned License is kept so that MyDispose can release it.
      lob = System.ComponentModel.LicenseManager.Validate(typeof(Profilemgr), this);
    }
	}

  /// <summary>
  /// The license is released and nulled before the worker is disposed. Nulling lob makes a second
  /// call skip the license, but obj.Dispose runs on every call.
  /// </summary>
  private void MyDispose() {
    if (lob != null) {
      lob.Dispose();
     lob = null;
    }
    obj.Dispose();
  }

  #region RuntimeLicense
  private License lob = null;  // Holds the run-time license.

  /// <summary>
  /// Runtime license key (derived automatically from the development license).
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  [DefaultValue("")]
  [Category("ProfileMgr")]
  [Description("Runtime license key (derived automatically from the development license).")]
  public string RuntimeLicense {
#region Authentication Code
    get {
      // A key that is already set, whether assigned or derived earlier, is returned without
      // looking it up again.
      if (rtk != null && rtk.Length > 0) return rtk;  // Already know the runtime key, so don't compute it.
      // Else, try to deduce runtime key.
      try {
        int lrtAttrNumber = 0;
        // The lookup may throw when no development license is present. The exception is swallowed
        // so the property getter never fails, and the license problem only surfaces on the first
        // method call.
        rtk = Licensing.GetLicenseKey(99, typeof(Profilemgr), ref lrtAttrNumber); 
      } catch (Exception) {}  // Don't complain about missing key now.  Will eventually get exception when they try to actually use control.
      // rtk can be null after the setter receives "-", so null is mapped to an empty string for
      // callers.
      return rtk != null ? rtk : "";
    }
    // Null and empty values are ignored and leave the current key unchanged. The single value "-"
    // clears the key to null.
    set { if (value != null && value.Length > 0)  rtk = value; if (value == "-") rtk = null; }
#endregion
  }
  #endregion

  /// <summary>
  /// base.Dispose runs in finally so the component is still removed from its container even when
  /// MyDispose throws.
  /// </summary>
  protected override void Dispose(bool disposing) {
    try {
      MyDispose();
    }
    finally {
      base.Dispose(disposing);
    }
  }
  
  #region About
  // About
  [DefaultValue("IP*Works! EDI V8 - www.nsoftware.example")]
  [Editor(typeof(AboutProfilemgrTypeEditor), typeof(UITypeEditor))]
  [ParenthesizePropertyName(true)]
  [Description("Information about the component. Click to visit the product web page.")]
  public string About {
    get {
 // The getter always returns this build string, and assignments are ignored, so the designer value
 // has no effect.
 return "IP*Works! EDI V8 [Build 3531]";
}
    set {}
  }
  #endregion

  #region InvokeThrough
  private System.Windows.Forms.Control invoker = null;
  /// <summary>
  /// If set to a valid Control, all event calls are synchronized through it.
  /// </summary>
  [Browsable(true)]
  [DefaultValue(null)]
  [Description("If set to a valid Control, all event calls are synchronized through it.")]
  public System.Windows.Forms.Control InvokeThrough {
    get { return invoker; }
    set { invoker = value; }
  }
  #endregion

  #region SyncRoot

  /// <summary>
  /// Gets or sets an object that can be used to synchronize access to this component.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Gets or sets an object that can be used to synchronize access to this component.")]
  public object SyncRoot {
    // The lock object belongs to the worker, so callers synchronizing on SyncRoot share it with
    // the worker.
    get { return obj.GetSyncRoot(); }
    set { ((InternalComponent)obj).SetSyncRoot(value); }
  }

  #endregion

  #region Events

  void IProfilemgrEvents.FireError (int errorCode, string description) {
      if (OnError == null) return;
      ProfilemgrErrorEventArgs e = new ProfilemgrErrorEventArgs();
    e._ErrorCode = errorCode;
    e._Description = description;
    try {
        if (invoker != null && invoker.InvokeRequired) {
          IAsyncResult result;
          lock(this) {
            // Marshals the event onto the thread that owns the control and then polls every 10 ms
            // until it completes, so the firing thread blocks until the handler returns. Holding
            // lock(this) means only one marshalled event at a time per component.
            result = invoker.BeginInvoke(OnError, new object[] { this, e } );
            while (!(result.IsCompleted))
              ThreadUtil.Sleep(this, 10);
            // EndInvoke rethrows any exception the handler raised on the UI thread, so it reaches
            // the catch below just as a direct call would.
            invoker.EndInvoke(result);
          }
        } else {
          OnError(this, e);
        }
      } catch (Exception ex) {
        // OnError is not raised again here, because this is the OnError handler's own failure;
        // raising it would recurse.
        IPWorksEDIException pex = new IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
        obj.omError(pex);
      }
  }

  void IProfilemgrEvents.FirePartner (string partnerIdentifier, string partnerUrl) {
      if (OnPartner == null) return;
      ProfilemgrPartnerEventArgs e = new ProfilemgrPartnerEventArgs();
    e._partnerIdentifier = partnerIdentifier;
    e._partnerUrl = partnerUrl;
    try {
        if (invoker != null && invoker.InvokeRequired) {
          IAsyncResult result;
          lock(this) {
            result = invoker.BeginInvoke(OnPartner, new object[] { this, e } );
            while (!(result.IsCompleted))
              ThreadUtil.Sleep(this, 10);
            invoker.EndInvoke(result);
          }
        } else {
          OnPartner(this, e);
        }
      } catch (Exception ex) {
        IPWorksEDIException pex = new IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
        if (OnError != null) {
          ProfilemgrErrorEventArgs ee = new ProfilemgrErrorEventArgs();
          ee._ErrorCode = pex.GetCode();
          ee._Description = pex.GetDescription();
          OnError(this, ee);
        }
        obj.omError(pex);
      }
  }

  void IProfilemgrEvents.FirePartnerDirectory (string name, string[] directory) {
      if (OnPartnerDirectory == null) return;
      ProfilemgrPartnerDirectoryEventArgs e = new ProfilemgrPartnerDirectoryEventArgs();
    e._Name = name;
    // Only the first element is read; the array must hold at least one entry or this line throws
    // before any handler runs.
    e._Directory = directory[0];
    try {
        if (invoker != null && invoker.InvokeRequired) {
          IAsyncResult result;
          lock(this) {
            result = invoker.BeginInvoke(OnPartnerDirectory, new object[] { this, e } );
            while (!(result.IsCompleted))
              ThreadUtil.Sleep(this, 10);
            invoker.EndInvoke(result);
          }
        } else {
          OnPartnerDirectory(this, e);
        }
      } catch (Exception ex) {
        IPWorksEDIException pex = new IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
        if (OnError != null) {
          ProfilemgrErrorEventArgs ee = new ProfilemgrErrorEventArgs();
          ee._ErrorCode = pex.GetCode();
          ee._Description = pex.GetDescription();
          OnError(this, ee);
        }
        obj.omError(pex);
      }
    // The handler may replace the directory, so the value in the event args is written back into
    // the caller's one-element array even when the handler threw; the caller then reads the
    // possibly changed path from directory[0].
    directory[0] = e._Directory;
  }

  void IProfilemgrEvents.FireProperty (string propName, string propValue) {
      if (OnProperty == null) return;
      ProfilemgrPropertyEventArgs e = new ProfilemgrPropertyEventArgs();
    e._propName = propName;
    e._propValue = propValue;
    try {
        if (invoker != null && invoker.InvokeRequired) {
          IAsyncResult result;
          lock(this) {
            result = invoker.BeginInvoke(OnProperty, new object[] { this, e } );
            while (!(result.IsCompleted))
              ThreadUtil.Sleep(this, 10);
            invoker.EndInvoke(result);
          }
        } else {
          OnProperty(this, e);
        }
      } catch (Exception ex) {
        IPWorksEDIException pex = new IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
        if (OnError != null) {
          ProfilemgrErrorEventArgs ee = new ProfilemgrErrorEventArgs();
          ee._ErrorCode = pex.GetCode();
          ee._Description = pex.GetDescription();
          OnError(this, ee);
        }
        obj.omError(pex);
      }
  }
  #endregion

  // Properties.
  #region EncryptionCert
  /// <summary>
  /// Certificate used for encryption or decryption.
  /// </summary>
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  [Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
  [Category("ProfileMgr")]
  [Description("Certificate used for encryption or decryption.")]
  public Certificate EncryptionCert{
    get {
      Cert c = obj.GetEncryptionCert();
      // Each read wraps the worker's Cert in a new Certificate, so two reads return different
      // wrapper instances.
      return c != null ? new Certificate(c) : null;
    }
    set {
      try {
        // Null clears the certificate on the worker. Otherwise the unwrapped underlying Cert is
        // passed.
        obj.SetEncryptionCert( value != null ? value.Unwrap() : null);
      } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
    }
  }
  [EditorBrowsable(EditorBrowsableState.Never)]
  private bool ShouldSerializeEncryptionCert() { return EncryptionCert != null; }
  #endregion

  #region SigningCert
  /// <summary>
  /// Certificate used for signing or signature validation.
  /// </summary>
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  [Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
  [Category("ProfileMgr")]
  [Description("Certificate used for signing or signature validation.")]
  public Certificate SigningCert{
    get {
      Cert c = obj.GetSigningCert();
      return c != null ? new Certificate(c) : null;
    }
    set {
      try {
        obj.SetSigningCert( value != null ? value.Unwrap() : null);
      } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
    }
  }
  [EditorBrowsable(EditorBrowsableState.Never)]
  private bool ShouldSerializeSigningCert() { return SigningCert != null; }
  #endregion

  #region SSLCert
  /// <summary>
  /// Certificate used for secure communication over SSL.
  /// </summary>
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  [Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
  [Category("ProfileMgr")]
  [Description("Certificate used for secure communication over SSL.")]
  public Certificate SSLCert{
    get {
      Cert c = obj.GetSSLCert();
      return c != null ? new Certificate(c) : null;
    }
    set {
      try {
        obj.SetSSLCert( value != null ? value.Unwrap() : null);
      } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
    }
  }
  [EditorBrowsable(EditorBrowsableState.Never)]
  private bool ShouldSerializeSSLCert() { return SSLCert != null; }
  #endregion

  #region AsyncMDNUrl
  /// <summary>
  /// The URL for posting Async MDNs.
  /// </summary>
  [Browsable(true)]
  [DefaultValue("")]
  [Category("ProfileMgr")]
  [Description("The URL for posting Async MDNs.")]
  public string AsyncMDNUrl {
    get { return obj.GetAsyncMDNUrlNative(); }
    set {
      try {
                 obj.SetAsyncMDNUrlNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region CreateDirStruct
  /// <summary>
  /// Option to create file management directories.
  /// </summary>
  [Browsable(true)]
  [DefaultValue(true)]
  [Category("ProfileMgr")]
  [Description("Option to create file management directories.")]
  public bool CreateDirStruct {
    get { return obj.GetCreateDirStructNative(); }
    set {
      try {
                 obj.SetCreateDirStructNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region DataDir
  /// <summary>
  /// The directory that the ProfileMgr uses to store self and trading partner profiles.
  /// </summary>
  [Browsable(true)]
  [DefaultValue("")]
  [Category("ProfileMgr")]
  [Description("The directory that the ProfileMgr uses to store self and trading partner profiles.")]
  public string DataDir {
    get { return obj.GetDataDirNative(); }
    set {
      try {
                 obj.SetDataDirNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region DirDeleted
  /// <summary>
  /// The directory used to store deleted files.
  /// </summary>
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DefaultValue("")]
  [ReadOnly(true)]
  [Category("ProfileMgr")]
  [Description("The directory used to store deleted files.")]
  public string DirDeleted {
    // Read-only. The folder paths below come from the worker and have no setter here.
    get { return obj.GetDirDeletedNative(); }
  }
  #endregion

  #region DirIncoming
  /// <summary>
  /// The directory used to store incoming files.
  /// </summary>
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DefaultValue("")]
  [ReadOnly(true)]
  [Category("ProfileMgr")]
  [Description("The directory used to store incoming files.")]
  public string DirIncoming {
    get { return obj.GetDirIncomingNative(); }
  }
  #endregion

  #region DirLogs
  /// <summary>
  /// The directory used to store log files.
  /// </summary>
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DefaultValue("")]
  [ReadOnly(true)]
  [Category("ProfileMgr")]
  [Description("The directory used to store log files.")]
  public string DirLogs {
    get { return obj.GetDirLogsNative(); }
  }
  #endregion

  #region DirOutgoing
  /// <summary>
  /// The directory used to store outgoing files.
  /// </summary>
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DefaultValue("")]
  [ReadOnly(true)]
  [Category("ProfileMgr")]
  [Description("The directory used to store outgoing files.")]
  public string DirOutgoing {
    get { return obj.GetDirOutgoingNative(); }
  }
  #endregion

  #region DirPending
  /// <summary>
  /// The directory used to store files waiting for Async MDN.
  /// </summary>
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DefaultValue("")]
  [ReadOnly(true)]
  [Category("ProfileMgr")]
  [Description("The directory used to store files waiting for Async MDN.")]
  public string DirPending {
    get { return obj.GetDirPendingNative(); }
  }
  #endregion

  #region DirPendingInfo
  /// <summary>
  /// The directory used to store files containing data to verify Async MDN.
  /// </summary>
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DefaultValue("")]
  [ReadOnly(true)]
  [Category("ProfileMgr")]
  [Description("The directory used to store files containing data to verify Async MDN.")]
  public string DirPendingInfo {
    get { return obj.GetDirPendingInfoNative(); }
  }
  #endregion

  #region DirSent
  /// <summary>
  /// The directory used to store sent files.
  /// </summary>
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [DefaultValue("")]
  [ReadOnly(true)]
  [Category("ProfileMgr")]
  [Description("The directory used to store sent files.")]
  public string DirSent {
    get { return obj.GetDirSentNative(); }
  }
  #endregion

  #region Email
  /// <summary>
  /// Your email address.
  /// </summary>
  [Browsable(true)]
  [DefaultValue("")]
  [Category("ProfileMgr")]
  [Description("Your email address.")]
  public string Email {
    get { return obj.GetEmailNative(); }
    set {
      try {
                 obj.SetEmailNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region OptionCompress
  /// <summary>
  /// Preference to compress outgoing data.
  /// </summary>
  [Browsable(true)]
  [DefaultValue(false)]
  [Category("ProfileMgr")]
  [Description("Preference to compress outgoing data.")]
  public bool OptionCompress {
    get { return obj.GetOptionCompressNative(); }
    set {
      try {
                 obj.SetOptionCompressNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region OptionEncrypt
  /// <summary>
  /// Preference to encrypt outgoing data.
  /// </summary>
  [Browsable(true)]
  [DefaultValue(false)]
  [Category("ProfileMgr")]
  [Description("Preference to encrypt outgoing data.")]
  public bool OptionEncrypt {
    get { return obj.GetOptionEncryptNative(); }
    set {
      try {
                 obj.SetOptionEncryptNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region OptionSign
  /// <summary>
  /// Preference to sign outgoing data.
  /// </summary>
  [Browsable(true)]
  [DefaultValue(false)]
  [Category("ProfileMgr")]
  [Description("Preference to sign outgoing data.")]
  public bool OptionSign {
    get { return obj.GetOptionSignNative(); }
    set {
      try {
                 obj.SetOptionSignNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region Organization
  /// <summary>
  /// The name of your, or your trading partner's organization.
  /// </summary>
  [Browsable(true)]
  [DefaultValue("")]
  [Category("ProfileMgr")]
  [Description("The name of your, or your trading partner's organization.")]
  public string Organization {
    get { return obj.GetOrganizationNative(); }
    set {
      try {
                 obj.SetOrganizationNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region PartnerCount
  /// <summary>
  /// The number of partners found in DataDir
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [ReadOnly(true)]
  [DefaultValue(0)]
  [Category("ProfileMgr")]
  [Description("The number of partners found in DataDir")]
  public int PartnerCount {
    // The value comes from the worker; it is not counted in this class.
    get { return obj.GetPartnerCountNative(); }
  }
  #endregion

  #region RequestMDN
  /// <summary>
  /// Preference to receive MDNs from trading partner.
  /// </summary>
  [Browsable(true)]
  [DefaultValue(false)]
  [Category("ProfileMgr")]
  [Description("Preference to receive MDNs from trading partner.")]
  public bool RequestMDN {
    get { return obj.GetRequestMDNNative(); }
    set {
      try {
                 obj.SetRequestMDNNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region RequestMDNSigned
  /// <summary>
  /// Preference to request for signed MDNs.
  /// </summary>
  [Browsable(true)]
  [DefaultValue(true)]
  [Category("ProfileMgr")]
  [Description("Preference to request for signed MDNs.")]
  public bool RequestMDNSigned {
    get { return obj.GetRequestMDNSignedNative(); }
    set {
      try {
                 obj.SetRequestMDNSignedNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region RequestMDNSynchronous
  /// <summary>
  /// Preference to request for synchronous MDNs.
  /// </summary>
  [Browsable(true)]
  [DefaultValue(true)]
  [Category("ProfileMgr")]
  [Description("Preference to request for synchronous MDNs.")]
  public bool RequestMDNSynchronous {
    get { return obj.GetRequestMDNSynchronousNative(); }
    set {
      try {
                 obj.SetRequestMDNSynchronousNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region RequireEncrypt
  /// <summary>
  /// Preference to receive encrypted messages.
  /// </summary>
  [Browsable(true)]
  [DefaultValue(false)]
  [Category("ProfileMgr")]
  [Description("Preference to receive encrypted messages.")]
  public bool RequireEncrypt {
    get { return obj.GetRequireEncryptNative(); }
    set {
      try {
                 obj.SetRequireEncryptNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region RequireSign
  /// <summary>
  /// Preference to receive signed messages.
  /// </summary>
  [Browsable(true)]
  [DefaultValue(false)]
  [Category("ProfileMgr")]
  [Description("Preference to receive signed messages.")]
  public bool RequireSign {
    get { return obj.GetRequireSignNative(); }
    set {
      try {
                 obj.SetRequireSignNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  #region Url
  /// <summary>
  /// The URL for posting EDI data.
  /// </summary>
  [Browsable(true)]
  [DefaultValue("")]
  [Category("ProfileMgr")]
  [Description("The URL for posting EDI data.")]
  public string Url {
    get { return obj.GetUrlNative(); }
    set {
      try {
                 obj.SetUrlNative(value);
             } catch (IPWorksEDIException ex) {
        throw new IPWorksEDIProfilemgrException(ex);
      }
      }
  }
  #endregion

  // Methods.
  #region Config
	/// <summary>
  /// Sets or retrieves a configuration setting.
	/// </summary>
	/// <remarks>
  /// This method is used to set or retrieve a configuration setting.
  /// 
  /// (This method is included for backward compatibility only.  Configuration
  /// settings are now available as properties of the component.)
	/// </remarks>
	/// <param name="configurationString">The configuration setting being set/queried.</param>
  public string Config(string configurationString) {
// Every public method runs this one-time license check before touching the worker. After it
// succeeds, rtk_pass skips the check on later calls. If CheckLicenseNative throws, rtk_pass stays
// false and the next call checks again.
if (!rtk_pass) {
  Licensing.CheckLicenseNative(99, typeof(Profilemgr), rtk);
  rtk_pass = true;
}
    try {
      // Worker exceptions are rethrown as the component-specific exception type. The same wrapping
      // is used by every setter and method in this class.
      return obj.ConfigNative(configurationString);
    } catch (IPWorksEDIException ex) {
      throw new IPWorksEDIProfilemgrException(ex);
    }
  }
  #endregion

  #region DeleteProfile
	/// <summary>
  /// Deletes a profile.
	/// </summary>
	/// <remarks>
  /// This method uses the PartnerOrganization property to find a trading
  /// partner profile and delete it from disk.  It also deletes the trading
  /// partner's data directory.
	/// </remarks>
  /// <param name="partnerOrganization">The business name of the trading partner.</param>
  public void DeleteProfile(string partnerOrganization) {
if (!rtk_pass) {
  Licensing.CheckLicenseNative(99, typeof(Profilemgr), rtk);
  rtk_pass = true;
}
    try {
      // Removes the partner's profile and also its data directory on disk, so files under it are
      // lost.
      obj.DeleteProfileNative(partnerOrganization);
    } catch (IPWorksEDIException ex) {
      throw new IPWorksEDIProfilemgrException(ex);
    }
  }
  #endregion

  #region GetProperty
	/// <summary>
  /// Gets a property of ProfileMgr.
	/// </summary>
	/// <remarks>
  /// This method is used to obtain the value of a property (setting)
  /// of ProfileMgr.  For a list of such properties, see
  /// the PropName parameter.
	/// </remarks>
	/// <param name="propName">The name of the property being retrieved.</param>
  public string GetProperty(string propName) {
if (!rtk_pass) {
  Licensing.CheckLicenseNative(99, typeof(Profilemgr), rtk);
  rtk_pass = true;
}
    try {
      return obj.GetPropertyNative(propName);
    } catch (IPWorksEDIException ex) {
      throw new IPWorksEDIProfilemgrException(ex);
    }
  }
  #endregion

  #region GetTPInfo
	/// <summary>
  /// Retrieves the info.txt file of a trading partner profile.
	/// </summary>
	/// <remarks>
  /// This method uses the PartnerOrganization property to find a trading partner profile and obtain its
  /// info.txt file.  This method returns a raw string.  Use InfoInput to parse the results.
	/// </remarks>
  /// <param name="partnerOrganization">The business name of the trading partner.</param>
  public string GetTPInfo(string partnerOrganization) {
if (!rtk_pass) {
  Licensing.CheckLicenseNative(99, typeof(Profilemgr), rtk);
  rtk_pass = true;
}
    try {
      // Returns the raw text of the partner's info file. The result is not parsed here.
      return obj.GetTPInfoNative(partnerOrganization);
    } catch (IPWorksEDIException ex) {
      throw new IPWorksEDIProfilemgrException(ex);
    }
  }
  #endregion

  #region ListPartners
	/// <summary>
  /// Returns a list of partners found in the component's data directory.
	/// </summary>
	/// <remarks>
  /// This method will fire the OnPartner event once for each partner profile found in DataDir.
  /// Before firing OnPartner, OnPartnerDirectory will be fired with information about the directory where the profile
  /// is located.  Information contained in the various parts of the partner's profile can then be gathered by assigning
  /// the Partner and Messaging component's DataDirectory property, and checking the various properties available in those
  /// components.
	/// </remarks>
  public void ListPartners() {
if (!rtk_pass) {
  Licensing.CheckLicenseNative(99, typeof(Profilemgr), rtk);
  rtk_pass = true;
}
    try {
      // Runs synchronously. OnPartnerDirectory, and then OnPartner, are raised on this call's
      // thread for each partner found, or through InvokeThrough when it is set.
      obj.ListPartnersNative();
    } catch (IPWorksEDIException ex) {
      throw new IPWorksEDIProfilemgrException(ex);
    }
  }
  #endregion

  #region ListProperties
	/// <summary>
  /// Returns a list of component properties and their values in the form of a formatted string (one or more lines of text).
	/// </summary>
	/// <remarks>
  /// This method will fire the OnProperty event once for each property that has been set.  For properties that have appeared
  /// multiple times in the configuration file, only the values used will be fired.
	/// </remarks>
  public void ListProperties() {
if (!rtk_pass) {
  Licensing.CheckLicenseNative(99, typeof(Profilemgr), rtk);
  rtk_pass = true;
}
    try {
      // Raises OnProperty once for each property that has a value. Properties with no assigned
      // value produce no event.
      obj.ListPropertiesNative();
    } catch (IPWorksEDIException ex) {
      throw new IPWorksEDIProfilemgrException(ex);
    }
  }
  #endregion

  #region LoadProfile
	/// <summary>
  /// Loads a profile settings from disk.
	/// </summary>
	/// <remarks>
  /// This method uses the PartnerOrganization property to find a trading partner profile and load its settings into
  /// the ProfileMgr object.
	/// </remarks>
  /// <param name="partnerOrganization">The business name of the trading partner.</param>
  public void LoadProfile(string partnerOrganization) {
if (!rtk_pass) {
  Licensing.CheckLicenseNative(99, typeof(Profilemgr), rtk);
  rtk_pass = true;
}
    try {
      // Loads the named partner's settings into this instance, replacing the values currently held
      // in the properties.
      obj.LoadProfileNative(partnerOrganization);
    } catch (IPWorksEDIException ex) {
      throw new IPWorksEDIProfilemgrException(ex);
    }
  }
  #endregion

  #region Reset
	/// <summary>
  /// Resets all properties to their default values.
	/// </summary>
  public void Reset() {
if (!rtk_pass) {
  Licensing.CheckLicenseNative(99, typeof(Profilemgr), rtk);
  rtk_pass = true;
}
    try {
      obj.ResetNative();
    } catch (IPWorksEDIException ex) {
      throw new IPWorksEDIProfilemgrException(ex);
    }
  }
  #endregion

  #region SaveProfile
	/// <summary>
  /// Saves a profile to disk.
	/// </summary>
	/// <remarks>
  /// This method uses the PartnerOrganization property to find or create a trading partner profile and save it to disk.
	/// </remarks>
  /// <param name="partnerOrganization">The business name of the trading partner.</param>
  public void SaveProfile(string partnerOrganization) {
if (!rtk_pass) {
  Licensing.CheckLicenseNative(99, typeof(Profilemgr), rtk);
  rtk_pass = true;
}
    try {
      // Finds or creates the named partner's profile and writes the current property values to it.
      obj.SaveProfileNative(partnerOrganization);
    } catch (IPWorksEDIException ex) {
      throw new IPWorksEDIProfilemgrException(ex);
    }
  }
  #endregion

  #region SetProperty
	/// <summary>
  /// Sets a property of ProfileMgr.
	/// </summary>
	/// <remarks>
  /// This method is used to set the value of a property (setting)
  /// of ProfileMgr.  For a list of such properties, see
  /// the PropName parameter.
	/// </remarks>
	/// <param name="propName">The name of the property being set.</param>
	/// <param name="propValue">The value of the property being set.</param>
  public void SetProperty(string propName, string propValue) {
if (!rtk_pass) {
  Licensing.CheckLicenseNative(99, typeof(Profilemgr), rtk);
  rtk_pass = true;
}
    try {
      obj.SetPropertyNative(propName, propValue);
    } catch (IPWorksEDIException ex) {
      throw new IPWorksEDIProfilemgrException(ex);
    }
  }
  #endregion

}
}
