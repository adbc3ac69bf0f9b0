/*
 * Sends a message over SMTP and reads replies over POP through two owned clients, and runs a
 * configured test case through that same send path. ipe80bt builds the outgoing message in am(),
 * points the SMTP client at a server in ConfigureSmtp(), sends in aa(), and takes settings as
 * named strings in fi(). ipe80dd reads the headers and exact Content-Length body of the current
 * ASP.NET request. ipe80ix splits a byte buffer at its first blank line into header text and
 * payload. ipe80fm passes most calls to one ipe80fs client, and it writes a local data file before
 * an upload and an ".as3-mdn" file before a reply is sent.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

namespace nsoftware.core
{
	/// <summary>
	/// Passes itself as the first argument to both clients, so their callbacks return to the event
	/// methods near the end of this class, which forward to events only when it was supplied.
	/// </summary>
	internal class ipe80bt : ipe80g8, ipe80h7, ipe80fp, ipe80b4
	{
		/// <summary>
		/// POP client; the getters, connection methods and certificate methods of this class mostly
		/// forward to it.
		/// </summary>
		private ipe80i2 popClient = null;
		private ipe80ar smtpClient = null;
		/// <summary>
		/// Filled by am() only when anx is "*", and returned by at() from then on.
		/// </summary>
		private string	generatedMessageId = "";

		private ipe80fa events = null;
		private string inSituEmail = "";
		private string inSituMailServer = "";
		private string inSituCert = "";
		private string inSituCertPassword = "";
		private string inSituCertSubject = "";
		/// <summary>
		/// A_0 is kept as the event sink only if it is an ipe80fa; any other object leaves events
		/// null and every event is dropped.
		/// </summary>
		public ipe80bt(Object A_0, Object A_1)
			: base(new ipe80e8(), A_1)
		{
			popClient = new ipe80i2(this, A_1);
			smtpClient = new ipe80ar(this, A_1);

			// Any failure of h(3) on either client is swallowed, so construction still succeeds.
			try
			{
				popClient.h(3);
				smtpClient.h(3);
			}
			catch (Exception)
			{}

			if (A_0 is ipe80fa)
				events = (ipe80fa)A_0;
		}

        protected internal override void cv()
		{
			// These three base fields are cleared before the base runs cv().
			base.am = "";
			base.an = "";
			base.ao = "";
			base.cv();
		}

		/// <summary>
		/// j is the fallback host: ConfigureSmtp() uses it when ape is empty, and al() uses it when
		/// m is empty.
		/// </summary>
		public string j = "";
		public string apd = "";
        /// <summary>
        /// Receives through popClient, passes an ipe80kj built from popClient.al() and
        /// popClient.z() to a(), and then reads apd and l back from the client.
        /// </summary>
        public void ak()
		{
			popClient.ai();
			a(new ipe80kj(popClient.al(), popClient.z()));

			apd = popClient.ap();
			l = popClient.ao();
		}


        /// <summary>
        /// Runs only when ano.e() is true; it writes apd as the From line, l as the To line, the
        /// SMTP client's message id, and then aob.
        /// </summary>
        private void LogRequest()
		{
			ano.a(".log", "---BEGIN REQUEST---\r\n");
            ano.a(".log", "From: " + apd + "\r\n");
            ano.a(".log", "To: " + l + "\r\n");
			ano.a(".log", "Subject: " + bc() + "\r\n");
			ano.a(".log", "Message-Id: <" + smtpClient.ag() + ">\r\n");
			ano.a(".log", "<Note: this is not the complete list of SMTP headers.>");
			ano.a(".log", "\r\n\r\n");
			ano.a(".log", aob);
			ano.a(".log", "\r\n---END REQUEST---\r\n");
        }

		/// <summary>
		/// apg is the POP port (default 110) and r the SMTP port (default 25); both are set through
		/// fi() as "POPPort" and "SMTPPort".
		/// </summary>
		public int apg = 110;
		public string ape = "";
		public string apf = "";
		public string p = "";
		public string l = "";
		public string m = "";
		public int r = 25;

		protected internal override string ar()
		{
			return apd;
		}

		protected internal override string @as()
		{
			return l;
		}

        public void i()
        {
            bool hasCertificate = a6() != null;
            bool hasReceiptSettings = bp() != null && !aq().Equals("");
            bool modeIsOne = bl() == 1;
            bool requestsSignedReceipt = !base.j.Equals("") && !(bd().ToLower().IndexOf("signed-receipt-protocol") == -1);
        }

        /// <summary>
        /// Must run before each SMTP operation, because it copies ape (or j), r, apf and p into
        /// smtpClient; an empty user or password is not passed, so the client keeps its earlier
        /// value.
        /// </summary>
        private void ConfigureSmtp()
        {
            bool isEmpty = ape.Equals("");
            if (!isEmpty)
                smtpClient.l(ape);
			else
                smtpClient.l(j);

			smtpClient.g(r);
			
			isEmpty = apf.Equals("");
			if (!isEmpty)
                smtpClient.h(apf);

			isEmpty = p.Equals("");
			if (!isEmpty)
                smtpClient.o(p);
        }

        public void aa() //DoSend
        {
            am();

			ConfigureSmtp();

            // When aor exists, aoi holds the extra headers aoc, then CRLF, then the body aob,
            // encoded as ASCII.
            if (aor != null)
            {
                aoi = new ipe80ak();
                aoi.e(System.Text.Encoding.ASCII.GetBytes(aoc + "\r\n"));
                aoi.e(aob);
            }
            aoj = new ipe80ak();
            ipe80e5 error = null;
            // Only ipe80e5 is caught and held; the finally block still reports to aor before the
            // held error is thrown again, and other exception types pass through unchanged.
            try
            {
                smtpClient.aa();
            }
            catch (ipe80e5 ex)
            {
                error = ex;
            }
            finally
            {
                if (aor != null)
                {
                    a("", aor.y.a, false);
                    if (aor.y.c != null)
                        a("", (ipe80gr) aor.y.c, false);
                }
                if (error != null)
                {
                    if (aor != null)
                    {
                        string estr = error.a();
                        // The error text is passed with aor.ac before the error is thrown again,
                        // so aor gets both the result and the failure.
                        a(estr, aor.ac, false);
                    }
                    throw error;
                }
            }
        }

		/// <summary>
		/// Builds the message with am() and then calls smtpClient.f(A_0) without running
		/// ConfigureSmtp().
		/// </summary>
		public void d(string A_0)
		{
			am();
			smtpClient.f(A_0);
		}

		/// <summary>
		/// Applies server, port and credentials, but unlike aa() it does not call am() first.
		/// </summary>
		public void e(string A_0)
		{
			ConfigureSmtp();
			smtpClient.m(A_0);
		}

		public void am() //prepareMessage
		{
			// Sets anz, copies From (apd), To (l) and subject into smtpClient, and chooses a
			// message id. It then adds the headers and the body aob. Any ipe80e5 is recorded in
			// base.al, logged when ano.e() is true, and thrown again.
			try
			{
				i();
				anz = true;
				a7();

                smtpClient.n(apd);
                smtpClient.s(l);
                smtpClient.j(bc());

				string messageId = "";
				// "*" asks for a generated id made from this object and apd; any other value of
				// anx, even "", is sent as it is.
				if (anx.Equals("*"))
				{
                    messageId = ipe80i8.a(ipe80i8.a(this), apd);
					generatedMessageId = messageId;
				}
				else
				{
					messageId = anx;
				}
				smtpClient.q(messageId);

				//Additional Headers
				string headers = "";
				// A Content-Type line is added only when base.m is empty and cq() is not; aoc is
				// always appended after it.
				if (base.m.Equals("") && !cq().Equals(""))
                    headers = "Content-Type: " + cq() + "\r\n";
				headers += aoc;
				smtpClient.t(headers);

				smtpClient.a(aob);

				if (ano.e())
					LogRequest();
			}
			catch (ipe80e5 ex)
			{
                base.al += "[AS1Sender] ERROR: " + ex.a() + "\r\n";
                if (ano.e())
                {
					ano.a(".log", "\r\n\r\nFAILURE: " + ex.a());
					ano.a(".err", "FAILURE: " + ex.a());
				}
				throw ex;
			}
		}

		/// <summary>
		/// The event methods below forward only when events is not null; c5 and c6 do nothing.
		/// </summary>
		public override void eg(int A_0, string A_1) {
			if (events != null)
				events.b(A_0, A_1);
		}

		public void dz(string A_0, int A_1, string A_2) {
			if (events != null)
				events.a(A_0, A_1, A_2);
		}

        public void ag(string A_0)
        {
            apd = A_0;
        }

		public string br()
		{
			return apd;
		}

		public void b(string A_0)
		{
			l = A_0;
		}

		public string ao()
		{
			return l;
		}

        /// <summary>
        /// Matches A_0 against each setting name in turn. When A_0.a() is true the branch returns
        /// the current value as a string, otherwise it stores the new value, and most branches then
        /// return "". Names that match nothing go to base.fi().
        /// </summary>
        protected internal override string fi(ipe80gz A_0)
		{
			// A value set under either name is passed to both clients, but the getter reads only
			// popClient.
			if (A_0.a("AcceptAnyServerCert") || A_0.a("AcceptAnySSLServerCert"))
			{
				if (A_0.a())
				{
                    return ipe80ca.e + popClient.dt();
				}
				else
				{
					popClient.p(A_0.d());
					smtpClient.p(A_0.d());
				}
			}
			else if (A_0.a("SMTPPort"))
			{
				if (A_0.a())
				{
					return "" + r;
				}
				else
				{
					r = A_0.b();
				}
			}
			else if (A_0.a("POPPort"))
			{
				if (A_0.a())
				{
					return "" + apg;
				}
				else
				{
					apg = A_0.b();
					return "";
				}
			}
			else if (A_0.a("SMTPServer"))
			{
				if (A_0.a())
				{
					return "" + ape;
				}
				else
				{
					ape = A_0.f();
				}
			}
			else if (A_0.a("POPServer"))
			{
				if (A_0.a())
				{
					return "" + m;
				}
				else
				{
					m = A_0.f();
				}
			}
			else if (A_0.a("SMTPUser"))
			{
				if (A_0.a())
				{
					return "" + apf;
				}
				else
				{
					apf = A_0.f();
				}
			}
			else if (A_0.a("SMTPPassword"))
			{
				if (A_0.a())
				{
					return "" + p;
				}
				else
				{
					p = A_0.f();
				}
			}
			else if (A_0.a("SMTPAuthMechanism"))
			{
				if (A_0.a())
				{
					return "" + smtpClient.c0();
				}
				else
				{
					// This set passes an int from A_0.b() to smtpClient.l, while ConfigureSmtp()
					// passes the server string to l.
					smtpClient.l(A_0.b());
				}
			}
			else if (A_0.a("extraRecipientCert"))
			{
				if (A_0.a())
				{
					return "" + anv;
				}
				else
				{
					anv = new ipe80jr(9, A_0.f(), "", "");
				}
			}
			else if (A_0.a("EncodingCharset"))
			{
				if (A_0.a())
				{
					return "" + smtpClient.bg();
				}
				else
				{
					smtpClient.h(A_0.b());
				}
			}
			else if (A_0.a("DetachedSignature"))
			{
				if (A_0.a())
				{
					return "" + anb;
				}
				else
				{
					anb = A_0.d();
				}
			}
			else if (A_0.a("InSitu-Email"))
			{
				inSituEmail = A_0.f();
			}
			else if (A_0.a("InSitu-MailServer"))
			{
				inSituMailServer = A_0.f();
			}
			else if (A_0.a("InSitu-Cert"))
			{
				inSituCert = A_0.f();
			}
			else if (A_0.a("InSitu-CertSubject"))
			{
				inSituCertSubject = A_0.f();
			}
			else if (A_0.a("InSitu-CertPassword"))
			{
				inSituCertPassword = A_0.f();
			}
			else if (A_0.a("InSitu-File"))
			{
				// Each "InSitu-File" replaces aos with a new ipe80ht, loaded from base fields, the
				// stored InSitu values and the file name from A_0.f(), and its aza text is
				// appended to base.al.
				aos = new ipe80ht();
                aos.n(aok);
                aos.i(aol);
                aos.j(aom);
                aos.l(aoq);
				aos.p(aoo);
				aos.e(aop);
				aos.o(aon);
				aos.r(inSituEmail);
				aos.c(inSituMailServer);
                aos.k(inSituCert);
				aos.g(inSituCertPassword);
                aos.q(inSituCertSubject);
				aos.h(A_0.f());
                base.al += "[AS2Sender, InSitu] -- InSitu log info from parsing test: \r\n" + aos.aza;
			}
			else if (A_0.a("InSitu-Start"))
			{
                base.al += "[AS1Sender, InSitu] Starting InSitu test.";
				// "InSitu-Start" requires an earlier "InSitu-File"; it returns the result string
				// from ai().
				if (aos == null)
					throw new ipe80e5(0, "InSituInfo is null.");
				return ai();
			}
			else
				return base.fi(A_0);
			return "";
		}

		public string q()
		{
            return popClient.am();
        }

		public int c()
		{
            return popClient.av();
        }

		public string ae()
		{
            return popClient.aa();
        }

		public string ad()
		{
            return popClient.ao();
        }

		public string an()
		{
            return popClient.al();
        }

		/// <summary>
		/// Calls popClient.d(A_0) and then calls popClient.k() only while popClient.bi() is true.
		/// </summary>
		public void a(int A_0)
		{
            popClient.d(A_0);
            if (popClient.bi())
                popClient.k();
        }

		public int af()
		{
            return popClient.af();
        }

		public string o()
		{
            return popClient.aj();
        }

		public int ah()
		{
            return popClient.ah();
        }

		public string e()
		{
            return popClient.ak();
        }

		public string ag()
		{
            return popClient.o();
        }

		public string ap()
		{
            return popClient.ap();
        }

		public string z()
		{
            return popClient.q();
        }

		/// <summary>
		/// Example: if anx is "*" but am() has not run yet, generatedMessageId is "" and "*" is
		/// returned.
		/// </summary>
		public override string at()
		{
			if (!anx.Equals("*") || generatedMessageId.Length <= 0)
				return anx;
			return generatedMessageId;
		}

        public void n(string A_0)
        {
            popClient.e(A_0);
        }

		public string a1()
		{
            return popClient.an();
        }

        public void o(string A_0)
        {
            popClient.d(A_0);
        }

		public string a0()
		{
            return popClient.ad();
        }

		/// <summary>
		/// Connects the POP client to m (or to j when m is empty) on port apg, reads the count from
		/// av(), and passes that count to d() and then calls k() only when it is greater than zero.
		/// </summary>
		public void al()
		{
			bool isEmpty = m.Equals("");
			if (!isEmpty)
                popClient.b(m);
			else
                popClient.b(j);

			popClient.b(apg);
			
			popClient.ae();
			int count = popClient.av();
			
			isEmpty = count <= 0;
			if (!isEmpty)
			{
				popClient.d(count);
				popClient.k();
			}
		}

		public void bf()
		{
            popClient.bf();
        }

		public bool bi()
		{
            return popClient.bi();
        }

		public void f(bool A_0)
		{
            popClient.f(A_0);
        }

		public void k() //disConnect
		{
            popClient.aq();
        }

		public string aj()
		{
			return j;
		}

		public void a(string A_0)
		{
			j = A_0;
		}

		/// <summary>
		/// The flag goes to the base first and then to each client that exists.
		/// </summary>
		public override void c4(bool A_0)
		{
			base.c4(A_0);
			if (popClient != null)
                popClient.c4(A_0);
			if (smtpClient != null)
                smtpClient.c4(A_0);
		}

		public void d1(string A_0, string A_1)
		{
			if (events != null)
				events.a(A_0, A_1);
		}

		public void c5(int A_0, string A_1, int A_2)
		{}

		public void c6(string A_0)
		{}

		public void c7(int A_0, string A_1)
		{
			if (events != null)
				events.a(A_0, A_1);
		}

		public void c8(int A_0, long A_1, int A_2)
		{
			if (events != null)
				events.a(A_1);
		}

		public override void ek(int p0, long p1, int p2, byte[] p3) {
			if (events != null)
				events.a(p1);
		}

		public void c9(int A_0, long A_1, int A_2, byte[] A_3, bool A_4)
		{
			if (events != null)
				events.a(A_1);
		}

		public override void d6(string A_0) {
			if (events != null)
				events.a(A_0);
		}

		public override void d7(byte[] A_0, string A_1, string A_2, string A_3, bool[] A_4) {
			if (events != null)
				events.a(A_0, A_1, A_2, A_3, A_4);
		}

		//End of Events

		public void a(ipe80hs A_0)
		{
			if (popClient != null)
                popClient.a(A_0);
			if (smtpClient != null)
				((ipe80f2)smtpClient).a(A_0);
		}

		/// <summary>
		/// Returns the POP client's value and uses the SMTP client's only if popClient is null.
		/// </summary>
		public ipe80hs bh()
		{
			if (popClient != null)
				return popClient.bh();
			else if (smtpClient != null)
				return smtpClient.bh();
			return null;
		}

		public void c(ipe80jr A_0)
		{
			((ipe80f2)popClient).c(A_0);
			((ipe80f2)smtpClient).c(A_0);
		}

		public ipe80jr be()
		{
			return popClient.be();
		}

		public void a(ipe80jr A_0)
		{
            smtpClient.ca(A_0);
            popClient.ca(A_0);
        }

		public ipe80jr g()
		{
            return popClient.b9();
        }

		public ipe80jr bt()
		{
            return popClient.bt();
        }

		public int bg()
		{
            return popClient.bg();
        }

		public void h(int A_0)
		{
			popClient.h(A_0);
			smtpClient.h(A_0);
		}

		protected internal override ipe80n au()
		{
			return d(ad(), ap());
		}

		/// <summary>
		/// Runs the test case from aos and reports the outcome as a returned string: "OK", or an
		/// error text for setup or for sending.
		/// </summary>
		public string ai()
		{
			try
			{
				//GetInfo
				ipe80n testCase = aos.e();
				if (testCase == null)
					throw new Exception("No test case!");

				// The first entry of v fills the part from a8(), and each later entry becomes a
				// new ipe80ad added to ax(). The entries are joined to aos.ayn by plain string
				// joining, not Path.Combine; from w only index 0 is read.
				ipe80cj firstPart = a8();
				firstPart.a(aos.ayn + (string)testCase.v[0]);
				firstPart.c((string)testCase.w[0]);

				if (testCase.v.Count > 1)
				{
					for (int i = 1; i < testCase.v.Count; i++)
					{
						ipe80ad extraPart = new ipe80ad(aos.ayn + (string)testCase.v[i]);
						ax().Add(extraPart);
					}
				}

				ag(aos.ayr); //fromAddress
				b(testCase.g); //toAddress
                anp = aos.ayq;
                base.al += "[InSitu.cs] Performing test. AS1From: " + br() + "; AS1To = " + ao() + "\r\n";

                a(aos.ays);

				// Each flag of testCase picks a branch: j calls b(1), and k builds an ipe80jr from
				// three fields of aos and passes it to d(). l calls v("") instead of loading the
				// file o from aos.aym. r calls aa(br()) and then either z("") or the file q from
				// aos.aym.
				if (testCase.j)
                    b(1);

                if (testCase.k)
                {
                    ipe80jr cert = new ipe80jr(2, aos.ayt, aos.ayv, aos.ayu);
                    d(cert);
                }

                if (testCase.l)
					v("");
				else
					e(new ipe80jr(Path.Combine(aos.aym, testCase.o)));

				if (testCase.r)
				{
					aa(br());
					if (testCase.s)
                        z("");
					else
						b(new ipe80jr(Path.Combine(aos.aym, testCase.q)));
				}

                base.al += "[InSitu.cs] Set all InSitu configuration.";
				a(testCase);

				a(aos);
			}
			catch (Exception ex)
			{
				// A setup failure returns here before aa() runs, with base.al appended as debug
				// information.
				return (" ERROR: " + ex.Message + "; \r\nDebug Info: " + base.al);
			}

			try
			{
				aa();
				base.al += "[InSitu.cs] InSitu test was successful.";
				return "OK";
			}
			catch (Exception ex)
			{
				return "[InSitu.cs] ERROR in InSitu: " + a9("debuginfo") + " - " + ex.Message;
			}
		}
	}

	/// <summary>
	/// Runs its whole read in the constructor, so an instance exists only if the current request
	/// gave valid headers and a complete body.
	/// </summary>
	internal class ipe80dd
	{
		private string headerText = "";
		private byte[] body = new byte[0];
		private HttpContext GetContext()
		{
			HttpContext context = null;
			context = HttpContext.Current;
			return context;
		}
		/// <summary>
		/// Set only during e() and cleared at its end, so GetHeader with A_1 true works only inside
		/// e(); later lookups use headerText.
		/// </summary>
		private NameValueCollection headers = null;

		public ipe80dd()
		{
			e();
		}
		public string c()
		{
			return headerText;
		}
		public byte[] d()
		{
			return body;
		}
		/// <summary>
		/// Writes one "Name: value" line ending in CRLF for each header key;
		/// NameValueCollection.Get joins repeated values with commas.
		/// </summary>
		private void BuildHeaderText()
		{
			headerText = "";
			string[] keys = headers.AllKeys;
			foreach (string key in keys) {
				headerText += key + ": " + headers.Get(key) + "\r\n";
			}
		}
		private string GetHeader(string A_0, bool A_1)
		{
			if (A_1)
			{
				string value = headers.Get(A_0);
				return value == null ? "" : value;
			}
			else
			{
				return ipe80g8.a(headerText, A_0);
			}
		}

		/// <summary>
		/// Error codes: 704 when there is no current HttpContext, 702 when Content-Length is
		/// missing, unparsable or negative, and 703 when the body is short or the read fails for
		/// another reason.
		/// </summary>
		public void e()
		{
			HttpContext context = GetContext();
			if (context == null)
			{
				throw new ipe80e5(704, "There is not a current HTTP Context.");
			}
			try
			{
				HttpRequest request = context.Request;
				headers = request.Headers;
				string lengthText = GetHeader("Content-Length", true);
				if (lengthText.Equals(""))
				{
					throw new ipe80e5(702, "Invalid HTTP headers: no Content-Length.");
				}
				int length = 0;
				try
				{
					length = int.Parse(lengthText);
				}
				catch (Exception)
				{
					throw new ipe80e5(702, "Invalid HTTP headers: Invalid Content-Length.");
				}
				if (length < 0)
				{
					throw new ipe80e5(702, "Invalid HTTP headers: Invalid Content-Length.");
				}
				Stream input = request.InputStream;
				MemoryStream received = new MemoryStream();
				byte[] buffer = new byte[8192];
				int total = 0;
				int read;
				// Each read asks for no more than the bytes still missing, so nothing past
				// Content-Length is read. Example: a length of 20000 reads 8192, 8192 and then
				// 3616 bytes. A read that returns 0 ends the loop early.
				while (total < length && (read = input.Read(buffer, 0, Math.Min(buffer.Length, length - total))) > 0)
				{
					received.Write(buffer, 0, read);
					total += read;
				}
				if (total != length)
				{
					throw new ipe80e5(703, "Error reading HTTP message body.");
				}
				body = received.ToArray();
                BuildHeaderText();
			}
			catch (Exception ex)
			{
				// An ipe80e5 thrown above passes through unchanged, and any other exception is
				// wrapped with code 703.
				if (ex is ipe80e5)
				{
					throw (ipe80e5) ex;
				}
				else
				{
					throw new ipe80e5(703, ipe80e5.c(ex));
				}
			}
			headers = null;
		}
	}

	/// <summary>
	/// After the constructor, apk holds the header text and b the bytes after the first blank line.
	/// </summary>
	internal class ipe80ix
	{
		public string apk = "";
		public byte[] b = null;
		public ipe80ix(byte[] A_0)
		{
			// Leading LF, CR, space and tab bytes are skipped, and the scan then looks for the
			// first CR LF CR LF.
			int start = 0;
			//skip initial whitespace
			while (IsWhitespace(A_0[start]))
			{
				start++;
			}
			bool found = false;
			int end = start; //position of final blank line
			while (!found)
			{
				if (A_0[end] == 13 && A_0[end + 2] == 13)
				{
					if (A_0[end + 1] == 10 && A_0[end + 3] == 10)
					{
						found = true;
					}
				}
				if (!found)
				{
					end++;
				}
			}
			// Example: for bytes "\r\nA: b\r\n\r\nXY", start is 2 and end is 6, apk is built from
			// the range 2 to 6, and b is 12 - 6 - 4 = 2 bytes taken from index 10.
			apk = ipe80ic.c(A_0, start, end);
			//get payload
			b = new byte[A_0.Length - end - 4];
            nsoftware.core.j2cs.ipe80j.a(A_0, end + 4, b, 0, b.Length);
		}
		private bool IsWhitespace(byte A_0)
		{
			return A_0 == 10 || A_0 == 13 || A_0 == 32 || A_0 == 9;
		}
	}

	/// <summary>
	/// Most members pass calls straight to apl; the header names are set in the constructor to the
	/// AS3-From, AS3-To and AS3-Version forms.
	/// </summary>
	internal class ipe80fm : ipe80id, ipe80h4, ipe80b4
	{
		internal ipe80fs apl = null;
		private bool transferring = false;
		private bool abortRequested = false;
		/// <summary>
		/// Set by a(string) when au is not empty and cleared by b6(); b5() reports it.
		/// </summary>
		private bool usesTempFile = false;
		private ipe80dk events = null;

		public ipe80fm(Object A_0, Object A_1)
			: base(new ipe80e8(), A_1)
		{
			if (A_0 is ipe80dk)
				events = (ipe80dk)A_0;
			apl = new ipe80fs(this, A_1);
			// The two setup calls on apl may fail with ipe80e5 without stopping construction.
			try
			{
				apl.g(true);
				apl.d(2);
			}
			catch (ipe80e5)
			{}
            ame = "AS3-From";
            amf = "AS3-To";
            amg = "AS3-Version";
		}

		protected internal override bool b5()
		{
			return usesTempFile;
		}

		public override void c2(string A_0)
		{
			apl.fl(A_0);
		}

		public override string c3()
		{
			return apl.fm();
		}

		public void m(string A_0)
		{
			ao = A_0;
		}

		/// <summary>
		/// An empty name fails with code 1001. Otherwise apl gets the name, aw gives the ".as3"
		/// file path that apl.ah receives, and apl.a0() runs. base.j is then created from apl.c2(),
		/// with an IOException reported as code 305, and bg() follows.
		/// </summary>
		public void a(string A_0)
		{
			if (A_0.Equals(""))
			{
				throw new ipe80e5(1001, "You must set the request filename first.");
			}
			apl.n(A_0);
			if (!au.Equals(""))
			{
				aw.c();
				aw.b(this);
				usesTempFile = true;
			}
			string localFile = aw.a(".as3");
			apl.ah(localFile);
			apl.a0();
			try
			{
				base.j = new nsoftware.core.j2cs.ipe80i(apl.c2()); //just to get the length of actual data
			}
			catch (IOException)
			{
				throw new ipe80e5(305, "Could not read file.");
			}
			bg();
		}

		public override void b6()
		{
			base.b6();
			usesTempFile = false;
		}

		/// <summary>
		/// Order matters here: the reply is written to an ".as3-mdn" file (ax.c(), the ipe80ca.m
		/// bytes, then ax.b()) before bi() and the connection are checked. A write failure becomes
		/// code 304, and an error while closing the writer is ignored.
		/// </summary>
		public void f(string A_0)
		{
			if (A_0.Equals(""))
			{
				throw new ipe80e5(903, "You must specify a remote file.");
			}
			if (!aw.e() && !au.Equals(""))
			{
				aw = new ipe80fw("");
				aw.b(this);
			}
			string mdnFile = "";
			nsoftware.core.j2cs.ipe80m writer = null;
			try
			{
				mdnFile = aw.a(".as3-mdn");
				writer = new nsoftware.core.j2cs.ipe80m(mdnFile);
				byte[] data = ipe80ic.d(ax.c());
				writer.eu(data, 0, data.Length);
				writer.eu(ipe80ca.m, 0, ipe80ca.m.Length);
				data = ax.b();
				writer.eu(data, 0, data.Length);
			}
			catch (IOException)
			{
				throw new ipe80e5(304, "Could not write file.");
			}
			finally
			{
				try
				{
					if (writer != null)
						writer.fg();
				}
				catch (IOException)
				{
				}
			}
			// An empty or null bi() fails with code 1002, and a disconnected apl fails with code
			// 0, before apl is given the file and remote name.
			if (bi() == null || bi().Equals(""))
			{
				throw new ipe80e5(1002, "A response was not requested or MDNTo was not specified.");
			}

			if (!apl.bi())
				throw new ipe80e5(0, "You must connect before.");
			apl.ah(mdnFile);
			apl.n(A_0);
			apl.ak();
			// When aw.e() is false, ipe80n is run on the local file after the upload.
			if (!aw.e())
			{
				new nsoftware.core.j2cs.ipe80n(mdnFile).e();
			}
		}

		public string o()
		{
			return ay();
		}

		public string k()
		{
			return a9();
		}

		public void i(string A_0)
		{
			u(A_0);
		}

		public void dz(string A_0, int A_1, string A_2)
		{
			if (events != null)
				events.a(A_0, A_1, A_2);
		}

		public override void eg(int A_0, string A_1)
		{
			if (events != null)
				events.a(A_0, A_1);
		}

		public string ae()
		{
			return bv();
		}

		public string aa()
		{
			return bu();
		}

		public void n(string A_0)
		{
			apl.j(A_0);
		}

		/// <summary>
		/// Each of these methods first passes the remote name to apl.n and then runs one operation
		/// on apl for that name.
		/// </summary>
		public long b(string A_0)
		{
			apl.n(A_0);
			return apl.ah();
		}

		public string g(string A_0)
		{
			apl.n(A_0);
			return apl.z();
		}

		public string c()
		{
			return apl.c3();
		}

		public string ak()
		{
			return apl.a3();
		}

		public void l(string A_0)
		{
			apl.o(A_0);
		}

		public void af()
		{
			if (transferring)
			{
				abortRequested = true;
			}
			else
			{
				apl.o();
			}
		}

		public void j(string A_0)
		{
			apl.m(A_0);
		}

		public void k(string A_0)
		{
			apl.n(A_0);
			apl.am();
		}

		public void d(string A_0)
		{
			apl.n(A_0);
			apl.al();
		}

		public void z()
		{
			apl.af();
		}

		public void a()
		{
			apl.av();
		}

		protected internal override string fi(ipe80gz A_0)
		{
			return apl.fi(A_0);
		}

		internal override void di()
		{
			apl.di();
		}

		public bool b()
		{
			return apl.bi();
		}

		public void d(bool A_0)
		{
			apl.f(A_0);
		}

		public string e()
		{
			return apl.ax();
		}

		public void h(string A_0)
		{
			apl.i(A_0);
		}

		public string ai()
		{
			return apl.q();
		}

		public void o(string A_0)
		{
			apl.g(A_0);
		}

		public string i()
		{
			return apl.ck();
		}

		public void e(string A_0)
		{
			apl.ai(A_0);
		}

		public int ad()
		{
			return apl.bs();
		}

		public void b(int A_0)
		{
			((ipe80f2)apl).j(A_0);
		}

		public void cw(string A_0, string A_1, bool A_2, long A_3, string A_4)
		{
			if (events != null)
				events.a(A_0, A_1, A_2, A_3, A_4);
		}

		public void ej(int A_0)
		{
			if (events != null)
				events.a(A_0);
		}

		public void cx(int A_0, string A_1)
		{
			if (events != null)
				events.b(A_0, A_1);
		}

		public void ei(int A_0)
		{
			if (events != null)
				events.b(A_0);
		}

		public void d5(int A_0, long A_1, int A_2, byte[] A_3)
		{
			if (events != null)
				events.a(A_0, A_1, A_2, A_3);
		}

		public void d6(string A_0)
		{
			if (events != null)
				events.a(A_0);
		}

		public void d7(byte[] A_0, string A_1, string A_2, string A_3, bool[] A_4)
		{
			if (events != null)
				events.a(A_0, A_1, A_2, A_3, A_4);
		}

		public void a(ipe80hs A_0)
		{
			if (apl != null)
				apl.a(A_0);
		}

		public ipe80hs ag()
		{
			return apl.bh();
		}

		public void c(bool A_0)
		{
			if (apl != null)
				apl.g(A_0);
		}

		public bool aj()
		{
			return apl.an();
		}

		public void a(ipe80jr A_0)
		{
			((ipe80f2)apl).c(A_0);
		}

		public ipe80jr ah()
		{
			return apl.be();
		}

		public void b(ipe80jr A_0)
		{
			apl.ca(A_0);
		}

		public ipe80jr q()
		{
			return apl.bt();
		}

		public int g()
		{
			return apl.bg();
		}

		public void a(int A_0)
		{
			((ipe80f2)apl).h(A_0);
		}
	}
}
