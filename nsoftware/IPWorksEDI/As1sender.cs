/*
 * Exposes an AS1 sender as a designer-friendly Component by wrapping an inner object from the
 * async namespace and forwarding every property and method to it. Calls made on this class reach
 * the inner object, and any exception it throws comes back out as the As1sender-specific exception
 * type. The inner object reports progress by calling the IPWorksEDIEvents interface methods here,
 * which turn each call into a public event, marshalled through the InvokeThrough control when one
 * is set. Licensing is checked once in the constructor, and a runtime key is checked again on the
 * first call to any public method.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Runtime;
using System.Drawing.Design;
using System.Security.Cryptography;
using nsoftware.IPWorksEDI;
using nsoftware.async;
using nsoftware.Async;
namespace nsoftware.IPWorksEDI{
	/// <summary>
	/// DefaultEvent makes the designer wire OnTransfer when the component is double-clicked, and
	/// LicenseProvider names the provider that LicenseManager.Validate consults for this type in
	/// the constructor.
	/// </summary>
	[DefaultEvent("OnTransfer")]
	[LicenseProvider(typeof(As1senderExtraValues))]
	public class As1sender : System.ComponentModel.Component, nsoftware.Async.IPWorksEDIEvents {
		/// <summary>Fired to indicate changes in connection state.</summary>
		[Description("Fired to indicate changes in connection state.")]
		public event As1sender.OnConnectionStatusHandler OnConnectionStatus;
		/// <summary>
		/// Each handler delegate takes this component as sender plus a matching event-args object;
		/// InvokeAndWait relies on that two-argument shape when it builds its argument array.
		/// </summary>
		public delegate void OnConnectionStatusHandler(object sender, As1senderConnectionStatusEventArgs e);
		/// <summary>Fired when the message text completes transferring.</summary>
		[Description("Fired when the message text completes transferring.")]
		public event As1sender.OnEndTransferHandler OnEndTransfer;
		public delegate void OnEndTransferHandler(object sender, As1senderEndTransferEventArgs e);
		/// <summary>Information about errors during data delivery.</summary>
		[Description("Information about errors during data delivery.")]
		public event As1sender.OnErrorHandler OnError;
		public delegate void OnErrorHandler(object sender, As1senderErrorEventArgs e);
		/// <summary>Fired for every message header being retrieved.</summary>
		[Description("Fired for every message header being retrieved.")]
		public event As1sender.OnHeaderHandler OnHeader;
		public delegate void OnHeaderHandler(object sender, As1senderHeaderEventArgs e);
		/// <summary>Traces the commands sent to the mail server, and the respective replies.</summary>
		[Description("Traces the commands sent to the mail server, and the respective replies.")]
		public event As1sender.OnPITrailHandler OnPITrail;
		public delegate void OnPITrailHandler(object sender, As1senderPITrailEventArgs e);
		/// <summary>Fired after the server presents its certificate to the client.</summary>
		[Description("Fired after the server presents its certificate to the client.")]
		public event As1sender.OnSSLServerAuthenticationHandler OnSSLServerAuthentication;
		public delegate void OnSSLServerAuthenticationHandler(object sender, As1senderSSLServerAuthenticationEventArgs e);
		/// <summary>Shows the progress of the secure connection.</summary>
		[Description("Shows the progress of the secure connection.")]
		public event As1sender.OnSSLStatusHandler OnSSLStatus;
		public delegate void OnSSLStatusHandler(object sender, As1senderSSLStatusEventArgs e);
		/// <summary>Fired when the message text starts transferring (on either a send or receive).</summary>
		[Description("Fired when the message text starts transferring (on either a send or receive).")]
		public event As1sender.OnStartTransferHandler OnStartTransfer;
		public delegate void OnStartTransferHandler(object sender, As1senderStartTransferEventArgs e);
		/// <summary>Fired while the message text gets transferred to or from MailServer.</summary>
		[Description("Fired while the message text gets transferred to or from MailServer.")]
		public event As1sender.OnTransferHandler OnTransfer;
		public delegate void OnTransferHandler(object sender, As1senderTransferEventArgs e);
		
		/// <summary>
		/// Inner object that holds all state and does the work; it receives this instance in its
		/// constructor, which is how it reaches the interface event methods below, and MyDispose
		/// disposes it.
		/// </summary>
		internal nsoftware.Async.As1sender obj;
		/// <summary>
		/// Runtime key, null or empty until set through RuntimeLicense or fetched by its getter;
		/// the public methods pass it to ValidateRuntimeKey on their first call.
		/// </summary>
		private string rtk;
		/// <summary>
		/// Shared by every instance so that LicenseManager.LockContext and UnlockContext in the
		/// constructor always receive the same object, which the unlock call requires.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		/// <summary>
		/// License granted by LicenseManager.Validate on the non-web path only; it stays null on
		/// the other paths and is disposed and cleared in MyDispose.
		/// </summary>
		private License lob;
		
		/// <summary>
		/// Kept apart from the try block in GetHttpContext so that a failure to load System.Web
		/// happens when this method is compiled and called, where the caller's catch can still see
		/// it.
		/// </summary>
		private static object GetHttpContextBase() {
			return System.Web.HttpContext.Current;
		}
		/// <summary>
		/// Returns the current ASP.NET request context, or null when there is none or when reaching
		/// it throws for any reason, so the constructor can test for a web host without failing
		/// elsewhere.
		/// </summary>
		private static object GetHttpContext() {
			try {
				return GetHttpContextBase();
			}
			catch {
				return null;
			}
		}
		/// <summary>
		/// Chains to the container overload with null, so the component is created without being
		/// added to any container.
		/// </summary>
		public As1sender() : this(null) {			
		}

		/// <summary>
		/// Becomes true once the runtime key has passed validation, or at construction when the
		/// platform-compatible setting is on; while false, every public method validates before
		/// forwarding its call.
		/// </summary>
		bool rtk_pass = false;
		/// <summary>
		/// Builds the inner object, applies its defaults, then runs one of three license paths:
		/// platform-compatible, web request at runtime, or a plain LicenseManager.Validate call.
		/// </summary>
		public As1sender(System.ComponentModel.IContainer container) {
			// Adding to a container lets the container dispose this component when the container
			// itself is disposed.
			if (container != null) {
				container.Add(this);
			}
			try {
				// If this constructor or any default assignment throws the inner exception type,
				// the rest of the block is skipped and the exception is swallowed, so later
				// defaults may not be applied.
				obj = new nsoftware.Async.As1sender(this,this);
				// These starting values match the DefaultValue attributes on the public
				// properties; if the two disagree, the designer will wrongly treat the value as
				// changed or unchanged when deciding what to persist and when resetting.
				obj.CompressionFormat = (int)As1senderCompressionFormats.cfNone;
				obj.EncryptingAlgorithm = "3DES";
				obj.From = "";
				obj.LogDirectory = "";
				obj.MailServer = "";
				obj.MDNOptions = "signed-receipt-protocol=optional, pkcs7-signature; signed-receipt-micalg=optional, sha1, md5";
				obj.MDNTo = "";
				obj.OriginalContentMIC = "";
				obj.Password = "";
				obj.SendTo = "";
				obj.SSLStartMode = (int)As1senderSSLStartModes.sslNone;
				obj.Subject = "AS1 Message";
				obj.User = "";
			} catch (nsoftware.async.IPWorksEDIException) {
			}
			// When the platform-compatible setting is on, license checks are skipped. Otherwise,
			// inside a web request at runtime, the code locks LicenseManager, saves its context,
			// installs a web-specific context, validates, and in finally unlocks and restores the
			// saved context, ignoring any validation exception. In every other case Validate's
			// result is kept in lob, and Validate throws if no license can be granted.
			if (nsoftware.async.Config.PlatformCompatible) rtk_pass = true;
			else if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) { lock (typeof(System.ComponentModel.LicenseManager)) { LicenseContext licenseContext = System.ComponentModel.LicenseManager.CurrentContext; try { System.ComponentModel.LicenseManager.CurrentContext = new nsoftware.IPWorksEDI.As1senderHttpContextLicenseContext(); System.ComponentModel.LicenseManager.LockContext(licenseManagerLock); System.ComponentModel.LicenseManager.Validate(typeof(As1sender), this); } catch (Exception) {} finally { System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock); System.ComponentModel.LicenseManager.CurrentContext = licenseContext; } } }
			else lob = System.ComponentModel.LicenseManager.Validate(typeof(As1sender), this);		}

		/// <summary>
		/// Releases the license first and nulls it so a second call does not dispose it again, then
		/// disposes the inner object.
		/// </summary>
		private void MyDispose() {
			if (lob != null) { lob.Dispose(); lob = null; }
			obj.Dispose();
		}
		/// <summary>Runtime license key (derived automatically from the development license).</summary>
		[DefaultValue("")]
		[Category("AS1Sender")]
		[Browsable(false)]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense {
			// Returns the cached key when one is present; otherwise it asks LicenseKeys for a key,
			// caches whatever comes back, and returns an empty string rather than null when no key
			// can be obtained or the lookup throws.
			get {
				if ((!String.IsNullOrEmpty(rtk))) return rtk;
				try {
					int redistFlag = 0;
					rtk = nsoftware.IPWorksEDI.LicenseKeys.GetRuntimeKey(95, typeof(As1sender), ref redistFlag);
				} catch {}
				return String.IsNullOrEmpty(rtk) ? "" : rtk;
			}
			// A non-empty value replaces the cached key, while null or an empty string leaves it
			// unchanged; "-" is first stored and then cleared to null, so the next get looks the
			// key up again.
			set {
				if (!String.IsNullOrEmpty(value)) rtk = value;
				if (value == "-") rtk = null;
			}
		}

		/// <summary>
		/// MyDispose runs inside try so that base.Dispose still runs in finally even if disposing
		/// the inner object throws.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				MyDispose();
			} finally {
				base.Dispose(disposing);
			}
		}

		/// <summary>Information about the component. Click to visit the product web page.</summary>
		[DefaultValue("IP*Works! EDI V8 - www.componentvendor.example")]
		[Editor(typeof(nsoftware.IPWorksEDI.AboutAs1senderTypeEditor), typeof(UITypeEditor))]
		[ParenthesizePropertyName(true), Description("Information about the component. Click to visit the product web page.")]
		public string About {
			// Returns a fixed build string; the empty setter discards every assignment, including
			// those the designer makes when it restores the property.
			get { return "IP*Works! EDI V8 [Build 3531]";}
			set { }
		}
		
		/// <summary>If set to a valid Control, all event calls are synchronized through it.</summary>
		[Browsable(true)]
		[DefaultValue(null)]
		[Description("If set to a valid Control, all event calls are synchronized through it.")]
		public System.Windows.Forms.Control InvokeThrough {
			// When set and the firing thread is not the control's UI thread, every event handler
			// runs on that control's thread through InvokeAndWait; when null, handlers run on
			// whatever thread the inner object fires from.
			get { return invoker; }
			set { invoker = value; }
		}
		private System.Windows.Forms.Control invoker;

		/// <summary>
		/// Queues the handler on the InvokeThrough control's thread and blocks until it finishes.
		/// Holding the lock on this instance keeps any second event from being marshalled by this
		/// component until the first completes. It polls IsCompleted through Sync.Wait instead of
		/// blocking outright, then calls EndInvoke to finish the call.
		/// </summary>
		private void InvokeAndWait(Delegate handler, object args) {
			lock (this) {
				// The argument array is ordered (sender, args) to match every handler delegate
				// signature declared above.
				IAsyncResult result = invoker.BeginInvoke(handler, new object[] {this, args});
				while (!result.IsCompleted) nsoftware.Async.Sync.Wait(this, 10);
				invoker.EndInvoke(result);
			}
		}

		/// <summary>
		/// Each Fire method below follows the same pattern: return at once if nobody subscribed,
		/// copy the arguments into a fresh event-args object, then run the handler directly or
		/// through the InvokeThrough control. An exception thrown by a handler is wrapped, reported
		/// through OnError, and handed to the inner object.
		/// </summary>
		void nsoftware.Async.IPWorksEDIEvents.FireConnectionStatus(string connectionEvent, int statusCode, string description) {
			if (OnConnectionStatus == null) return;
			As1senderConnectionStatusEventArgs retVal = new As1senderConnectionStatusEventArgs();
			retVal._ConnectionEvent = connectionEvent;
			retVal._StatusCode = statusCode;
			retVal._Description = description;
			try {
				// Marshalling only happens when InvokeThrough is set and InvokeRequired is true;
				// otherwise the handler runs on the current thread.
				if ((invoker != null) && invoker.InvokeRequired) InvokeAndWait(OnConnectionStatus, retVal);
				else OnConnectionStatus(this, retVal);
			} catch (Exception ex) {
				// Any handler exception becomes an inner exception with code -1 and the message
				// prefixed "External application error: ", keeping the original as its inner
				// exception; for example, an ArgumentException "bad value" becomes "External
				// application error: bad value".
				nsoftware.async.IPWorksEDIException ex2 = new nsoftware.async.IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
				if (OnError != null) {
					As1senderErrorEventArgs errorArgs = new As1senderErrorEventArgs();
					errorArgs._ErrorCode = ex2.Code;
					errorArgs._Description = ex2.Message;
					OnError(this, errorArgs);
				}
				// Passing the wrapped exception to the inner object lets the inner object see the
				// handler failure after OnError has been raised.
				obj.FireException(ex2);
			}
		}
		
		/// <summary>
		/// Raises OnEndTransfer with an args object that carries no data, using the same invoke and
		/// error-reporting path as the interface methods.
		/// </summary>
		private void FireEndTransfer() {
			if (OnEndTransfer == null) return;
			As1senderEndTransferEventArgs retVal = new As1senderEndTransferEventArgs();
			try {
				if ((invoker != null) && invoker.InvokeRequired) InvokeAndWait(OnEndTransfer, retVal);
				else OnEndTransfer(this, retVal);
			} catch (Exception ex) {
				nsoftware.async.IPWorksEDIException ex2 = new nsoftware.async.IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
				if (OnError != null) {
					As1senderErrorEventArgs errorArgs = new As1senderErrorEventArgs();
					errorArgs._ErrorCode = ex2.Code;
					errorArgs._Description = ex2.Message;
					OnError(this, errorArgs);
				}
				obj.FireException(ex2);
			}
		}
		
		/// <summary>
		/// Unlike the other Fire methods, a failing OnError handler is not reported back to
		/// OnError, so a handler that throws cannot re-enter itself; its exception goes only to the
		/// inner object.
		/// </summary>
		void nsoftware.Async.IPWorksEDIEvents.FireError(int errorCode, string description) {
			if (OnError == null) return;
			As1senderErrorEventArgs retVal = new As1senderErrorEventArgs();
			retVal._ErrorCode = errorCode;
			retVal._Description = description;
			try {
				if ((invoker != null) && invoker.InvokeRequired) InvokeAndWait(OnError, retVal);
				else OnError(this, retVal);
			} catch (Exception ex) {
				nsoftware.async.IPWorksEDIException ex2 = new nsoftware.async.IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
				obj.FireException(ex2);
			}
		}
		
		/// <summary>
		/// Raises OnHeader once per call with the header field name and value exactly as the inner
		/// object supplies them.
		/// </summary>
		void nsoftware.Async.IPWorksEDIEvents.FireHeader(string field, string value) {
			if (OnHeader == null) return;
			As1senderHeaderEventArgs retVal = new As1senderHeaderEventArgs();
			retVal._Field = field;
			retVal._Value = value;
			try {
				if ((invoker != null) && invoker.InvokeRequired) InvokeAndWait(OnHeader, retVal);
				else OnHeader(this, retVal);
			} catch (Exception ex) {
				nsoftware.async.IPWorksEDIException ex2 = new nsoftware.async.IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
				if (OnError != null) {
					As1senderErrorEventArgs errorArgs = new As1senderErrorEventArgs();
					errorArgs._ErrorCode = ex2.Code;
					errorArgs._Description = ex2.Message;
					OnError(this, errorArgs);
				}
				obj.FireException(ex2);
			}
		}
		
		/// <summary>
		/// Passes the direction code and trail text through unchanged; this wrapper does not
		/// interpret the integer direction.
		/// </summary>
		void nsoftware.Async.IPWorksEDIEvents.FirePITrail(int direction, string message) {
			if (OnPITrail == null) return;
			As1senderPITrailEventArgs retVal = new As1senderPITrailEventArgs();
			retVal._Direction = direction;
			retVal._Message = message;
			try {
				if ((invoker != null) && invoker.InvokeRequired) InvokeAndWait(OnPITrail, retVal);
				else OnPITrail(this, retVal);
			} catch (Exception ex) {
				nsoftware.async.IPWorksEDIException ex2 = new nsoftware.async.IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
				if (OnError != null) {
					As1senderErrorEventArgs errorArgs = new As1senderErrorEventArgs();
					errorArgs._ErrorCode = ex2.Code;
					errorArgs._Description = ex2.Message;
					OnError(this, errorArgs);
				}
				obj.FireException(ex2);
			}
		}
		
		/// <summary>
		/// The accept argument is a one-element array used as an in/out flag: its current value
		/// seeds the event's Accept, and a handler may change Accept to overrule it. The method
		/// returns early with accept untouched when there are no subscribers.
		/// </summary>
		void nsoftware.Async.IPWorksEDIEvents.FireSSLServerAuthentication(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept) {
			if (OnSSLServerAuthentication == null) return;
			As1senderSSLServerAuthenticationEventArgs retVal = new As1senderSSLServerAuthenticationEventArgs();
			retVal._CertEncodedB = certEncoded;
			retVal._CertSubject = certSubject;
			retVal._CertIssuer = certIssuer;
			retVal._Status = status;
			// Only element 0 is read, so the caller must pass an array of at least one element.
			retVal._Accept = accept[0];
			try {
				if ((invoker != null) && invoker.InvokeRequired) InvokeAndWait(OnSSLServerAuthentication, retVal);
				else OnSSLServerAuthentication(this, retVal);
			} catch (Exception ex) {
				nsoftware.async.IPWorksEDIException ex2 = new nsoftware.async.IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
				if (OnError != null) {
					As1senderErrorEventArgs errorArgs = new As1senderErrorEventArgs();
					errorArgs._ErrorCode = ex2.Code;
					errorArgs._Description = ex2.Message;
					OnError(this, errorArgs);
				}
				obj.FireException(ex2);
			}
			// Runs after the try/catch, so whatever the handler set on Accept is written back to
			// the caller even when the handler threw.
			accept[0] = retVal._Accept;
		}
		
		/// <summary>
		/// Forwards each SSL progress message to OnSSLStatus, with the shared error handling.
		/// </summary>
		void nsoftware.Async.IPWorksEDIEvents.FireSSLStatus(string message) {
			if (OnSSLStatus == null) return;
			As1senderSSLStatusEventArgs retVal = new As1senderSSLStatusEventArgs();
			retVal._Message = message;
			try {
				if ((invoker != null) && invoker.InvokeRequired) InvokeAndWait(OnSSLStatus, retVal);
				else OnSSLStatus(this, retVal);
			} catch (Exception ex) {
				nsoftware.async.IPWorksEDIException ex2 = new nsoftware.async.IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
				if (OnError != null) {
					As1senderErrorEventArgs errorArgs = new As1senderErrorEventArgs();
					errorArgs._ErrorCode = ex2.Code;
					errorArgs._Description = ex2.Message;
					OnError(this, errorArgs);
				}
				obj.FireException(ex2);
			}
		}
		
		/// <summary>
		/// Raises OnStartTransfer with an args object that carries no data, through the same invoke
		/// and error path as OnEndTransfer.
		/// </summary>
		private void FireStartTransfer() {
			if (OnStartTransfer == null) return;
			As1senderStartTransferEventArgs retVal = new As1senderStartTransferEventArgs();
			try {
				if ((invoker != null) && invoker.InvokeRequired) InvokeAndWait(OnStartTransfer, retVal);
				else OnStartTransfer(this, retVal);
			} catch (Exception ex) {
				nsoftware.async.IPWorksEDIException ex2 = new nsoftware.async.IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
				if (OnError != null) {
					As1senderErrorEventArgs errorArgs = new As1senderErrorEventArgs();
					errorArgs._ErrorCode = ex2.Code;
					errorArgs._Description = ex2.Message;
					OnError(this, errorArgs);
				}
				obj.FireException(ex2);
			}
		}
		
		/// <summary>
		/// Passes the byte count as a long, so transfers larger than int range are reported without
		/// truncation.
		/// </summary>
		void nsoftware.Async.IPWorksEDIEvents.FireTransfer(long bytesTransferred) {
			if (OnTransfer == null) return;
			As1senderTransferEventArgs retVal = new As1senderTransferEventArgs();
			retVal._BytesTransferred = bytesTransferred;
			try {
				if ((invoker != null) && invoker.InvokeRequired) InvokeAndWait(OnTransfer, retVal);
				else OnTransfer(this, retVal);
			} catch (Exception ex) {
				nsoftware.async.IPWorksEDIException ex2 = new nsoftware.async.IPWorksEDIException(ex, -1, "External application error: " + ex.Message);
				if (OnError != null) {
					As1senderErrorEventArgs errorArgs = new As1senderErrorEventArgs();
					errorArgs._ErrorCode = ex2.Code;
					errorArgs._Description = ex2.Message;
					OnError(this, errorArgs);
				}
				obj.FireException(ex2);
			}
		}
		
		/// <summary>Gets or sets an object that can be used to synchronize access to this component.</summary>
		[Browsable(false)]
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot {
			// Reads and writes the inner object's SyncRoot directly; this wrapper does not lock on
			// it.
			get { return obj.SyncRoot; }
			set { obj.SyncRoot = value; }
		}
	
		/// <summary>Collection of files attached to the current message.</summary>
		[Browsable(false)]
		[Category("AS1Sender")]
		[Description("Collection of files attached to the current message.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public EDIAttachmentList Attachments {
			// A new list wrapper around the inner attachment collection is built on every read, so
			// two reads return different wrapper instances.
			get { return new EDIAttachmentList(obj.Attachments, false); }
		}
	
		/// <summary>The EDI or other data to be sent.</summary>
		[Browsable(false)]
		[Category("AS1Sender")]
		[Description("The EDI or other data to be sent.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EDIData EDIData {
			// Every read builds a new wrapper around the inner data, so two reads never return the
			// same reference; a null inner value comes back as null.
			get { nsoftware.Async.EDIData retVal = obj.EDIData; return (retVal == null) ? null : new EDIData(retVal); }
			// The setter hands the inner object the unwrapped value, or null, and converts any
			// inner exception into the As1sender-specific exception type.
			set { try {obj.EDIData = (value == null) ? null : value.Unwrap();} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
		
		/// <summary>
		/// The designer calls ShouldSerialize&lt;Property&gt; to decide whether to write a property
		/// to generated code; each of these reads the property, which builds a wrapper, and reports
		/// true whenever the inner value is not null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeEDIData() {
			return EDIData != null;
		}

		/// <summary>A set of properties related to firewall access.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("A set of properties related to firewall access.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Firewall Firewall {
			// Same wrap-on-read and unwrap-on-write pattern as EDIData, applied to the firewall
			// settings.
			get { nsoftware.Async.Firewall retVal = obj.Firewall; return (retVal == null) ? null : new Firewall(retVal); }
			set { try {obj.Firewall = (value == null) ? null : value.Unwrap();} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() {
			return Firewall != null;
		}

		/// <summary>The MDN receipt returned from the server.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The MDN receipt returned from the server.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MDNReceipt MDNReceipt {
			// Reading builds a fresh wrapper around the receipt the inner object currently holds;
			// it is null when the inner object has no receipt.
			get { nsoftware.Async.MDNReceipt retVal = obj.MDNReceipt; return (retVal == null) ? null : new MDNReceipt(retVal); }
			set { try {obj.MDNReceipt = (value == null) ? null : value.Unwrap();} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeMDNReceipt() {
			return MDNReceipt != null;
		}

		/// <summary>The public key certificate for the MDN receipt signature.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The public key certificate for the MDN receipt signature.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		public Certificate ReceiptSignerCert {
			// Certificate properties share one pattern: wrap the inner certificate on read, unwrap
			// on write, and translate inner exceptions on set.
			get { nsoftware.Async.Certificate retVal = obj.ReceiptSignerCert; return (retVal == null) ? null : new Certificate(retVal); }
			set { try {obj.ReceiptSignerCert = (value == null) ? null : value.Unwrap();} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeReceiptSignerCert() {
			return ReceiptSignerCert != null;
		}

		/// <summary>The public key certificate of the recipient.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The public key certificate of the recipient.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		public Certificate RecipientCert {
			// Wraps and unwraps the recipient certificate with the same null handling as the other
			// certificate properties.
			get { nsoftware.Async.Certificate retVal = obj.RecipientCert; return (retVal == null) ? null : new Certificate(retVal); }
			set { try {obj.RecipientCert = (value == null) ? null : value.Unwrap();} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeRecipientCert() {
			return RecipientCert != null;
		}

		/// <summary>Contains the certificate to use when signing messages.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("Contains the certificate to use when signing messages.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		public Certificate SigningCert {
			// Wraps and unwraps the signing certificate, again translating inner exceptions on
			// set.
			get { nsoftware.Async.Certificate retVal = obj.SigningCert; return (retVal == null) ? null : new Certificate(retVal); }
			set { try {obj.SigningCert = (value == null) ? null : value.Unwrap();} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSigningCert() {
			return SigningCert != null;
		}

		/// <summary>Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		public Certificate SSLAcceptServerCert {
			// A null value is passed to the inner object as null rather than rejected here.
			get { nsoftware.Async.Certificate retVal = obj.SSLAcceptServerCert; return (retVal == null) ? null : new Certificate(retVal); }
			set { try {obj.SSLAcceptServerCert = (value == null) ? null : value.Unwrap();} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLAcceptServerCert() {
			return SSLAcceptServerCert != null;
		}

		/// <summary>The certificate to be used during SSL negotiation.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The certificate to be used during SSL negotiation.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		public Certificate SSLCert {
			// Same wrapping as the other certificates; what the inner object does with it during a
			// handshake is not controlled here.
			get { nsoftware.Async.Certificate retVal = obj.SSLCert; return (retVal == null) ? null : new Certificate(retVal); }
			set { try {obj.SSLCert = (value == null) ? null : value.Unwrap();} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLCert() {
			return SSLCert != null;
		}

		/// <summary>The server certificate for the last established connection.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The server certificate for the last established connection.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ReadOnly(true)]
		public Certificate SSLServerCert {
			// Read-only mirror of the certificate the inner object holds after connecting; there
			// is no setter.
			get { nsoftware.Async.Certificate retVal = obj.SSLServerCert; return (retVal == null) ? null : new Certificate(retVal); }
		}
		
		/// <summary>
		/// Always false, so the designer never persists the server certificate, which only the
		/// inner object sets.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLServerCert() {
			return false;
		}

		/// <summary>The compression format (if any) to use.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The compression format (if any) to use.")]
		[DefaultValue(As1senderCompressionFormats.cfNone)]
		public As1senderCompressionFormats CompressionFormat {
			// Stored as an int on the inner object and cast to and from the enum; the cast itself
			// does not check the range, so only the inner setter can reject an undefined value.
			get { return (As1senderCompressionFormats) obj.CompressionFormat; }
			set { try {obj.CompressionFormat = (int) value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}

		/// <summary>Shows whether the component is connected.</summary>
		[Browsable(false)]
		[Category("AS1Sender")]
		[Description("Shows whether the component is connected.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		public bool Connected {
			// Reads and writes the inner object's flag directly; setting it is forwarded, and any
			// inner exception from doing so is translated.
			get { return obj.Connected; }
			set { try { obj.Connected = value; } catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex); } }
		}
	
		/// <summary>The algorithm used to encrypt the EDI data.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The algorithm used to encrypt the EDI data.")]
		[DefaultValue("3DES")]
		public string EncryptingAlgorithm {
			// Plain pass-through whose default "3DES" matches the value set in the constructor.
			get { return obj.EncryptingAlgorithm; }
			set { try {obj.EncryptingAlgorithm = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	
		/// <summary>The sender of the original message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The sender of the original message.")]
		[DefaultValue("")]
		public string From {
			// Pass-through for the sender address; the constructor starts it as an empty string.
			get { return obj.From; }
			set { try {obj.From = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	
		/// <summary>The name of the local host or user-assigned IP interface through which connections are initiated or accepted.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LocalHost {
			// Hidden from designer serialization, so it is never written to generated code and is
			// only set at runtime.
			get { return obj.LocalHost; }
			set { try { obj.LocalHost = value; } catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex); } }
		}

		/// <summary>The path to a directory for logging.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The path to a directory for logging.")]
		[DefaultValue("")]
		public string LogDirectory {
			get { return obj.LogDirectory; }
			set { try {obj.LogDirectory = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}

		/// <summary>The log file written.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The log file written.")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LogFile {
			// Read-only view of the log file name the inner object reports.
			get { return obj.LogFile; }
		}
	
		/// <summary>The value of the Cc header of the mail message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The value of the Cc header of the mail message.")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MailMessageCc {
			// This and the other MailMessage properties are read-only mirrors of values the inner
			// object holds for the current mail message; nothing here caches or changes them.
			get { return obj.MailMessageCc; }
		}
	
		/// <summary>The number of messages waiting in the mailbox.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The number of messages waiting in the mailbox.")]
		[DefaultValue(0)]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MailMessageCount {
			get { return obj.MailMessageCount; }
		}
	
		/// <summary>The message date for the currently selected message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The message date for the currently selected message.")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MailMessageDate {
			get { return obj.MailMessageDate; }
		}
	
		/// <summary>The sender of the mail message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The sender of the mail message.")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MailMessageFrom {
			get { return obj.MailMessageFrom; }
		}
	
		/// <summary>The message headers for the currently selected message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The message headers for the currently selected message.")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MailMessageHeaders {
			get { return obj.MailMessageHeaders; }
		}
	
		/// <summary>The message number on the incoming mail server.</summary>
		[Browsable(false)]
		[Category("AS1Sender")]
		[Description("The message number on the incoming mail server.")]
		[DefaultValue(0)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MailMessageNumber {
			// Writable, unlike the neighbouring MailMessage properties; the value goes straight to
			// the inner object.
			get { return obj.MailMessageNumber; }
			set { try {obj.MailMessageNumber = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	
		/// <summary>The value of the ReplyTo header of the mail message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The value of the ReplyTo header of the mail message.")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MailMessageReplyTo {
			get { return obj.MailMessageReplyTo; }
		}
	
		/// <summary>The size of the mail message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The size of the mail message.")]
		[DefaultValue(0)]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MailMessageSize {
			get { return obj.MailMessageSize; }
		}
	
		/// <summary>The subject of the mail message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The subject of the mail message.")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MailMessageSubject {
			get { return obj.MailMessageSubject; }
		}
	
		/// <summary>The text of the mail message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The text of the mail message.")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MailMessageText {
			get { return obj.MailMessageText; }
		}
	
		/// <summary>The recipient of the mail message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The recipient of the mail message.")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MailMessageTo {
			get { return obj.MailMessageTo; }
		}
	
		/// <summary>The unique id of the mail message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The unique id of the mail message.")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MailMessageUID {
			get { return obj.MailMessageUID; }
		}
	
		/// <summary>The address of your mail server.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The address of your mail server.")]
		[DefaultValue("")]
		public string MailServer {
			// Pass-through with an empty-string default set in the constructor.
			get { return obj.MailServer; }
			set { try {obj.MailServer = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	
		/// <summary>Used to indicate the options requested for the MDN receipt.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("Used to indicate the options requested for the MDN receipt.")]
		[DefaultValue("signed-receipt-protocol=optional, pkcs7-signature; signed-receipt-micalg=optional, sha1, md5")]
		public string MDNOptions {
			// The default string set in the constructor is repeated in DefaultValue, so any change
			// to one must be made to the other.
			get { return obj.MDNOptions; }
			set { try {obj.MDNOptions = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	
		/// <summary>The system to which an MDN should be directed.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The system to which an MDN should be directed.")]
		[DefaultValue("")]
		public string MDNTo {
			// Pass-through with an empty-string default.
			get { return obj.MDNTo; }
			set { try {obj.MDNTo = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}

		/// <summary>The Id of the message.</summary>
		[Browsable(false)]
		[Category("AS1Sender")]
		[Description("The Id of the message.")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MessageId {
			// Hidden from the designer and not persisted; it goes straight to the inner object.
			get { return obj.MessageId; }
			set { try {obj.MessageId = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}

		/// <summary>The Message Integrity Check(s) (one-way hash) of the outgoing message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The Message Integrity Check(s) (one-way hash) of the outgoing message.")]
		[DefaultValue("")]
		public string OriginalContentMIC {
			// Pass-through starting as an empty string.
			get { return obj.OriginalContentMIC; }
			set { try {obj.OriginalContentMIC = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	
		/// <summary>The password for your incoming mail server.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The password for your incoming mail server.")]
		[DefaultValue("")]
		public string Password {
			// Stored only on the inner object; this wrapper keeps no copy.
			get { return obj.Password; }
			set { try {obj.Password = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	
		/// <summary>The recipient of the message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The recipient of the message.")]
		[DefaultValue("")]
		public string SendTo {
			// Pass-through for the recipient, starting as an empty string.
			get { return obj.SendTo; }
			set { try {obj.SendTo = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	
		/// <summary>Determines how the component starts the SSL negotiation. By default, SSL will not be used.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("Determines how the component starts the SSL negotiation. By default, SSL will not be used.")]
		[DefaultValue(As1senderSSLStartModes.sslNone)]
		public As1senderSSLStartModes SSLStartMode {
			// Cast between enum and int as CompressionFormat is, with sslNone matching the
			// constructor default.
			get { return (As1senderSSLStartModes) obj.SSLStartMode; }
			set { try {obj.SSLStartMode = (int) value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	
		/// <summary>The subject of the message.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The subject of the message.")]
		[DefaultValue("AS1 Message")]
		public string Subject {
			// Pass-through whose default "AS1 Message" matches the constructor.
			get { return obj.Subject; }
			set { try {obj.Subject = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	
		/// <summary>The username for your incoming mail server.</summary>
		[Browsable(true)]
		[Category("AS1Sender")]
		[Description("The username for your incoming mail server.")]
		[DefaultValue("")]
		public string User {
			// Pass-through with an empty-string default.
			get { return obj.User; }
			set { try {obj.User = value;} catch (nsoftware.async.IPWorksEDIException ex) {throw new IPWorksEDIAs1senderException(ex);} }
		}
	

		/// <summary>Performs a miscellaneous configuration.</summary>
		public string Config(string configurationString) {
			// The first call to any public method validates rtk; the flag is set only after
			// ValidateRuntimeKey returns, so a failing validation leaves it false and the next
			// call validates again.
			if (!rtk_pass) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(95, typeof(As1sender), rtk); rtk_pass = true; }
			try {
			// Returns whatever string the inner object produces for the configuration string;
			// inner exceptions are rethrown as the As1sender-specific type.
			return obj.Config(configurationString);
			} catch (nsoftware.async.IPWorksEDIException ex) {
				throw new IPWorksEDIAs1senderException(ex);
			}
		}
		
		/// <summary>Connects to the mail server.</summary>
		public void Connect() {
			// Same one-time key check, then forwards to the inner Connect.
			if (!rtk_pass) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(95, typeof(As1sender), rtk); rtk_pass = true; }
			try {
				obj.Connect();
			} catch (nsoftware.async.IPWorksEDIException ex) {
				throw new IPWorksEDIAs1senderException(ex);
			}
		}
	
		/// <summary>Deletes a message header and its body from the current mail server.</summary>
		public void DeleteMessage() {
			// Forwards to the inner delete; the message it acts on is chosen by the inner object's
			// state, such as MailMessageNumber.
			if (!rtk_pass) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(95, typeof(As1sender), rtk); rtk_pass = true; }
			try {
				obj.DeleteMessage();
			} catch (nsoftware.async.IPWorksEDIException ex) {
				throw new IPWorksEDIAs1senderException(ex);
			}
		}
	
		/// <summary>Disconnects from the mail server.</summary>
		public void Disconnect() {
			// The key check runs here too, so Disconnect can throw before it reaches the inner
			// object if validation fails.
			if (!rtk_pass) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(95, typeof(As1sender), rtk); rtk_pass = true; }
			try {
				obj.Disconnect();
			} catch (nsoftware.async.IPWorksEDIException ex) {
				throw new IPWorksEDIAs1senderException(ex);
			}
		}
	
		/// <summary>Processes incoming messages in the specified directory.</summary>
		public void ProcessQueue(string directory) {
			// Passes the directory string unchanged; this wrapper does not check the path.
			if (!rtk_pass) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(95, typeof(As1sender), rtk); rtk_pass = true; }
			try {
				obj.ProcessQueue(directory);
			} catch (nsoftware.async.IPWorksEDIException ex) {
				throw new IPWorksEDIAs1senderException(ex);
			}
		}
	
		/// <summary>Queues all messages waiting in the mailbox to the specified directory.</summary>
		public void Queue(string directory) {
			// Passes the directory unchanged to the inner Queue call.
			if (!rtk_pass) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(95, typeof(As1sender), rtk); rtk_pass = true; }
			try {
				obj.Queue(directory);
			} catch (nsoftware.async.IPWorksEDIException ex) {
				throw new IPWorksEDIAs1senderException(ex);
			}
		}
	
		/// <summary>Reads the receipt from the mail server.</summary>
		public void ReadReceipt() {
			// Forwards to the inner receipt read; the result becomes visible through the
			// MDNReceipt property, which reads the inner state.
			if (!rtk_pass) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(95, typeof(As1sender), rtk); rtk_pass = true; }
			try {
				obj.ReadReceipt();
			} catch (nsoftware.async.IPWorksEDIException ex) {
				throw new IPWorksEDIAs1senderException(ex);
			}
		}
	
		/// <summary>Initiates an AS1 transaction by sending the message to the mail server, then waits for a return receipt.</summary>
		public void Send() {
			// Forwards to the inner Send; events raised during the call arrive through the
			// interface methods above, on this thread or marshalled through InvokeThrough.
			if (!rtk_pass) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(95, typeof(As1sender), rtk); rtk_pass = true; }
			try {
				obj.Send();
			} catch (nsoftware.async.IPWorksEDIException ex) {
				throw new IPWorksEDIAs1senderException(ex);
			}
		}
	
		/// <summary>Sets a request header that will be sent in subsequent request header processes.</summary>
		public void SetRequestHeader(string headerName, string headerValue) {
			// Both strings are passed unchanged; this wrapper stores no headers.
			if (!rtk_pass) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(95, typeof(As1sender), rtk); rtk_pass = true; }
			try {
				obj.SetRequestHeader(headerName, headerValue);
			} catch (nsoftware.async.IPWorksEDIException ex) {
				throw new IPWorksEDIAs1senderException(ex);
			}
		}
	
		/// <summary>Verifies that the receipt has been signed by the trading partner.</summary>
		public void VerifyReceipt() {
			// Forwards to the inner verify call; a failed verification arrives as the
			// As1sender-specific exception translated from the inner one.
			if (!rtk_pass) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(95, typeof(As1sender), rtk); rtk_pass = true; }
			try {
				obj.VerifyReceipt();
			} catch (nsoftware.async.IPWorksEDIException ex) {
				throw new IPWorksEDIAs1senderException(ex);
			}
		}
	}

}
