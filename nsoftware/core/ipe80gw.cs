/*
 * Handles a received message through popClient and sends back a Message Disposition Notification
 * through smtpClient. cy retrieves through popClient and copies the results into this object, amq
 * as the reply recipient and amr as its sender. ap then loads the reply headers and body from
 * base.ax into smtpClient and logs them, and cz configures the connection and sends. Most of the
 * remaining public members forward to popClient, the callback methods relay events to owner when
 * one was given, and fi maps named configuration options onto fields or onto both clients.
 */
namespace nsoftware.core {
	using System;

	internal class ipe80gw : ipe80id, ipe80fp, ipe80h7, ipe80b4 {
		/// <summary>
		/// owner is set only when parentform is an ipe80bl; otherwise every callback below does
		/// nothing. Both clients receive this object, so their events come back through those
		/// callbacks.
		/// </summary>
		public ipe80gw(object parentform, object A_1): base(new ipe80e8(), A_1) {
			if (parentform is ipe80bl) {
				owner = (ipe80bl)parentform;
			}
			popClient = new ipe80i2(this, A_1);
			smtpClient = new ipe80ar(this, A_1);
			// Both h(3) calls share one try, so if popClient.h throws an ipe80e5, smtpClient.h(3)
			// is skipped and the error is swallowed.
			try {
				popClient.h(3);
				smtpClient.h(3);
			}
			catch (ipe80e5) {
			}
			ame = "";
			amf = "";
			amg = "";
			// This sets the base class's l; the int field l declared below hides it and holds the
			// SMTP port.
			base.l = true;
		}

		private ipe80i2 popClient = null;
		private ipe80ar smtpClient = null;
		private ipe80bl owner = null;

		/// <summary>
		/// amp is the fallback host for both clients when amt (SMTP) or ams (POP) is empty.
		/// </summary>
		public string amp = "";
		public string amq = "";
		public string amr = "";
		public string ams = "";
		public string amt = "";
		public string amu = "";
		public string j = "";
		/// <summary>
		/// The defaults are 110 and 25; fi's "POPPort" and "SMTPPort" options read and change them,
		/// and they reach the clients only in aq and prepareSmtp.
		/// </summary>
		public int amv = 110;
		public int l = 25;

		public override void cy() {
			// The log is reset and bound to this object only when au is non-empty.
			if (!au.Equals("")) {
				base.aw.c();
				base.aw.b(this);
			}
			popClient.ai();
			base.j = new nsoftware.core.j2cs.ipe80o(popClient.z());
			a(popClient.ag());
			amq = popClient.ao();
			amr = popClient.ap();
		}

		private void logResponse() {
			base.aw.a(".log", "---BEGIN RESPONSE---\r\n");
			base.aw.a(".log", "From: " + amr + "\r\n");
			base.aw.a(".log", "To: " + amq + "\r\n");
			base.aw.a(".log", "Subject: Message Disposition Notification for " + aw() + "\r\n");
			base.aw.a(".log", "<Note: this is not the complete list of SMTP headers.>");
			base.aw.a(".log", "\r\n\r\n");
			base.aw.a(".log", base.ax.b());
			base.aw.a(".log", "\r\n---END RESPONSE---\r\n");
		}

		private void prepareSmtp() {
			// For example, with amt empty and amp "mail", the SMTP host becomes "mail". The user
			// and password are passed only when non-empty, so an empty value leaves smtpClient's
			// current setting unchanged.
			bool a0 = amt.Equals("");
			if (!a0) {
				smtpClient.l(amt);
			} else {
				smtpClient.l(amp);
			}
			smtpClient.g(l);
			a0 = amu.Equals("");
			if (!a0) {
				smtpClient.h(amu);
			}
			a0 = j.Equals("");
			if (!a0) {
				smtpClient.o(j);
			}
			// This copies popClient's fm value (through c3) into smtpClient, so both clients hold
			// the same value.
			smtpClient.fl(c3());
		}

		public override void cz() {
			ipe80e5 a0 = null;
			bool g8 = false;
			try {
				g8 = !ap();
				if (!g8) {
					prepareSmtp();
					smtpClient.aa();
				}
			} catch (ipe80e5 g9) {
				a0 = g9;
			}
			g8 = b9 != null;
			if (g8) {
				b(a0);
			}
			g8 = a0 != null;
			if (g8) {
				throw a0;
			}
		}

