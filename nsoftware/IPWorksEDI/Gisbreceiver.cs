/*
 * Exposes a Gisbreceiver component whose properties and methods forward to one internal ipe80hj
 * instance, turning its ipe80e5 failures into a public exception type. Constructing the component
 * validates a license through the .NET LicenseManager, which calls the LicenseProvider named on
 * the class. That provider reads or stores a runtime key in the LicenseContext and can push it
 * back into the instance's RuntimeLicense. Public methods also run a one-time ipe80ec check keyed
 * by rtk before their first forward. Alongside sit a matching provider and About editor for Ftps,
 * exception types for two components, and read-only event argument classes for Gisbsender whose
 * fields are filled inside the assembly.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using nsoftware.core;
using nsoftware.core.j2cs;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Web;
using System.Text;
using System.Runtime.InteropServices;

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// A LicenseProvider whose GetLicense returns an ipe80bj for any non-null context, built from a
  /// saved key when one exists at run time.
  /// </summary>
  internal class FtpsExtraValues : LicenseProvider {
    /// <summary>
    /// Null context gives null. In runtime mode with a saved key, it returns an ipe80bj built from
    /// that key and copies the key into the instance. Otherwise it asks ipe80ec.a for a key, saves
    /// any non-null result in the context, and returns an ipe80bj built from null. allowExceptions
    /// is never consulted.
    /// </summary>
    public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
      int hr = 0;
			ipe80bj li = null;
			string key;
			if (null == context) return null;

      if (context.UsageMode == LicenseUsageMode.Runtime) {
				key = context.GetSavedLicenseKey(type, null);
				if (key != null) {
          // The key is encoded with Encoding.Default and a trailing NUL character is appended
          // first, so a 10-character ASCII key becomes 11 bytes.
          li = new ipe80bj(Encoding.Default.GetBytes(key + (char)0));
					// The direct cast requires instance to be an Ftps: any other type throws
					// InvalidCastException, and a null instance fails on the next line.
					Ftps troot = (Ftps)instance;
					troot.RuntimeLicense = key;
				}
        if (li != null) return li;
			}

			// Reached with li still null, either because the mode is not Runtime or because no key
			// was saved.
			if (li == null) {
        key = null;
        // Any exception from ipe80ec.a is swallowed, which leaves key null, so nothing is saved.
        try { key = ipe80ec.a(17, type, ref hr); }
        catch (Exception) { }
        if (key != null) context.SetSavedLicenseKey(type, key);
			}

			// The returned license does not carry the key just obtained; it is built from null.
			return new ipe80bj(null);
    }
  }
}

namespace nsoftware.IPWorksEDI {
  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutFtpsTypeEditor : ipe80gd {
    /// <summary>
    /// Forwards to the inherited a with 17, the same number FtpsExtraValues passes to ipe80ec.a.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(17, context, provider, value); }
  }
}

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// Public exception thrown by Gisbreceiver members when the engine raises ipe80e5; engine
  /// exceptions of other types pass through unwrapped.
  /// </summary>
  [Serializable]
  public class IPWorksEDIGisbreceiverException : IPWorksEDIException {
    public IPWorksEDIGisbreceiverException() : base() { }
    public IPWorksEDIGisbreceiverException(String msg) : base(msg) { }
    
    public IPWorksEDIGisbreceiverException(String msg, Exception e) : base(msg, e) { }

    /// <summary>
    /// Deserialization constructor, needed so the Serializable attribute can rebuild the exception.
    /// </summary>
    protected IPWorksEDIGisbreceiverException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    /// <summary>
    /// Adds no data of its own; it only demands serialization-formatter permission before deferring
    /// to the base.
    /// </summary>
    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }

    /// <summary>
    /// Internal bridge used by every catch block in Gisbreceiver to wrap an engine exception.
    /// </summary>
    internal IPWorksEDIGisbreceiverException(ipe80e5 e) : base(e) { }
  }
}

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// LicenseManager.Validate(typeof(Gisbreceiver), ...) locates GisbreceiverExtraValues through
  /// this attribute.
  /// </summary>
  [LicenseProviderAttribute(typeof(GisbreceiverExtraValues))]
  [DefaultEvent("OnTransactionId")]
  public class Gisbreceiver :
    Component, ipe80ea {
    /// <summary>
    /// Holds all component state. Every property reads or writes through it, so it must exist
    /// before any member is used.
    /// </summary>
    internal ipe80hj obj = null;
    /// <summary>
    /// Set only by the plain LicenseManager.Validate path; it stays null on the other two
    /// constructor paths and is disposed with the component.
    /// </summary>
    private License lob;

    /// <summary>
    /// Private token for LockContext and UnlockContext; the same instance must be passed to both,
    /// or the unlock fails.
    /// </summary>
    private static readonly Object licenseManagerLock = new Object();

    public Gisbreceiver() : this(null) { }
    public Gisbreceiver(IContainer container) {
      // Joining a container lets the container dispose this component along with its other
      // members.
      if (container != null) container.Add(this);
      try {
        this.obj = new ipe80hj(this, this);
        // These calls match, in order, the setters of LogDirectory, PGPProvider,
        // ReceiptSigningProtocol, RequestHeaders, RequestStatus, ServerId and TransactionId, each
        // receiving that property's DefaultValue.
        obj.h("");
        obj.d("");
        obj.g("");
        obj.e("");
        obj.f("ok");
        obj.i("");
        obj.b("");
      } catch (ipe80e5) {}
			// When ipe80ca.a() is true, rtk_pass is set, so later public calls skip their one-time
			// ipe80ec check and no LicenseManager validation happens.
			if (ipe80ca.a()) { rtk_pass = true; }
			else if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
				// LicenseManager.CurrentContext is process-wide, so the swap is serialized on the
				// LicenseManager type object to stop concurrent constructors from restoring each
				// other's context.
				lock(typeof(LicenseManager)) {
					LicenseContext currentContext = LicenseManager.CurrentContext;
					try { 
						LicenseManager.CurrentContext = new ipe80hr(); 
						// Locking after the swap keeps other code from replacing the temporary
						// context while Validate runs.
						LicenseManager.LockContext(licenseManagerLock);
						// The returned license is discarded and any failure, including
						// LicenseException, is swallowed, so construction goes on whatever the
						// outcome.
						LicenseManager.Validate(typeof(Gisbreceiver), this); 
					}
					catch (Exception) { }
					finally { LicenseManager.UnlockContext(licenseManagerLock);LicenseManager.CurrentContext = currentContext; }
				}
			}
			else { lob = LicenseManager.Validate(typeof(Gisbreceiver), this); }
    }

    /// <summary>
    /// Releases the stored license, if any, and then the engine. Dispose calls it whether or not
    /// disposing is true.
    /// </summary>
    private void MyDispose() {
      if (this.lob != null) {
        this.lob.Dispose(); this.lob = null;
      }
      obj.Dispose();
    }

    /// <summary>
    /// Kept separate so the HttpContext reference, and the System.Web load it needs, is resolved
    /// only when this method is called inside the caller's try block.
    /// </summary>
    private static object GetHttpContextBase() { return HttpContext.Current; }

    /// <summary>
    /// Returns null outside a web request and also whenever reaching HttpContext throws for any
    /// reason.
    /// </summary>
    private static object GetHttpContext() { try { return GetHttpContextBase(); } catch { return null; } }

    #region Properties

    /// <summary>
    /// Cached runtime key; null or empty means the next RuntimeLicense read recomputes it.
    /// </summary>
    private string rtk;
    /// <summary>
    /// Becomes true after the first successful ipe80ec check in a public method, or in the
    /// constructor; once true, this instance skips that check.
    /// </summary>
    private bool rtk_pass = false;
    [DefaultValue("")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("GISBReceiver")]
    [Description("Runtime license key (derived automatically from the development license).")]
    public string RuntimeLicense {
			get { 
				// A non-empty cached key wins. Otherwise ipe80ec.a is asked and its result is
				// cached even when null, and null is reported as an empty string.
				if (rtk != null && rtk.Length > 0) return rtk;
				try { int hr = 0; rtk = ipe80ec.a(98, typeof(Gisbreceiver), ref hr); }
				catch (Exception) { }
				return (rtk == null ? "" : rtk);
			}
      // Null and empty are ignored, keeping the current key. Assigning "-" first stores "-" and
      // then clears it to null, so the next read recomputes.
      set { if (value != null && value.Length > 0) rtk = value; if (value == "-") rtk = null; }
    }

    #endregion //Properties

    /// <summary>
    /// The engine and license are released before the base Component disposal, which still runs if
    /// MyDispose throws.
    /// </summary>
    protected override void Dispose(bool disposing) { 
      try { MyDispose(); }
      finally { base.Dispose(disposing); }
    }


    [ParenthesizePropertyName(true)]
    [Editor(typeof(AboutGisbreceiverTypeEditor), typeof(UITypeEditor))]
    [DefaultValue("IP*Works! EDI V8 - www.nsoftware.com")]
    [Description("Information about the component. Click to visit the product web page.")]
    public String About {
      get {
        return "IP*Works! EDI V8 [Build 3531]";
        
      }
      set { }
    }

    [DefaultValue(null)]
    [Browsable(true)]
    [Description("If set to a valid Control, all event calls are synchronized through it.")]
    public Control InvokeThrough { get { return invoker; } set { invoker = value; } } private Control invoker;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    public Object SyncRoot { get { return obj.d6(); } set { obj.f(value); } }




		///<summary>Collection of data elements for the client's request.</summary>
		[Category ("GISBReceiver")]
		[Description ("Collection of data elements for the client's request.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
		[Browsable (false)]
		public DataElementList DataElements { get { return new DataElementList(this.obj.ap(), false); } }


		///<summary>The identity of the sending system.</summary>
		[Category ("GISBReceiver")]
		[Description ("The identity of the sending system.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		[ReadOnly (true)]
		public string DataFrom {
			// This and the other read-only properties return the engine's current value on every
			// read; nothing is cached in this class.
			get { return this.obj.ao(); }
		}


		///<summary>The identity of the receiving system.</summary>
		[Category ("GISBReceiver")]
		[Description ("The identity of the receiving system.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		[ReadOnly (true)]
		public string DataTo {
			get { return this.obj.a0(); }
		}


		///<summary>The EDI data sent in Request.</summary>
		[Category ("GISBReceiver")]
		[Description ("The EDI data sent in Request.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[Browsable (false)]
		[ReadOnly (true)]
		public byte[] EDIDataB {
			// No copy is made in this getter, unlike the RequestB setter, which copies its input.
			// EDIData converts the same engine bytes with ipe80l.a on each read.
			get { return this.obj.aj(); }
		}

		///<summary>The EDI data sent in Request.</summary>
		[Category ("GISBReceiver")]
		[Description ("The EDI data sent in Request.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		public string EDIData { get { return ipe80l.a(this.obj.aj()); } }


		///<summary>The type of EDI data received.</summary>
		[Category ("GISBReceiver")]
		[Description ("The type of EDI data received.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		[ReadOnly (true)]
		public string EDIType {
			get { return this.obj.am(); }
		}


		///<summary>The MIME type of the encrypted data.</summary>
		[Category ("GISBReceiver")]
		[Description ("The MIME type of the encrypted data.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		[ReadOnly (true)]
		public string EncryptionType {
			get { return this.obj.ax(); }
		}


		///<summary>If the client sent an error notification, the error message.</summary>
		[Category ("GISBReceiver")]
		[Description ("If the client sent an error notification, the error message.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		[ReadOnly (true)]
		public string ErrorMessage {
			get { return this.obj.ae(); }
		}


		///<summary>The version of the GISB/NAESB protocol used.</summary>
		[Category ("GISBReceiver")]
		[Description ("The version of the GISB/NAESB protocol used.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("1.4")]
		[Browsable (true)]
		[ReadOnly (true)]
		public string GISBVersion {
			get { return this.obj.a7(); }
		}


		///<summary>The path to a directory for logging.</summary>
		[Category ("GISBReceiver")]
		[Description ("The path to a directory for logging.")]
		[DefaultValue ("")]
		[Browsable (true)]
		public string LogDirectory {
			get { return this.obj.ec(); }
			set {
				// An engine rejection arrives as ipe80e5 and leaves as
				// IPWorksEDIGisbreceiverException wrapping it; every setter and method below wraps
				// failures the same way.
				try { this.obj.h(value); }
				catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex); }
			}
		}


		///<summary>The log file written.</summary>
		[Category ("GISBReceiver")]
		[Description ("The log file written.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		[ReadOnly (true)]
		public string LogFile {
			get { return this.obj.az(); }
		}


		///<summary>The PGP provider provides an interface to the PGP cryptography software.</summary>
		[Category ("GISBReceiver")]
		[Description ("The PGP provider provides an interface to the PGP cryptography software.")]
		[DefaultValue ("")]
		[Browsable (true)]
		public string PGPProvider {
			get { return this.obj.ak(); }
			set {
				try { this.obj.d(value); }
				catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex); }
			}
		}


		///<summary>The protocol used to sign the receipt, if any.</summary>
		[Category ("GISBReceiver")]
		[Description ("The protocol used to sign the receipt, if any.")]
		[DefaultValue ("")]
		[Browsable (true)]
		public string ReceiptSigningProtocol {
			get { return this.obj.a8(); }
			set {
				try { this.obj.g(value); }
				catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex); }
			}
		}


		///<summary>The type of receipt to be returned, if any.</summary>
		[Category ("GISBReceiver")]
		[Description ("The type of receipt to be returned, if any.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		[ReadOnly (true)]
		public string ReceiptType {
			get { return this.obj.a2(); }
		}


		///<summary>The HTTP request to be processed.</summary>
		[Category ("GISBReceiver")]
		[Description ("The HTTP request to be processed.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[Browsable (false)]
		public byte[] RequestB {
			get { return this.obj.a3(); }
			set {
				// The array is cloned before it is handed over, so later edits to the caller's
				// array do not reach the engine; null passes through as null.
				try { this.obj.a(value == null ? null : (byte[])value.Clone()); }
				catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex); }
			}
		}

		///<summary>The HTTP request to be processed.</summary>
		[Category ("GISBReceiver")]
		[Description ("The HTTP request to be processed.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (false)]
		public string Request {
			// Text view of the same engine bytes as RequestB, converted through ipe80l.a in each
			// direction.
			get { return ipe80l.a(this.obj.a3()); }
			set {
				try { this.obj.a(ipe80l.a(value)); }
				catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex); }
			}
		}

		public void SetRequest(byte[] value, int offset, int length) {
			// Hands value, offset and length to ipe80ic.h and stores its result through the same
			// engine call the RequestB setter uses.
			try { this.obj.a(ipe80ic.h(value, offset, length)); }
			catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex); }
		}


		///<summary>The HTTP headers in the request.</summary>
		[Category ("GISBReceiver")]
		[Description ("The HTTP headers in the request.")]
		[DefaultValue ("")]
		[Browsable (true)]
		public string RequestHeaders {
			get { return this.obj.aq(); }
			set {
				try { this.obj.e(value); }
				catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex); }
			}
		}


		///<summary>The status of the request.</summary>
		[Category ("GISBReceiver")]
		[Description ("The status of the request.")]
		[DefaultValue ("ok")]
		[Browsable (true)]
		public string RequestStatus {
			get { return this.obj.ay(); }
			set {
				try { this.obj.f(value); }
				catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex); }
			}
		}


		///<summary>The response generated by the component.</summary>
		[Category ("GISBReceiver")]
		[Description ("The response generated by the component.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[Browsable (false)]
		[ReadOnly (true)]
		public byte[] ResponseB {
			// Response and ResponseB read the same engine value, as raw bytes here and as
			// converted text below.
			get { return this.obj.a1(); }
		}

		///<summary>The response generated by the component.</summary>
		[Category ("GISBReceiver")]
		[Description ("The response generated by the component.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		public string Response { get { return ipe80l.a(this.obj.a1()); } }


		///<summary>The response headers generated by the component.</summary>
		[Category ("GISBReceiver")]
		[Description ("The response headers generated by the component.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		[ReadOnly (true)]
		public string ResponseHeaders {
			get { return this.obj.a9(); }
		}


		///<summary>The ID of your server.</summary>
		[Category ("GISBReceiver")]
		[Description ("The ID of your server.")]
		[DefaultValue ("")]
		[Browsable (true)]
		public string ServerId {
			get { return this.obj.av(); }
			set {
				try { this.obj.i(value); }
				catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex); }
			}
		}


		///<summary>The MIME type of the signature (if any).</summary>
		[Category ("GISBReceiver")]
		[Description ("The MIME type of the signature (if any).")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue ("")]
		[Browsable (true)]
		[ReadOnly (true)]
		public string SignatureType {
			get { return this.obj.ag(); }
		}


		///<summary>The transaction ID of the message.</summary>
		[Category ("GISBReceiver")]
		[Description ("The transaction ID of the message.")]
		[DefaultValue ("")]
		[Browsable (true)]
		public string TransactionId {
			get { return this.obj.ai(); }
			set {
				try { this.obj.b(value); }
				catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex); }
			}
		}



		public string Config(string configurationString) {
			// Gate shared by every public method: while rtk_pass is false it calls ipe80ec.a with
			// rtk and then sets rtk_pass. If ipe80ec.a throws, rtk_pass stays false and the next
			// call repeats the check.
			if (!rtk_pass) { ipe80ec.a(98, typeof(Gisbreceiver), rtk); rtk_pass = true; }
			try { 
				// The engine result is cast to String, so a non-string result would raise
				// InvalidCastException, which is not wrapped.
				return (String) this.obj.a9(configurationString); 
			}
			catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex);}
		}

		public void CreateResponse() {
			// The gate reads the rtk field, not the RuntimeLicense getter, so it passes null
			// unless the license provider, the setter or an earlier getter read has stored a key.
			if (!rtk_pass) { ipe80ec.a(98, typeof(Gisbreceiver), rtk); rtk_pass = true; }
			try {
				this.obj.ba();
			}
			catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex);}
		}

		public void ParseFormData() {
			if (!rtk_pass) { ipe80ec.a(98, typeof(Gisbreceiver), rtk); rtk_pass = true; }
			try {
				// Same gate and wrapping as the other methods; only the forwarded engine call
				// differs.
				this.obj.ah();
			}
			catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex);}
		}

		public void ParseRequest() {
			if (!rtk_pass) { ipe80ec.a(98, typeof(Gisbreceiver), rtk); rtk_pass = true; }
			try {
				this.obj.an();
			}
			catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex);}
		}

		public void ProcessRequest() {
			if (!rtk_pass) { ipe80ec.a(98, typeof(Gisbreceiver), rtk); rtk_pass = true; }
			try {
				this.obj.a4();
			}
			catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex);}
		}

		public void ReadRequest() {
			if (!rtk_pass) { ipe80ec.a(98, typeof(Gisbreceiver), rtk); rtk_pass = true; }
			try {
				this.obj.af();
			}
			catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex);}
		}

		public void SendResponse() {
			if (!rtk_pass) { ipe80ec.a(98, typeof(Gisbreceiver), rtk); rtk_pass = true; }
			try {
				this.obj.al();
			}
			catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex);}
		}

		///<param name="name">The name of the parameter.</param>
		///<param name="value">The value of the parameter.</param>
		public void SetPGPParam(string name, string value) {
			if (!rtk_pass) { ipe80ec.a(98, typeof(Gisbreceiver), rtk); rtk_pass = true; }
			try { 
				// Name and value reach the engine in that order without any checks here, so nulls
				// arrive unchanged.
				this.obj.b(name, value); 
			}
			catch(ipe80e5 __ex) { throw new IPWorksEDIGisbreceiverException(__ex);}
		}
  }
}

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// Same logic as FtpsExtraValues, but with 98 and Gisbreceiver; the Gisbreceiver constructor's
  /// Validate calls land here through the class attribute.
  /// </summary>
  internal class GisbreceiverExtraValues : LicenseProvider {
    public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
      int hr = 0;
			ipe80bj li = null;
			string key;
			if (null == context) return null;

      if (context.UsageMode == LicenseUsageMode.Runtime) {
				key = context.GetSavedLicenseKey(type, null);
				if (key != null) {
          li = new ipe80bj(Encoding.Default.GetBytes(key + (char)0));
					// instance is the Gisbreceiver still under construction, so this sets its rtk
					// field before the constructor's own code resumes; the cast requires that
					// type.
					Gisbreceiver troot = (Gisbreceiver)instance;
					troot.RuntimeLicense = key;
				}
        if (li != null) return li;
			}

			if (li == null) {
        key = null;
        // The key obtained here is stored in the context, where a later runtime GetSavedLicenseKey
        // lookup above can find it.
        try { key = ipe80ec.a(98, type, ref hr); }
        catch (Exception) { }
        if (key != null) context.SetSavedLicenseKey(type, key);
			}

			return new ipe80bj(null);
    }
  }
}

namespace nsoftware.IPWorksEDI {
  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutGisbreceiverTypeEditor : ipe80gd {
    /// <summary>
    /// Forwards to the inherited a with 98, the number GisbreceiverExtraValues and the Gisbreceiver
    /// gates use.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(98, context, provider, value); }
  }
}

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// Counterpart exception for Gisbsender, with the same constructors and the same ipe80e5
  /// wrapping.
  /// </summary>
  [Serializable]
  public class IPWorksEDIGisbsenderException : IPWorksEDIException {
    public IPWorksEDIGisbsenderException() : base() { }
    public IPWorksEDIGisbsenderException(String msg) : base(msg) { }
    
    public IPWorksEDIGisbsenderException(String msg, Exception e) : base(msg, e) { }

    protected IPWorksEDIGisbsenderException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
    }

    internal IPWorksEDIGisbsenderException(ipe80e5 e) : base(e) { }
  }
}

namespace nsoftware.IPWorksEDI {
	///<summary>The event class for <see cref='Gisbsender.OnConnected'/>.</summary>
	public class GisbsenderConnectedEventArgs : EventArgs {
		public int StatusCode { get { return _StatusCode; } }
		/// <summary>
		/// Fields in these event classes are internal so the assembly can fill them before raising
		/// the event; handlers see read-only getters and the defaults 0, null or false.
		/// </summary>
		internal int _StatusCode = 0;
		public string Description { get { return _Description; } }
		internal string _Description = null;
	}

	///<summary>The event class for <see cref='Gisbsender.OnDisconnected'/>.</summary>
	public class GisbsenderDisconnectedEventArgs : EventArgs {
		public int StatusCode { get { return _StatusCode; } }
		internal int _StatusCode = 0;
		public string Description { get { return _Description; } }
		internal string _Description = null;
	}

	///<summary>The event class for <see cref='Gisbsender.OnEndTransfer'/>.</summary>
	public class GisbsenderEndTransferEventArgs : EventArgs {
		public int Direction { get { return _Direction; } }
		internal int _Direction = 0;
	}

	///<summary>The event class for <see cref='Gisbsender.OnError'/>.</summary>
	public class GisbsenderErrorEventArgs : EventArgs {
		public int ErrorCode { get { return _ErrorCode; } }
		internal int _ErrorCode = 0;
		public string Description { get { return _Description; } }
		internal string _Description = null;
	}

	///<summary>The event class for <see cref='Gisbsender.OnHeader'/>.</summary>
	public class GisbsenderHeaderEventArgs : EventArgs {
		public string Field { get { return _Field; } }
		internal string _Field = null;
		public string Value { get { return _Value; } }
		internal string _Value = null;
	}

	///<summary>The event class for <see cref='Gisbsender.OnSetCookie'/>.</summary>
	public class GisbsenderSetCookieEventArgs : EventArgs {
		public string Name { get { return _Name; } }
		internal string _Name = null;
		public string Value { get { return _Value; } }
		internal string _Value = null;
		public string Expires { get { return _Expires; } }
		internal string _Expires = null;
		public string Domain { get { return _Domain; } }
		internal string _Domain = null;
		public string Path { get { return _Path; } }
		internal string _Path = null;
		public bool Secure { get { return _Secure; } }
		internal bool _Secure = false;
	}

	///<summary>The event class for <see cref='Gisbsender.OnSSLServerAuthentication'/>.</summary>
	public class GisbsenderSSLServerAuthenticationEventArgs : EventArgs {
		/// <summary>
		/// Raw certificate bytes; CertEncoded below converts them with ipe80l.a on every read
		/// rather than storing text.
		/// </summary>
		public byte[] CertEncodedB { get { return _CertEncodedB; } }
		internal byte[] _CertEncodedB = null;
		public string CertEncoded { get { return ipe80l.a(CertEncodedB); } }
		public string CertSubject { get { return _CertSubject; } }
		internal string _CertSubject = null;
		public string CertIssuer { get { return _CertIssuer; } }
		internal string _CertIssuer = null;
		public string Status { get { return _Status; } }
		internal string _Status = null;
		/// <summary>
		/// The only writable member across these event classes, so a handler can set a value that
		/// the raising code can read back afterwards; it starts false.
		/// </summary>
		public bool Accept { get { return _Accept; } set { _Accept = value; } }
		internal bool _Accept = false;
	}

	///<summary>The event class for <see cref='Gisbsender.OnSSLStatus'/>.</summary>
	public class GisbsenderSSLStatusEventArgs : EventArgs {
		public string Message { get { return _Message; } }
		internal string _Message = null;
	}

	///<summary>The event class for <see cref='Gisbsender.OnStartTransfer'/>.</summary>
	public class GisbsenderStartTransferEventArgs : EventArgs {
		public int Direction { get { return _Direction; } }
		internal int _Direction = 0;
	}

	///<summary>The event class for <see cref='Gisbsender.OnTransfer'/>.</summary>
	public class GisbsenderTransferEventArgs : EventArgs {
		public int Direction { get { return _Direction; } }
		internal int _Direction = 0;
		public long BytesTransferred { get { return _BytesTransferred; } }
		/// <summary>
		/// Held as long, so byte counts beyond the int range are representable.
		/// </summary>
		internal long _BytesTransferred = 0;
		public int PercentDone { get { return _PercentDone; } }
		internal int _PercentDone = 0;
		public byte[] TextB { get { return _TextB; } }
		internal byte[] _TextB = null;
		/// <summary>
		/// Recomputed from TextB on each read; no converted string is kept.
		/// </summary>
		public string Text { get { return ipe80l.a(TextB); } }
	}
}
