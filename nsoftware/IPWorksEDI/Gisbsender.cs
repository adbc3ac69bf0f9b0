/*
 * Exposes an inner ipe80ij engine as a designer-friendly Component. Settings become properties,
 * engine callbacks become .NET events, and the Config, DoEvents, Post, Reset and SetPGPParam calls
 * are forwarded to the engine. The constructor seeds the engine with values that mirror the
 * DefaultValue attributes and then runs license validation. Each public method also runs a
 * runtime-key check the first time it is called. Engine callbacks reach this class through
 * explicit ipe80ay members or private fire methods, are packed into event-args objects, and are
 * raised either directly or through the InvokeThrough control; handler exceptions go to OnError
 * and back to the engine.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using nsoftware.IPWorksEDI;

namespace nsoftware.IPWorksEDI{
	using nsoftware.core;
	using nsoftware.core.j2cs;


	/// <summary>
	/// LicenseManager.Validate reads this attribute to pick GisbsenderExtraValues as the license
	/// provider for the checks made in the constructor.
	/// </summary>
	[LicenseProvider(typeof(GisbsenderExtraValues))]
	[DefaultEvent("OnTransfer")]
	public class Gisbsender : System.ComponentModel.Component, ipe80ay {
		#region Constructors and Destructor
		/// <summary>
		/// Passes a null container, so no container registration happens.
		/// </summary>
		public Gisbsender() : this(null) {}

		/// <summary>
		/// Set once the runtime-key check has succeeded, or up front when ipe80ca.a() reports the
		/// checks can be skipped. Every public method tests it, so on success the ipe80ec.a check
		/// runs at most once per instance.
		/// </summary>
		private bool rtk_pass = false;
		/// <summary>
		/// Order matters here: the container registration comes first, then the engine is built and
		/// seeded, then the license is validated. obj must exist before any property, callback or
		/// MyDispose touches it.
		/// </summary>
		public Gisbsender(IContainer container) {
			if (container != null)
				container.Add(this);

			LicenseContext orig_context = null;

			// Any ipe80e5 thrown while seeding is swallowed. A failing setter leaves that value at
			// whatever the engine already held, and license validation still runs.
			try {
				// Passes this instance, which implements ipe80ay, so the explicit ipe80ay members
				// below are reachable from the engine.
				obj = new ipe80ij(this, this);
				// Each seeded value matches the DefaultValue attribute of the property whose
				// setter calls the same engine member: e backs DataFrom, j backs DataTo and g
				// backs EDIFile. Keep both places in step, or the designer treats the seeded value
				// as a change and serializes it.
				obj.e("");
				obj.j("");
				// The byte-array overload of a backs EDIDataB and EDIData. The string overload of
				// a, called later with the receipt security text, backs ReceiptSecurity.
				obj.a(new byte[0]);
				obj.g("");
				obj.f("X12");
				// d is overloaded. d(bool) backs EncryptData, and the later d("") call backs
				// LogDirectory.
				obj.d(false);
				obj.k("1.4");
				obj.d("");
				obj.b("");
				obj.a("signed-receipt-protocol=optional, pgp-signature; signed-receipt-micalg=optional, sha1, md5");
				obj.m("");
				obj.i("gisb-acknowledgement-receipt");
				obj.c(false);
				obj.h("");
				// dd backs Timeout. The unit of 60 is not fixed by this class.
				obj.dd(60);
				obj.aq("");
				obj.aw("IP*Works! V8 EDI Component - www.nsoftware.com");
			} catch (ipe80e5) {}

			// When ipe80ca.a() returns true, both the LicenseManager validation below and the
			// per-method runtime-key check are skipped, because rtk_pass is set before returning.
			if (core.ipe80ca.a()) {
				rtk_pass = true;
				return;
			}

			// A non-null HTTP context means the code is running under ASP.NET. In runtime mode
			// there, validation runs against a substitute ipe80hr context instead of the current
			// one.
			if (GetHttpContext() != null) {
				if (System.ComponentModel.LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
					// The lock on typeof(LicenseManager) serializes swaps of the process-wide
					// CurrentContext across instances. LockContext with the private key keeps
					// other code from replacing the context until UnlockContext is called with
					// that same key.
					lock (typeof(LicenseManager)) {
						orig_context = LicenseManager.CurrentContext;
						try {
							LicenseManager.CurrentContext = new ipe80hr ();
							LicenseManager.LockContext(licenseManagerLock);
							// In this branch any validation failure is swallowed and the returned
							// license is discarded, so lob stays null.
							LicenseManager.Validate(typeof (Gisbsender), this);
						} catch (Exception) {
						} finally {
							// Runs even when Validate throws. It unlocks first and then restores
							// the saved context, so other callers never see the substitute
							// context.
							LicenseManager.UnlockContext(licenseManagerLock);
							LicenseManager.CurrentContext = orig_context;
						}
					}
				} else {
					// In other usage modes, such as design time, Validate throws when no license
					// is granted, so construction fails. A granted license is kept in lob so that
					// it can be disposed later.
					lob = LicenseManager.Validate(typeof (Gisbsender), this);
				}
			} else {
				// Outside ASP.NET the same throwing validation applies.
				lob = LicenseManager.Validate(typeof (Gisbsender), this);
			}
		}

		/// <summary>
		/// Key for LockContext and UnlockContext. Both calls need the same object, which is why it
		/// is one static instance.
		/// </summary>
		private static readonly object licenseManagerLock = new object();

		/// <summary>
		/// Only this method names System.Web, keeping that reference out of GetHttpContext's own
		/// body. HttpContext.Current is null when no request is in progress.
		/// </summary>
		private static object GetHttpContextBase() { return System.Web.HttpContext.Current; }

		/// <summary>
		/// Returns null both when there is no current request and when System.Web can't be used.
		/// </summary>
		private static object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				// requires ASP.NET to be present
				return null;
			}
		}

		/// <summary>
		/// The engine behind every property, method and callback path. It is created in the
		/// constructor and disposed in MyDispose.
		/// </summary>
		internal ipe80ij obj;
		
		
		/// <summary>
		/// Cached runtime key. It is null until set or computed, and it is passed to ipe80ec.a on
		/// the first public method call.
		/// </summary>
		private string rtk;

		/// <summary>
		/// License granted by LicenseManager.Validate. It stays null when validation was skipped or
		/// its result discarded.
		/// </summary>
		private System.ComponentModel.License lob;

		/// <summary>
		/// Releases the license before the engine. lob is nulled so that a repeated call won't
		/// dispose the license again.
		/// </summary>
		private void MyDispose() {
			if (lob != null) { lob.Dispose(); lob = null; }

			obj.Dispose();
		}
		
		[Description("Runtime license key (derived automatically from the development license).")]
		[Category("GISBSender")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public string RuntimeLicense {
			// Returns the cached key if it is non-empty. Otherwise it asks ipe80ec.a for one,
			// ignores any exception, and caches the result. A null result reads as "", and the
			// lookup is retried on the next read.
			get {
				if ((rtk != null) && (rtk.Length > 0)) return rtk;
				try { 
					int i = 0;
					// i is passed by reference. Its value after the call isn't used here.
					rtk = ipe80ec.a(97, typeof(Gisbsender), ref i);
				} catch (Exception) {
				}
				if (rtk == null) return "";
				return rtk;
			}
			// Non-empty values replace the key, and null or "" is ignored. "-" clears the key: the
			// first line stores "-", then the second sets rtk back to null, so the next get
			// recomputes it.
			set {
				if (value != null && value.Length > 0) rtk = value;
				if (value == "-") rtk = null;
			}
		}

		/// <summary>
		/// Calls MyDispose whatever the disposing flag is. The finally makes sure the base
		/// Component's dispose still runs if MyDispose throws.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try { MyDispose(); }
			finally { base.Dispose(disposing); }
		}

		#endregion

		#region "Event declarations"
		/// <summary>
		/// One delegate type per event, each with its own args class. The dispatchers below fill
		/// the args' underscore-prefixed fields before raising.
		/// </summary>
		public delegate void OnConnectedHandler (object sender, GisbsenderConnectedEventArgs e); 
		public delegate void OnDisconnectedHandler (object sender, GisbsenderDisconnectedEventArgs e); 
		public delegate void OnEndTransferHandler (object sender, GisbsenderEndTransferEventArgs e); 
		public delegate void OnErrorHandler (object sender, GisbsenderErrorEventArgs e); 
		public delegate void OnHeaderHandler (object sender, GisbsenderHeaderEventArgs e); 
		public delegate void OnSSLServerAuthenticationHandler (object sender, GisbsenderSSLServerAuthenticationEventArgs e); 
		public delegate void OnSSLStatusHandler (object sender, GisbsenderSSLStatusEventArgs e); 
		public delegate void OnSetCookieHandler (object sender, GisbsenderSetCookieEventArgs e); 
		public delegate void OnStartTransferHandler (object sender, GisbsenderStartTransferEventArgs e); 
		public delegate void OnTransferHandler (object sender, GisbsenderTransferEventArgs e);
		#endregion

		#region "Component Interface"
		/// <summary>
		/// The getter returns a fixed build string and the setter discards its input. The property
		/// holds no state and exists for the About editor in the property grid.
		/// </summary>
		[Description("Information about the component. Click to visit the product web page.")]
		[DefaultValue("IP*Works! EDI V8 - www.nsoftware.com")]
		[Editor(typeof(AboutGisbsenderTypeEditor), typeof(UITypeEditor))]
		[ParenthesizePropertyName(true)]
		public string About {
			get {
				return "IP*Works! EDI V8 [Build 3531]";
			}
			set {}
		}
		[Description("Fired immediately after a connection completes (or fails).")]
		public event OnConnectedHandler OnConnected;
		[Description("Fired when a connection is closed.")]
		public event OnDisconnectedHandler OnDisconnected;
		[Description("Fired when a document finishes transferring.")]
		public event OnEndTransferHandler OnEndTransfer;
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		[Description("Fired every time a header line comes in.")]
		public event OnHeaderHandler OnHeader;
		[Description("Fired for every cookie set by the server.")]
		public event OnSetCookieHandler OnSetCookie;
		[Description("Fired after the server presents its certificate to the client.")]
		public event OnSSLServerAuthenticationHandler OnSSLServerAuthentication;
		[Description("Shows the progress of the secure connection.")]
		public event OnSSLStatusHandler OnSSLStatus;
		[Description("Fired when a document starts transferring (after the headers).")]
		public event OnStartTransferHandler OnStartTransfer;
		[Description("Fired while a document transfers (delivers document).")]
		public event OnTransferHandler OnTransfer;

		/// <summary>
		/// When set, a handler call from a thread other than the control's is marshalled to the
		/// control's thread. Null means handlers run on whichever thread raised the event.
		/// </summary>
		[DefaultValue(null)]
		[Browsable(true)]
		[Description("If set to a valid Control, all event calls are synchronized through it.")]
		public System.Windows.Forms.Control InvokeThrough {
			get { return this.invoker; }
			set { this.invoker = value; }
		}

		/// <summary>
		/// Held by the engine, not by this class. Reads come from obj.d6(), and writes go through
		/// obj viewed as ipe80ca.
		/// </summary>
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot {
			get { return obj.d6(); }
			set { ((ipe80ca)obj).f(value); }
		}

		/// <summary>
		/// Does nothing when no handler is subscribed. With a marshalling control, BeginInvoke
		/// queues the call and this thread loops on ipe80fr.a(this, 10) until it completes, so the
		/// engine's callback stays blocked for as long as the handler runs. lock(this) keeps
		/// concurrent callbacks from interleaving their marshalled calls.
		/// </summary>
		void ipe80ay.a(int statusCode, string description) {
			if (OnConnected != null) {
				GisbsenderConnectedEventArgs e = new GisbsenderConnectedEventArgs();
				e._StatusCode = statusCode;
				e._Description = description;
				try {
					// Synchronize through the 'invoker' if we have one...
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult r = invoker.BeginInvoke(OnConnected, new object[] { this,e });
							while (!r.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(r);
						}
					} else {
						OnConnected(this, e);
					}
				} catch (Exception ex){
					// Wraps any exception from dispatch with code -1 and a message prefixed by
					// "External application error: ". Its b() and a() values fill the OnError
					// args.
					ipe80e5 ipwe = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null){
						GisbsenderErrorEventArgs err = new GisbsenderErrorEventArgs();
						err._ErrorCode = ipwe.b();
						err._Description = ipwe.a();
						OnError(this, err);
					}

					// Runs whether or not OnError has a handler, so the engine receives every
					// handler failure. An exception thrown by the OnError handler itself is not
					// caught here and leaves this method.
					obj.dv(ipwe);
				}
			}
		}

		/// <summary>
		/// Same dispatch and error path as the connected callback, carrying the disconnect status
		/// code and description.
		/// </summary>
		void ipe80ay.b(int statusCode, string description) {
			if (OnDisconnected != null) {
				GisbsenderDisconnectedEventArgs e = new GisbsenderDisconnectedEventArgs();
				e._StatusCode = statusCode;
				e._Description = description;
				try {
					// Synchronize through the 'invoker' if we have one...
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult r = invoker.BeginInvoke(OnDisconnected, new object[] { this,e });
							while (!r.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(r);
						}
					} else {
						OnDisconnected(this, e);
					}
				} catch (Exception ex){
					ipe80e5 ipwe = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null){
						GisbsenderErrorEventArgs err = new GisbsenderErrorEventArgs();
						err._ErrorCode = ipwe.b();
						err._Description = ipwe.a();
						OnError(this, err);
					}

					obj.dv(ipwe);
				}
			}
		}

		/// <summary>
		/// Raises OnEndTransfer with the direction value passed through unchanged. Dispatch and
		/// error handling follow the pattern above.
		/// </summary>
		private void fireEndTransfer(int direction) {
			if (OnEndTransfer != null) {
				GisbsenderEndTransferEventArgs e = new GisbsenderEndTransferEventArgs();
				e._Direction = direction;
				try {
					// Synchronize through the 'invoker' if we have one...
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult r = invoker.BeginInvoke(OnEndTransfer, new object[] { this,e });
							while (!r.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(r);
						}
					} else {
						OnEndTransfer(this, e);
					}
				} catch (Exception ex){
					ipe80e5 ipwe = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null){
						GisbsenderErrorEventArgs err = new GisbsenderErrorEventArgs();
						err._ErrorCode = ipwe.b();
						err._Description = ipwe.a();
						OnError(this, err);
					}

					obj.dv(ipwe);
				}
			}
		}

		/// <summary>
		/// Unlike the other dispatchers, a failing OnError handler is not reported to OnError
		/// again, which would recurse. Its wrapped exception goes only to obj.dv.
		/// </summary>
		void ipe80ay.c(int errorCode, string description) {
			if (OnError != null) {
				GisbsenderErrorEventArgs e = new GisbsenderErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try {
					// Synchronize through the 'invoker' if we have one...
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult r = invoker.BeginInvoke(OnError, new object[] { this,e });
							while (!r.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(r);
						}
					} else {
						OnError(this, e);
					}
				} catch (Exception ex){
					ipe80e5 ipwe = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					obj.dv(ipwe);
				}
			}
		}

		/// <summary>
		/// Raised once per field and value pair handed over, using the same marshalling and error
		/// path.
		/// </summary>
		void ipe80ay.a(string field, string value) {
			if (OnHeader != null) {
				GisbsenderHeaderEventArgs e = new GisbsenderHeaderEventArgs();
				e._Field = field;
				e._Value = value;
				try {
					// Synchronize through the 'invoker' if we have one...
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult r = invoker.BeginInvoke(OnHeader, new object[] { this,e });
							while (!r.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(r);
						}
					} else {
						OnHeader(this, e);
					}
				} catch (Exception ex){
					ipe80e5 ipwe = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null){
						GisbsenderErrorEventArgs err = new GisbsenderErrorEventArgs();
						err._ErrorCode = ipwe.b();
						err._Description = ipwe.a();
						OnError(this, err);
					}

					obj.dv(ipwe);
				}
			}
		}

		/// <summary>
		/// Copies the six cookie attributes into the args before dispatch.
		/// </summary>
		private void fireSetCookie(string name, string value, string expires, string domain, string path, bool secure) {
			if (OnSetCookie != null) {
				GisbsenderSetCookieEventArgs e = new GisbsenderSetCookieEventArgs();
				e._Name = name;
				e._Value = value;
				e._Expires = expires;
				e._Domain = domain;
				e._Path = path;
				e._Secure = secure;
				try {
					// Synchronize through the 'invoker' if we have one...
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult r = invoker.BeginInvoke(OnSetCookie, new object[] { this,e });
							while (!r.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(r);
						}
					} else {
						OnSetCookie(this, e);
					}
				} catch (Exception ex){
					ipe80e5 ipwe = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null){
						GisbsenderErrorEventArgs err = new GisbsenderErrorEventArgs();
						err._ErrorCode = ipwe.b();
						err._Description = ipwe.a();
						OnError(this, err);
					}

					obj.dv(ipwe);
				}
			}
		}

		/// <summary>
		/// accept is a one-element array used as an in-out flag, so it must have at least one
		/// element. Its first element seeds e._Accept, and after dispatch the handler's decision is
		/// written back into it for the caller to read.
		/// </summary>
		private void fireSSLServerAuthentication(byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept) {
			if (OnSSLServerAuthentication != null) {
				GisbsenderSSLServerAuthenticationEventArgs e = new GisbsenderSSLServerAuthenticationEventArgs();
				e._CertEncodedB = certEncoded;
				e._CertSubject = certSubject;
				e._CertIssuer = certIssuer;
				e._Status = status;
				e._Accept = accept[0];
				try {
					// Synchronize through the 'invoker' if we have one...
					if ((invoker != null && invoker.InvokeRequired)) {
						lock(this) {
							IAsyncResult r = invoker.BeginInvoke(OnSSLServerAuthentication, new object[] { this,e });
							while (!r.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(r);
						}
					} else {
						OnSSLServerAuthentication(this, e);
					}
				} catch (Exception ex){
					ipe80e5 ipwe = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null){
						GisbsenderErrorEventArgs err = new GisbsenderErrorEventArgs();
						err._ErrorCode = ipwe.b();
						err._Description = ipwe.a();
						OnError(this, err);
					}

					obj.dv(ipwe);
				}
				// Sits after the catch, so even when the handler throws, whatever it had set on
				// Accept is still returned through accept[0].
				accept[0] = e._Accept;
			}
		}

		/// <summary>
		/// Carries only the status message. It follows the same dispatch and error path.
		/// </summary>
		private void fireSSLStatus(string message) {
			if (OnSSLStatus != null) {
				GisbsenderSSLStatusEventArgs e = new GisbsenderSSLStatusEventArgs();
				e._Message = message;
				try {
					// Synchronize through the 'invoker' if we have one...
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult r = invoker.BeginInvoke(OnSSLStatus, new object[] { this,e });
							while (!r.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(r);
						}
					} else {
						OnSSLStatus(this, e);
					}
				} catch (Exception ex){
					ipe80e5 ipwe = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null){
						GisbsenderErrorEventArgs err = new GisbsenderErrorEventArgs();
						err._ErrorCode = ipwe.b();
						err._Description = ipwe.a();
						OnError(this, err);
					}

					obj.dv(ipwe);
				}
			}
		}

		/// <summary>
		/// Mirror of fireEndTransfer for the start of a transfer.
		/// </summary>
		private void fireStartTransfer(int direction) {
			if (OnStartTransfer != null) {
				GisbsenderStartTransferEventArgs e = new GisbsenderStartTransferEventArgs();
				e._Direction = direction;
				try {
					// Synchronize through the 'invoker' if we have one...
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult r = invoker.BeginInvoke(OnStartTransfer, new object[] { this,e });
							while (!r.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(r);
						}
					} else {
						OnStartTransfer(this, e);
					}
				} catch (Exception ex){
					ipe80e5 ipwe = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null){
						GisbsenderErrorEventArgs err = new GisbsenderErrorEventArgs();
						err._ErrorCode = ipwe.b();
						err._Description = ipwe.a();
						OnError(this, err);
					}

					obj.dv(ipwe);
				}
			}
		}

		/// <summary>
		/// The text array is attached as given, without copying here. bytesTransferred and
		/// percentDone pass through unchanged.
		/// </summary>
		void ipe80ay.a(int direction, long bytesTransferred, int percentDone, byte[] text) {
			if (OnTransfer != null) {
				GisbsenderTransferEventArgs e = new GisbsenderTransferEventArgs();
				e._Direction = direction;
				e._BytesTransferred = bytesTransferred;
				e._PercentDone = percentDone;
				e._TextB = text;
				try {
					// Synchronize through the 'invoker' if we have one...
					if (invoker != null && invoker.InvokeRequired) {
						lock(this) {
							IAsyncResult r = invoker.BeginInvoke(OnTransfer, new object[] { this,e });
							while (!r.IsCompleted) ipe80fr.a(this, 10);
							invoker.EndInvoke(r);
						}
					} else {
						OnTransfer(this, e);
					}
				} catch (Exception ex){
					ipe80e5 ipwe = new ipe80e5(ex, -1, "External application error: " + ex.Message);
					if (OnError != null){
						GisbsenderErrorEventArgs err = new GisbsenderErrorEventArgs();
						err._ErrorCode = ipwe.b();
						err._Description = ipwe.a();
						OnError(this, err);
					}

					obj.dv(ipwe);
				}
			}
		}

		#endregion

		#region "Component properties/methods"
		/// <summary>
		/// Each read builds a new HTTPCookieList over obj.ct(), so the wrapper itself is never
		/// cached.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("GISBSender")]
		[Browsable(false)]
		[Description("Collection of cookies.")]
		public HTTPCookieList Cookies {
			get { return new HTTPCookieList(obj.ct(), false); }
		}

		[Browsable(false)]
		[Category("GISBSender")]
		[Description("Collection of extra data elements for the outgoing request.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataElementList DataElements {
			// Like Cookies, each read builds a fresh DataElementList over obj.ag().
			get { return new DataElementList(obj.ag(), false); }
		}

		[Description("A set of properties related to firewall access.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("GISBSender")]
		[Browsable(true)]
		public Firewall Firewall {
			// The getter wraps the engine's ipe80hs in a new Firewall, or returns null. The setter
			// unwraps the value before storing it, reaching the engine through its ipe80f2 view,
			// and null passes through as null.
			get { ipe80hs o = obj.bh(); return o == null ? null : new Firewall(o); }
			set { try { ((ipe80f2)obj).a(value == null ? null : value.Unwrap()); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}
		/// <summary>
		/// Designer-serialization hook found by name. The property is persisted only while it is
		/// non-null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() { return this.Firewall != null; }

		[Description("A set of properties related to proxy access.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(true)]
		[Category("GISBSender")]
		public Proxy Proxy {
			// Same wrap and unwrap scheme as Firewall, but the setter goes through the ipe80fc
			// view of obj.
			get { ipe80j2 o = obj.cp(); return o == null ? null : new Proxy(o); }
			set { try { ((ipe80fc)obj).a(value == null ? null : value.Unwrap()); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeProxy() { return this.Proxy != null; }

		[Browsable(true)]
		[Category("GISBSender")]
		[Description("Instructs the component to unconditionally accept the server certificate that matches the supplied certificate.")]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Certificate SSLAcceptServerCert {
			// Reads wrap obj.be() in a new Certificate each time, and writes go through the
			// ipe80f2 view.
			get { ipe80jr o = obj.be(); return o == null ? null : new Certificate(o); }
			set { try { ((ipe80f2)obj).c(value == null ? null : value.Unwrap()); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLAcceptServerCert() { return this.SSLAcceptServerCert != null; }

		[Description("The certificate to be used during SSL negotiation.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		[Category("GISBSender")]
		public Certificate SSLCert {
			get { ipe80jr o = obj.b9(); return o == null ? null : new Certificate(o); }
			// Unlike the other certificate setter, this one calls obj.ca directly rather than
			// through a cast view.
			set { try { obj.ca(value == null ? null : value.Unwrap()); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLCert() { return this.SSLCert != null; }

		[Category("GISBSender")]
		[Browsable(true)]
		[Description("The server certificate for the last established connection.")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Certificate SSLServerCert {
			// Read-only, with a new Certificate wrapper built on each read.
			get { ipe80jr o = obj.bt(); return o == null ? null : new Certificate(o); }
		}
		/// <summary>
		/// Always false, so the designer never persists this read-only certificate.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSSLServerCert() { return false; }


		[Category("GISBSender")]
		[Browsable(true)]
		[DefaultValue("")]
		[Description("The identity of the sending system.")]
		public string DataFrom {
			get { return obj.an(); }
			// As in every settable property below, an ipe80e5 from the engine is rethrown as
			// IPWorksEDIGisbsenderException. Other exception types pass through unchanged.
			set { try { obj.e(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[DefaultValue("")]
		[Category("GISBSender")]
		[Description("The identity of the receiving system.")]
		[Browsable(true)]
		public string DataTo {
			get { return obj.ax(); }
			set { try { obj.j(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Description("The EDI or other data to be sent.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("GISBSender")]
		[Browsable(false)]
		public byte[] EDIDataB {
			get { return obj.ao(); }
			// The setter stores a clone, so later changes to the caller's array don't reach the
			// engine; null passes as null. The getter returns obj.ao() without cloning here.
			set { try { obj.a(value != null ? (byte[]) value.Clone() : null); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[DefaultValue("")]
		[Browsable(true)]
		[Category("GISBSender")]
		[Description("The EDI or other data to be sent.")]
		public string EDIData {
			// String view of the same buffer as EDIDataB, converted both ways by ipe80l.a. Setting
			// either one replaces what the other reads.
			get { return ipe80l.a(obj.ao()); }
			set { try { obj.a(ipe80l.a(value)); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		public void SetEDIData(byte[] value, int offset, int length) {
			// Passes the array with its offset and length to ipe80ic.h and stores the result
			// through the same obj.a used by EDIDataB.
			try { obj.a(ipe80ic.h(value, offset, length)); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); }
		}


		[DefaultValue("")]
		[Browsable(true)]
		[Category("GISBSender")]
		[Description("The name of the file containing the EDI or other data to be sent.")]
		public string EDIFile {
			get { return obj.aq(); }
			set { try { obj.g(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Category("GISBSender")]
		[DefaultValue("X12")]
		[Description("The type of the data to be sent.")]
		[Browsable(true)]
		public string EDIType {
			get { return obj.z(); }
			// Default "X12" matches the f("X12") seeding in the constructor.
			set { try { obj.f(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Category("GISBSender")]
		[Browsable(true)]
		[DefaultValue(false)]
		[Description("Whether or not to encrypt the data.")]
		public bool EncryptData {
			get { return obj.i(); }
			// Uses the bool overload of d. The string overload of d belongs to LogDirectory.
			set { try { obj.d(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Description("The version of GISB/NAESB being used.")]
		[Category("GISBSender")]
		[DefaultValue("1.4")]
		[Browsable(true)]
		public string GISBVersion {
			get { return obj.aj(); }
			// Default "1.4" matches the k("1.4") seeding in the constructor.
			set { try { obj.k(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		/// <summary>
		/// Browsable but hidden from designer serialization, so a value set at design time is not
		/// written into generated code.
		/// </summary>
		[Browsable(true)]
		[Category("GISBSender")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		[DefaultValue("")]
		public string LocalHost {
			get { return obj.fm(); }
			set { try { obj.fl(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Category("GISBSender")]
		[DefaultValue("")]
		[Description("The path to a directory for logging.")]
		[Browsable(true)]
		public string LogDirectory {
			get { return obj.ec(); }
			// Uses the string overload of d, which is shared by name with EncryptData.
			set { try { obj.d(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Description("The log file written.")]
		[Category("GISBSender")]
		[DefaultValue("")]
		[ReadOnly(true)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LogFile {
			// Read-only. This class never sets it; the value comes from obj.ay().
			get { return obj.ay(); }
		}

		[DefaultValue("")]
		[Description("The PGP provider provides an interface to the PGP cryptography software.")]
		[Browsable(true)]
		[Category("GISBSender")]
		public string PGPProvider {
			get { return obj.aa(); }
			set { try { obj.b(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Description("[1.6] Used to indicate the security options requested for the receipt.")]
		[DefaultValue("signed-receipt-protocol=optional, pgp-signature; signed-receipt-micalg=optional, sha1, md5")]
		[Browsable(true)]
		[Category("GISBSender")]
		public string ReceiptSecurity {
			get { return obj.o(); }
			// Default text matches the string seeded through a in the constructor.
			set { try { obj.a(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Browsable(true)]
		[Description("[1.6] Indicates the protocol used to sign the receipt.")]
		[ReadOnly(true)]
		[Category("GISBSender")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string ReceiptSigningProtocol {
			get { return obj.ai(); }
		}

		[DefaultValue("")]
		[Description("[1.6] Used to request a receipt.")]
		[Browsable(true)]
		[Category("GISBSender")]
		public string ReceiptTo {
			get { return obj.ap(); }
			set { try { obj.m(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Description("[1.6] The type of receipt requested.")]
		[Category("GISBSender")]
		[DefaultValue("gisb-acknowledgement-receipt")]
		[Browsable(true)]
		public string ReceiptType {
			get { return obj.ah(); }
			// Default matches the i("gisb-acknowledgement-receipt") seeding in the constructor.
			set { try { obj.i(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Description("The HTTP headers provided for the Response.")]
		[DefaultValue("")]
		[Category("GISBSender")]
		[ReadOnly(true)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ReplyHeaders {
			get { return obj.al(); }
		}

		[Description("The status of the request.")]
		[ReadOnly(true)]
		[DefaultValue("ok")]
		[Category("GISBSender")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string RequestStatus {
			// DefaultValue says "ok", but the constructor seeds nothing for it; the value is
			// whatever obj.af() returns.
			get { return obj.af(); }
		}

		[Description("The response returned from the server.")]
		[Category("GISBSender")]
		[ReadOnly(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] ResponseContentB {
			get { return obj.ae(); }
		}

		[DefaultValue("")]
		[Category("GISBSender")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The response returned from the server.")]
		public string ResponseContent {
			// String form of ResponseContentB, using the same ipe80l.a conversion as EDIData.
			get { return ipe80l.a(obj.ae()); }
		}

		[Browsable(true)]
		[Description("Whether or not to sign the data.")]
		[Category("GISBSender")]
		[DefaultValue(false)]
		public bool SignData {
			get { return obj.q(); }
			// c(bool) backs this property. The two-argument c is the one SetPGPParam calls.
			set { try { obj.c(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[DefaultValue("")]
		[Description("The subject of the message.")]
		[Browsable(true)]
		[Category("GISBSender")]
		public string Subject {
			get { return obj.am(); }
			set { try { obj.h(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[Description("A timeout for the component.")]
		[Browsable(true)]
		[Category("GISBSender")]
		[DefaultValue(60)]
		public int Timeout {
			get { return obj.dy(); }
			// Default 60 matches the dd(60) seeding in the constructor.
			set { try { obj.dd(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[DefaultValue("")]
		[ReadOnly(true)]
		[Category("GISBSender")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The transaction ID of the message.")]
		public string TransactionId {
			get { return obj.ad(); }
		}

		[Browsable(true)]
		[Category("GISBSender")]
		[Description("The URL to post to.")]
		[DefaultValue("")]
		public string URL {
			get { return obj.cu(); }
			set { try { obj.aq(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		[DefaultValue("IP*Works! V8 EDI Component - www.nsoftware.com")]
		[Browsable(true)]
		[Category("GISBSender")]
		[Description("Information about the user agent.")]
		public string UserAgent {
			get { return obj.co(); }
			// Default matches the aw seeding in the constructor.
			set { try { obj.aw(value); } catch(ipe80e5 e) { throw new IPWorksEDIGisbsenderException(e); } }
		}

		/* CONFIG methods */
		public string Config(string configurationString) {
			// The runtime-key check sits outside the try, so its exceptions propagate unwrapped.
			// If it throws, rtk_pass stays false and the check runs again on the next public call.
			if (! rtk_pass) { ipe80ec.a(97,typeof(Gisbsender), rtk); rtk_pass = true; }
			try {
				// Returns whatever obj.a9 yields for the configuration string.
				return obj.a9(configurationString);
			} catch(ipe80e5 e) {
				throw new IPWorksEDIGisbsenderException(e);
			}
		}

		/* DoEvents method */
		public void DoEvents() {
			// Same one-time check, then control passes to obj.du.
			if (! rtk_pass) { ipe80ec.a(97,typeof(Gisbsender), rtk); rtk_pass = true; }
			try {
				obj.du();
			} catch(ipe80e5 e) {
				throw new IPWorksEDIGisbsenderException(e);
			}
		}
		/* Post method */
		public void Post() {
			// Same one-time check before obj.ak. Callbacks raised while it runs go through the
			// dispatchers above on the calling thread unless InvokeThrough marshals them.
			if (! rtk_pass) { ipe80ec.a(97,typeof(Gisbsender), rtk); rtk_pass = true; }
			try {
				obj.ak();
			} catch(ipe80e5 e) {
				throw new IPWorksEDIGisbsenderException(e);
			}
		}
		/* Reset method */
		public void Reset() {
			if (! rtk_pass) { ipe80ec.a(97,typeof(Gisbsender), rtk); rtk_pass = true; }
			try {
				// Same one-time check before obj.av.
				obj.av();
			} catch(ipe80e5 e) {
				throw new IPWorksEDIGisbsenderException(e);
			}
		}
		/* SetPGPParam method */
		public void SetPGPParam(string name, string value) {
			if (! rtk_pass) { ipe80ec.a(97,typeof(Gisbsender), rtk); rtk_pass = true; }
			try {
				// Same one-time check, then the name and value go to the two-argument obj.c.
				obj.c(name, value);
			} catch(ipe80e5 e) {
				throw new IPWorksEDIGisbsenderException(e);
			}
		}
		#endregion

		#region "Internal Implementation"
		/// <summary>
		/// Backing field for InvokeThrough. Every dispatcher reads it, and null disables
		/// marshalling.
		/// </summary>
		private System.Windows.Forms.Control invoker;
		#endregion
	}
}
