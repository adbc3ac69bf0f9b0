/*
 * Wraps an internal OFTP engine object, obj, as a Windows Forms component. The properties and
 * methods in the Properties and Methods regions forward to obj, and they rethrow engine errors of
 * type ipe80e5 as IPWorksEDIOftpclientException. Callbacks run the other way, through the ipe80jc
 * implementations and the private Fire methods. These build event-argument objects, raise the
 * public events, optionally marshal them onto the InvokeThrough control's thread, and copy handler
 * changes back through the first element of array parameters. The constructor sets engine defaults
 * and checks the license. The public methods check the runtime key once, guarded by rtk_pass,
 * before their first engine call.
 */
using System;


using System.ComponentModel;




using System.Runtime.CompilerServices;

using System.Windows.Forms;

using System.Drawing.Design;


using nsoftware.core;



namespace nsoftware.IPWorksEDI {
	/// <summary>
	///   The Oftpclient component acts as a client for the OFTP protocol.
	/// </summary>
	[DefaultEvent("OnTransfer")]
	[LicenseProvider(typeof(OftpclientExtraValues))]
	public class Oftpclient : System.ComponentModel.Component, ipe80jc {
		/// <summary>
		/// Passed to LicenseManager.LockContext and UnlockContext so that only this component's
		/// code can unlock the context it swaps in during web-hosted validation.
		/// </summary>
		private static readonly object licenseManagerLock = new object();

		/// <summary>
		/// Engine that holds all protocol state. The properties read and write it directly, and it
		/// calls back into this component through the ipe80jc interface.
		/// </summary>
		internal ipe80j5 obj;
		/// <summary>
		/// Cached runtime key. It is filled lazily by the RuntimeLicense getter or set explicitly,
		/// and it is passed to the first-call check in each public method.
		/// </summary>
		private string rtk;

		/// <summary>
		/// License returned by the desktop validation branch of the constructor. It stays null when
		/// the other two branches run, and MyDispose disposes it.
		/// </summary>
		private System.ComponentModel.License lob;

		#region EventDelegates
		/// <summary>
		///   Represents the method that will handle the OnEndTransfer event of an Oftpclient.
		/// </summary>
		public delegate void OnEndTransferHandler(object sender, OftpclientEndTransferEventArgs e);
		/// <summary>
		///   Represents the method that will handle the OnError event of an Oftpclient.
		/// </summary>
		public delegate void OnErrorHandler(object sender, OftpclientErrorEventArgs e);
		/// <summary>
		///   Represents the method that will handle the OnSSLServerAuthentication event of an Oftpclient.
		/// </summary>
		public delegate void OnSSLServerAuthenticationHandler(object sender, OftpclientSSLServerAuthenticationEventArgs e);
		/// <summary>
		///   Represents the method that will handle the OnSSLStatus event of an Oftpclient.
		/// </summary>
		public delegate void OnSSLStatusHandler(object sender, OftpclientSSLStatusEventArgs e);
		/// <summary>
		///   Represents the method that will handle the OnStartTransfer event of an Oftpclient.
		/// </summary>
		public delegate void OnStartTransferHandler(object sender, OftpclientStartTransferEventArgs e);
		/// <summary>
		///   Represents the method that will handle the OnTransfer event of an Oftpclient.
		/// </summary>
		public delegate void OnTransferHandler(object sender, OftpclientTransferEventArgs e);
		#endregion

		/// <summary>
		/// HttpContext.Current is read here, in its own method, so that any exception from touching
		/// System.Web surfaces at the call and can be caught by GetHttpContext.
		/// </summary>
		private static object GetHttpContextBase() {
			return System.Web.HttpContext.Current;
		}

		/// <summary>
		/// Returns null instead of throwing when no web context can be read, so the constructor can
		/// treat failure the same as not running under a web host.
		/// </summary>
		private static object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}

