using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using nsoftware.core;

namespace nsoftware.IPWorksEDI{
	/// <summary>The As1receiver component is used to receive AS1 files.</summary>
	///	<remarks>
	///	The As1receiver component receives a file sent as an attachment in a MIME message. It supports receive signature verification, decryption, and the generation of receipts for the receipt of messages.
	///<p>The request can be supplied through the Request or RequestB property together with RequestHeadersString, or messages can be retrieved from a mail server via User, Password and MailServer. ParseRequest and ProcessRequest interpret the message; the results are exposed in ScanResult, EDIData and Attachments. CreateMDNReceipt builds a receipt in MDNReceipt, and SendResponse sends it back to the sender.
	///</p>
	///<p>The Certificate property holds the receiver&#39;s own certificate (including its private key), used for decrypting messages and signing receipts. The SignerCert property holds the remote sender&#39;s certificate.
	///</p>
	///<p>Any errors that take place while external data is being handled are reported by the OnError event.</p>
	///</remarks>
	[DefaultEvent("OnTransfer")]
	[LicenseProvider(typeof(As1receiverExtraValues))]
public class As1receiver : System.ComponentModel.Component, core.ipe80bl{

	//Default fields
	internal core.ipe80gw obj;
	private string rtk;
	private System.ComponentModel.License lob;

	/// <summary>
	/// Returns object rather than HttpContext, so callers only compare against null.
	/// </summary>
	static object GetHttpContextBase() {
		System.Web.HttpContext httpContext = System.Web.HttpContext.Current;
		return httpContext;
	}

	// native call will not throw HttpException when context is null,
	// so we still have to try-catch when context is present
	static object GetHttpContext() {
		// HttpContext.Current can throw when called outside a web host, so every failure is
		// treated as "no HTTP context".
		try {
			return GetHttpContextBase();
		} catch {
			return null;
		}
	}

	/// <summary>
	/// The parameterless constructor chains with a null container, so the component is not added to
	/// any container.
	/// </summary>
	public As1receiver() : this (null) { }
	private bool rtk_pass = false;
	public As1receiver(System.ComponentModel.IContainer container) {
		// Adding to the container lets the container dispose this component with the rest of its
		// members.
		if (container != null)
			container.Add(this);

		try {
			// Any core.ipe80e5 thrown while creating or initialising obj is swallowed, so the
			// license checks below still run.
			obj = new core.ipe80gw(this, this);
			obj.a("");
			obj.v("");
			obj.d("");
			obj.g("");
			obj.a(new byte[]{});
			obj.y("");
			obj.f("");
			obj.a(3);
			obj.e("");
		}
		catch (core.ipe80e5 e) { }

		//We are running in IDE 
		if (core.ipe80ca.a()) {
			// Setting rtk_pass here makes every public method skip its one-time run-time key check
			// for this instance.
			rtk_pass = true;
		}
		// running in ASP.NET: license manager does not work correctly
		else if ((GetHttpContext() != null) && (System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime)) {
			// Locks on the LicenseManager type for the whole swap. Another component validating at
			// the same time then cannot see the temporary context.
			System.Threading.Monitor.Enter(typeof(System.ComponentModel.LicenseManager));
			try {
				System.ComponentModel.LicenseContext prevContext = System.ComponentModel.LicenseManager.CurrentContext;
				try {
					System.ComponentModel.LicenseManager.CurrentContext = new ipe80hr();
					// The context is locked with a private static key so only this class can
					// unlock it in the finally block.
					System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
					// The Validate result is not kept on this path, and any exception is
					// swallowed, so construction under ASP.NET at run time never fails here.
					System.ComponentModel.LicenseManager.Validate(typeof(nsoftware.IPWorksEDI.As1receiver), this);
				}
				catch (Exception internalEx) {
				}
				finally {
					// Restore previous context
					System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
					// The previous context is restored even when Validate throws. Without this,
					// later components in the process would keep validating against the temporary
					// context.
					System.ComponentModel.LicenseManager.CurrentContext = prevContext;
				}
			}
			finally {
				System.Threading.Monitor.Exit(typeof(System.ComponentModel.LicenseManager));
			}
		}
		else {
			// LicenseManager.Validate throws LicenseException when no valid license is found, so
			// construction fails on this path. The returned license is kept in lob so MyDispose
			// can release it.
			lob = System.ComponentModel.LicenseManager.Validate(typeof(nsoftware.IPWorksEDI.As1receiver), this);
		}
	}

	private void MyDispose() {
		// dispose unmanaged license
		if(lob != null) {
			// lob is set to null after disposal so a second Dispose call does not dispose the
			// license twice.
			lob.Dispose();
			lob = null;
		}
		// The license is released first and obj last.
		obj.Dispose();
	}