		public void b(string value) {
			// ap is called each time, so it rebuilds the reply fields and writes the log again.
			if (ap()) {
				smtpClient.f(value);
			}
		}

		public void h(string value) {
			prepareSmtp();
			smtpClient.m(value);
		}

		/// <summary>
		/// Returns false only when base.ao is empty. Otherwise it fills smtpClient with recipient
		/// amq, sender amr, a subject built from amr, and the content from base.ax, and returns
		/// true.
		/// </summary>
		public bool ap() {
			// The log is recreated only when aw.e() is false and au is non-empty.
			bool a0 = base.aw.e() || au.Equals("");
			if (!a0) {
				base.aw = new ipe80fw("");
				base.aw.b(this);
			}
			a0 = !base.ao.Equals("");
			if (!a0) {
				base.aw.a(".log", "No response was requested. Finished!");
				return false;
			}
			try {
				smtpClient.n(amr);
				smtpClient.s(amq);
				smtpClient.j("Message Disposition Notification for " + aw());
				smtpClient.q("*");
				smtpClient.t(base.ax.c());
				smtpClient.a(base.ax.b());
				a0 = !base.aw.e();
				if (!a0) {
					logResponse();
				}
				return true;
			} catch (ipe80e5 e) {
				// Failures are written to both ".log" and ".err" when aw.e() is false, and are
				// rethrown in every case.
				a0 = !base.aw.e();
				if (!a0) {
					base.aw.a(".log", "\r\n\r\nFAILURE: " + e.a());
					base.aw.a(".err", "FAILURE: " + e.a());
				}
				throw e;
			}
		}

		protected internal override string c0() {
			return amq;
		}

		protected internal override string c1() {
			return amr;
		}

		public void eg(int x, string y) {
			if (owner != null) {
				owner.b(x, y);
			}
		}

		public void dz(string x, int y, string z) {
			if (owner != null) {
				owner.a(x, y, z);
			}
		}

		/// <summary>
		/// For each option, config.a() being true means a read that returns the current value as a
		/// string; otherwise the value is written and ipe80ca.e is returned. Names not matched here
		/// go to base.fi.
		/// </summary>
		protected internal override string fi(ipe80gz config) {
			if (config.a("AcceptAnyServerCert") || config.a("AcceptAnySSLServerCert")) {
				if (config.a()) {
					return ipe80ca.e + popClient.dt();
				} else {
					// A written value goes to both clients, but a read reports only popClient's.
					popClient.p(config.d());
					smtpClient.p(config.d());
				}
			} else if (config.a("SMTPPort")) {
				if (config.a()) {
					return "" + l;
				} else {
					l = config.b();
				}
			} else if (config.a("POPPort")) {
				if (config.a()) {
					return "" + amv;
				} else {
					amv = config.b();
				}
			} else if (config.a("SMTPServer")) {
				if (config.a()) {
					return "" + amt;
				} else {
					// The server, user and password are only stored here; they take effect at the
					// next prepareSmtp or aq.
					amt = config.f();
				}
			} else if (config.a("POPServer")) {
				if (config.a()) {
					return "" + ams;
				} else {
					ams = config.f();
				}
			} else if (config.a("SMTPUser")) {
				if (config.a()) {
					return "" + amu;
				} else {
					amu = config.f();
				}
			} else if (config.a("SMTPPassword")) {
				if (config.a()) {
					return "" + j;
				} else {
					j = config.f();
				}
			} else if (config.a("SMTPAuthMechanism")) {
				if (config.a()) {
					// This option is read from and written to smtpClient directly, with no field
					// in between.
					return "" + smtpClient.c0();
				} else {
					smtpClient.l(config.b());
				}
			} else if (config.a("")) {
				if (config.a()) {
					return "" + smtpClient.bg();
				} else {
					smtpClient.h(config.b());
				}
			} else if (config.a("DetachedSignature")) {
				if (config.a()) {
					return "" + akf;
				} else {
					akf = config.d();
				}
			} else {
				return base.fi(config);
			}

			return ipe80ca.e;
		}

		public override void c2(string A_0) {
			popClient.fl(A_0);
		}

		public override string c3() {
			return popClient.fm();
		}

		public void a(string A_0) {
			amq = A_0;
		}

		public string e() {
			return amq;
		}

		public void f(string A_0) {
			amr = A_0;
		}

		public string aw() {
			return amr;
		}

		public string ad() {
			return popClient.am();
		}

		public int i() {
			return popClient.av();
		}