		public Oftpclient() : this(null) {}
		/// <summary>
		/// When true, the public methods skip their first-call key check. The constructor can set
		/// it, or the first successful check does.
		/// </summary>
		private bool rtk_pass = false;
		/// <summary>
		/// Registers with the designer container when one is given, then creates the engine and
		/// sets its defaults, then chooses one of three license paths.
		/// </summary>
		public Oftpclient(System.ComponentModel.IContainer container) {			if (container != null)
				container.Add(this);
			// Each call goes through the same engine overload that the matching property setter
			// uses. The string calls set ClientPassword, ClientSFIDCode, ClientSSIDCode,
			// DownloadDirectory, RemoteHost, ServerPassword, ServerSFIDCode and ServerSSIDCode.
			// The bool call sets Overwrite, and the two int calls set SSLStartMode and Version. An
			// ipe80e5 thrown here is swallowed, so construction continues with whatever was set.
			try {
				obj = new ipe80j5(this, this);
				obj.h("");
				obj.e("");
				obj.d("");
				obj.f(".\\");
				obj.c(false);
				obj.ai("");
				obj.b("");
				obj.g("");
				obj.a("");
				obj.h(3);
				obj.c(0);

			} catch(ipe80e5) {}

			// If this check passes, no validation runs here and the first-call key check in the
			// methods is skipped too.
			if (nsoftware.core.ipe80ca.a()) {
				rtk_pass = true;
			} else if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
				// At web runtime the global LicenseManager context is replaced with ipe80hr for
				// one Validate call. Locking the type serializes this swap across threads, and the
				// finally block restores the saved context even if validation throws. Any
				// exception from the web-path validation is discarded.
				lock(typeof(LicenseManager)) {
					LicenseContext saved = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new ipe80hr();
						LicenseManager.LockContext(licenseManagerLock);
						LicenseManager.Validate(typeof(Oftpclient), this);
					} catch(Exception) {
					} finally  {
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = saved;
					}
				}
			} else {
				// Desktop and design-time path: LicenseManager.Validate throws a LicenseException
				// when no valid license is granted, which makes construction fail. The returned
				// license is kept for disposal.
				lob = LicenseManager.Validate(typeof(Oftpclient), this);
			}
		}

		/// <summary>
		/// Disposes the license before the engine. The license is cleared afterwards so that a
		/// second call does not dispose it again.
		/// </summary>
		private void MyDispose() {
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
			this.obj.Dispose();
		}

		[Browsable(false)]
		[Category("OFTPClient")]
		[DefaultValue("")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense {

			// A non-empty cached key is returned as is. Otherwise the getter tries to compute one
			// through ipe80ec.a. Failures are swallowed and produce an empty string, and a later
			// get retries because rtk is still empty.
			get
			{
				if (rtk != null && rtk.Length > 0) return rtk; else
				{
					try			
					{
						int rtlErr = 0;
						rtk = nsoftware.core.ipe80ec.a(88, typeof(Oftpclient), ref rtlErr);
					} catch(Exception) { }
					return (rtk == null ? "" : rtk);
				}
			}
			// A null or empty value leaves the key unchanged. Setting "-" first stores "-" and
			// then clears it, so the next get recomputes the key.
			set 
			{ 

				if (value != null && value.Length > 0)
					rtk = value;
				if (value == "-")
					rtk = null;
			}
		}

		/// <summary>
		/// MyDispose runs whatever the disposing flag is. The finally block makes sure the base
		/// Component is disposed even if the engine's Dispose throws.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				this.MyDispose();
			} finally {
				base.Dispose(disposing);
			}
		}

		/// <summary>
		///   Information about the component.
		/// </summary>
		[Description("Information about the component. Click to visit the product web page.")]
		[DefaultValue("IP*Works! EDI V8 - www.component-vendor.example")]
		[Editor(typeof(AboutOftpclientTypeEditor), typeof(UITypeEditor))]
		[ParenthesizePropertyName(true)]
		public string About {
			// Fixed text. The setter ignores assignments so that the property can appear in the
			// designer grid without being changed.
			get { return "IP*Works! EDI V8 [Build 3531]"; }
			set { /* do nothing */ }
		}

		/// <summary>
		///   Fired when a file finishes transferring.
		/// </summary>
		[Description("Fired when a file finishes transferring.")]
		public event OnEndTransferHandler OnEndTransfer;
		/// <summary>
		///   Information about errors during data delivery.
		/// </summary>
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		/// <summary>
		///   Fired after the server presents its certificate to the client.
		/// </summary>
		[Description("Fired after the server presents its certificate to the client.")]
		public event OnSSLServerAuthenticationHandler OnSSLServerAuthentication;
		/// <summary>
		///   Shows the progress of the secure connection.
		/// </summary>
		[Description("Shows the progress of the secure connection.")]
		public event OnSSLStatusHandler OnSSLStatus;
		/// <summary>
		///   Fired when a document starts transferring.
		/// </summary>
		[Description("Fired when a document starts transferring.")]
		public event OnStartTransferHandler OnStartTransfer;
		/// <summary>
		///   Fired while a document transfers (delivers document).
		/// </summary>
		[Description("Fired while a document transfers (delivers document).")]
		public event OnTransferHandler OnTransfer;

		/// <summary>
		/// When the control is set and the callback arrives on another thread, every event is
		/// raised on the control's thread and the engine thread waits for it to finish.
		/// </summary>
		[Browsable(true)]
		[Description("If set to a valid Control, all event calls are synchronized through it.")]
		[DefaultValue(null)]
		public Control InvokeThrough
		{
			get { return invoker; }
			set { invoker = value; }
		}
		private Control invoker;
		
		/// <summary>
		///   Gets or sets an object that can be used to synchronize access to this component.
		/// </summary>
		[Browsable(false)]
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot {
			// Reads and writes the engine's synchronization object, so locking on SyncRoot
			// coordinates with the engine rather than with this wrapper.
			get { return obj.d6(); }
			set { ((ipe80ca)obj).f(value); }
		}

		/// <summary>
		/// Raises OnEndTransfer. Nothing is built or raised when no handler is subscribed.
		/// </summary>
		void ipe80jc.a(int direction, long fileSize) {
			if (OnEndTransfer != null) {
				OftpclientEndTransferEventArgs e = new OftpclientEndTransferEventArgs();
				e._Direction = direction;
				e._FileSize = fileSize;
				try {
					// lock(this) lets only one marshalled event wait at a time. Between checks of
					// IsCompleted the loop calls ipe80fr.a(this, 10) until the UI thread has run
					// the handler.
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult ar = invoker.BeginInvoke(OnEndTransfer, new Object[2] { this, e });
							while (!ar.IsCompleted) ipe80fr.a(this, 10);
							// EndInvoke rethrows any exception from the handler, so marshalled and
							// direct calls both reach the same catch block.
							invoker.EndInvoke(ar);
						}
					} else OnEndTransfer(this, e);
				} catch (Exception ex) {
					// A handler exception becomes an ipe80e5 with code -1. It is raised as OnError
					// directly on the current thread, not through the invoker, and then handed to
					// obj.dv.
					ipe80e5 err = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null) {
						OftpclientErrorEventArgs exe = new OftpclientErrorEventArgs();
						exe._ErrorCode = err.b();
						exe._Description = err.a();
						OnError(this, exe);
					}
					obj.dv(err);
				}
			}
		}

		/// <summary>
		/// Raises OnError. The catch block does not raise OnError again, so a failing error handler
		/// cannot recurse. Its exception goes only to obj.dv.
		/// </summary>
		private void FireError(int errorCode, string description) {
			if (OnError != null) {
				OftpclientErrorEventArgs e = new OftpclientErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult ar = invoker.BeginInvoke(OnError, new Object[2] { this, e });
							while (!ar.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(ar);
						}
					} else OnError(this, e);
				} catch (Exception ex) {
					ipe80e5 err = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					obj.dv(err);
				}
			}
		}

		/// <summary>
		/// The accept flag travels in accept[0] so that the handler's choice can be returned to the
		/// caller.
		/// </summary>
		private void FireSSLServerAuthentication(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept) {
			if (OnSSLServerAuthentication != null) {
				OftpclientSSLServerAuthenticationEventArgs e = new OftpclientSSLServerAuthenticationEventArgs();
				e._CertEncodedB = certEncoded;
				e._CertSubject = certSubject;
				e._CertIssuer = certIssuer;
				e._Status = status;
				// The handler starts from the caller's current decision and may change e._Accept
				// to accept or reject the server certificate.
				e._Accept = accept[0];
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult ar = invoker.BeginInvoke(OnSSLServerAuthentication, new Object[2] { this, e });
							while (!ar.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(ar);
						}
					} else OnSSLServerAuthentication(this, e);
				} catch (Exception ex) {
					ipe80e5 err = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null) {
						OftpclientErrorEventArgs exe = new OftpclientErrorEventArgs();
						exe._ErrorCode = err.b();
						exe._Description = err.a();
						OnError(this, exe);
					}
					obj.dv(err);
				}
				// Copied back after the catch block, so the handler's value is kept even when it
				// threw. With no subscriber, accept[0] is left as passed in.
				accept[0] = e._Accept;
			}
		}

		/// <summary>
		/// Raises OnSSLStatus with one progress message. It uses the same marshalling and error
		/// routing as the other events.
		/// </summary>
		private void FireSSLStatus(string message) {
			if (OnSSLStatus != null) {
				OftpclientSSLStatusEventArgs e = new OftpclientSSLStatusEventArgs();
				e._Message = message;
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult ar = invoker.BeginInvoke(OnSSLStatus, new Object[2] { this, e });
							while (!ar.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(ar);
						}
					} else OnSSLStatus(this, e);
				} catch (Exception ex) {
					ipe80e5 err = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null) {
						OftpclientErrorEventArgs exe = new OftpclientErrorEventArgs();
						exe._ErrorCode = err.b();
						exe._Description = err.a();
						OnError(this, exe);
					}
					obj.dv(err);
				}
			}
		}

		/// <summary>
		/// Raises OnStartTransfer. localFile[0] goes to the handler, which can replace the local
		/// path used for the transfer.
		/// </summary>
		void ipe80jc.a(int direction, string[] localFile, string virtualFileName, string virtualFileDateTime) {
			if (OnStartTransfer != null) {
				OftpclientStartTransferEventArgs e = new OftpclientStartTransferEventArgs();
				e._Direction = direction;
				e._LocalFile = localFile[0];
				e._VirtualFileName = virtualFileName;
				e._VirtualFileDateTime = virtualFileDateTime;
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult ar = invoker.BeginInvoke(OnStartTransfer, new Object[2] { this, e });
							while (!ar.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(ar);
						}
					} else OnStartTransfer(this, e);
				} catch (Exception ex) {
					ipe80e5 err = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null) {
						OftpclientErrorEventArgs exe = new OftpclientErrorEventArgs();
						exe._ErrorCode = err.b();
						exe._Description = err.a();
						OnError(this, exe);
					}
					obj.dv(err);
				}
				// Writes the handler's path back into the caller's array, including after a
				// handler exception. Without a subscriber the array is untouched.
				localFile[0] = e._LocalFile;
			}
		}

		/// <summary>
		/// Raises OnTransfer for each chunk the engine reports, passing the running byte count and
		/// the chunk bytes as given.
		/// </summary>
		void ipe80jc.a(int direction, long bytesTransferred, byte[] text) {
			if (OnTransfer != null) {
				OftpclientTransferEventArgs e = new OftpclientTransferEventArgs();
				e._Direction = direction;
				e._BytesTransferred = bytesTransferred;
				e._TextB = text;
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult ar = invoker.BeginInvoke(OnTransfer, new Object[2] { this, e });
							while (!ar.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(ar);
						}
					} else OnTransfer(this, e);
				} catch (Exception ex) {
					ipe80e5 err = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null) {
						OftpclientErrorEventArgs exe = new OftpclientErrorEventArgs();
						exe._ErrorCode = err.b();
						exe._Description = err.a();
						OnError(this, exe);
					}
					obj.dv(err);
				}
			}
		}

		#region Properties

		/// <summary>
		///   A set of properties related to firewall access.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("A set of properties related to firewall access.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Firewall Firewall {
			// Each get wraps the engine's current firewall object in a new Firewall instance, so
			// two reads return distinct wrappers over the same engine data.
			get {
				ipe80hs ret = obj.bh();
				return (ret == null) ? null : new Firewall(ret);
			}
			// Assigning null passes null to the engine. Otherwise the engine receives the wrapped
			// object from Unwrap, and engine rejections are rethrown as the component exception.
			set {
				try {
					((ipe80f2)obj).a(value == null ? null : value.Unwrap());
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		/// The designer calls this through the ShouldSerialize naming convention, so the property
		/// is written to generated code only when it is non-null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() {
			return Firewall != null;
		}
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		public Certificate SSLAcceptServerCert {
			// Like Firewall, each read creates a new Certificate around the engine's stored
			// object, or returns null when the engine holds none.
			get {
				ipe80jr ret = obj.be();
				return (ret == null) ? null : new Certificate(ret);
			}
			set {
				try {
					((ipe80f2)obj).c(value == null ? null : value.Unwrap());
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLAcceptServerCert() {
			return SSLAcceptServerCert != null;
		}
		/// <summary>
		///   The certificate to be used during SSL negotiation.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("The certificate to be used during SSL negotiation.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		public Certificate SSLCert {
			get {
				ipe80jr ret = obj.b9();
				return (ret == null) ? null : new Certificate(ret);
			}
			set {
				try {
					// The engine receives the unwrapped certificate, or null to clear it.
					obj.ca((value == null) ? null : value.Unwrap());
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLCert() {
			return SSLCert != null;
		}
		/// <summary>
		///   The client's password.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("The client's password.")]
		[DefaultValue("")]
		public string ClientPassword {
			get {
				return obj.ai();
			}
			set {
				try {
					obj.h(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   Client's SFID code.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("Client's SFID code.")]
		[DefaultValue("")]
		public string ClientSFIDCode {
			get {
				return obj.aj();
			}
			set {
				try {
					obj.e(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   The client's SSID code.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("The client's SSID code.")]
		[DefaultValue("")]
		public string ClientSSIDCode {
			get {
				return obj.av();
			}
			set {
				try {
					obj.d(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   Shows whether the component is connected.
		/// </summary>
		[Browsable(false)]
		[Category("OFTPClient")]
		[Description("Shows whether the component is connected.")]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Connected {
			// Reads the engine's live connection state. The setter goes to the bool overload of
			// obj.f, which is distinct from the string overload used by DownloadDirectory.
			get {
				return obj.bi();
			}
			set {
				try {
					obj.f(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   Download directory.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("Download directory.")]
		[DefaultValue(".\\")]
		public string DownloadDirectory {
			// Defaults to ".\\" because the constructor sets it that way, and this matches the
			// DefaultValue attribute the designer uses.
			get {
				return obj.ah();
			}
			set {
				try {
					obj.f(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   The name of the local host or user-assigned IP interface through which connections are initiated or accepted.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LocalHost {
			get {
				return obj.fm();
			}
			set {
				try {
					obj.fl(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   Whether or not the component should overwrite files during transfer.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("Whether or not the component should overwrite files during transfer.")]
		[DefaultValue(false)]
		public bool Overwrite {
			get {
				return obj.ag();
			}
			set {
				try {
					obj.c(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   The domain name or IP address of the OFTP server.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("The domain name or IP address of the OFTP server.")]
		[DefaultValue("")]
		public string RemoteHost {
			get {
				return obj.ck();
			}
			set {
				try {
					obj.ai(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   The port for the OFTP service (default is 3305).
		/// </summary>
		[Browsable(false)]
		[Category("OFTPClient")]
		[Description("The port for the OFTP service (default is 3305).")]
		[DefaultValue(3305)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int RemotePort {
			get {
				return obj.bs();
			}
			set {
				try {
					obj.j(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   The server's password.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("The server's password.")]
		[DefaultValue("")]
		public string ServerPassword {
			get {
				return obj.ap();
			}
			set {
				try {
					obj.b(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   Server's SFID code.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("Server's SFID code.")]
		[DefaultValue("")]
		public string ServerSFIDCode {
			get {
				return obj.ao();
			}
			set {
				try {
					obj.g(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   The server's SSID code.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("The server's SSID code.")]
		[DefaultValue("")]
		public string ServerSSIDCode {
			get {
				return obj.aq();
			}
			set {
				try {
					obj.a(value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   Determines how the component starts the SSL negotiation. By default, SSL will not be used.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("Determines how the component starts the SSL negotiation. By default, SSL will not be used.")]
		[DefaultValue(OftpclientSSLStartModes.sslNone)]
		public OftpclientSSLStartModes SSLStartMode {
			// The enum is cast to and from the engine's int. The constructor seeds it with 3
			// through the same h(int) overload.
			get {
				return (OftpclientSSLStartModes) obj.bg();
			}
			set {
				try {
					obj.h((int) value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}
		/// <summary>
		///   Which version of the OFTP protocol the component is using.
		/// </summary>
		[Browsable(true)]
		[Category("OFTPClient")]
		[Description("Which version of the OFTP protocol the component is using.")]
		[DefaultValue(OftpclientVersions.oftpVer12)]
		public OftpclientVersions Version {
			// The int is cast to and from OftpclientVersions. The constructor seeds it with 0
			// through the same c(int) overload.
			get {
				return (OftpclientVersions) obj.an();
			}
			set {
				try {
					obj.c((int) value);
				} catch (ipe80e5 e) {
					throw new IPWorksEDIOftpclientException(e);
				}
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Like every method below, it runs the runtime key check only until a call succeeds. If
		/// ipe80ec.a throws, rtk_pass stays false and the next call checks again. The configuration
		/// string is passed to the engine, and the engine's result is returned.
		/// </summary>
		public string Config(string configurationString) {
			if (!rtk_pass) {
				nsoftware.core.ipe80ec.a(88, typeof(Oftpclient), rtk);
				rtk_pass = true;
			}
			try {
				return obj.a9(configurationString);
			} catch (ipe80e5 e) {
				throw new IPWorksEDIOftpclientException(e);
			}
		}
		
		/// <summary>
		/// Asks the engine to end the session. Engine errors are rethrown as
		/// IPWorksEDIOftpclientException.
		/// </summary>
		public void Logoff() {
			if (!rtk_pass) {
				nsoftware.core.ipe80ec.a(88, typeof(Oftpclient), rtk);
				rtk_pass = true;
			}
			try {
				obj.af();
			} catch (ipe80e5 e) {
				throw new IPWorksEDIOftpclientException(e);
			}
		}
		
		/// <summary>
		/// Runs the engine's logon with the current host, port, codes, passwords and SSL settings.
		/// Set these properties before calling it.
		/// </summary>
		public void Logon() {
			if (!rtk_pass) {
				nsoftware.core.ipe80ec.a(88, typeof(Oftpclient), rtk);
				rtk_pass = true;
			}
			try {
				obj.al();
			} catch (ipe80e5 e) {
				throw new IPWorksEDIOftpclientException(e);
			}
		}
		
		/// <summary>
		/// Runs the engine's receive operation. OnStartTransfer, OnTransfer and OnEndTransfer are
		/// raised through the ipe80jc callbacks, and OnStartTransfer can redirect each local file.
		/// </summary>
		public void ReceiveFiles() {
			if (!rtk_pass) {
				nsoftware.core.ipe80ec.a(88, typeof(Oftpclient), rtk);
				rtk_pass = true;
			}
			try {
				obj.ak();
			} catch (ipe80e5 e) {
				throw new IPWorksEDIOftpclientException(e);
			}
		}
		
		/// <summary>
		/// Passes both names unchanged to the engine, which raises the transfer events for the
		/// outgoing file.
		/// </summary>
		public void SendFile(string localFile, string virtualFileName) {
			if (!rtk_pass) {
				nsoftware.core.ipe80ec.a(88, typeof(Oftpclient), rtk);
				rtk_pass = true;
			}
			try {
				obj.a(localFile, virtualFileName);
			} catch (ipe80e5 e) {
				throw new IPWorksEDIOftpclientException(e);
			}
		}
		#endregion

	}
}