	private static readonly object licenseManagerLock = new object();
	/// <summary>Set this property to your run-time license.</summary>
	[Browsable(false)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
	[Category("AS1Receiver")]
	[Description("Runtime license key (derived automatically from the development license).")]
	[DefaultValue("")]
	public string RuntimeLicense {
		get {
			// A non-empty cached key is returned as is. Otherwise a key is looked up once, and any
			// failure is ignored.
			if (!((rtk == null) || (rtk.Length <= 0))) return rtk; else {
				try {
					int pos = 0;
					rtk = core.ipe80ec.a(96, typeof(As1receiver), ref pos); } catch (Exception ex) {}
				// Never returns null. A failed or empty lookup yields "".
				return (rtk == null) ? "" : rtk;
			}
		}
		set {
			// Null or empty values are ignored, so the previous key is kept.
			if ((value != null) && (value.Length > 0)) rtk = value;
			// "-" is the only way to clear the key. It passes the check above first, then is reset
			// to null here, so the next get performs the lookup again.
			if (value == "-") rtk = null;
		}
	}

	protected override void Dispose(bool disposing) {

		// base.Dispose runs even if MyDispose throws, so container bookkeeping is always
		// completed.
		try {this.MyDispose();}
		finally { base.Dispose(disposing); }

	}

	/// <summary> Information about the component. Click to visit the product web page. </summary>  
	[ParenthesizePropertyName(true)]
	[Description("Information about the component. Click to visit the product web page.")]
	[DefaultValue("IP*Works! EDI V8 - www.vendor.example")]
	[Editor(typeof(nsoftware.IPWorksEDI.AboutAs1receiverTypeEditor), typeof(UITypeEditor))]
	public string About { 
		get {
			// This fixed text is what the designer displays, regardless of any value assigned.
			return "IP*Works! EDI V8 [Build 3531]";
		}


		// The setter discards the value. This lets the designer show and serialize the property
		// without changing the fixed text returned by the getter.
		set { }
	}
	/// <summary>
	/// Fired to indicate changes in connection state.
	/// </summary>
	/// <remarks>
	/// The OnConnectionStatus event is fired when the AS1Receiver connects and disconnects from a host. This event is informational and may be used to track the progress of the connection.
	///
	/// </remarks>
	[Description("Fired to indicate changes in connection state.")]
	public event OnConnectionStatusHandler OnConnectionStatus;
	public delegate void OnConnectionStatusHandler(object sender, As1receiverConnectionStatusEventArgs e);
	/// <summary>
	/// Fired when the message text completes transferring.
	/// </summary>
	/// <remarks>
	/// This event is provided for informational purposes only.
	///
	/// </remarks>
	[Description("Fired when the message text completes transferring.")]
	public event OnEndTransferHandler OnEndTransfer;
	public delegate void OnEndTransferHandler(object sender, As1receiverEndTransferEventArgs e);
	/// <summary>
	/// Information about errors during data delivery.
	/// </summary>
	[Description("Information about errors during data delivery.")]
	public event OnErrorHandler OnError;
	public delegate void OnErrorHandler(object sender, As1receiverErrorEventArgs e);
	/// <summary>
	/// Fired for every message header being retrieved.
	/// </summary>
	/// <remarks>
	/// The OnHeader event conveys the name-field (e.g. to or from) and the value received in the message header.
	/// </remarks>
	[Description("Fired for every message header being retrieved.")]
	public event OnHeaderHandler OnHeader;
	public delegate void OnHeaderHandler(object sender, As1receiverHeaderEventArgs e);
	/// <summary>
	/// Traces the commands sent to the mail server, and the respective replies.
	/// </summary>
	/// <remarks>
	/// The OnPITrail event is fired every time a command is sent to the host and when the host replies.  A Direction parameter indicates whether the command was sent to the server or whether the reply came from the server.
	///</remarks>
	[Description("Traces the commands sent to the mail server, and the respective replies.")]
	public event OnPITrailHandler OnPITrail;
	public delegate void OnPITrailHandler(object sender, As1receiverPITrailEventArgs e);
	/// <summary>
	/// Fired after the server presents its certificate to the client.
	/// </summary>
	/// <remarks>	///	<para>This event fires after the server presents its certificate to the client.  This event allows the server certificate to be validated, to determine whether the authentication should succeed or fail.
	///	</para>
	///
	///	<para>The <i>accept</i> parameter indicates whether the client continues the connection. If the server certificate cannot be verified, accept can be set to false to force the client to abort the connection.
	///	</para>
	///	</remarks> 
	[Description("Fired after the server presents its certificate to the client.")]
	public event OnSSLServerAuthenticationHandler OnSSLServerAuthentication;
	public delegate void OnSSLServerAuthenticationHandler(object sender, As1receiverSSLServerAuthenticationEventArgs e);
	/// <summary>
	/// Shows the progress of the secure connection.
	/// </summary>
	/// <remarks>
	/// The OnSSLStatus event is fired to show the progress of the secure channel negotiation.
	/// </remarks>
	[Description("Shows the progress of the secure connection.")]
	public event OnSSLStatusHandler OnSSLStatus;
	public delegate void OnSSLStatusHandler(object sender, As1receiverSSLStatusEventArgs e);
	/// <summary>
	/// Fired when the message text starts transferring (on either a send or receive).
	/// </summary>
	/// <remarks>
	/// To track the progress of message text being transferred, you should handle the OnTransfer event.
	///
	/// </remarks>
	[Description("Fired when the message text starts transferring (on either a send or receive).")]
	public event OnStartTransferHandler OnStartTransfer;
	public delegate void OnStartTransferHandler(object sender, As1receiverStartTransferEventArgs e);
	/// <summary>
	/// Fired while the message text gets transferred to or from MailServer.
	/// </summary>
	/// <remarks>
	/// The BytesTransferred event parameter indicates the number of bytes transferred.
	///</remarks>
	[Description("Fired while the message text gets transferred to or from MailServer.")]
	public event OnTransferHandler OnTransfer;
	public delegate void OnTransferHandler(object sender, As1receiverTransferEventArgs e);

	/// <summary>If set to a valid Control, all event calls are synchronized through it.</summary>
	[DefaultValue(null)]
	[Description("If set to a valid Control, all event calls are synchronized through it.")]
	[Browsable(true)]
	public System.Windows.Forms.Control InvokeThrough {
		// Null, the default, means events are raised on whatever thread obj raises them.
		get { return invoker; }
		set { invoker = value; }
	}
	private Control invoker = null;

	/// <summary>Gets or sets an object that can be used to synchronize access to this component.</summary>
	[Browsable(false)]
	[Description("Gets or sets an object that can be used to synchronize access to this component.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
	public object SyncRoot {
	  get {
		// SyncRoot is read from obj and written through a cast to core.ipe80ca, so both sides
		// refer to the same synchronisation object.
		return obj.d6();
	  }
	  set {
		((core.ipe80ca)obj).f(value);
	  }
	}

	void core.ipe80bl.a(string connectionEvent, int statusCode, string description) {
		if (OnConnectionStatus != null) {
			As1receiverConnectionStatusEventArgs e = new As1receiverConnectionStatusEventArgs();
			e._ConnectionEvent = connectionEvent;
			e._StatusCode = statusCode;
			e._Description = description;
			try {
				// Marshalling happens only when the control reports InvokeRequired. Calls already
				// on the control's thread run directly.
				if (invoker != null && invoker.InvokeRequired) {
					lock(this) {
						IAsyncResult ar = invoker.BeginInvoke(OnConnectionStatus, new object[] { this, e });
						while(!ar.IsCompleted) core.ipe80fr.a(this, 10);
						// EndInvoke rethrows any exception raised by the handler on the UI thread,
						// so handler failures reach the catch below just as in the direct call
						// path.
						invoker.EndInvoke(ar);
					}
				}
				else {
					OnConnectionStatus(this, e);
				}
			}
			catch(Exception ex) {
				// Exceptions thrown by application handlers are wrapped with code -1 and the
				// "External application error: " prefix. For example, a handler throwing "boom" is
				// reported as "External application error: boom".
				core.ipe80e5 err = new core.ipe80e5(ex, -1, "External application error: " + ex.Message);
				// OnError is raised directly on the current thread here, not through
				// InvokeThrough.
				if(OnError != null) {
					As1receiverErrorEventArgs ee = new As1receiverErrorEventArgs();
					ee._ErrorCode = err.b();
					ee._Description = err.a();
					OnError(this, ee);
				}
				// The wrapped error is handed to obj.dv after OnError has run, whether or not an
				// OnError handler exists.
				obj.dv(err);
			}
		}
	}

	private void FireEndTransfer() {
		if (OnEndTransfer != null) {
			As1receiverEndTransferEventArgs e = new As1receiverEndTransferEventArgs();
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(this) {
						IAsyncResult ar = invoker.BeginInvoke(OnEndTransfer, new object[] { this, e });
						while(!ar.IsCompleted) core.ipe80fr.a(this, 10);
						invoker.EndInvoke(ar);
					}
				}
				else {
					OnEndTransfer(this, e);
				}
			}
			catch(Exception ex) {
				core.ipe80e5 err = new core.ipe80e5(ex, -1, "External application error: " + ex.Message);
				if(OnError != null) {
					As1receiverErrorEventArgs ee = new As1receiverErrorEventArgs();
					ee._ErrorCode = err.b();
					ee._Description = err.a();
					OnError(this, ee);
				}
				obj.dv(err);
			}
		}
	}

	void core.ipe80bl.b(int errorCode, string description) {
		if(OnError != null) {
			As1receiverErrorEventArgs e = new As1receiverErrorEventArgs();
			e._ErrorCode = errorCode;
			e._Description = description;
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(this) {
						IAsyncResult ar = invoker.BeginInvoke(OnError, new object[] { this, e });
						while(!ar.IsCompleted) core.ipe80fr.a(this, 10);
						invoker.EndInvoke(ar);
					}
				}
				else {
					OnError(this, e);
				}
			}
			catch(Exception ex) {
				core.ipe80e5 err = new core.ipe80e5(ex, -1, "External application error: " + ex.Message);
				// No OnError here, unlike the other event paths. A failing OnError handler would
				// otherwise re-enter itself. The error goes only to obj.dv.
				obj.dv(err);
			}
		}
	}