		public string ak() {
			return popClient.aa();
		}

		public string aj() {
			return popClient.ao();
		}

		public string c() {
			return popClient.al();
		}

		public void b(int value) {
			popClient.d(value);
			// When popClient.bi() is true, k runs at once with the new value.
			if (popClient.bi()) {
				popClient.k();
			}
		}

		public int al() {
			return popClient.af();
		}

		public string an() {
			return popClient.aj();
		}

		public int z() {
			return popClient.ah();
		}

		public string k() {
			return popClient.ak();
		}

		public string am() {
			return popClient.o();
		}

		public string ax() {
			return popClient.ap();
		}

		public string af() {
			return popClient.q();
		}

		public void e(string value) {
			popClient.e(value);
		}

		public string aa() {
			return popClient.an();
		}

		public void g(string value) {
			popClient.d(value);
		}

		public string g() {
			return popClient.ad();
		}

		/// <summary>
		/// The host is ams, or amp when ams is empty, and the port is amv. After ae, a positive
		/// count from av, such as 3, leads to d(3) and k(); a count of 0 or less skips both.
		/// </summary>
		public void aq() {
			int a5;
			bool a0 = ams.Equals("");
			if (!a0) {
				popClient.b(ams);
			} else {
				popClient.b(amp);
			}
			popClient.b(amv);
			popClient.ae();
			a5 = popClient.av();
			a0 = a5 <= 0;
			if (!a0) {
				popClient.d(a5);
				popClient.k();
			}
		}

		public void ae() {
			popClient.bf();
		}

		public bool av() {
			return popClient.bi();
		}

		public void c(bool value) {
			popClient.f(value);
		}

		public void o() {
			popClient.aq();
		}

		public string ao() {
			return amp;
		}

		public void d(string A_0) {
			amp = A_0;
		}

		/// <summary>
		/// The null checks let this run before the constructor body has created the clients, since
		/// field initializers leave them null.
		/// </summary>
		public override void c4(bool A_0) {
			base.c4(A_0);
			bool a0;
			a0 = popClient != null;
			if (a0) {
				popClient.c4(A_0);
			}
			a0 = smtpClient != null;
			if (a0) {
				smtpClient.c4(A_0);
			}
		}

		public void d1(string x, string y) {
			if (owner != null) {
				owner.a(x, y);
			}
		}

		public void c5(int A_0, string A_1, int A_2){}

		public void c6(string A_0) {}

		public virtual void c7(int A_0, string A_1) {
			if (owner != null) {
				owner.a(A_0, A_1);
			}
		}

		/// <summary>
		/// Only A_1 reaches the owner; the other arguments are ignored, as they are in c9.
		/// </summary>
		public virtual void c8(int A_0, long A_1, int A_2) {
			if (owner != null) {
				owner.a(A_1);
			}
		}

		public virtual void c9(int A_0, long A_1, int A_2, byte[] A_3, bool A_4) {
			if (owner != null) {
				owner.a(A_1);
			}
		}

		public void d6(string A_0) {
			if (owner != null) {
				owner.a(A_0);
			}
		}

		public void d7(byte[] A_0, string A_1, string A_2, string A_3, bool[] A_4) {
			if (owner != null) {
				owner.a(A_0, A_1, A_2, A_3, A_4);
			}
		}

		public void a(ipe80hs value) {
			if (popClient != null) {
				popClient.a(value);
			}
			if (smtpClient != null) {
				smtpClient.a(value);
			}
		}

		/// <summary>
		/// popClient is preferred, and smtpClient is consulted only when popClient is null.
		/// </summary>
		public ipe80hs ag() {
			if (popClient != null) {
				return popClient.bh();
			} else if (smtpClient != null) {
				return smtpClient.bh();
			}
			return null;
		}

		public void a(ipe80jr value) {
			popClient.c(value);
			smtpClient.c(value);
		}

		public ipe80jr ah() {
			return popClient.be();
		}

		public ipe80jr ai() {
			return popClient.bt();
		}

		public int q() {
			return popClient.bg();
		}

		/// <summary>
		/// Unlike the constructor's h(3), errors here are not caught.
		/// </summary>
		public void a(int option) {
			popClient.h(option);
			smtpClient.h(option);
		}

		protected internal override ipe80n da() {
			// Built from amq (e) and amr (aw), the same pair that ap uses as recipient and sender.
			return this.c(e(), aw());
		}
	}
}
