/*
 * Implements an HTTP client on top of ipe80d8: it turns URL, header and credential settings into a
 * request, sends it with any body, and parses the response through a state machine driven by fa.
 * Public actions such as a2 or ap go through k and doAction, which loops over attempts; each
 * attempt computes authorization, connects when needed, sends with sendRequest or
 * sendRequestWithBody and then runs readResponse. Any non-2xx status becomes error 151, which the
 * loop turns into a redirect through setUrl or into an authentication retry that uses the
 * challenge parsed from the previous response. Body bytes may be inflated, and are then either
 * buffered in transferredData or passed to a(data, 0, count, …), while the status, headers and
 * cookies are forwarded to eventSink. Only one action runs at a time: currentAction guards this
 * and is cleared when the action ends.
 */
namespace nsoftware.core
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	using nsoftware.core.j2cs;
	
	/// <summary>
	/// Request building, response parsing and the action loop all share the instance fields below,
	/// so one instance can handle only one request at a time.
	/// </summary>
	class ipe80fc : ipe80d8
	{
		/// <summary>
		/// Action in progress, as dispatched in doAction: 0 idle, 1 GET, 2 POST, 3 HEAD, 4 reset, 5
		/// PUT, 6 DELETE. It also decides Content-Length and redirect handling.
		/// </summary>
		private int currentAction = 0;
		/// <summary>
		/// Response parse stage in fa: 0 expects the status line, 1 headers, 2 body, 3 complete.
		/// readResponse stops pumping at 3.
		/// </summary>
		protected internal int qb = 0;
		/// <summary>
		/// Body framing: 0 unknown, 1 Content-Length, 2 waiting for a chunk-size line, 3 inside a
		/// chunk, 4 reading the trailers after the last chunk.
		/// </summary>
		private int transferMode = 0;
		/// <summary>
		/// Body destination, chosen when the headers end: 1 buffers into transferredData, 2 passes
		/// data to a(data, 0, count, …), 0 drops it after that call has failed.
		/// </summary>
		protected internal int qd = 0;
		/// <summary>
		/// Bytes still expected in the current chunk, or in the whole body when Content-Length
		/// framing is used.
		/// </summary>
		private int bytesRemaining = 0;
		private long bytesReceived = 0L;
		private bool keepAlive = false;
		/// <summary>
		/// While true, a3 leaves out "Connection: close". It is set for auth scheme 4 and by every
		/// parsed challenge, so a handshake can continue on the same connection.
		/// </summary>
		private bool holdConnection = false;
		/// <summary>
		/// Set when the proxy closes the connection after an authentication retry has started;
		/// retryAuthentication then gives up.
		/// </summary>
		private bool proxyConnectionClosed = false;
		private bool allowCompression = true;
		private bool useChunkedEncoding = false;
		private String url = "";
		private String urlScheme = "";
		private String urlServer = "";
		private String urlPath = "";
		private ipe80i urlEncoder = null;
		private bool encodeUrl = false;
		private bool encodeRedirectLocation = false;
		private bool getOn302Redirect = false;
		/// <summary>
		/// 0 disables redirects. 2 follows only locations that are relative or keep the current
		/// scheme. Any value other than 1 also makes a redirect replace user and password with the
		/// credentials in the new URL.
		/// </summary>
		private int followRedirects = 0;
		/// <summary>
		/// Location taken from a 3xx response. While it is non-empty, the headers, body and
		/// transfer events of that response are not delivered.
		/// </summary>
		private String redirectLocation = "";
		private String user = "";
		private String password = "";
		private String authorization = "";
		private String accept = "";
		private String acceptEncoding = "gzip, deflate";
		private String fromAddress = "";
		private String ifModifiedSince = "";
		private String referer = "";
		private String pragma = "";
		private String otherHeaders = "";
		private String statusLine = "";
		private String httpVersion = pz;
		/// <summary>
		/// Default User-Agent value; an empty value suppresses the header.
		/// </summary>
		private String userAgent = "IPWorks HTTP/S Component - www.http-component.example";
		/// <summary>
		/// Retries done for the current action. k resets it when the action ends, and a followed
		/// redirect resets it too.
		/// </summary>
		private int authAttempts = 0;
		/// <summary>
		/// Challenge from the latest response, cleared at each status line. A non-empty value
		/// drives computeAuthorization and the missing-credentials check in doAction.
		/// </summary>
		private String wwwAuthenticate = ipe80ca.e;
		private String proxyAuthenticate = ipe80ca.e;
		private String negotiateScheme = "NTLM";
		private String negotiateToken = ipe80ca.e;
		private String digestRealm = "";
		private String digestQop = "";
		private String digestNonce = "";
		private String digestOpaque = "";
		private String digestAlgorithm = "";
		/// <summary>
		/// Client nonce for Digest. A value that starts with '*' survives new challenges and is
		/// sent without the '*'.
		/// </summary>
		private String digestCnonce = "";
		/// <summary>
		/// Incremented by each Authorization value buildDigestAuthorization produces; reset when a
		/// new cnonce is made.
		/// </summary>
		private int digestNonceCount = 0;
		private int urlPort = 80;
		private int defaultPort = 80;
		private String defaultScheme = "http";
		private byte[] postData = ipe80ca.c;
		private String range = "";
		private String contentType = "";
		private String lastProxyScheme = "";
		private String httpMethod = "";
		private String requestMethod = "";
		/// <summary>
		/// Cap in bytes on the body data kept in transferredData; 0 means no cap.
		/// </summary>
		private long transferredDataLimit = 65536L;
		/// <summary>
		/// Request head of the latest attempt, as the bytes that were sent.
		/// </summary>
		protected internal byte[] a6 = null;
		/// <summary>
		/// Copy of all outgoing bytes, collected in el while the TransferredRequest setting is on.
		/// </summary>
		protected internal ipe80ak a7 = null;
		private nsoftware.core.j2cs.ipe80f cookies = new nsoftware.core.j2cs.ipe80f();
		private ipe80ak transferredHeaders = new ipe80ak();
		private ipe80ak transferredData = new ipe80ak();
		/// <summary>
		/// Proxy settings; fi maps ProxyServer, ProxyPort, ProxyUser, ProxyPassword,
		/// ProxyAuthScheme, ProxySSL and ProxyAuthorization onto its members.
		/// </summary>
		protected internal ipe80j2 rf = new ipe80j2();
		private ipe80dq eventSink = null;
		/// <summary>
		/// -1 means unlimited, both here and in maxHeaders.
		/// </summary>
		private int maxCookies = -1;
		private int maxHeaders = -1;
		/// <summary>
		/// Response headers as ipe80cf entries, cleared at the start of each readResponse.
		/// </summary>
		protected internal nsoftware.core.j2cs.ipe80f bf = new nsoftware.core.j2cs.ipe80f();
		private ipe80bf inflater = null;
		/// <summary>
		/// -1 for an uncompressed body, otherwise ipe80kq.c for gzip or ipe80kq.a for deflate,
		/// taken from Content-Encoding.
		/// </summary>
		private int compressionFormat = -1;
		private nsoftware.core.j2cs.ipe80b inflatedData = null;
		private byte[] inflateBuffer = ipe80ca.c;
		/// <summary>
		/// The gzip header is parsed only once, from the first body block of a response.
		/// </summary>
		private bool gzipHeaderRead = false;
		
		/// <summary>
		/// The owner becomes the event sink only when it implements ipe80dq; otherwise every event
		/// forwarder below does nothing. The URL encoder is configured once here, and encodeUrlPart
		/// changes only its '/' and '=' handling per call.
		/// </summary>
		public ipe80fc(Object owner, Object context) : base(owner, context)
		{
			if (owner is ipe80dq)
				eventSink = (ipe80dq)owner;
			urlEncoder = new ipe80i(null, context);
			urlEncoder.f(3);
			urlEncoder.a('&', true);
			base.q = 80;
			reset();
		}
		
		/// <summary>
		/// Turning keep-alive off while bi() reports a connection closes that connection at once
		/// through di().
		/// </summary>
		public void l(bool value)
		{
			keepAlive = value;
			if (!value && bi())
				di();
		}
		
		public bool b5()
		{
			return keepAlive;
		}
		
		/// <summary>
		/// Sets the URL and runs action 1, which sends GET unless httpMethod names another method.
		/// </summary>
		public virtual void a2(String value)
		{
			aq(value);
			k(1);
		}
		
		/// <summary>
		/// Same as a2, but runs action 2, which sends POST with the body unless httpMethod
		/// overrides it.
		/// </summary>
		public void ap(String value)
		{
			aq(value);
			k(2);
		}
		
		/// <summary>
		/// Action 4 sends nothing; doAction only calls ci(), which resets the state.
		/// </summary>
		public void b3()
		{
			k(4);
		}
		
		/// <summary>
		/// Loads the system proxy for the scheme into nt. nt.b then gets 5 for http, 1 for https, 3
		/// for socks, and 0 when no host and port were found or the scheme is another one. An empty
		/// scheme after a non-empty one first resets everything through ci().
		/// </summary>
		private void applySystemProxy(String scheme)
		{
			String host = null;
			int port = 0;
			if (!((lastProxyScheme.Length == 0) || (scheme.Length != 0)))
				ci();
			lastProxyScheme = scheme;
			nt.a(getSystemProxyHost(scheme));
			nt.a(getSystemProxyPort(scheme));
			host = nt.b();
			port = nt.c();
			if ((host.Length != 0) && (port != 0))
			{
				if (scheme.Equals("http"))
				{
					nt.b(5);
				}
				else if (scheme.Equals("https"))
				{
					nt.b(1);
				}
				else if (scheme.Equals("socks"))
				{
					nt.b(3);
				}
				else
				{
					nt.b(0);
				}
			}
			else
			{
				nt.b(0);
			}
		}
		
		/// <summary>
		/// Reads the ';'-separated list from ipe80j2.b(). An entry without '=' applies to every
		/// scheme except socks; any other entry must start with "scheme=". For the list
		/// "http=h1:8080;https=h2:8443" and scheme https, the first entry fails both tests and the
		/// second gives "h2". Returns empty when there is no list or no entry matches.
		/// </summary>
		private String getSystemProxyHost(String scheme)
		{
			nsoftware.core.j2cs.ipe80g tokenizer = null;
			String entry = null;
			int equalsIndex = 0;
			int colonIndex = 0;
			if (!ipe80j2.c())
			{
				return ipe80ca.e;
			}
			tokenizer = new nsoftware.core.j2cs.ipe80g(ipe80j2.b(), ";");
			while (tokenizer.c())
			{
				entry = tokenizer.b();
				equalsIndex = entry.IndexOf("=");
				colonIndex = entry.IndexOf(":");
				if ((equalsIndex < 0) && (colonIndex > -1) && (!scheme.Equals("socks")))
				{
					return ipe80ic.a(entry, 0, colonIndex);
				}
				if ((colonIndex > -1) && entry.StartsWith(scheme + "="))
				{
					return ipe80ic.a(entry, equalsIndex + 1, colonIndex);
				}
			}
			return ipe80ca.e;
		}
		
		/// <summary>
		/// Uses the same matching as getSystemProxyHost and parses the text after ':'. For the
		/// example above it returns 8443. A non-numeric port makes Int32.Parse throw.
		/// </summary>
		private int getSystemProxyPort(String scheme)
		{
			nsoftware.core.j2cs.ipe80g tokenizer = null;
			String entry = null;
			int equalsIndex = 0;
			int colonIndex = 0;
			if (!ipe80j2.c())
			{
				return 0;
			}
			tokenizer = new nsoftware.core.j2cs.ipe80g(ipe80j2.b(), ";");
			while (tokenizer.c())
			{
				entry = tokenizer.b();
				equalsIndex = entry.IndexOf("=");
				colonIndex = entry.IndexOf(":");
				if ((colonIndex > -1) && (((equalsIndex < 0) && !scheme.Equals("socks")) || entry.StartsWith(scheme + "=")))
				{
					return System.Int32.Parse(ipe80ic.a(entry, colonIndex + 1));
				}
			}
			return 0;
		}
		
		/// <summary>
		/// When no system proxy matches the scheme, the socks entry is tried instead. An http proxy
		/// is copied into rf as ProxyServer and ProxyPort and nt.b is set back to 0, so a3 then
		/// writes an absolute request target.
		/// </summary>
		public void a4(String scheme)
		{
			applySystemProxy(scheme);
			if (nt.e() == 0)
			{
				applySystemProxy("socks");
			}
			else if (scheme.Equals("http"))
			{
				rf.a(nt.b());
				rf.b(nt.c());
				nt.b(0);
			}
		}
		
		/// <summary>
		/// Validates the URL and chooses the remote endpoint. That is ProxyServer and ProxyPort
		/// when a ProxyServer is set and ProxySSL isn't 3; otherwise it is the URL host and port.
		/// Throws 152 when there is no host and 153 for a scheme that can't be used.
		/// </summary>
		private void prepareConnection()
		{
			if (urlServer.Length == 0)
			{
				throw new ipe80e5(152, "No server specified in URL.");
			}
			if (!base.au && !ipe80ic.c(urlScheme, "http"))
			{
				throw new ipe80e5(153, "Specified URLScheme is invalid.");
			}
			// System proxy settings load first, so a4 can fill ProxyServer before the endpoint is
			// chosen.
			if (rf.h())
			{
				a4(urlScheme);
			}
			if (rf.d().Length > 0 && rf.j() != 3)
			{
				ai(rf.d());
				base.j(rf.g());
			}
			else
			{
				ai(urlServer);
				base.j(urlPort);
			}
			// http selects h(3), and https selects h(1) only when base.au holds. With a
			// ProxyServer set, ProxySSL 1 or 2 then overrides this choice, and ProxySSL 3 routes
			// through nt with the proxy host, port, user and password.
			if (ipe80ic.c(urlScheme, "http"))
			{
				h(3);
			}
			else if (base.au && ipe80ic.c(urlScheme, "https"))
			{
				h(1);
			}
			else
			{
				throw new ipe80e5(153, "Specified URLScheme is invalid.");
			}
			if (rf.d().Length > 0)
			{
				switch (rf.j())
				{
					case 1:
						h(1);
						break;
					case 2:
						h(3);
						break;
					case 3:
						nt.b(1);
						nt.a(rf.d());
						nt.a(rf.g());
						nt.c(rf.e());
						nt.b(rf.i());
						break;
					default:
						break;
				}
			}
		}
		
		private void connectIfNeeded()
		{
			// Clearing the status line in base.e makes readResponse wait for a fresh one. A
			// connection is opened only when bi() shows none, so keep-alive connections are
			// reused.
			base.e = null;
			if (!bi())
			{
				prepareConnection();
				c5();
			}
		}
		
		/// <summary>
		/// Builds the request head as text and returns it as bytes through base.s. Most optional
		/// headers appear only when their value is non-empty; Range and "Connection: close" are
		/// written only for HTTP version pz. Cookies are joined on one Cookie line with "; "
		/// between them.
		/// </summary>
		public byte[] a3(String method)
		{
			requestMethod = method;
			nsoftware.core.j2cs.ipe80e request = new nsoftware.core.j2cs.ipe80e(method + " ");
			// The port counts as default when bg() is 3 and the port is 80, or otherwise when it
			// is 443. Only then is ":port" left out of the Host header and the absolute target.
			bool isDefaultPort = bg() == 3 ? (urlPort == 80) : (urlPort == 443);
			// A Host header in otherHeaders is found only when it is the first header there, by
			// comparing its first five characters.
			String headerStart = (otherHeaders.Length > 4) ? ipe80ic.a(otherHeaders, 0, 5) : "";
			bool hasHostHeader = ipe80ic.c(headerStart, "host:");
			int cookieCount = 0;
			int index = 0;
			long contentLength = 0L;
			if (rf.d().Length > 0)
			{
				request.a(urlScheme + "://" + urlServer);
				if (!isDefaultPort)
				{
					request.a(":" + urlPort);
				}
			}
			request.a(urlPath + " HTTP/" + httpVersion + ipe80ca.h);
			if (!hasHostHeader)
			{
				request.a("Host: " + urlServer + (isDefaultPort ? "" : ":" + urlPort) + ipe80ca.h);
			}
			if (authorization.Length > 0)
			{
				request.a("Authorization: " + authorization + ipe80ca.h);
			}
			if (rf.f().Length > 0)
			{
				request.a("Proxy-Authorization: " + rf.f() + ipe80ca.h);
			}
			if (accept.Length > 0)
			{
				request.a("Accept: " + accept + ipe80ca.h);
			}
			if (allowCompression && (acceptEncoding.Length > 0))
			{
				request.a("Accept-Encoding: " + acceptEncoding + ipe80ca.h);
			}
			if (fromAddress.Length > 0)
			{
				request.a("From: " + fromAddress + ipe80ca.h);
			}
			if (userAgent.Length > 0)
			{
				request.a("User-Agent: " + userAgent + ipe80ca.h);
			}
			if (ifModifiedSince.Length > 0)
			{
				request.a("If-Modified-Since: " + ifModifiedSince + ipe80ca.h);
			}
			if (referer.Length > 0)
			{
				request.a("Referer: " + referer + ipe80ca.h);
			}
			if (pragma.Length > 0)
			{
				request.a("Pragma: " + pragma + ipe80ca.h);
			}
			if (httpVersion.Equals(pz))
			{
				if (range.Length > 0)
				{
					request.a("Range: bytes=" + range + ipe80ca.h);
				}
				// keepAlive, or a pending authentication handshake, keeps the connection open.
				if (!(keepAlive || holdConnection))
				{
					request.a("Connection: close" + ipe80ca.h);
				}
			}
			if (cookies.c() > 0)
			{
				request.a("Cookie: ").a(e(0).ToString());
				cookieCount = cookies.c();
				for (index = 1; index < cookieCount; index++)
				{
					request.a("; ").a(e(index).ToString());
				}
				request.a(ipe80ca.h);
			}
			if (!useChunkedEncoding)
			{
				// The length is postData plus c1(). It is sent whenever it is positive, and always
				// for actions 2 and 5. So an empty POST sends "Content-Length: 0", while a GET
				// without a body sends nothing.
				contentLength = postData.Length + c1();
				if (!((contentLength <= 0) && (currentAction != 2) && (currentAction != 5)))
				{
					if (contentType.Length > 0)
					{
						request.a("Content-Type: " + contentType + ipe80ca.h);
					}
					request.a("Content-Length: " + contentLength + ipe80ca.h);
				}
			}
			else
			{
				request.a("Transfer-Encoding: chunked" + ipe80ca.h);
			}
			// Subclass hook; it runs before otherHeaders so that the user's extra headers come
			// last.
			a(request);
			if (otherHeaders.Length > 0)
			{
				request.a(otherHeaders);
			}
			request.a(ipe80ca.h);
			return base.s.b(request.b());
		}
		
		/// <summary>
		/// Does nothing by default; a3 passes it the request while it is being built.
		/// </summary>
		protected internal virtual void a(nsoftware.core.j2cs.ipe80e A_0)
		{
		}
		
		/// <summary>
		/// The head is sent for a request without a body. readResponse runs in finally, so the
		/// response, or the state left by a failed send, is processed either way.
		/// </summary>
		private void sendRequest(String method)
		{
			connectIfNeeded();
			a6 = a3(method);
			try
			{
				b(a6, 1);
			}
			finally
			{
				readResponse();
			}
		}
		
		/// <summary>
		/// Sends the head, then postData, then either the stream oj or the file named by base.g,
		/// and closes any stream it opens itself. The progress total base.o[0].ro is the combined
		/// length. ei(0) and ej(0) bracket the upload only when no redirect is pending. I/O
		/// failures become error 151.
		/// </summary>
		private void sendRequestWithBody(String method)
		{
			connectIfNeeded();
			a6 = a3(method);
			try
			{
				b(a6, 1);
				long streamLength = c1();
				long totalLength = streamLength + postData.Length;
				if (totalLength != 0)
				{
					base.o[0].ro = totalLength;
					base.n = 0L;
					if (redirectLocation.Length == 0)
					{
						ei(0);
					}
					nsoftware.core.j2cs.ipe80o dataStream = null;
					try
					{
						if (postData.Length != 0)
						{
							dataStream = new nsoftware.core.j2cs.ipe80o(postData);
							sendStream(dataStream);
						}
					}
					catch (System.IO.IOException error)
					{
						throw new ipe80e5(error, 151, "Cannot send post data: " + ipe80e5.c(error));
					}
					finally
					{
						try
						{
							if (dataStream != null)
							{
								dataStream.fg();
							}
						}
						catch (System.IO.IOException)
						{
						}
					}
					nsoftware.core.j2cs.ipe80i fileStream = null;
					try
					{
						if (oj != null)
						{
							sendStream(oj);
						}
						else
						{
							if ((base.g != null) && (base.g.Length > 0))
							{
								fileStream = new nsoftware.core.j2cs.ipe80i(base.g);
								sendStream(fileStream);
							}
						}
					}
					catch (System.IO.IOException error)
					{
						throw new ipe80e5(error, 151, "Cannot send post data: " + ipe80e5.c(error));
					}
					finally
					{
						try
						{
							if (fileStream != null)
							{
								fileStream.fg();
							}
						}
						catch (System.IO.IOException)
						{
						}
					}
					// In chunked mode a "0" size line ends the body after the last data chunk.
					if (useChunkedEncoding)
					{
						b("0" + ipe80ca.h, 1);
					}
					if (redirectLocation.Length == 0)
					{
						ej(0);
					}
				}
			}
			finally
			{
				readResponse();
			}
		}
		
		/// <summary>
		/// Copies the input in 8192-byte blocks until ff returns 0 or less. In chunked mode each
		/// block gets a size line from ipe80ic.b(count) before it and ipe80ca.m after it.
		/// </summary>
		private void sendStream(nsoftware.core.j2cs.ipe80h input)
		{
			int count = 0;
			byte[] buffer = new byte[8192];
			while ((count = input.ff(buffer, 0, buffer.Length)) > 0)
			{
				if (useChunkedEncoding)
				{
					b(ipe80ic.b(count) + ipe80ca.h, 1);
				}
				a(buffer, 0, count, 2);
				if (useChunkedEncoding)
				{
					b(ipe80ca.m, 1);
				}
			}
		}
		
		/// <summary>
		/// Returns the second token of a status line, e.g. "404" from "HTTP/1.1 404 Not Found". Any
		/// failure, including a null line or too few tokens, becomes error 151 quoting the line.
		/// </summary>
		protected internal String at(String line)
		{
			String message = null;
			try
			{
				nsoftware.core.j2cs.ipe80g tokenizer = new nsoftware.core.j2cs.ipe80g(line);
				tokenizer.b();
				return tokenizer.b();
			}
			catch (System.Exception)
			{
				if (line != null)
				{
					message = "Http protocol error. Cannot parse status line \"" + line + "\".";
				}
				else
				{
					message = "Http protocol error. Cannot parse status line.";
				}
				throw new ipe80e5(151, message);
			}
		}
		
		/// <summary>
		/// Returns the text after the status code ("Not Found" in that example). It finds the code
		/// in the line and skips one separator character, and returns empty on any failure.
		/// </summary>
		protected internal String ax(String line)
		{
			String code = null;
			try
			{
				nsoftware.core.j2cs.ipe80g tokenizer = new nsoftware.core.j2cs.ipe80g(line);
				tokenizer.b();
				code = tokenizer.b();
				return ipe80ic.a(line, line.IndexOf(code) + code.Length + 1);
			}
			catch (System.Exception)
			{
				return ipe80ca.e;
			}
		}
		
		/// <summary>
		/// Pumps input until a non-1xx status line is in base.e, then calls dz() while connected
		/// until fa marks the body complete. For HEAD (action 3) it stops once stage 2 is reached,
		/// since no body follows. checkStatus then turns the status into errors.
		/// </summary>
		private void readResponse()
		{
			try
			{
				bf.Clear();
				while ((base.e == null) || at(base.e).StartsWith("1"))
				{
					cy();
				}
				while (bi())
				{
					if ((qb == 3) || ((qb == 2) && (currentAction == 3)))
					{
						break;
					}
					dz();
				}
				dz();
				checkStatus();
			}
			finally
			{
				// While a redirect is pending, cz() is skipped here; the next attempt reuses the
				// state.
				if (redirectLocation.Length == 0)
				{
					cz();
				}
			}
			// Reached only when nothing was thrown, so ej(1) marks a completed download.
			if (redirectLocation.Length == 0)
			{
				ej(1);
			}
		}
		
		/// <summary>
		/// Throws 160 when a challenge arrived but the matching auth scheme is 3, and 155 when a
		/// Range request got no 206. Every other status that isn't 2xx ends as error 151, and
		/// doAction then decides between a redirect, an authentication retry or failure.
		/// </summary>
		private void checkStatus()
		{
			String status = at(statusLine);
			String message = null;
			if (wwwAuthenticate.Length > 0 && base.m == 3)
			{
				throw new ipe80e5(160, "Server requires authentication and AuthScheme was set to authNone.");
			}
			if (proxyAuthenticate.Length > 0 && rf.k() == 3)
			{
				throw new ipe80e5(160, "Server requires proxy authentication and proxy AuthScheme was set to authNone.");
			}
			if (range.Length > 0 && !status.Equals("206"))
			{
				message = "Range operation is not supported by server. Set range to empty to retrieve the entire page.";
				throw new ipe80e5(155, message);
			}
			if (!status.StartsWith("2"))
			{
				// keepRedirect is false when followRedirects is 0, and for 304 and 305 answers to
				// GET or HEAD. With followRedirects at 2 it is also false for an absolute location
				// with another scheme, e.g. an https page redirecting to an http URL.
				bool keepRedirect = ((currentAction != 1 && currentAction != 3) || (!status.Equals("304") && !status.Equals("305"))) && followRedirects != 0 && (followRedirects != 2 || redirectLocation.IndexOf("://") == -1 || redirectLocation.StartsWith(urlScheme + ":"));
				if (!keepRedirect)
				{
					redirectLocation = "";
				}
				// A 303, or a 302 with GetOn302Redirect on, turns the next attempt into a GET. The
				// body is dropped, and the stream oj is closed when oa is set.
				if (status.Equals("303") || (status.Equals("302") && getOn302Redirect))
				{
					currentAction = 1;
					postData = ipe80ca.c;
					if (oa && (oj != null))
					{
						try
						{
							oj.fg();
						}
						catch (System.IO.IOException)
						{
						}
					}
					oj = null;
				}
				message = "HTTP protocol error. " + ipe80ic.a(statusLine, statusLine.IndexOf(' ') + 1) + ".";
				throw new ipe80e5(151, message);
			}
		}
		
		/// <summary>
		/// Radix 16 is used for chunk sizes ("1f4" gives 500) and radix 10 for Content-Length.
		/// Negative or unparsable values become error 151.
		/// </summary>
		private int parseNumber(String text, int radix)
		{
			int result = 0;
			try
			{
				result = radix != 10 ? System.Convert.ToInt32(text, radix) : System.Int32.Parse(text);
				if (result >= 0)
				{
					return result;
				}
			}
			catch (System.Exception)
			{
			}
			String message = "HTTP protocol error. Value " + text + " not valid.";
			throw new ipe80e5(151, message);
		}
		
		/// <summary>
		/// Extracts a parameter from a challenge. For the header realm="test", nonce="n1" and name
		/// "realm": start skips past 'realm=' and the opening quote, and quoteDepth becomes 1. The
		/// closing quote drops it to 0, the ',' then sets end, and end steps back over the quote,
		/// giving "test". An unquoted value such as algorithm=MD5 ends at the next ',' or at the
		/// end of the header. A missing name gives empty.
		/// </summary>
		internal static String a(String header, String name)
		{
			int start = 0;
			int end = -1;
			int quoteDepth = 0;
			start = header.IndexOf(name + "=");
			int index = 0;
			if (start == -1)
			{
				return ipe80ca.e;
			}
			start += name.Length + 1;
			// The assignment raises quoteDepth to 1 and moves start past the quote in one step.
			if (header[start] == '"')
				start += quoteDepth = quoteDepth + 1;
			for (index = start; (end == -1) && (index < header.Length); index++)
			{
				switch (header[index])
				{
					case ',':
						if (quoteDepth == 0)
							end = index;
						if ((end > 0) && (header[end - 1] == '"'))
							end--;
						break;
					case '"':
						quoteDepth--;
						break;
				}
			}
			if (end == -1)
			{
				end = header.Length;
				if ((end > start) && (header[end - 1] == '"'))
					end--;
			}
			return ipe80ic.a(header, start, end);
		}
		
		/// <summary>
		/// Parses a chosen challenge and sets holdConnection so the retry uses the same connection.
		/// For NTLM or Negotiate it stores the scheme token and the optional server token. Any
		/// other challenge is read as Digest: the algorithm defaults to "MD5", and qop keeps the
		/// first "auth" or "auth-int" in its comma list.
		/// </summary>
		private void parseAuthenticateHeader(String header)
		{
			String lowerHeader = null;
			nsoftware.core.j2cs.ipe80g tokenizer = null;
			String[] options = null;
			int index = 0;
			if (header.Length == 0)
			{
				return;
			}
			holdConnection = true;
			lowerHeader = header.ToLower();
			if (lowerHeader.StartsWith("ntlm") || lowerHeader.StartsWith("negotiate"))
			{
				tokenizer = new nsoftware.core.j2cs.ipe80g(header);
				negotiateScheme = tokenizer.b();
				if (tokenizer.c())
				{
					negotiateToken = tokenizer.b();
				}
				else
				{
					negotiateToken = ipe80ca.e;
				}
			}
			else
			{
				digestQop = a(header, "qop");
				digestAlgorithm = a(header, "algorithm");
				if (digestAlgorithm.Length == 0)
				{
					digestAlgorithm = "MD5";
				}
				digestRealm = a(header, "realm");
				digestNonce = a(header, "nonce");
				digestOpaque = a(header, "opaque");
				if (digestQop.Length > 0)
				{
					options = ipe80ic.a(digestQop, ",", true);
					digestQop = "";
					for (index = 0; index < options.Length; index++)
					{
						if (options[index].Equals("auth") || options[index].Equals("auth-int"))
						{
							digestQop = options[index];
							break;
						}
					}
				}
				// A new cnonce is made only when qop is present and the current one doesn't start
				// with '*'. It is derived from the challenge values plus ipe80j.a() and hashed
				// with algorithm 6, and the nonce count restarts at 0.
				if (digestQop.Length > 0 && (!digestCnonce.StartsWith("*")))
				{
					digestCnonce = digestQop + digestAlgorithm + digestRealm + digestNonce + digestOpaque + nsoftware.core.j2cs.ipe80j.a();
					digestCnonce = hashHex(6, digestCnonce);
					digestNonceCount = 0;
				}
			}
		}
		
		/// <summary>
		/// Handles each line or block the base reader delivers, stepping through the stages in qb.
		/// Stage 0 parses the status line, stage 1 stores headers and picks framing, decompression,
		/// authentication and redirect state, and stage 2 handles chunk-size lines, trailers and
		/// body data. The read delimiter is switched with setReadDelimiter between line mode and
		/// fixed-length reads.
		/// </summary>
		public override void fa(byte[] data, bool lineComplete)
		{
			String message = null;
			String line = null;
			String headerName = null;
			String headerValue = null;
			String lowerName = null;
			String lowerValue = null;
			int proxyScheme = 0;
			nsoftware.core.j2cs.ipe80g tokenizer = null;
			String expires = null;
			String domain = null;
			String path = null;
			bool secure = false;
			String cookieName = null;
			String cookieValue = null;
			String attribute = null;
			int separator = 0;
			String attributeName = null;
			String attributeValue = null;
			int count = 0;
			int offset = 0;
			int flags = 0;
			int headerByte = 0;
			int extraLow = 0;
			int extraHigh = 0;
			int skipped = 0;
			byte[] extraField = null;
			int inflated = 0;
			switch (qb)
			{
				case 0:
				{
					// A new status line clears the download total and the previous challenges, so
					// only challenges in this response count.
					base.o[1].ro = 0L;
					wwwAuthenticate = ipe80ca.e;
					proxyAuthenticate = ipe80ca.e;
					base.fa(data, lineComplete);
					qb = 1;
					statusLine = base.e;
					transferredHeaders.c();
					try
					{
						// A status that can't be parsed is recorded through dv instead of being
						// thrown, so the headers are still read.
						a(cb(), System.Int32.Parse(at(statusLine)), ax(statusLine));
					}
					catch (System.FormatException)
					{
						message = "Http protocol error. Cannot parse reponse code in \"" + statusLine + "\".";
						dv(new ipe80e5(151, message));
					}
					catch (ipe80e5 error)
					{
						dv(error);
					}
					if (base.t != null)
					{
						base.f(base.t);
					}
					w(true);
					break;
				}
				case 1:
				{
					if (data.Length > 0)
					{
						// The raw line is kept for ca(), even while a redirect suppresses storing
						// and events.
						transferredHeaders.c(data).e(ipe80ca.m);
						line = ipe80ic.a(data);
						headerName = ipe80jm.b(line);
						headerValue = ipe80jm.a(line);
						if (redirectLocation.Length == 0)
						{
							e(headerName, headerValue);
						}
						lowerName = headerName.ToLower();
						if (lowerName.StartsWith("location") && followRedirects != 0)
						{
							try
							{
								// Location counts only on a 3xx response and only when
								// followRedirects isn't 0.
								if (at(statusLine).StartsWith("3"))
								{
									redirectLocation = headerValue;
								}
							}
							catch (ipe80e5)
							{
							}
						}
						else if (lowerName.StartsWith("proxy-connection"))
						{
							if (ipe80ic.c(headerValue, "close"))
							{
								// Closing during a retry stops further retries through
								// proxyConnectionClosed; the connection is dropped through
								// base.f(false).
								if (authAttempts > 0)
									proxyConnectionClosed = true;
								base.f(false);
							}
						}
						else if (lowerName.StartsWith("www-authenticate"))
						{
							lowerValue = headerValue.ToLower();
							// Scheme 5 accepts any challenge. Schemes 0, 1 and 4 accept only
							// Basic, Digest, or NTLM/Negotiate respectively. A header that doesn't
							// match leaves wwwAuthenticate empty.
							if (((base.m == 5) || (base.m == 0)) && (lowerValue.IndexOf("basic") > -1))
							{
								wwwAuthenticate = headerValue;
								parseAuthenticateHeader(wwwAuthenticate);
							}
							else if (((base.m == 5) || (base.m == 1)) && (lowerValue.IndexOf("digest") > -1))
							{
								wwwAuthenticate = headerValue;
								parseAuthenticateHeader(wwwAuthenticate);
							}
							else if (((base.m == 5) || (base.m == 4)) && ((lowerValue.IndexOf("ntlm") > -1) || (lowerValue.IndexOf("negotiate") > -1)))
							{
								wwwAuthenticate = headerValue;
								parseAuthenticateHeader(wwwAuthenticate);
							}
						}
						else if (lowerName.StartsWith("proxy-authenticate"))
						{
							// Proxy challenges use the same matching, but against ProxyAuthScheme.
							proxyScheme = rf.k();
							lowerValue = headerValue.ToLower();
							if (((proxyScheme == 5) || (proxyScheme == 0)) && (lowerValue.IndexOf("basic") > -1))
							{
								proxyAuthenticate = headerValue;
								parseAuthenticateHeader(proxyAuthenticate);
							}
							else if (((proxyScheme == 5) || (proxyScheme == 1)) && (lowerValue.IndexOf("digest") > -1))
							{
								proxyAuthenticate = headerValue;
								parseAuthenticateHeader(proxyAuthenticate);
							}
							else if (((proxyScheme == 5) || (proxyScheme == 4)) && ((lowerValue.IndexOf("ntlm") > -1) || (lowerValue.IndexOf("negotiate") > -1)))
							{
								proxyAuthenticate = headerValue;
								parseAuthenticateHeader(proxyAuthenticate);
							}
						}
						else if (allowCompression && lowerName.StartsWith("content-encoding"))
						{
							if (headerValue.IndexOf("gzip") > -1)
							{
								compressionFormat = ipe80kq.c;
							}
							else if (headerValue.IndexOf("deflate") > -1)
							{
								compressionFormat = ipe80kq.a;
							}
							// A recognised encoding creates a fresh inflater and a 64 KiB output
							// buffer for this response.
							if (compressionFormat != -1)
							{
								inflater = new ipe80bf();
								inflatedData = new nsoftware.core.j2cs.ipe80b();
								inflateBuffer = new byte[65536];
								gzipHeaderRead = false;
							}
						}
						else if (lowerName.StartsWith("content-length") && transferMode == 0)
						{
							try
							{
								bytesRemaining = parseNumber(headerValue, 10);
								base.o[1].ro = bytesRemaining;
								transferMode = 1;
							}
							catch (ipe80e5 error)
							{
								base.f(error);
								try
								{
									base.f(false);
								}
								catch (ipe80e5)
								{
								}
							}
						}
						else if (lowerName.StartsWith("transfer-encoding"))
						{
							// Any Transfer-Encoding value switches to chunked framing.
							transferMode = 2;
						}
						else if (lowerName.StartsWith("set-cookie"))
						{
							// "id=7; path=/; secure" gives name "id", value "7", path "/" and
							// secure true. Unknown attributes are ignored. A failure while parsing
							// still adds the cookie with whatever was read.
							tokenizer = new nsoftware.core.j2cs.ipe80g(headerValue, ";");
							expires = "";
							domain = "";
							path = "";
							secure = false;
							cookieName = "";
							cookieValue = "";
							try
							{
								attribute = tokenizer.b().Trim();
								separator = attribute.IndexOf("=");
								cookieName = ipe80ic.a(attribute, 0, separator);
								cookieValue = ipe80ic.a(attribute, separator + 1);
								while (tokenizer.c())
								{
									attribute = tokenizer.b().Trim();
									separator = attribute.IndexOf("=");
									attributeName = ipe80ic.a(attribute, 0, separator);
									attributeValue = ipe80ic.a(attribute, separator + 1);
									if (ipe80ic.c(attributeName, "expires"))
									{
										expires = attributeValue;
									}
									else if (ipe80ic.c(attributeName, "domain"))
									{
										domain = attributeValue;
									}
									else if (ipe80ic.c(attributeName, "path"))
									{
										path = attributeValue;
									}
									else if (ipe80ic.c(attributeName, "secure"))
									{
										secure = true;
									}
								}
							}
							catch (System.Exception)
							{
							}
							a(cookieName, cookieValue, expires, domain, path, secure);
						}
					}
					else
					{
						try
						{
							// An empty line after a 1xx status ends an interim response, so
							// parsing restarts at the status line.
							if ((base.e == null) || at(base.e).StartsWith("1"))
							{
								qb = 0;
								transferMode = 0;
								break;
							}
						}
						catch (ipe80e5 error)
						{
							base.f(error);
						}
						
						// Content-Length 0 means the response is already complete.
						if (transferMode == 1 && bytesRemaining == 0)
						{
							qb = 3;
							setReadDelimiter(ipe80ca.c, 0);
							break;
						}
						
						qb = 2;
						
						// The destination is picked only for a response that is really delivered.
						// Stage 2 goes to a(data, 0, count, …) when c4() holds and the status is
						// 200; b(0L) runs first when base.h is set, and its failure is recorded
						// without stopping the read.
						if (redirectLocation.Length == 0)
						{
							if (c4() && System.Int32.Parse(at(statusLine)) == 200)
							{
								qd = 2;
								if (base.h.Length != 0)
								{
									try
									{
										b(0L);
									}
									catch (ipe80e5 error)
									{
										dv(error);
										base.f(error);
									}
								}
							}
							else
							{
								qd = 1;
							}
							ei(1);
						}
						
						// Without chunking, fixed reads of up to @do() bytes are used, shrunk to
						// bytesRemaining when less is left. Chunked bodies stay in line mode so
						// the next call gets the size line.
						if (transferMode != 2)
						{
							count = ((transferMode == 1) && bytesRemaining < @do()) ? bytesRemaining : @do();
							setReadDelimiter(ipe80ca.c, count);
						}
					}
					break;
				}
				case 2:
				{
					// The size line is parsed as hex. 0 starts the trailers; any other size
					// switches to a fixed read of that many bytes. Empty lines, such as the one
					// after each chunk, are skipped.
					if (transferMode == 2 && lineComplete)
					{
						if (data.Length > 0)
						{
							try
							{
								bytesRemaining = parseNumber(ipe80ic.a(data).Trim(), 16);
								if (bytesRemaining == 0)
								{
									transferMode = 4;
								}
								else
								{
									transferMode = 3;
									setReadDelimiter(ipe80ca.c, bytesRemaining);
								}
							}
							catch (ipe80e5 error)
							{
								base.f(error);
								try
								{
									base.f(false);
								}
								catch (ipe80e5)
								{
								}
							}
						}
					}
					else if (transferMode == 4)
					{
						if (data.Length > 0)
						{
							transferredHeaders.c(data).e(ipe80ca.m);
							line = ipe80ic.a(data);
							headerName = ipe80jm.b(line);
							headerValue = ipe80jm.a(line);
							if (redirectLocation.Length == 0)
							{
								e(headerName, headerValue);
							}
						}
						else
						{
							qb = 3;
						}
					}
					else
					{
						if (redirectLocation.Length == 0)
						{
							// The count is capped by bytesRemaining, so bytes beyond the framed
							// length are not delivered.
							count = data.Length;
							if ((transferMode == 3) || (transferMode == 1))
							{
								count = System.Math.Min(count, bytesRemaining);
								bytesRemaining -= data.Length;
							}
							if (inflater != null)
							{
								offset = 0;
								if (!gzipHeaderRead)
								{
									// Checks the gzip magic bytes and deflate method, and rejects
									// any flag bit in 208. It then skips the mtime, extra-flags
									// and OS fields, the optional extra field with its two-byte
									// little-endian length, the zero-terminated name and comment,
									// and the two-byte header CRC. The whole header must fit in
									// this first block.
									if (compressionFormat == ipe80kq.c)
									{
										if (count < 10 || !(data[offset++] == 31 && data[offset++] == 139 && data[offset++] == 8))
										{
											throw new ipe80e5(102, "The GZIP header is invalid.");
										}
										flags = data[offset++];
										if ((flags & 208) != 0)
										{
											throw new ipe80e5(102, "The GZIP header is invalid.");
										}
										offset += 4;
										offset++;
										offset++;
										if ((flags & 4) != 0)
										{
											if (offset + 2 > count)
											{
												throw new ipe80e5(102, "The GZIP header is invalid.");
											}
											headerByte = data[offset++];
											if (headerByte == -1)
											{
												throw new ipe80e5(102, "The GZIP header is invalid.");
											}
											extraLow = (byte)(headerByte & 255);
											headerByte = data[offset++];
											if (headerByte == -1)
											{
												throw new ipe80e5(102, "The GZIP header is invalid.");
											}
											extraHigh = (byte)(headerByte & 255);
											extraField = new byte[extraLow + (extraHigh << 8)];
											for (skipped = 0; skipped < extraField.Length; skipped++)
											{
												offset++;
											}
										}
										if ((flags & 8) != 0)
										{
											offset = skipGzipString(data, offset, count);
										}
										if ((flags & 16) != 0)
										{
											offset = skipGzipString(data, offset, count);
										}
										if ((flags & 2) != 0)
										{
											offset++;
											offset++;
										}
										if (offset > count)
										{
											throw new ipe80e5(102, "The GZIP header is invalid.");
										}
										gzipHeaderRead = true;
									}
								}
								// Feeds the compressed bytes and drains the inflater until e()
								// reports nothing left. The inflated bytes then replace data and
								// count.
								inflater.a(data, offset, count - offset);
								inflated = 0;
								do
								{
									inflated = inflater.b(inflateBuffer, 0, inflateBuffer.Length);
									inflatedData.eu(inflateBuffer, 0, inflated);
								}
								while (inflater.e() > 0);
								data = inflatedData.a();
								count = data.Length;
								inflatedData.c();
							}
							if (qd == 1)
							{
								// Keeps at most transferredDataLimit bytes in total. For example,
								// with a limit of 65536, 65000 bytes already kept and a 1000-byte
								// block, 536 are stored. The event always gets the whole block.
								if (transferredDataLimit > 0)
								{
									count = System.Math.Min(count, (int)(transferredDataLimit - bytesReceived));
								}
								if (count > 0)
								{
									bytesReceived += count;
									transferredData.b(data, 0, count);
								}
								fb(1, bytesReceived, data);
							}
							else if (qd == 2)
							{
								try
								{
									a(data, 0, count, ipe80ca.c);
									fb(1, bytesReceived, ipe80ca.c);
								}
								catch (ipe80e5 error)
								{
									// A failure while passing data on stops further delivery for
									// this response and is recorded as the error.
									qd = 0;
									dv(error);
									base.f(error);
								}
							}
						}
						
						// At the end of a chunk, line mode returns to read the empty line and the
						// next size line. At the end of a Content-Length body the response is
						// complete. Otherwise a shorter final read is set so it doesn't run past
						// the body.
						switch (transferMode)
						{
							case 3:
							{
								if (bytesRemaining == 0)
								{
									transferMode = 2;
									setReadDelimiter(ipe80ca.m, 0);
								}
								else if (bytesRemaining < @do())
								{
									setReadDelimiter(ipe80ca.c, bytesRemaining);
								}
								break;
							}
							case 1:
							{
								if (bytesRemaining == 0)
								{
									qb = 3;
									setReadDelimiter(ipe80ca.m, 0);
								}
								else if (bytesRemaining < @do())
								{
									setReadDelimiter(ipe80ca.c, bytesRemaining);
								}
								break;
							}
						}
					}
					break;
				}
			}
		}
		
		/// <summary>
		/// Returns the offset just past the zero byte that ends a gzip header string. It throws
		/// when no zero byte appears before count.
		/// </summary>
		private static int skipGzipString(byte[] data, int offset, int count)
		{
			while (offset < count)
			{
				if (data[offset++] == 0)
					return offset;
			}
			throw new ipe80e5(102, "The GZIP header is invalid.");
		}
		
		private void setReadDelimiter(byte[] delimiter, int length)
		{
			// Changes are made between ns.c(false) and ns.c(true). Line mode is flagged only when
			// the delimiter is the ipe80ca.m instance itself, because == compares array
			// references.
			ns.c(false);
			ns.d(delimiter);
			ns.d(delimiter == ipe80ca.m);
			ns.e(length);
			ns.c(true);
		}
		
		protected internal virtual void ci()
		{
			reset();
		}
		
		/// <summary>
		/// Forgets the Digest state, so the next Digest authorization waits for a fresh challenge.
		/// </summary>
		internal void cm()
		{
			digestRealm = "";
			digestQop = "";
			digestAlgorithm = "md5";
			digestNonce = "";
			digestCnonce = "";
			digestNonceCount = 0;
			digestOpaque = "";
		}
		
		/// <summary>
		/// Restores the URL, request headers, credentials and cookies to their defaults, including
		/// the proxy user and password and rf.ww. holdConnection stays on only for auth scheme 4.
		/// </summary>
		private void reset()
		{
			urlPort = defaultPort;
			urlScheme = defaultScheme;
			postData = ipe80ca.c;
			range = "";
			redirectLocation = "";
			httpMethod = "";
			base.h = "";
			base.g = "";
			statusLine = "";
			otherHeaders = "";
			pragma = "";
			referer = "";
			ifModifiedSince = "";
			fromAddress = "";
			accept = "";
			contentType = "";
			urlPath = "";
			urlServer = "";
			url = "";
			cm();
			holdConnection = (base.m == 4);
			rf.d("");
			rf.b("");
			rf.ww = "";
			authorization = ipe80ca.e;
			password = ipe80ca.e;
			user = ipe80ca.e;
			cookies.Clear();
			bf.Clear();
			resetDecompression();
		}
		
		private void resetDecompression()
		{
			inflater = null;
			compressionFormat = -1;
			inflatedData = null;
			inflateBuffer = ipe80ca.c;
			gzipHeaderRead = false;
		}
		
		/// <summary>
		/// Per-attempt reset: line-mode reading, zeroed counters, no body destination, and an empty
		/// captured request.
		/// </summary>
		internal void bj()
		{
			base.bj();
			g(ipe80ca.m);
			q(true);
			bytesRemaining = 0;
			bytesReceived = 0L;
			transferMode = 0;
			qd = 0;
			if (a7 != null)
			{
				a7.c();
			}
		}
		
		/// <summary>
		/// Offers the pending location to bb, whose handler can veto it through accepted[0]. An
		/// accepted redirect clears the error with dv(null) and loads the location with setUrl.
		/// Returns true only when no error remains, which tells doAction to try again.
		/// </summary>
		private bool followRedirect()
		{
			bool[] accepted = null;
			if (redirectLocation.Length != 0)
			{
				accepted = new bool[1];
				accepted[0] = true;
				bb(redirectLocation, accepted);
				if (accepted[0])
				{
					dv(null);
					setUrl(redirectLocation, true);
				}
			}
			return base.t == null;
		}
		
		/// <summary>
		/// Clears the pending error, so doAction retries, in two cases. Digest is retried only on
		/// the first attempt. NTLM/Negotiate is retried unless an authorization was already sent
		/// and the server sent no new token. Basic and the other schemes are not retried here.
		/// </summary>
		private bool retryAuthentication()
		{
			bool isProxy = false;
			String challenge = null;
			if ((wwwAuthenticate.Length != 0 || proxyAuthenticate.Length != 0) && !proxyConnectionClosed)
			{
				isProxy = wwwAuthenticate.Length == 0;
				challenge = isProxy ? proxyAuthenticate.ToLower() : wwwAuthenticate.ToLower();
				switch (isProxy ? rf.k() : base.m)
				{
					case 0:
						break;
					case 1:
						if (challenge.StartsWith("digest"))
						{
							if (authAttempts == 0)
								dv(null);
						}
						break;
					case 2:
						break;
					case 4:
						if (challenge.StartsWith("ntlm") || challenge.StartsWith("negotiate"))
						{
							if (isProxy)
							{
								if (!((rf.ww.Length != 0) && (negotiateToken.Length == 0)))
								{
									dv(null);
								}
							}
							else
							{
								if (!((authorization.Length != 0) && (negotiateToken.Length == 0)))
								{
									dv(null);
								}
							}
						}
						break;
					case 5:
						break;
				}
			}
			return base.t == null;
		}
		
		/// <summary>
		/// authAttempts is reset even when the action throws.
		/// </summary>
		public void k(int action)
		{
			try
			{
				doAction(action);
			}
			finally
			{
				authAttempts = 0;
			}
		}
		
		/// <summary>
		/// Action 0 only disconnects. Any other action runs attempts in a loop until one ends
		/// without a redirect or retry. The finally block clears the busy flag, the challenges, the
		/// redirect and the inflater, and d8() runs only after a normal return.
		/// </summary>
		private void doAction(int action)
		{
			String message = null;
			if (action == 0)
			{
				di();
				return;
			}
			if (currentAction != 0)
			{
				throw new ipe80e5(143, "Busy performing other action.");
			}
			currentAction = action;
			try
			{
				while (true)
				{
					bj();
					resetDecompression();
					statusLine = "";
					redirectLocation = "";
					qb = 0;
					transferredHeaders.c();
					transferredData.c();
					bool wasConnected = bi();
					try
					{
						computeAuthorization();
						computeProxyAuthorization();
						// A challenge that the computed authorization can't answer fails with 160
						// before anything is sent.
						if ((wwwAuthenticate.Length > 0) && (authorization.Length == 0))
						{
							message = "Server requires authentication but valid authorization credentials could not be found.";
							throw new ipe80e5(160, message);
						}
						if ((proxyAuthenticate.Length > 0) && (rf.ww.Length == 0))
						{
							message = "Server requires proxy authentication but valid proxy authorization credentials could not be found.";
							throw new ipe80e5(160, message);
						}
						switch (currentAction)
						{
							case 1:
								sendRequest(httpMethod.Length > 0 ? httpMethod : "GET");
								break;
							case 2:
								sendRequestWithBody(httpMethod.Length > 0 ? httpMethod : "POST");
								break;
							case 5:
								sendRequestWithBody(httpMethod.Length > 0 ? httpMethod : "PUT");
								break;
							case 3:
								sendRequest(httpMethod.Length > 0 ? httpMethod : "HEAD");
								break;
							case 6:
								sendRequest(httpMethod.Length > 0 ? httpMethod : "DELETE");
								break;
							case 4:
								ci();
								break;
						}
					}
					catch (ipe80e5 error)
					{
						dv(error);
					}
					// When nothing at all came back on a connection that was already open, the
					// attempt is repeated, which recovers from a keep-alive connection the server
					// had closed.
					if ((statusLine.Length == 0) && wasConnected && (base.e == null))
					{
						continue;
					}
					if (base.t != null)
					{
						switch (base.t.b())
						{
							// Codes 151 and 32000 may lead to a redirect, or else to an
							// authentication retry. Code 201 drops the connection and ends the
							// loop.
							case 151:
							case 32000:
								if (followRedirect())
								{
									authAttempts = 0;
									continue;
								}
								if (retryAuthentication())
								{
									authAttempts++;
									continue;
								}
								break;
							case 201:
								base.f(false);
								break;
						}
					}
					break;
				}
			}
			finally
			{
				currentAction = 0;
				b4();
				redirectLocation = ipe80ca.e;
				wwwAuthenticate = ipe80ca.e;
				proxyAuthenticate = ipe80ca.e;
				resetDecompression();
			}
			d8();
		}
		
		public String cu()
		{
			return url;
		}
		
		public void aq(String value)
		{
			setUrl(value, false);
		}
		
		/// <summary>
		/// Empty input resets the URL parts to the defaults. A redirect starts from the current
		/// parts so that a relative location can inherit them. Credentials in the URL replace user
		/// and password, and a redirect also replaces them unless followRedirects is 1. A change of
		/// scheme, host or port calls c(false, false).
		/// </summary>
		private void setUrl(String value, bool isRedirect)
		{
			int[] port = {0};
			String[] scheme = {""};
			String[] server = {""};
			String[] path = {""};
			String[] urlUser = {""};
			String[] urlPassword = {""};
			String message = null;
			String upperValue = null;
			if (value.Length == 0)
			{
				url = "";
				urlScheme = defaultScheme;
				urlServer = "";
				urlPort = defaultPort;
				urlPath = "";
				user = "";
				password = "";
			}
			else
			{
				if (isRedirect)
				{
					scheme[0] = urlScheme;
					server[0] = urlServer;
					port[0] = urlPort;
					path[0] = urlPath;
					// Redirecting to the current URL would loop, so the connection is dropped and
					// error 151 is thrown instead.
					if (ipe80ic.c(value, url))
					{
						c(false, false);
						message = "Attempting to redirect to identical URL.  Aborting connection.";
						throw new ipe80e5(151, message);
					}
				}
				else
				{
					// The default port follows the scheme prefix and persists for later URLs
					// without one.
					upperValue = value.ToUpper();
					if (upperValue.StartsWith("HTTP:"))
					{
						defaultPort = 80;
					}
					else if (upperValue.StartsWith("HTTPS:"))
					{
						defaultPort = 443;
					}
					port[0] = defaultPort;
					scheme[0] = defaultScheme;
				}
				url = value;
				parseUrl(value, scheme, server, path, urlUser, urlPassword, port, isRedirect);
				urlPath = path[0];
				// Parts missing from the new URL keep their current values.
				if (scheme[0].Length == 0)
				{
					scheme[0] = urlScheme;
				}
				if (server[0].Length == 0)
				{
					server[0] = urlServer;
				}
				if (port[0] == 0)
				{
					port[0] = urlPort;
				}
				if (!ipe80ic.c(urlScheme, scheme[0]) || !ipe80ic.c(urlServer, server[0]) || urlPort != port[0])
					c(false, false);
				cm();
				urlScheme = scheme[0];
				urlServer = server[0];
				urlPort = port[0];
				if ((isRedirect && followRedirects != 1) || (urlUser[0].Length > 0) || (urlPassword[0].Length > 0))
				{
					user = urlUser[0];
					password = urlPassword[0];
				}
				computeAuthorization();
				authAttempts = 0;
			}
		}
		
		private void parseUrl(String value, String[] scheme, String[] server, String[] path, String[] urlUser, String[] urlPassword, int[] port, bool isRedirect)
		{
			String query = "";
			String bracketedHost = null;
			int index = value.IndexOf("[");
			int closeIndex = 0;
			String parsedScheme = null;
			int pathEnd = 0;
			bool encode = false;
			if (index > -1)
			{
				closeIndex = value.IndexOf("]", index);
				bracketedHost = ipe80ic.a(value, index, closeIndex + 1);
				value = ipe80ic.a(value, 0, index) + ipe80ic.a(value, closeIndex + 1);
			}
			index = value.IndexOf("?");
			if (index > -1)
			{
				query = ipe80ic.a(value, index + 1);
				value = ipe80ic.a(value, 0, index);
			}
			index = value.IndexOf("://");
			if (index > -1)
			{
				scheme[0] = parsedScheme = ipe80ic.a(value, 0, index);
				if (ipe80ic.c(parsedScheme, "http"))
				{
					port[0] = 80;
				}
				else if (ipe80ic.c(parsedScheme, "https"))
				{
					port[0] = 443;
				}
				value = ipe80ic.a(value, index + 3);
			}
			// A relative redirect without "://" only changes the path. "/z" replaces it; "./c" or
			// "c" with current path "/a/b" gives "/a/c", and a path without a '/' gives "/c".
			if ((index < 0) && isRedirect)
			{
				if (value[0] == '/')
				{
					path[0] = value;
				}
				else
				{
					if ((value[0] == '.') && (value[1] == '/'))
					{
						value = ipe80ic.a(value, 2);
					}
					for (pathEnd = path[0].Length; (pathEnd > 0) && (path[0][pathEnd - 1] != '/'); pathEnd--)
					{
					}
					if (pathEnd == 0)
					{
						path[0] = "/" + value;
					}
					else
					{
						path[0] = path[0].Substring(0, pathEnd) + value;
					}
				}
			}
			else
			{
				index = value.IndexOf("/");
				if (index > -1)
				{
					path[0] = ipe80ic.a(value, index);
					value = ipe80ic.a(value, 0, index);
				}
				index = value.IndexOf(":");
				if (index > -1)
				{
					// A ':' before an '@' belongs to the credentials, so the port colon is
					// searched after it.
					if (value.IndexOf("@", index) > -1)
					{
						index = value.IndexOf(":", index + 1);
					}
				}
				if (index > -1)
				{
					port[0] = System.Int32.Parse(ipe80ic.a(value, index + 1));
					value = ipe80ic.a(value, 0, index);
				}
				server[0] = value;
				index = value.IndexOf("@");
				if (index > -1)
				{
					server[0] = ipe80ic.a(value, index + 1);
					value = ipe80ic.a(value, 0, index);
					index = value.IndexOf(":");
					if (index > -1)
					{
						urlPassword[0] = ipe80ic.a(value, index + 1);
						value = ipe80ic.a(value, 0, index);
					}
					urlUser[0] = value;
				}
			}
			if (bracketedHost != null)
				server[0] = bracketedHost;
			if (path[0].Length == 0)
			{
				path[0] = "/";
			}
			// Encoding is controlled separately for redirects (EncodeRedirectLocation) and for set
			// URLs (EncodeURL). An empty path becomes "/" first.
			encode = isRedirect ? encodeRedirectLocation : encodeUrl;
			if ((path[0].Length > 0) && encode)
			{
				path[0] = encodeUrlPart(path[0], false);
			}
			if ((query.Length > 0) && encode)
			{
				query = encodeUrlPart(query, true);
			}
			if (query.Length > 0)
			{
				path[0] = path[0] + "?" + query;
			}
		}
		
		/// <summary>
		/// For a path, '/' gets true and '=' gets false in urlEncoder; for a query the values are
		/// reversed. The '&amp;' setting from the constructor stays true in both.
		/// </summary>
		private String encodeUrlPart(String value, bool isQuery)
		{
			urlEncoder.a('/', !isQuery);
			urlEncoder.a('=', isQuery);
			urlEncoder.a(ipe80ic.d(value));
			urlEncoder.ai();
			return ipe80ic.b(urlEncoder.aa());
		}
		
		public String b2()
		{
			return urlPath;
		}
		
		public ipe80j2 cp()
		{
			return rf;
		}
		
		public void a(ipe80j2 value)
		{
			rf = value;
		}
		
		public byte[] cr()
		{
			return postData;
		}
		
		public void b(byte[] value)
		{
			postData = ipe80ic.h(value);
		}
		
		public String cq()
		{
			return contentType;
		}
		
		public void au(String value)
		{
			contentType = (value == null) ? ipe80ca.e : value;
		}
		
		/// <summary>
		/// On creates a new, empty capture buffer for el; off discards the buffer.
		/// </summary>
		public void j(bool value)
		{
			if (value)
			{
				a7 = new ipe80ak();
			}
			else
			{
				a7 = null;
			}
		}
		
		public String ce()
		{
			if (a7 == null)
			{
				return "";
			}
			return ipe80ic.b(a7.f());
		}
		
		public bool cl()
		{
			return allowCompression;
		}
		
		public void m(bool value)
		{
			allowCompression = value;
		}
		
		public bool cg()
		{
			return useChunkedEncoding;
		}
		
		public void k(bool value)
		{
			useChunkedEncoding = value;
		}
		
		/// <summary>
		/// Recomputes before returning, so with Digest each read also advances the nonce count.
		/// </summary>
		public String cn()
		{
			computeAuthorization();
			return authorization;
		}
		
		/// <summary>
		/// Builds the Proxy-Authorization value from ProxyUser and ProxyPassword. Basic is built
		/// whenever either is set; Digest only after a challenge has supplied a nonce;
		/// NTLM/Negotiate only while a proxy challenge is pending. Other schemes leave rf.ww
		/// unchanged.
		/// </summary>
		private void computeProxyAuthorization()
		{
			switch (rf.k())
			{
				case 0:
					rf.ww = ipe80ca.e;
					if ((rf.e().Length != 0) || (rf.i().Length != 0))
					{
						rf.ww = "Basic " + ipe80ic.a(1, rf.e() + ipe80ca.i + rf.i());
					}
					break;
				case 1:
					rf.ww = ipe80ca.e;
					if (((rf.e().Length != 0) || (rf.i().Length != 0)) && (digestNonce.Length > 0))
					{
						rf.ww = buildDigestAuthorization(rf.e(), rf.i(), proxyAuthenticate);
					}
					break;
				case 4:
					rf.ww = ipe80ca.e;
					if (proxyAuthenticate.Length == 0)
						break;
					rf.ww = negotiateScheme + " " + this.a(negotiateScheme, rf.e(), rf.i(), urlServer, negotiateToken);
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Same as computeProxyAuthorization, but for the server with user and password. Scheme 2,
		/// set by a1, falls to the default branch, so a value given by hand is kept.
		/// </summary>
		private void computeAuthorization()
		{
			switch (base.m)
			{
				case 0:
					authorization = ipe80ca.e;
					if ((user.Length != 0) || (password.Length != 0))
					{
						authorization = "Basic " + ipe80ic.a(1, user + ipe80ca.i + password);
					}
					break;
				case 1:
					authorization = ipe80ca.e;
					if (((user.Length != 0) || (password.Length != 0)) && (digestNonce.Length > 0))
					{
						authorization = buildDigestAuthorization(user, password, wwwAuthenticate);
					}
					break;
				case 4:
					authorization = ipe80ca.e;
					if (wwwAuthenticate.Length == 0)
						break;
					authorization = negotiateScheme + " " + this.a(negotiateScheme, user, password, urlServer, negotiateToken);
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Assembles the Digest header from the stored challenge values and the URL path as uri.
		/// Each call increments the nonce count first, so the first header carries count 1. A '*'
		/// at the start of the cnonce is dropped before use.
		/// </summary>
		private String buildDigestAuthorization(String userName, String userPassword, String challenge)
		{
			nsoftware.core.j2cs.ipe80e header = null;
			byte[] nonceCount = null;
			String cnonce = null;
			if (challenge.Length == 0)
			{
				return ipe80ca.e;
			}
			header = new nsoftware.core.j2cs.ipe80e("Digest username=\"" + userName + "\"");
			header.a(", realm=\"" + digestRealm + "\"");
			if (digestQop.Length > 0)
				header.a(", qop=\"" + digestQop + "\"");
			header.a(", algorithm=\"" + digestAlgorithm + "\"");
			header.a(", uri=\"" + b2() + "\"");
			header.a(", nonce=\"" + digestNonce + "\"");
			nonceCount = ipe80ic.a(8, ipe80ic.b(digestNonceCount = digestNonceCount + 1, 4));
			header.a(", nc=" + ipe80ic.b(nonceCount));
			cnonce = digestCnonce;
			if (cnonce.StartsWith("*"))
				cnonce = ipe80ic.a(cnonce, 1);
			header.a(", cnonce=\"" + cnonce + "\"");
			header.a(", response=\"" + computeDigestResponse(userName, userPassword, cnonce) + "\"");
			if (digestOpaque.Length > 0)
				header.a(", opaque=\"" + digestOpaque + "\"");
			return header.b();
		}
		
		/// <summary>
		/// HA1 hashes user, realm and password joined by ipe80ca.i; for MD5-sess it hashes that
		/// result with the nonce and cnonce. HA2 hashes the method and the path, plus a hash of the
		/// body for auth-int. The response hashes HA1, the nonce, the count, cnonce and qop (when
		/// qop is set) and HA2.
		/// </summary>
		private String computeDigestResponse(String userName, String userPassword, String cnonce)
		{
			int algorithm = -1;
			String ha1Input = ipe80ca.e;
			if (digestAlgorithm.StartsWith("MD5"))
			{
				algorithm = 6;
				ha1Input = userName + ipe80ca.i + digestRealm + ipe80ca.i + userPassword;
				if (digestAlgorithm.Equals("MD5-sess"))
				{
					ha1Input = hashHex(algorithm, ha1Input) + ipe80ca.i + digestNonce + ipe80ca.i + cnonce;
				}
			}
			String ha2Input = requestMethod + ipe80ca.i + b2();
			if (ipe80ic.c(digestQop, "auth-int"))
				ha2Input = ha2Input + ipe80ca.i + hashHex(algorithm, ipe80ic.b(cr()));
			String response = digestNonce + ipe80ca.i;
			if (digestQop.Length > 0)
			{
				String nonceCount = ipe80ic.b(ipe80ic.a(8, ipe80ic.b(digestNonceCount, 4)));
				response = response + nonceCount + ipe80ca.i + cnonce + ipe80ca.i + digestQop + ipe80ca.i;
			}
			response = response + hashHex(algorithm, ha2Input);
			response = hashHexPair(algorithm, hashHex(algorithm, ha1Input), response);
			return response;
		}
		
		/// <summary>
		/// The string's bytes are hashed with the given algorithm, passed through ipe80ic.a(8, …)
		/// and turned back into a string.
		/// </summary>
		private static String hashHex(int algorithm, String value)
		{
			byte[] hash = ipe80ic.d(value);
			hash = ipe80ic.a(algorithm, hash);
			hash = ipe80ic.a(8, hash);
			return ipe80ic.b(hash);
		}
		
		private static String hashHexPair(int algorithm, String first, String second)
		{
			return hashHex(algorithm, first + ipe80ca.i + second);
		}
		
		public String a1()
		{
			return user;
		}
		
		public void n(String value)
		{
			user = ipe80ic.f(value);
		}
		
		public String a0()
		{
			return password;
		}
		
		public void o(String value)
		{
			password = ipe80ic.f(value);
		}
		
		/// <summary>
		/// Setting Authorization by hand also switches to scheme 2, so computeAuthorization won't
		/// overwrite it.
		/// </summary>
		public void a1(String value)
		{
			authorization = ipe80ic.f(value);
			base.m = 2;
		}
		
		public int b0()
		{
			return base.m;
		}
		
		/// <summary>
		/// Changing the scheme clears all credentials. holdConnection is kept only for scheme 4,
		/// whose handshake needs the same connection.
		/// </summary>
		public void g(int value)
		{
			if (base.m != value)
			{
				base.m = value;
				authorization = "";
				password = "";
				user = "";
			}
			holdConnection = (base.m == 4);
		}
		
		public void @as(String value)
		{
			accept = (value == null) ? ipe80ca.e : value;
		}
		
		public String br()
		{
			return fromAddress;
		}
		
		public void ag(String value)
		{
			fromAddress = (value == null) ? ipe80ca.e : value;
		}
		
		public String co()
		{
			return userAgent;
		}
		
		public void aw(String value)
		{
			userAgent = (value == null) ? ipe80ca.e : value;
		}
		
		public String b6()
		{
			return ifModifiedSince;
		}
		
		public void ar(String value)
		{
			ifModifiedSince = (value == null) ? ipe80ca.e : value;
		}
		
		public void a0(String value)
		{
			referer = (value == null) ? ipe80ca.e : value;
		}
		
		public void ay(String value)
		{
			pragma = (value == null) ? ipe80ca.e : value;
		}
		
		public void az(String value)
		{
			otherHeaders = ipe80d8.a(value);
		}
		
		public String cw()
		{
			return statusLine;
		}
		
		public String cb()
		{
			return httpVersion;
		}
		
		public void av(String value)
		{
			httpVersion = (value == null) ? ipe80ca.e : value;
		}
		
		public int cs()
		{
			return followRedirects;
		}
		
		public void i(int value)
		{
			followRedirects = value;
		}
		
		/// <summary>
		/// Negative limits are stored as 0, which means no cap.
		/// </summary>
		public void a(long value)
		{
			transferredDataLimit = value >= 0 ? value : 0;
		}
		
		public nsoftware.core.j2cs.ipe80f ct()
		{
			return cookies;
		}
		
		/// <summary>
		/// f checks the index and fills an empty cookie slot before it is read. A bad index throws
		/// 156.
		/// </summary>
		public ipe80eo e(int index)
		{
			f(index);
			return (ipe80eo)cookies.b(index);
		}
		
		internal void f(int index)
		{
			if (index < 0 || index >= cookies.c())
			{
				throw new ipe80e5(156, "Invalid cookie index.");
			}
			if (cookies.b(index) == null)
			{
				cookies.a(new ipe80eo(), index);
			}
		}
		
		public byte[] b1()
		{
			return transferredData.f();
		}
		
		public String ca()
		{
			return transferredHeaders.d();
		}
		
		/// <summary>
		/// Each branch returns the current value when setting.a() holds and otherwise applies the
		/// new value and returns empty. TransferredDataLimit and MaxTransferredData are the same
		/// setting. ProxySSL is handled only when base.au holds. Unknown names go to the base
		/// class.
		/// </summary>
		protected internal override String fi(ipe80gz setting)
		{
			if (setting.a("HttpVersion"))
			{
				if (setting.a())
				{
					return cb();
				}
				av(setting.f());
			}
			else if (setting.a("UseChunkedEncoding"))
			{
				if (setting.a())
				{
					return "" + cg();
				}
				k(setting.d());
			}
			else if (setting.a("AllowHTTPCompression"))
			{
				if (setting.a())
				{
					return "" + cl();
				}
				m(setting.d());
			}
			else if (setting.a("TransferredRequest"))
			{
				if (setting.a())
				{
					return "" + ce();
				}
				j(ipe80ic.c(setting.c(), "On"));
			}
			else if (setting.a("UserAgent"))
			{
				if (setting.a())
				{
					return co();
				}
				aw(setting.f());
			}
			else if (setting.a("Authorization"))
			{
				if (setting.a())
				{
					return cn();
				}
				a1(setting.f());
			}
			else if (setting.a("TransferredDataLimit") || setting.a("MaxTransferredData"))
			{
				if (setting.a())
				{
					return ipe80ca.e + transferredDataLimit;
				}
				transferredDataLimit = setting.e();
			}
			else if (setting.a("KeepAlive"))
			{
				if (setting.a())
				{
					return ipe80ca.e + b5();
				}
				l(setting.d());
			}
			else if (setting.a("ProxyAuthScheme"))
			{
				if (setting.a())
				{
					return ipe80ca.e + rf.k();
				}
				rf.c(setting.b());
			}
			else if (setting.a("ProxyAuthorization"))
			{
				if (setting.a())
				{
					return rf.f();
				}
				rf.c(setting.f());
			}
			else if (setting.a("ProxyPassword"))
			{
				if (setting.a())
				{
					return rf.i();
				}
				rf.b(setting.f());
			}
			else if (setting.a("ProxyUser"))
			{
				if (setting.a())
				{
					return rf.e();
				}
				rf.d(setting.f());
			}
			else if (setting.a("ProxyServer"))
			{
				if (setting.a())
				{
					return rf.d();
				}
				rf.a(setting.f());
			}
			else if (setting.a("ProxyPort"))
			{
				if (setting.a())
				{
					return ipe80ca.e + rf.g();
				}
				rf.b(setting.b());
			}
			else if (setting.a("ProxySSL") && base.au)
			{
				if (setting.a())
				{
					return ipe80ca.e + rf.j();
				}
				rf.a(setting.b());
			}
			else if (setting.a("IfModifiedSince"))
			{
				if (setting.a())
				{
					return b6();
				}
				ar(setting.c());
			}
			else if (setting.a("LocalFile"))
			{
				if (setting.a())
				{
					return c2();
				}
				ah(setting.c());
			}
			else if (setting.a("MaxHTTPCookies"))
			{
				if (setting.a())
				{
					return ipe80ca.e + maxCookies;
				}
				maxCookies = setting.b();
			}
			else if (setting.a("MaxHeaders"))
			{
				if (setting.a())
				{
					return ipe80ca.e + maxHeaders;
				}
				maxHeaders = setting.b();
			}
			else if (setting.a("AcceptEncoding"))
			{
				if (setting.a())
				{
					return ipe80ca.e + acceptEncoding;
				}
				acceptEncoding = setting.f();
			}
			else if (setting.a("EncodeURL"))
			{
				if (setting.a())
				{
					return ipe80ca.e + encodeUrl;
				}
				encodeUrl = setting.d();
			}
			else if (setting.a("EncodeRedirectLocation"))
			{
				if (setting.a())
				{
					return ipe80ca.e + encodeRedirectLocation;
				}
				encodeRedirectLocation = setting.d();
			}
			else if (setting.a("GetOn302Redirect"))
			{
				if (setting.a())
				{
					return ipe80ca.e + getOn302Redirect;
				}
				getOn302Redirect = setting.d();
			}
			else
				return base.fi(setting);
			return ipe80ca.e;
		}
		
		public override void ee(int code, String description)
		{
			if (eventSink != null)
				eventSink.dy(code, description);
		}
		
		public override void dk(String A_0, int A_1, String A_2, String A_3)
		{
			if (eventSink != null)
				eventSink.dz(A_0, A_1, A_2);
		}
		
		public override void ef(int code, String description)
		{
			if (eventSink != null)
				eventSink.d0(code, description);
		}
		
		public override void ei(int direction)
		{
			if (eventSink != null)
				eventSink.ei(direction);
		}
		
		/// <summary>
		/// The percentage comes from base.o[direction] for the byte count before the event is
		/// forwarded.
		/// </summary>
		public override void fb(int direction, long bytesTransferred, byte[] text)
		{
			ek(direction, bytesTransferred, base.o[direction].a(bytesTransferred), text);
		}
		
		public virtual void ek(int direction, long bytesTransferred, int percentDone, byte[] text)
		{
			if (eventSink != null)
				eventSink.d5(direction, bytesTransferred, percentDone, text);
		}
		
		/// <summary>
		/// Outgoing bytes are captured before the base class handles them.
		/// </summary>
		public override void el(int length, byte[] buffer)
		{
			if (a7 != null)
				a7.b(buffer, 0, length);
			base.el(length, buffer);
		}
		
		public override void ej(int direction)
		{
			if (eventSink != null)
				eventSink.ej(direction);
		}
		
		public override void eg(int A_0, String A_1)
		{
			if (eventSink != null)
				eventSink.eg(A_0, A_1);
		}
		
		/// <summary>
		/// An empty name appends the value to the last stored header, since a continuation line has
		/// no name. New headers are stored only below maxHeaders, but the event fires for every
		/// header.
		/// </summary>
		public void e(String name, String value)
		{
			if (name.Length == 0 && !(maxHeaders != -1 && bf.c() > maxHeaders))
			{
				((ipe80cf)bf.a()).a(value);
			}
			else if (maxHeaders == -1 || bf.c() < maxHeaders)
			{
				bf.a(new ipe80cf(name, value));
			}
			eh(name, value);
		}
		
		/// <summary>
		/// Header and cookie events are suppressed while an error is pending.
		/// </summary>
		public virtual void eh(String name, String value)
		{
			if (eventSink != null && base.t == null)
				eventSink.d1(name, value);
		}
		
		public virtual void a(String version, int statusCode, String description)
		{
			if (eventSink != null)
				eventSink.d4(version, statusCode, description);
		}
		
		/// <summary>
		/// Cookies beyond maxCookies are not stored but still raise the cookie event.
		/// </summary>
		public void a(String name, String value, String expires, String domain, String path, bool secure)
		{
			if (maxCookies == -1 || cookies.c() < maxCookies)
			{
				cookies.a(new ipe80eo(name, value, expires, domain, path, secure));
			}
			bc(name, value, expires, domain, path, secure);
		}
		
		public virtual void bc(String name, String value, String expires, String domain, String path, bool secure)
		{
			if (eventSink != null && base.t == null)
				eventSink.d3(name, value, expires, domain, path, secure);
		}
		
		/// <summary>
		/// The handler may set accept[0] to false to reject the redirect.
		/// </summary>
		public virtual void bb(String location, bool[] accept)
		{
			if (eventSink != null)
				eventSink.d2(location, accept);
		}
		
		/// <summary>
		/// HTTP version strings; pz is the default, and only pz requests get Range and "Connection:
		/// close".
		/// </summary>
		internal static String py = "1.0";
		internal static String pz = "1.1";
	}
}
