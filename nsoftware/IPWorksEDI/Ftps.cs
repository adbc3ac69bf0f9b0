/*
 * Wraps an internal object held in obj as a designer-friendly Component, and every property and
 * method forwards to it. Any ipe80e5 that obj throws from a setter or method is rethrown as
 * IPWorksEDIFtpsException. obj is built with this instance as both constructor arguments. The
 * explicit ipe80h4 and ipe80b4 methods turn incoming callbacks into the public events, optionally
 * marshalled to a UI thread through InvokeThrough. The constructor seeds default settings and
 * validates the license by one of three paths, and each public method runs a one-time key check
 * guarded by rtk_pass before forwarding. Dispose releases the license object and then obj.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Windows.Forms;

using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.IPWorksEDI {
	/// <summary>
	/// OnTransfer is the event a designer treats as the default, and FtpsExtraValues is the
	/// provider that LicenseManager.Validate consults for this type.
	/// </summary>
	[DefaultEvent("OnTransfer")]
	[LicenseProvider(typeof(FtpsExtraValues))]	
	public class Ftps : Component, ipe80ih {		
		/// <summary>
		/// Inner object that holds every setting; all getters, setters and public methods forward
		/// to it, sometimes through a cast to ipe80f2 or ipe80ca to reach a particular member.
		/// </summary>
		internal ipe80fs obj;
		/// <summary>
		/// License returned by the plain LicenseManager.Validate path in the constructor; it stays
		/// null on the other two paths and is disposed in MyDispose.
		/// </summary>
		private System.ComponentModel.License lob;
		
		
		/// <summary>
		/// Reads HttpContext.Current in a method of its own, so a failure tied to touching
		/// System.Web happens when this method is called, inside GetHttpContext's try.
		/// </summary>
		private static Object GetHttpContextBase() {
			return HttpContext.Current;
		}
		
		/// <summary>
		/// Returns null both when there is no current context and when reading it throws; the
		/// constructor treats a non-null result as the signal for its web licensing path.
		/// </summary>
		private static Object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}		
		
		/// <summary>
		/// Parameterless form for code that creates the component directly; the null container
		/// means nothing is registered.
		/// </summary>
		public Ftps() : this(null) {}

		/// <summary>
		/// Set once the runtime key check has passed, either in the constructor when ipe80ca.a()
		/// returns true or by the first public method call.
		/// </summary>
		bool rtk_pass = false;
		/// <summary>
		/// Joins the container first, then builds and seeds obj, and only then runs licensing.
		/// </summary>
		public Ftps(System.ComponentModel.IContainer container) {
			if (container != null) {
				container.Add(this);
			}
			
			// An ipe80e5 thrown while seeding is swallowed, so construction goes on to licensing
			// with whatever settings obj already holds.
			try {
				obj = new ipe80fs(this, this);
				// These are the same calls the property setters make, so they load the values the
				// DefaultValue attributes advertise: empty Account, LocalFile, Password,
				// RemoteFile, RemoteHost, RemotePath and User, Overwrite false, Passive true,
				// SSLStartMode 0, Timeout 60 and TransferMode 0.
				obj.f("");
				obj.ah("");
				obj.k(false);
				obj.g(true);
				obj.g("");
				obj.n("");
				obj.ai("");
				obj.o("");
				((ipe80f2)obj).h(0);
				obj.dd(60);
				obj.d(0);
				obj.i("");
			}
			catch (ipe80e5) { 
			}
			
			// Three paths. When ipe80ca.a() returns true, the key check is marked passed and no
			// validation runs. Under a live HTTP context at run time, validation runs against a
			// temporary ipe80hr context and any failure is ignored. Otherwise
			// LicenseManager.Validate runs normally, its license is kept in lob, and a failure
			// propagates out of the constructor.
			if (ipe80ca.a()) {
				rtk_pass = true;
			} else if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime)	{
				// Locking on the LicenseManager type serializes this context swap across all Ftps
				// instances; LockContext with the static key stops other code from replacing
				// CurrentContext until the matching UnlockContext.
				lock (typeof(LicenseManager)) {
				  LicenseContext _old = LicenseManager.CurrentContext;
				  try {
				    LicenseManager.CurrentContext = new ipe80hr();
				    LicenseManager.LockContext(licenseManagerLock);
				    LicenseManager.Validate(typeof(Ftps), this);
				  } catch (System.Exception) {
				  } finally {
				    // Undoes both steps, unlocking first and then restoring the saved context, so
				    // the previous context returns even when Validate throws.
				    LicenseManager.UnlockContext(licenseManagerLock);
				    LicenseManager.CurrentContext = _old;
				  }
				}
			} else {
				lob = LicenseManager.Validate(typeof(Ftps), this);
			}
		}
		
		/// <summary>
		/// Disposes the license at most once by nulling it afterwards, then disposes obj.
		/// </summary>
		private void MyDispose()	{
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}
	
		/// <summary>
		/// Static key shared by all instances, because UnlockContext accepts only the same object
		/// that was passed to LockContext.
		/// </summary>
		private static readonly Object licenseManagerLock = new Object();
		/// <summary>
		/// Runtime key: set through RuntimeLicense, filled lazily by its getter, and passed to
		/// ipe80ec.a on the first public method call.
		/// </summary>
		private string rtk;
		
		[Browsable(false)]
		[DefaultValue("")]
		[Category("FTPS")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense {
			// Returns the cached key when it is non-empty; otherwise asks ipe80ec.a for one,
			// ignores any exception, and maps a null result to an empty string so callers never
			// get null.
			get {
				if (rtk != null && rtk.Length > 0) return rtk;
				try {
					// _stat is filled by the call but never read here.
					int _stat = 0;
					rtk = ipe80ec.a(17, typeof(Ftps), ref _stat);
				} catch (System.Exception) {}
				return (rtk == null) ? "" : rtk;
			}
			// Null and empty values are ignored, keeping the current key. The string "-" is first
			// stored and then cleared to null, so the next get asks ipe80ec.a again; for example,
			// setting "abc" and then "-" leaves rtk null.
			set {
				if (value != null && value.Length > 0) rtk = value;
				if (value == "-") rtk = null;
			}
		}		
		
		/// <summary>
		/// MyDispose runs inside try so that base.Dispose still runs when disposing the license or
		/// obj throws.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				MyDispose();
			} finally {
				base.Dispose(disposing);
			}
		}
		
		[DefaultValue("IP*Works! EDI V8 - www.nsoftware.com")]
		[Editor(typeof(AboutFtpsTypeEditor), typeof(UITypeEditor))]
		[Description("Information about the component. Click to visit the product web page.")]
		[ParenthesizePropertyName(true)]
		public string About
		{
			// Fixed text for the designer; the empty setter lets the property look writable
			// without changing anything.
			get { return 
			    "IP*Works! EDI V8 [Build 3531]"; }
			set {}
		}
		
		/// <summary>
		/// Each event below is raised only from one of the explicit callback methods further down.
		/// </summary>
		[Description("Fired to indicate changes in connection state.")]
		public event OnConnectionStatusHandler OnConnectionStatus;
		public delegate void OnConnectionStatusHandler(object sender, FtpsConnectionStatusEventArgs e);
		
		[Description("Fired when a directory entry is received.")]
		public event OnDirListHandler OnDirList;
		public delegate void OnDirListHandler(object sender, FtpsDirListEventArgs e);
		
		[Description("Fired when a file completes downloading/uploading.")]
		public event OnEndTransferHandler OnEndTransfer;
		public delegate void OnEndTransferHandler(object sender, FtpsEndTransferEventArgs e);
		
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		public delegate void OnErrorHandler(object sender, FtpsErrorEventArgs e);
		
		[Description("Traces the commands sent to the server, and the respective replies.")]
		public event OnPITrailHandler OnPITrail;
		public delegate void OnPITrailHandler(object sender, FtpsPITrailEventArgs e);
		
		[Description("Fired after the server presents its certificate to the client.")]
		public event OnSSLServerAuthenticationHandler OnSSLServerAuthentication;
		public delegate void OnSSLServerAuthenticationHandler(object sender, FtpsSSLServerAuthenticationEventArgs e);
		
		[Description("Shows the progress of the secure connection.")]
		public event OnSSLStatusHandler OnSSLStatus;
		public delegate void OnSSLStatusHandler(object sender, FtpsSSLStatusEventArgs e);
		
		[Description("Fired when a file starts downloading/uploading.")]
		public event OnStartTransferHandler OnStartTransfer;
		public delegate void OnStartTransferHandler(object sender, FtpsStartTransferEventArgs e);
		
		[Description("Fired during file download/upload.")]
		public event OnTransferHandler OnTransfer;
		public delegate void OnTransferHandler(object sender, FtpsTransferEventArgs e);
		
		/// <summary>
		/// Optional control whose thread runs event handlers; when it is null, or its
		/// InvokeRequired is false, handlers run on the calling thread.
		/// </summary>
		private Control invoker;
		[DefaultValue(null)]
		[Browsable(true)]
		[Description("If set to a valid Control, all event calls are synchronized through it.")]
		public Control InvokeThrough {
			get { return invoker; }
			set { invoker = value; }
		}
		
		[Browsable(false)]
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot {
			// Both directions go to obj; the setter reaches it through the ipe80ca view.
			get { return obj.d6(); }
			set { ((ipe80ca)obj).f(value); }
		}
		
		// Start public event wrappers
		void ipe80h4.dz(string connectionEvent, int statusCode, string description) {
			// All eight callback methods follow this pattern. Return at once when no handler is
			// attached, then copy the arguments into a new args object. If InvokeThrough needs
			// marshalling, hold the component lock, BeginInvoke the handler, and poll IsCompleted,
			// calling ipe80fr.a(this, 10) between checks. EndInvoke then rethrows any handler
			// exception here. Otherwise the handler is called directly.
			if (OnConnectionStatus != null) {
				FtpsConnectionStatusEventArgs _e = new FtpsConnectionStatusEventArgs();
				_e._ConnectionEvent = connectionEvent; 
				_e._StatusCode = statusCode; 
				_e._Description = description; 
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock (this) {
							IAsyncResult _r = invoker.BeginInvoke(OnConnectionStatus, new Object[] {this, _e});
							while(!_r.IsCompleted)
								ipe80fr.a(this, 10);
							invoker.EndInvoke(_r);
						}
					} else 
						OnConnectionStatus(this, _e);
				}
				catch (Exception _ex) {
					// A handler exception becomes an ipe80e5 with code -1 and its message prefixed
					// by "External application error: ". It is reported through OnError on the
					// current thread, not through InvokeThrough, and then passed to obj.dv.
					ipe80e5 _ex2 = new ipe80e5(_ex, -1, "External application error: " + _ex.Message);
					if (OnError != null) {
						FtpsErrorEventArgs _errorEvent = new FtpsErrorEventArgs();
						_errorEvent._ErrorCode = _ex2.b();
						_errorEvent._Description = _ex2.a();
						OnError(this, _errorEvent);
					}
					obj.dv(_ex2);
				}
			}
		}
		
		/// <summary>
		/// Raises OnDirList once per call with the five values supplied, unchanged.
		/// </summary>
		void ipe80h4.cw(string dirEntry, string fileName, bool isDir, long fileSize, string fileTime) {
			if (OnDirList != null) {
				FtpsDirListEventArgs _e = new FtpsDirListEventArgs();
				_e._DirEntry = dirEntry; 
				_e._FileName = fileName; 
				_e._IsDir = isDir; 
				_e._FileSize = fileSize; 
				_e._FileTime = fileTime; 
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock (this) {
							IAsyncResult _r = invoker.BeginInvoke(OnDirList, new Object[] {this, _e});
							while(!_r.IsCompleted)
								ipe80fr.a(this, 10);
							invoker.EndInvoke(_r);
						}
					} else 
						OnDirList(this, _e);
				}
				catch (Exception _ex) {
					ipe80e5 _ex2 = new ipe80e5(_ex, -1, "External application error: " + _ex.Message);
					if (OnError != null) {
						FtpsErrorEventArgs _errorEvent = new FtpsErrorEventArgs();
						_errorEvent._ErrorCode = _ex2.b();
						_errorEvent._Description = _ex2.a();
						OnError(this, _errorEvent);
					}
					obj.dv(_ex2);
				}
			}
		}
		
		/// <summary>
		/// direction is passed on as an int without any range check.
		/// </summary>
		void ipe80h4.ej(int direction) {
			if (OnEndTransfer != null) {
				FtpsEndTransferEventArgs _e = new FtpsEndTransferEventArgs();
				_e._Direction = direction; 
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock (this) {
							IAsyncResult _r = invoker.BeginInvoke(OnEndTransfer, new Object[] {this, _e});
							while(!_r.IsCompleted)
								ipe80fr.a(this, 10);
							invoker.EndInvoke(_r);
						}
					} else 
						OnEndTransfer(this, _e);
				}
				catch (Exception _ex) {
					ipe80e5 _ex2 = new ipe80e5(_ex, -1, "External application error: " + _ex.Message);
					if (OnError != null) {
						FtpsErrorEventArgs _errorEvent = new FtpsErrorEventArgs();
						_errorEvent._ErrorCode = _ex2.b();
						_errorEvent._Description = _ex2.a();
						OnError(this, _errorEvent);
					}
					obj.dv(_ex2);
				}
			}
		}
		
		/// <summary>
		/// A failing OnError handler is not reported through OnError again, since that would call
		/// the same failing handler; its exception goes straight to obj.dv.
		/// </summary>
		void ipe80h4.eg(int errorCode, string description) {
			if (OnError != null) {
				FtpsErrorEventArgs _e = new FtpsErrorEventArgs();
				_e._ErrorCode = errorCode; 
				_e._Description = description; 
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock (this) {
							IAsyncResult _r = invoker.BeginInvoke(OnError, new Object[] {this, _e});
							while(!_r.IsCompleted)
								ipe80fr.a(this, 10);
							invoker.EndInvoke(_r);
						}
					} else 
						OnError(this, _e);
				}
				catch (Exception _ex) {
					ipe80e5 _ex2 = new ipe80e5(_ex, -1, "External application error: " + _ex.Message);
					obj.dv(_ex2);
				}
			}
		}
		
		/// <summary>
		/// direction and message reach OnPITrail handlers exactly as received.
		/// </summary>
		void ipe80h4.cx(int direction, string message) {
			if (OnPITrail != null) {
				FtpsPITrailEventArgs _e = new FtpsPITrailEventArgs();
				_e._Direction = direction; 
				_e._Message = message; 
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock (this) {
							IAsyncResult _r = invoker.BeginInvoke(OnPITrail, new Object[] {this, _e});
							while(!_r.IsCompleted)
								ipe80fr.a(this, 10);
							invoker.EndInvoke(_r);
						}
					} else 
						OnPITrail(this, _e);
				}
				catch (Exception _ex) {
					ipe80e5 _ex2 = new ipe80e5(_ex, -1, "External application error: " + _ex.Message);
					if (OnError != null) {
						FtpsErrorEventArgs _errorEvent = new FtpsErrorEventArgs();
						_errorEvent._ErrorCode = _ex2.b();
						_errorEvent._Description = _ex2.a();
						OnError(this, _errorEvent);
					}
					obj.dv(_ex2);
				}
			}
		}
		
		/// <summary>
		/// accept is a one-element array used as an in/out flag. Its current value seeds the args'
		/// Accept, and the handler's final choice is written back to accept[0]. With no handler
		/// attached, accept[0] is left unchanged.
		/// </summary>
		void ipe80b4.d7(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept) {
			if (OnSSLServerAuthentication != null) {
				FtpsSSLServerAuthenticationEventArgs _e = new FtpsSSLServerAuthenticationEventArgs();
				_e._CertEncodedB = certEncoded; 
				_e._CertSubject = certSubject; 
				_e._CertIssuer = certIssuer; 
				_e._Status = status; 
				_e._Accept = accept[0]; 
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock (this) {
							IAsyncResult _r = invoker.BeginInvoke(OnSSLServerAuthentication, new Object[] {this, _e});
							while(!_r.IsCompleted)
								ipe80fr.a(this, 10);
							invoker.EndInvoke(_r);
						}
					} else 
						OnSSLServerAuthentication(this, _e);
				}
				catch (Exception _ex) {
					ipe80e5 _ex2 = new ipe80e5(_ex, -1, "External application error: " + _ex.Message);
					if (OnError != null) {
						FtpsErrorEventArgs _errorEvent = new FtpsErrorEventArgs();
						_errorEvent._ErrorCode = _ex2.b();
						_errorEvent._Description = _ex2.a();
						OnError(this, _errorEvent);
					}
					obj.dv(_ex2);
				}
				// Runs after the catch, so a handler that set Accept before throwing still has its
				// choice applied.
				accept[0] = _e._Accept;
			}
		}
		
		/// <summary>
		/// Carries only a message string, marshalled and error-wrapped like the other callbacks.
		/// </summary>
		void ipe80b4.d6(string message) {
			if (OnSSLStatus != null) {
				FtpsSSLStatusEventArgs _e = new FtpsSSLStatusEventArgs();
				_e._Message = message; 
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock (this) {
							IAsyncResult _r = invoker.BeginInvoke(OnSSLStatus, new Object[] {this, _e});
							while(!_r.IsCompleted)
								ipe80fr.a(this, 10);
							invoker.EndInvoke(_r);
						}
					} else 
						OnSSLStatus(this, _e);
				}
				catch (Exception _ex) {
					ipe80e5 _ex2 = new ipe80e5(_ex, -1, "External application error: " + _ex.Message);
					if (OnError != null) {
						FtpsErrorEventArgs _errorEvent = new FtpsErrorEventArgs();
						_errorEvent._ErrorCode = _ex2.b();
						_errorEvent._Description = _ex2.a();
						OnError(this, _errorEvent);
					}
					obj.dv(_ex2);
				}
			}
		}
		
		/// <summary>
		/// Mirrors the end-transfer wrapper above; both carry only the direction.
		/// </summary>
		void ipe80h4.ei(int direction) {
			if (OnStartTransfer != null) {
				FtpsStartTransferEventArgs _e = new FtpsStartTransferEventArgs();
				_e._Direction = direction; 
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock (this) {
							IAsyncResult _r = invoker.BeginInvoke(OnStartTransfer, new Object[] {this, _e});
							while(!_r.IsCompleted)
								ipe80fr.a(this, 10);
							invoker.EndInvoke(_r);
						}
					} else 
						OnStartTransfer(this, _e);
				}
				catch (Exception _ex) {
					ipe80e5 _ex2 = new ipe80e5(_ex, -1, "External application error: " + _ex.Message);
					if (OnError != null) {
						FtpsErrorEventArgs _errorEvent = new FtpsErrorEventArgs();
						_errorEvent._ErrorCode = _ex2.b();
						_errorEvent._Description = _ex2.a();
						OnError(this, _errorEvent);
					}
					obj.dv(_ex2);
				}
			}
		}
		
		/// <summary>
		/// bytesTransferred and percentDone are passed on without checks, so handlers see exactly
		/// the numbers supplied.
		/// </summary>
		void ipe80h4.d5(int direction, long bytesTransferred, int percentDone, byte[] text) {
			if (OnTransfer != null) {
				FtpsTransferEventArgs _e = new FtpsTransferEventArgs();
				_e._Direction = direction; 
				_e._BytesTransferred = bytesTransferred; 
				_e._PercentDone = percentDone; 
				_e._TextB = text; 
				try {
					if (invoker != null && invoker.InvokeRequired) {
						lock (this) {
							IAsyncResult _r = invoker.BeginInvoke(OnTransfer, new Object[] {this, _e});
							while(!_r.IsCompleted)
								ipe80fr.a(this, 10);
							invoker.EndInvoke(_r);
						}
					} else 
						OnTransfer(this, _e);
				}
				catch (Exception _ex) {
					ipe80e5 _ex2 = new ipe80e5(_ex, -1, "External application error: " + _ex.Message);
					if (OnError != null) {
						FtpsErrorEventArgs _errorEvent = new FtpsErrorEventArgs();
						_errorEvent._ErrorCode = _ex2.b();
						_errorEvent._Description = _ex2.a();
						OnError(this, _errorEvent);
					}
					obj.dv(_ex2);
				}
			}
		}
		//end public event wrappers
		
		[Browsable(false)][Category("FTPS")][Description("Collection of entries resulting in the last directory listing.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DirEntryList DirList { get { return new DirEntryList(obj.a2(), true); } }

		/// <summary>
		/// The getter wraps obj's current value in a new Firewall on each read, or returns null;
		/// the setter hands obj the unwrapped value, or null.
		/// </summary>
		[Category("FTPS")][Browsable(true)][Description("A set of properties related to firewall access.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Firewall Firewall {
			get { ipe80hs _val = obj.bh(); return _val != null ? new Firewall(_val) : null; }
			set {
				try { obj.a(value != null ? value.Unwrap() : null); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		/// <summary>
		/// Lets the designer serialize Firewall only while obj holds one.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() { return this.Firewall != null; }

		/// <summary>
		/// Same wrap-on-read and unwrap-on-write pattern as Firewall; the setter goes through the
		/// ipe80f2 view of obj.
		/// </summary>
		[Category("FTPS")][Browsable(true)][DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		[Description("Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.")]
		public Certificate SSLAcceptServerCert {
			get { ipe80jr _val = obj.be(); return _val != null ? new Certificate(_val) : null; }
			set {
				try { ((ipe80f2)obj).c(value != null ? value.Unwrap() : null); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLAcceptServerCert() { return SSLAcceptServerCert != null; }

		/// <summary>
		/// Same pattern again; any ipe80e5 from obj while setting surfaces as
		/// IPWorksEDIFtpsException.
		/// </summary>
		[Category("FTPS")][Browsable(true)][DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		[Description("The certificate to be used during SSL negotiation.")]
		public Certificate SSLCert {
			get { ipe80jr _val = obj.b9(); return _val != null ? new Certificate(_val) : null; }
			set {
				try { obj.ca(value != null ? value.Unwrap() : null); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLCert() { return SSLCert != null; }

		/// <summary>
		/// Read-only; null whenever obj returns no certificate.
		/// </summary>
		[Category("FTPS")][Browsable(true)][DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ReadOnly(true)]
		[Description("The server certificate for the last established connection.")]
		public Certificate SSLServerCert {
			get { ipe80jr _val = obj.bt(); return _val != null ? new Certificate(_val) : null; }
		}
		/// <summary>
		/// Always false, so designers never write this read-only value into generated code.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLServerCert() { return false; }

		[Category("FTPS")][Browsable(true)][DefaultValue("")]
		[Description("The user Account to login with.")]
		public string Account {
			get { return obj.az(); }
			set {
				try { obj.f(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// The getter always returns an empty string, so the property acts as write-only; each
		/// assignment goes to obj.j.
		/// </summary>
		[Category("FTPS")][Browsable(false)][DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Can be used to send additional commands directly to the server.")]
		public string Command {
			get { return ""; }
			set {
				try { obj.j(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// The setter passes the bool to obj.f, an overload distinct from the f(string) that
		/// Account uses.
		/// </summary>
		[Browsable(false)][Category("FTPS")][DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Shows whether the component is connected.")]
		public bool Connected {
			get { return obj.bi(); }
			set {
				try { obj.f(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// FileExists, FileSize and FileTime are read from obj on every access; this class keeps no
		/// copy.
		/// </summary>
		[Browsable(false)][Category("FTPS")][ReadOnly(true)][DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns true if the file specified by RemoteFile exists on the remote server.")]
		public bool FileExists {
			get { return obj.ae(); }
		}
		
		[Browsable(false)][Category("FTPS")][ReadOnly(true)][DefaultValue(0L)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The size of the file pointed to by RemoteFile.")]
		public long FileSize {
			get { return obj.ah(); }
		}
		
		[Browsable(false)][Category("FTPS")][ReadOnly(true)][DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The last modification time of the file pointed to by RemoteFile.")]
		public string FileTime {
			get { return obj.z(); }
		}
		
		/// <summary>
		/// Read on every access; nothing in this class updates it.
		/// </summary>
		[Browsable(true)][Category("FTPS")][ReadOnly(true)][DefaultValue(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The current status of the component.")]
		public bool Idle {
			get { return obj.ad(); }
		}
		
		[Browsable(true)][Category("FTPS")][ReadOnly(true)][DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The last reply from the server.")]
		public string LastReply {
			get { return obj.c3(); }
		}
		
		[Category("FTPS")][Browsable(true)][DefaultValue("")]
		[Description("The path to a local file for download/upload.  If the file exists, it is overwritten.")]
		public string LocalFile {
			get { return obj.c2(); }
			set {
				try { obj.ah(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// Hidden from serialization, so a value set in the designer is not persisted into
		/// generated code.
		/// </summary>
		[Category("FTPS")][Browsable(true)][DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		public string LocalHost {
			get { return obj.fm(); }
			set {
				try { obj.fl(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// obj.k(bool) here and obj.k(string) in RenameFile are separate overloads.
		/// </summary>
		[Category("FTPS")][Browsable(true)][DefaultValue(false)]
		[Description("Whether or not the component should overwrite files during transfer.")]
		public bool Overwrite {
			get { return obj.k(); }
			set {
				try { obj.k(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// The setter is obj.g(bool); Password uses the g(string) overload.
		/// </summary>
		[Category("FTPS")][Browsable(true)][DefaultValue(true)]
		[Description("Controls whether to direct the server into passive mode.  Recommended if behind a firewall.")]
		public bool Passive {
			get { return obj.an(); }
			set {
				try { obj.g(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		[Category("FTPS")][Browsable(true)][DefaultValue("")]
		[Description("The password to login with.")]
		public string Password {
			get { return obj.q(); }
			set {
				try { obj.g(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		[Category("FTPS")][Browsable(true)][DefaultValue("")]
		[Description("The name of the remote file for uploading, downloading, etc.")]
		public string RemoteFile {
			get { return obj.aj(); }
			set {
				try { obj.n(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		[Category("FTPS")][Browsable(true)][DefaultValue("")]
		[Description("The domain name or IP address of the FTP server.")]
		public string RemoteHost {
			get { return obj.ck(); }
			set {
				try { obj.ai(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		[Category("FTPS")][Browsable(true)][DefaultValue("")]
		[Description("The current path in the FTP server.")]
		public string RemotePath {
			get { return obj.a3(); }
			set {
				try { obj.o(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// Not browsable and hidden from serialization, so only code sets it; the setter goes
		/// through the ipe80f2 view.
		/// </summary>
		[Category("FTPS")][Browsable(false)][DefaultValue(21)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The port for the FTP service (default is 21).")]
		public int RemotePort {
			get { return obj.bs(); }
			set {
				try { ((ipe80f2)obj).j(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// Stored in obj as an int; the getter casts back without checking that the number names a
		/// defined FtpsSSLStartModes value.
		/// </summary>
		[Category("FTPS")][Browsable(true)][DefaultValue(FtpsSSLStartModes.sslAutomatic)]
		
		[Description("Determines how the component starts the SSL negotiation.")]
		public FtpsSSLStartModes SSLStartMode {
			get { return (FtpsSSLStartModes) obj.bg(); }
			set {
				try { ((ipe80f2)obj).h((int) value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// Kept as a string with "0" as the designer's default; the text goes to obj.p unparsed.
		/// </summary>
		[Category("FTPS")][Browsable(false)][DefaultValue("0")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The byte index in RemoteFile and LocalFile from which to start the transmission.")]
		public string StartByte {
			get { return obj.ag(); }
			set {
				try { obj.p(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// The constructor seeds 60 through the same obj.dd call, matching DefaultValue(60).
		/// </summary>
		[Category("FTPS")][Browsable(true)][DefaultValue(60)]
		[Description("A timeout for the component.")]
		public int Timeout {
			get { return obj.dy(); }
			set {
				try { obj.dd(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// Like SSLStartMode, converted to and from int with plain casts.
		/// </summary>
		[Category("FTPS")][Browsable(true)][DefaultValue(FtpsTransferModes.tmDefault)]
		[Description("The transfer mode (ASCII or Binary).  If the value is 0 (default), the initial server mode will be used.")]
		public FtpsTransferModes TransferMode {
			get { return (FtpsTransferModes) obj.aa(); }
			set {
				try { obj.d((int) value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		/// <summary>
		/// Seeded to an empty string by the constructor through the same obj.i call.
		/// </summary>
		[Category("FTPS")][Browsable(true)][DefaultValue("")]
		[Description("The user id to login as.")]
		public string User {
			get { return obj.ax(); }
			set {
				try { obj.i(value); }
				catch (ipe80e5 _ex) {
					throw new IPWorksEDIFtpsException(_ex);
				}
			}
		}
		
		// Start public method wrappers
		public void Abort() {
			// Every public method opens with this gate. On the first call, unless the constructor
			// already set rtk_pass, the stored key goes to ipe80ec.a and rtk_pass is set so later
			// calls skip it. If ipe80ec.a throws, rtk_pass stays false and the next call repeats
			// the check.
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				// obj.o() without arguments is a different overload from the o(string) that
				// RemotePath uses.
				obj.o();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// Only ipe80e5 is translated here and in every other wrapper; any other exception passes
		/// through unchanged.
		/// </summary>
		public void Append() {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.aw();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// Returns obj's answer for the configuration string directly; an ipe80e5 becomes
		/// IPWorksEDIFtpsException instead of a return value.
		/// </summary>
		public string Config(string configurationString) {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				return obj.a9(configurationString);
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// fileName goes to obj.m as given, with no null or empty check here.
		/// </summary>
		public void DeleteFile(string fileName) {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.m(fileName);
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// Forwards to obj.du once the license gate has run.
		/// </summary>
		public void DoEvents() {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.du();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// Parameterless, so any inputs it uses must already be held in obj.
		/// </summary>
		public void Download() {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.a0();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// Forwards to obj.e9 through the same gate and exception translation.
		/// </summary>
		public void Interrupt() {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.e9();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// Calls obj.am, while ListDirectoryLong below calls obj.al.
		/// </summary>
		public void ListDirectory() {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.am();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		public void ListDirectoryLong() {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.al();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// Forwards to obj.av; the counterpart Logon below calls obj.af.
		/// </summary>
		public void Logoff() {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.av();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		public void Logon() {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.af();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// newDir goes to obj.l unchanged.
		/// </summary>
		public void MakeDirectory(string newDir) {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.l(newDir);
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// obj.h(string) here is separate from the h(int) that SSLStartMode reaches through
		/// ipe80f2.
		/// </summary>
		public void RemoveDirectory(string dirName) {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.h(dirName);
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// Takes only the new name; no source name is passed here.
		/// </summary>
		public void RenameFile(string newName) {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.k(newName);
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// The Stream is converted by ipe80h.a before obj.b receives it; the upload counterpart
		/// below uses obj.a with the same conversion.
		/// </summary>
		public void SetDownloadStream(Stream downloadStream) {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.b(ipe80h.a(downloadStream));
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// obj.a here takes the converted stream, while the Firewall setter calls an a overload
		/// with the unwrapped firewall value.
		/// </summary>
		public void SetUploadStream(Stream uploadStream) {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.a(ipe80h.a(uploadStream));
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// Forwards to obj.ap with no arguments.
		/// </summary>
		public void StoreUnique() {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.ap();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
		/// <summary>
		/// Forwards to obj.ak; like Download, it takes no arguments.
		/// </summary>
		public void Upload() {
			if (!rtk_pass) {
				ipe80ec.a(17, typeof(Ftps), rtk);
				rtk_pass = true;
			}
			try {
				obj.ak();
			}
			catch (ipe80e5 _ex) {
				throw new IPWorksEDIFtpsException(_ex);
			}
		}
		
	}
}