	void core.ipe80bl.a(string field, string value) {
		if(OnHeader != null) {
			As1receiverHeaderEventArgs e = new As1receiverHeaderEventArgs();
			e._Field = field;
			e._Value = value;
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(this) {
						IAsyncResult ar = invoker.BeginInvoke(OnHeader, new object[] { this, e });
						while(!ar.IsCompleted) core.ipe80fr.a(this, 10);
						invoker.EndInvoke(ar);
					}
				}
				else {
					OnHeader(this, e);
				}
			}
			catch(Exception ex) {
				core.ipe80e5 err = new core.ipe80e5(ex, -1, "External application error: " + ex.Message);
				if(OnError != null) {
					As1receiverErrorEventArgs ee = new As1receiverErrorEventArgs();
					ee._ErrorCode = err.b();
					ee._Description = err.a();
					OnError(this, ee);
				}
				obj.dv(err);
			}
		}
	}

	void core.ipe80bl.a(int direction, string message) {
		if(OnPITrail != null) {
			As1receiverPITrailEventArgs e = new As1receiverPITrailEventArgs();
			e._Direction = direction;
			e._Message = message;
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(this) {
						IAsyncResult ar = invoker.BeginInvoke(OnPITrail, new object[] { this, e });
						while(!ar.IsCompleted) core.ipe80fr.a(this, 10);
						invoker.EndInvoke(ar);
					}
				}
				else {
					OnPITrail(this, e);
				}
			}
			catch(Exception ex) {
				core.ipe80e5 err = new core.ipe80e5(ex, -1, "External application error: " + ex.Message);
				if(OnError != null) {
					As1receiverErrorEventArgs ee = new As1receiverErrorEventArgs();
					ee._ErrorCode = err.b();
					ee._Description = err.a();
					OnError(this, ee);
				}
				obj.dv(err);
			}
		}
	}

	void core.ipe80bl.a(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept) {
		if(OnSSLServerAuthentication != null) {
			As1receiverSSLServerAuthenticationEventArgs e = new As1receiverSSLServerAuthenticationEventArgs();
			e._CertEncodedB = certEncoded;
			e._CertSubject = certSubject;
			e._CertIssuer = certIssuer;
			e._Status = status;
			// Seeds Accept with the caller's current decision, so a handler that does not touch it
			// leaves the outcome unchanged.
			e._Accept = accept[0];
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(this) {
						IAsyncResult ar = invoker.BeginInvoke(OnSSLServerAuthentication, new object[] { this, e });
						while(!ar.IsCompleted) core.ipe80fr.a(this, 10);
						invoker.EndInvoke(ar);
					}
				}
				else {
					OnSSLServerAuthentication(this, e);
				}
			}
			catch(Exception ex) {
				core.ipe80e5 err = new core.ipe80e5(ex, -1, "External application error: " + ex.Message);
				if(OnError != null) {
					As1receiverErrorEventArgs ee = new As1receiverErrorEventArgs();
					ee._ErrorCode = err.b();
					ee._Description = err.a();
					OnError(this, ee);
				}
				obj.dv(err);
			}
			// The handler's choice is copied back through the one-element array, which is the only
			// way the caller sees it. This runs even when the handler threw, so a handler that set
			// Accept before failing still has its choice applied.
			accept[0] = e._Accept;
		}
	}

	void core.ipe80bl.a(string message) {
		if(OnSSLStatus != null) {
			As1receiverSSLStatusEventArgs e = new As1receiverSSLStatusEventArgs();
			e._Message = message;
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(this) {
						IAsyncResult ar = invoker.BeginInvoke(OnSSLStatus, new object[] { this, e });
						while(!ar.IsCompleted) core.ipe80fr.a(this, 10);
						invoker.EndInvoke(ar);
					}
				}
				else {
					OnSSLStatus(this, e);
				}
			}
			catch(Exception ex) {
				core.ipe80e5 err = new core.ipe80e5(ex, -1, "External application error: " + ex.Message);
				if(OnError != null) {
					As1receiverErrorEventArgs ee = new As1receiverErrorEventArgs();
					ee._ErrorCode = err.b();
					ee._Description = err.a();
					OnError(this, ee);
				}
				obj.dv(err);
			}
		}
	}

	private void FireStartTransfer() {
		if (OnStartTransfer != null) {
			As1receiverStartTransferEventArgs e = new As1receiverStartTransferEventArgs();
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(this) {
						IAsyncResult ar = invoker.BeginInvoke(OnStartTransfer, new object[] { this, e });
						while(!ar.IsCompleted) core.ipe80fr.a(this, 10);
						invoker.EndInvoke(ar);
					}
				}
				else {
					OnStartTransfer(this, e);
				}
			}
			catch(Exception ex) {
				core.ipe80e5 err = new core.ipe80e5(ex, -1, "External application error: " + ex.Message);
				if(OnError != null) {
					As1receiverErrorEventArgs ee = new As1receiverErrorEventArgs();
					ee._ErrorCode = err.b();
					ee._Description = err.a();
					OnError(this, ee);
				}
				obj.dv(err);
			}
		}
	}

	void core.ipe80bl.a(long bytesTransferred) {
		if(OnTransfer != null) {
			As1receiverTransferEventArgs e = new As1receiverTransferEventArgs();
			e._BytesTransferred = bytesTransferred;
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(this) {
						IAsyncResult ar = invoker.BeginInvoke(OnTransfer, new object[] { this, e });
						while(!ar.IsCompleted) core.ipe80fr.a(this, 10);
						invoker.EndInvoke(ar);
					}
				}
				else {
					OnTransfer(this, e);
				}
			}
			catch(Exception ex) {
				core.ipe80e5 err = new core.ipe80e5(ex, -1, "External application error: " + ex.Message);
				if(OnError != null) {
					As1receiverErrorEventArgs ee = new As1receiverErrorEventArgs();
					ee._ErrorCode = err.b();
					ee._Description = err.a();
					OnError(this, ee);
				}
				obj.dv(err);
			}
		}
	}

	/// <summary>The attachments in the originating message.</summary>
	/// <remarks>
	/// The Attachments collection contains the files attached to the current message.
	/// </remarks>
	[Browsable(false)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
	[Description("Collection of files attached to the current message.")]
	[Category("AS1Receiver")]
	public EDIAttachmentList Attachments {
		get {
		// Each read builds a new EDIAttachmentList over obj.bc(), so two reads return distinct
		// wrapper objects.
		return (EDIAttachmentList) new EDIAttachmentList(obj.bc(), true);
		}
	}

	/// <summary>The decryption and receipt signing certificate.</summary>
	/// <remarks>
	/// The Certificate property contains the certificate set on the Certificate class.
	/// </remarks>
	[Browsable(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
	[Editor(typeof(nsoftware.IPWorksEDI.CertificateUITypeEditor), typeof(UITypeEditor))]
	[Description("The decryption and receipt signing certificate.")]
	[Category("AS1Receiver")]	public Certificate Certificate {
		get {
			core.ipe80jr retval = obj.b3();
			// A null from obj is surfaced as null, not as an empty Certificate. Each non-null read
			// returns a new wrapper.
			return (retval != null) ?  new Certificate(retval) : null;
		}
		set {
			// Null is forwarded as null. Any core.ipe80e5 raised by the setter is rethrown as
			// IPWorksEDIAs1receiverException, as in every setter and method of this class.
			try { obj.d((value != null ? value.Unwrap() : null)); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeCertificate() { return (Certificate != null); }
	
	/// <summary>
	/// EDI data read from the message.
	/// </summary>
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
	[Browsable(true)]
	[ReadOnly(true)]
	[Description("The EDI data sent in Request.")]
	[Category("AS1Receiver")]
	public EDIData EDIData {
		get {
			core.ipe80cj retval = obj.a8();
			return (retval != null) ? new EDIData(retval) : null;
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeEDIData() { return false; }

	[Browsable(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
	[Description("A set of properties related to firewall access.")]
	[Category("AS1Receiver")]
	public Firewall Firewall {
		get {
			core.ipe80hs retval = obj.ag();
			return (retval != null) ? new Firewall(retval) : null;
		}
		set {
			try { obj.a((value != null ? value.Unwrap() : null)); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeFirewall() { return (Firewall != null); }
	
	/// <summary>
	/// The MDN-based receipt generated by the component.
	/// </summary>
	/// <remarks>
	/// The MDNReceipt property stores the MDN content to be sent to the remote sender.
	///
	/// </remarks>
	[Browsable(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
	[Description("The MDN-based receipt generated by the component.")]
	[Category("AS1Receiver")]	public MDNReceipt MDNReceipt {
		get {
			core.ipe80kj retval = obj.bf();
			return (retval != null) ?  new MDNReceipt(retval) : null;
		}
		set {
			try { obj.a((value != null ? value.Unwrap() : null)); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeMDNReceipt() { return (MDNReceipt != null); }
	
	/// <summary>The headers in the AS1 request.</summary>
	/// <remarks>
	/// The RequestHeaders collection holds the names and values of the headers as retrieved from the inbound AS1 Request.
	/// </remarks>
	[Browsable(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
	[Description("The headers in the AS1 request.")]
	[Category("AS1Receiver")]
	public HeaderList RequestHeaders {
		get {
		// Each read builds a new HeaderList wrapper. It passes false where Attachments passes
		// true.
		return (HeaderList) new HeaderList(obj.bh(), false);
		}
	}

	/// <summary>
	/// Your trading partner's certificate.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[Editor(typeof(nsoftware.IPWorksEDI.CertificateUITypeEditor), typeof(UITypeEditor))]
	[Description("Your trading partner's certificate.")]
	[Category("AS1Receiver")]
	public Certificate SignerCert {
		get {
			core.ipe80jr retval = obj.bz();
			return (retval != null) ? new Certificate(retval) : null;
		}
		set {
			try { obj.c((value != null ? value.Unwrap() : null)); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeSignerCert() { return (SignerCert != null); }

	/// <summary>Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.</summary>
	/// <remarks>
	/// This property is used to specify a certificate that is to be accepted unconditionally. The component will compare the supplied certificate to the one that is presented by the server to see if they match. If they match the component will immediately accept the certificate. If no match is found the component will proceed with its default behavior.
	///
	/// </remarks>
	[Browsable(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
	[Editor(typeof(nsoftware.IPWorksEDI.CertificateUITypeEditor), typeof(UITypeEditor))]
	[Description("Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.")]
	[Category("AS1Receiver")]	public Certificate SSLAcceptServerCert {
		get {
			core.ipe80jr retval = obj.ah();
			return (retval != null) ?  new Certificate(retval) : null;
		}
		set {
			try { obj.a((value != null ? value.Unwrap() : null)); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeSSLAcceptServerCert() { return (SSLAcceptServerCert != null); }

	/// <summary>The certificate to be used during SSL negotiation.</summary>
	/// <remarks>
	///
	/// If a secure connection is requested using the SSLStartMode property, this property will be used if the server requests a client certificate.
	///
	/// </remarks>
	[Browsable(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
	[Editor(typeof(nsoftware.IPWorksEDI.CertificateUITypeEditor), typeof(UITypeEditor))]
	[Description("The certificate to be used during SSL negotiation.")]
	[Category("AS1Receiver")]
	public Certificate SSLCert {
		get {
			core.ipe80jr retval = obj.a1();
			return (retval != null) ?  new Certificate(retval) : null;
		}
		set {
			try { obj.b((value != null ? value.Unwrap() : null)); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeSSLCert() { return (SSLCert != null); }

	/// <summary>The server certificate for the last established connection.</summary>
	/// <remarks>
	/// The server certificate that was presented for the last established connection.
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
	[Description("The server certificate for the last established connection.")]
	[Category("AS1Receiver")]
	public Certificate SSLServerCert {
		get {
			core.ipe80jr retval = obj.ai();
			return (retval != null) ? new Certificate(retval) : null;
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool ShouldSerializeSSLServerCert() { return false; }

	/// <summary>The compression format used on the incoming message.</summary>
	/// <remarks>
	/// This indicates the format that was used on a compressed message (if any).
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(As1receiverCompressionFormats.cfNone)]
	[Description("The compression format used on the incoming message.")]
	[Category("AS1Receiver")]
	public As1receiverCompressionFormats CompressionFormat {
		// The integer from obj is cast straight to the enum without range checking. A value
		// outside the declared members comes through unnamed.
		get { return (As1receiverCompressionFormats) obj.bp(); }
	}

	/// <summary>Shows whether the component is connected.</summary>
	/// <remarks>
	/// This property returns whether the component has been successfully connected to the MailServer.
	/// </remarks>
	[Browsable(false)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(false)]
	[Description("Shows whether the component is connected.")]
	[Category("AS1Receiver")]
	public bool Connected {
		get { return obj.av(); }
		set {
			// Setting Connected passes the value to obj.c, which lets the connection state be
			// driven through the property as well as through Connect and Disconnect.
			try { obj.c(value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}

	/// <summary>The sender of the original message.</summary>
	/// <remarks>
	/// This property allows the application to set the From header of the mail message.
	///
	/// </remarks>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The sender of the original message.")]
	[Category("AS1Receiver")]
	public string From {
		get { return obj.e(); }
		set {
			try { obj.a(value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	
	/// <summary>The name of the local host or user-assigned IP interface through which connections are initiated or accepted.</summary>
	/// <remarks>
	/// This property is used to specify the name or IP address of the host or user-assigned IP interface on the local machine.  If set to an empty string (the default), then any network interface suitable for communication with the remote host is used.
	///
	/// </remarks>
	[Browsable(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
	[Category("AS1Receiver")]
	public string LocalHost {
		get { return obj.c3(); }
		set {
			try { obj.c2(value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	
	/// <summary>The path to a directory for logging.</summary>
	/// <remarks>
	/// This setting specifies a directory path where the log should be written to, if any.
	/// </remarks>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The path to a directory for logging.")]
	[Category("AS1Receiver")]
	public string LogDirectory {
		get { return obj.ec(); }
		set {
			try { obj.v(value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	
	/// <summary>The log file written.</summary>
	/// <remarks>
	/// When LogDirectory is set, this property will return the name of the log file written by the component.
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The log file written.")]
	[Category("AS1Receiver")]
	public string LogFile {
		get { return obj.bm(); }
	}

	/// <summary>The value of the Cc header of the mail message.</summary>
	/// <remarks>
	/// This property contains the value of the Cc header in the mail message.
	///
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The value of the Cc header of the mail message.")]
	[Category("AS1Receiver")]
	public string MailMessageCc {
		get {
		return (string) obj.ad();
		}
	}

	/// <summary>The number of messages waiting in the mailbox.</summary>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(0)]
	[Description("The number of messages waiting in the mailbox.")]
	[Category("AS1Receiver")]
	public int MailMessageCount {
		get {
		return (int) obj.i();
		}
	}

	/// <summary>The message date for the currently selected message.</summary>
	/// <remarks>
	/// This property allows you to read the date in the originating message.
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The message date for the currently selected message.")]
	[Category("AS1Receiver")]
	public string MailMessageDate {
		get {
		return (string) obj.ak();
		}
	}

	/// <summary>The sender of the mail message.</summary>
	/// <remarks>
	/// This property contains the From header of the mail message.
	///
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The sender of the mail message.")]
	[Category("AS1Receiver")]
	public string MailMessageFrom {
		get {
		return (string) obj.aj();
		}
	}

	/// <summary>The message headers for the currently selected message.</summary>
	/// <remarks>
	/// This property contains the headers for the currently selected message.
	///
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The message headers for the currently selected message.")]
	[Category("AS1Receiver")]
	public string MailMessageHeaders {
		get {
		return (string) obj.c();
		}
	}

	/// <summary>The message number on the incoming mail server.</summary>
	/// <remarks>
	/// This property is used to select a message for retrieval or deletion on the MailServer. The MailMessageNumber must be set before a call to DeleteMessage.
	///
	/// </remarks>
	[Browsable(false)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(0)]
	[Description("The message number on the incoming mail server.")]
	[Category("AS1Receiver")]
	public int MailMessageNumber {
		get {
			return obj.al();
		}
		set {
			try { obj.b(value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
	}

	/// <summary>The value of the ReplyTo header of the mail message.</summary>
	/// <remarks>
	/// This property contains the value of the ReplyTo header in the mail message.
	///
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The value of the ReplyTo header of the mail message.")]
	[Category("AS1Receiver")]
	public string MailMessageReplyTo {
		get {
		return (string) obj.an();
		}
	}

	/// <summary>The size of the mail message.</summary>
	/// <remarks>
	/// This property contains the size of the mail message in bytes.
	///
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(0)]
	[Description("The size of the mail message.")]
	[Category("AS1Receiver")]
	public int MailMessageSize {
		get {
		return (int) obj.z();
		}
	}

	/// <summary>The subject of the mail message.</summary>
	/// <remarks>
	/// This property contains the Subject header of the mail message.
	///
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The subject of the mail message.")]
	[Category("AS1Receiver")]
	public string MailMessageSubject {
		get {
		return (string) obj.k();
		}
	}

	/// <summary>The text of the mail message.</summary>
	/// <remarks>
	/// This property contains the body of the mail message.
	///
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The text of the mail message.")]
	[Category("AS1Receiver")]
	public string MailMessageText {
		get {
		return (string) obj.am();
		}
	}

	/// <summary>The recipient of the mail message.</summary>
	/// <remarks>
	/// This property contains the To header of the mail message.
	///
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The recipient of the mail message.")]
	[Category("AS1Receiver")]
	public string MailMessageTo {
		get {
		return (string) obj.ax();
		}
	}

	/// <summary>The unique id of the mail message.</summary>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The unique id of the mail message.")]
	[Category("AS1Receiver")]
	public string MailMessageUID {
		get {
		return (string) obj.af();
		}
	}

	/// <summary>The address of your mail server.</summary>
	/// <remarks>
	/// This is the name, DNS or IP address of the incoming mail server.
	/// </remarks>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The address of your mail server.")]
	[Category("AS1Receiver")]
	public string MailServer {
		get { return obj.ao(); }
		set {
			try { obj.d(value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	
	/// <summary>The recipient for the Message Disposition Notification (MDN).</summary>
	/// <remarks>
	/// The MDNTo property contains the email address of the receiver that is to receive the MDN. Normally this will be the sender of the message.
	///
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The recipient for the Message Disposition Notification (MDN).")]
	[Category("AS1Receiver")]
	public string MDNTo {
		get {
		return (string) obj.bi();
		}
	}

	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Description("The message ID of the incoming message.")]
	[Category("AS1Receiver")]
	public string MessageId {
		get {
		return (string) obj.a2();
		}
	}

	/// <summary>The password for your incoming mail server.</summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The password for your incoming mail server.")]
	[Category("AS1Receiver")]
	public string Password {
		get { return obj.g(); }
		set {
			try { obj.g(value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	
	/// <summary>The AS1 request to be processed.</summary>
	/// <remarks>
	/// The RequestB property must hold the MIME content of the original AS1 Request prior to calling ProcessRequest or ParseRequest. It can be specified instead with the Request property.
	///
	/// </remarks>
	[Browsable(false)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[Description("The AS1 request to be processed.")]
	[Category("AS1Receiver")]
	public byte[] RequestB {
		// Returns what obj.bt() yields directly, with no copy made in this class.
		get { return obj.bt(); }
		set {
			// The array is cloned, so later changes to the caller's buffer do not alter the stored
			// request. Null is passed through unchanged.
			try { obj.a((value != null ? (byte[])value.Clone() : null)); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	
	/// <summary>The AS1 request to be processed.</summary>
	/// <remarks>
	/// The Request property must hold the MIME content of the original AS1 Request prior to calling ProcessRequest or ParseRequest. It can be specified instead with the RequestB property.
	///
	/// </remarks>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The AS1 request to be processed.")]
	[Category("AS1Receiver")]
	public string Request {
		// Request and RequestB share one store. This getter converts the same bytes that RequestB
		// returns, and the setter converts the string back to bytes.
		get { return core.j2cs.ipe80l.a(obj.bt()); }
		set {
			try { obj.a(core.j2cs.ipe80l.a(value)); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	/// <summary>
	/// Stores only the slice of value starting at offset and spanning length bytes. For example,
	/// offset 4 and length 10 take bytes 4 through 13.
	/// </summary>
	public void SetRequest(byte[] value, int offset, int length) {
		try { obj.a(core.ipe80ic.h(value, offset, length)); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	
	/// <summary>The headers in the AS1 request.</summary>
	/// <remarks>
	/// The RequestHeadersString holds the headers as retrieved from the inbound EDI Request.  They are returned within a MIME Headers string and can be parsed into name/value pairs to extract their values.
	/// </remarks>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The headers in the AS1 request.")]
	[Category("AS1Receiver")]
	public string RequestHeadersString {
		get { return obj.bb(); }
		set {
			try { obj.y(value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	
	/// <summary>The result of invoking ParseRequest.</summary>
	/// <remarks>
	/// After calling ParseRequest, this property will be set to the result of the message processing.
	/// </remarks>
	[Browsable(true)]
	[ReadOnly(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(0)]
	[Description("The result of invoking ParseRequest.")]
	[Category("AS1Receiver")]
	public int ScanResult {
		get {
			return obj.be();
		}
	}

	/// <summary>The recipient of the original message.</summary>
	/// <remarks>
	/// This is the single recipient of the message. This property is used for email messaging only.
	///
	/// </remarks>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The recipient of the original message.")]
	[Category("AS1Receiver")]
	public string SendTo {
		get { return obj.aw(); }
		set {
			try { obj.f(value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	
	/// <summary>Determines how the component starts the SSL negotiation. By default, SSL will not be used.</summary>
	[Browsable(true)]
	[DefaultValue(As1receiverSSLStartModes.sslNone)]
	[Description("Determines how the component starts the SSL negotiation. By default, SSL will not be used.")]
	[Category("AS1Receiver")]
	public As1receiverSSLStartModes SSLStartMode {
		// The getter casts obj.q() back to the enum without validating it.
		get { return (As1receiverSSLStartModes) obj.q(); }
		set {
			// The enum is sent as its underlying int. Reordering or renumbering
			// As1receiverSSLStartModes changes what obj receives.
			try { obj.a((int) value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}


	/// <summary>The username for your incoming mail server.</summary>
	[Browsable(true)]
	[DefaultValue("")]
	[Description("The username for your incoming mail server.")]
	[Category("AS1Receiver")]
	public string User {
		get { return obj.aa(); }
		set {
			try { obj.e(value); }
			catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
		}
			}
	


	/// <summary>Processes a control message.</summary>
	/// <remarks>
	/// This can be used to process various control messages available with this component.
	///
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	///	<returns>The value of the identified option.</returns>
	/// <param name="configurationString">The configuration message to process.</param>
	public string Config(string configurationString) {
		 // The run-time key check runs at most once per instance. After the first call that
		 // reaches this point, rtk_pass stays true. The same guard opens every public method
		 // below.
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		try { return obj.a9(configurationString); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	


	/// <summary>Opens a connection to a MailServer.</summary>
	/// <remarks>
	/// Connect sets up the lines of communication with a mail server via User, Password and MailServer.
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	public void Connect() {
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		try { obj.aq(); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	


	/// <summary>Assembles an MDN receipt from the information provided in method parameters.</summary>
	/// <remarks>
	/// An MDN is a receipt generated by the receiver upon receipt of the message and sent back to the sender. This method assembles an MDNReceipt from the original message headers, the text of the MDN and the original message.
	///
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	/// <param name="headers">The headers from the original message in AS1.</param>
	/// <param name="MDN">The text of the human-readable portion of the message.</param>
	/// <param name="message">The original message to create a digest from.</param>
	public void CreateMDNReceipt(string headers, string MDN, string message) {
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		// The three arguments are passed in the order headers, MDN, message. The result is read
		// back through MDNReceipt.
		try { obj.a(headers, MDN, message); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	


	/// <summary>Deletes the current message.</summary>
	/// <remarks>
	/// This method deletes the message currently identified by the MailMessageNumber property.  The message will be removed from the MailServer.
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	public void DeleteMessage() {
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		// Acts on the message chosen by MailMessageNumber, so that property must be set first.
		try { obj.o(); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	


	/// <summary>Close the connection to the MailServer.</summary>
	/// <remarks>
	/// Disconnect should always be invoked when you are finished retrieving mail messages.
	///
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	public void Disconnect() {
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		try { obj.ae(); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	


	/// <summary>Parses the AS1 Request.</summary>
	/// <remarks>
	/// This method loads the data from RequestHeadersString and RequestB to interpret the underlying message parts. ScanResult holds the result of the parse operation.
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	public void ParseRequest() {
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		// Reads RequestHeadersString and RequestB as they stand at call time. Set both before
		// calling. ScanResult is then updated.
		try { obj.by(); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	


	/// <summary>Process queued responses found in a given directory.</summary>
	/// <remarks>
	/// This method should be called to handle previously queued EDI responses.
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	/// <param name="directory">The location that contains queued AS1 receiver message files.</param>
	public void ProcessQueue(string directory) {
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		try { obj.h(directory); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	


	/// <summary>Validates and decrypts the message contents, according to the message options.</summary>
	/// <remarks>
	/// This method processes data that is present in RequestHeadersString and RequestB. ScanResult holds the result of the operation, and EDIData contains the processed data.
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	public void ProcessRequest() {
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		// Like ParseRequest, this depends on RequestHeadersString and RequestB being set
		// beforehand. EDIData is read afterwards.
		try { obj.b6(); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	


	/// <summary>Queues remote messages from the mail server to a given local directory.</summary>
	/// <remarks>
	/// The OnTransfer and OnHeader events are fired to indicate the progress of the operation.
	///
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	/// <param name="directory">The directory to save messages to.</param>
	public void Queue(string directory) {
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		// Progress is reported through OnTransfer and OnHeader while messages are copied into
		// directory.
		try { obj.b(directory); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	


	/// <summary>Reads the MIME datastream and populates the client properties with the contents.</summary>
	/// <remarks>
	/// This method loads the data from the RequestHeadersString and RequestB to create a MIME body for use in validation and parsing of the text of the message.
	///
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	public void ReadRequest() {
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		// Uses the same request inputs as ParseRequest and ProcessRequest.
		try { obj.cy(); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}
	


	/// <summary>Sends the response to the sender.</summary>
	/// <remarks>
	/// This method is used upon successful ParseRequest or ProcessRequest to send the MDN created by CreateMDNReceipt back to the EDI sender.
	///
	/// </remarks>
	///	<exception cref="IPWorksEDIAs1receiverException">Thrown when an error condition occurs.</exception>
	public void SendResponse() {
		 if (!rtk_pass) {
				core.ipe80ec.a(96, typeof(As1receiver), rtk);
				rtk_pass = true;
		}
		// Sends whatever MDNReceipt currently holds, so CreateMDNReceipt or an assigned MDNReceipt
		// must come first.
		try { obj.cz(); }
		catch (core.ipe80e5 e) { throw new IPWorksEDIAs1receiverException(e); }
	}

}

}
