/*
 * Implements the client side of an SSH-2 session on top of the base transport class: connecting,
 * Diffie-Hellman host key checks, user authentication and channel service requests. Connecting
 * with a(host, port) or f(true) runs db(), which clears the remembered server key, calls the base
 * handshake and then authenticates for "ssh-connection" through m. The KEXDH reply arrives through
 * cq and is checked in b. Settings are read and written through fi, and events go to the owner
 * object only when it implements the matching event interface.
 */
using System;

namespace nsoftware.core {
internal partial class ipe80gj : ipe80fd {
	private ipe80jr trustedHostKey = null;

	public ipe80jr ay() {
		return trustedHostKey;
	}
	private bool acceptAnyHostKey = false;

	public bool ax() {
		return acceptAnyHostKey;
	}
	private string acceptedFingerprint = ipe80ca.e;

	private string userName = ipe80ca.e;

	public string av() {
		return userName;
	}
	private string password = ipe80ca.e;

	public string a0() {
		return password;
	}
	private ipe80jr serverHostKey = null;

	private int authMode = 2;

	public int aw() {
		return authMode;
	}

	private string[] authModeList = new string[0];

	private bool useNone = true;

	private ipe80kd clientEvents = null;

	private ipe80d3 channelEvents = null;

	/// <summary>
	/// The owner may implement either event interface, both or neither, so each cast is tested on
	/// its own. When neither matches, every event method below does nothing.
	/// </summary>
	public ipe80gj(object owner, object context) : base(owner, null, context) {
		if (owner is ipe80d3)
			channelEvents = (ipe80d3)owner;
		if (owner is ipe80kd)
			clientEvents = (ipe80kd)owner;
		t("SSH-2.0-IP*Works! SSH Client v8.0");
	}

	public void a(ipe80jr hostKey) {
		trustedHostKey = hostKey;
	}

	public void h(bool value) {
		acceptAnyHostKey = value;
	}

	public void o(string value) {
		userName = value;
	}

	public void n(string value) {
		password = value;
	}

	public void g(int value) {
		authMode = value;
	}

	/// <summary>
	/// Each known setting is returned as a string when setting.a() is true and stored otherwise. A
	/// store falls through to return ipe80ca.e, and unknown names go to the base class.
	/// </summary>
	protected internal override string fi(ipe80gz setting) {
		if (setting.a("AuthModeList")) {
			if (setting.a()) {
				return ipe80ic.a(authModeList, ",");
			}
			else {
				// The comma-separated text becomes authModeList; reading it back joins the entries
				// with commas again.
				authModeList = ipe80ic.a(setting.c(), ",", true);
			}
		}
		else if (setting.a("UseNone")) {
			if (setting.a()) {
				return "" + useNone;
			}
			else {
				useNone = setting.d();
			}
		}
		else if (setting.a("AcceptAnyServerCert") || setting.a("SSHAcceptAnyServerHostKey")) {
			if (setting.a()) {
				return ipe80ca.e + ax();
			}
			else {
				h(setting.d());
			}
		}
		else if (setting.a("SSHAcceptServerHostKeyFingerPrint")) {
			if (setting.a()) {
				return acceptedFingerprint;
			}
			else {
				acceptedFingerprint = setting.c();
			}
		}
		else {
			return base.fi(setting);
		}
		return ipe80ca.e;
	}

	/// <summary>
	/// Runs under the shared lock w so connect and disconnect cannot interleave. A connect attempt
	/// when bi() is true throws code 104. If db() fails, c(false, true) runs first, then ipe80e5
	/// errors are rethrown wrapped and any other exception becomes code 1036 with its text
	/// appended.
	/// </summary>
	public void f(bool connect) {
		lock (((ipe80ca)this).w) {
			if (connect) {
				if (bi()) {
					string err;

					err = "Already connected. If you want to reconnect, close the current connection first.";
					throw new ipe80e5(104, err);
				}
				try {
					db();
				}
				catch (Exception ex) {
					c(false, true);
					if (ex is ipe80e5) {
						throw new ipe80e5(ex);
					}
					string err;

					err = "SSH connection failed: " + ipe80e5.c(ex);
					throw new ipe80e5(ex, 1036, err);
				}
			}
			else {
				if (bi()) {
					c(false, true);
				}
			}
		}
	}

	/// <summary>
	/// b4() runs in the finally block, so it runs whether or not connecting throws.
	/// </summary>
	public void a(string host, int port) {
		lock (((ipe80ca)this).w) {
			try {
				r(host);
				i(port);
				f(true);
			}
			finally {
				b4();
			}
		}
	}

	protected internal override void db() {
		bj();
		// Clearing the stored key makes the first key exchange of each new connection take the
		// first-time acceptance path in b, not the renegotiation match.
		serverHostKey = null;
		c(true, true);
		base.db();
		m("ssh-connection");
	}

	public void az() {
		f(false);
	}

	protected internal override void cl() {
		j(22);
		dd(60);
		base.k = new ipe80hn();
	}

	protected internal override string cm(string[] clientList, string[] serverList) {
		return ipe80fd.a(clientList, serverList);
	}

	/// <summary>
	/// After the base step, sends message 30 (KEXDH_INIT) carrying the value from base.k.e().l().
	/// </summary>
	protected internal override void cn(ipe80dg packet) {
		base.cn(packet);
		cu("Sending Diffie-Hellman key exchange initialization request.");
		packet = ipe80fd.a((byte)30);
		packet.b(base.k.e().l());
		b(packet, true);
	}

	/// <summary>
	/// Handles the KEXDH reply. The first exchange decides whether to accept the host key. Later
	/// exchanges must present the same key or code 1030 is thrown. In both cases the exchange
	/// signature is then checked against serverHostKey.
	/// </summary>
	protected internal void b(ipe80dg packet) {
		cu("Verifying server's Diffie-Hellman key exchange response.");
		byte[] hostKeyBlob = packet.h();
		base.k.a(hostKeyBlob);
		if (serverHostKey == null) {
			serverHostKey = new ipe80jr((byte)10, hostKeyBlob, "", "");
			// The one-element array lets the event handler called at 211 change the decision. It
			// starts as the accept-any flag.
			bool[] accepted = new bool[] { acceptAnyHostKey };
			if (trustedHostKey != null) {
				ipe80p lt = trustedHostKey.c();
				ipe80p rt = serverHostKey.c();
				if (!(lt == null || rt == null)) {
					// When a trusted key is set and both keys give a value from c(), the
					// comparison replaces the accept-any flag, so a mismatch here turns acceptance
					// off.
					accepted[0] = lt.Equals(rt);
				}
			}
			byte[] fingerprintBytes = ipe80ic.a((byte)8, ipe80ic.a((byte)6, hostKeyBlob));
			string data = "";
			// Joins the characters two at a time with colons between pairs and none after the last
			// pair. For example, the characters a, b, c, d give "ab:cd".
			for (int i = 0; i < fingerprintBytes.Length; ) {
				data = data + (char)fingerprintBytes[i++];
				data = data + (char)fingerprintBytes[i++];
				if (i < fingerprintBytes.Length) {
					data = data + ":";
				}
			}
			if (!(acceptedFingerprint == null || acceptedFingerprint.Length <= 0)) {
				// A configured fingerprint that matches can only turn acceptance on. It is OR-ed
				// in after the key comparison.
				accepted[0] |= ipe80ic.c(data, acceptedFingerprint);
			}
			a(hostKeyBlob, data, base.f, accepted);
			if (!accepted[0]) {
				throw new ipe80e5(1030, "Server's host key has been rejected by user.");
			}
		}
		else {
			cu("Verifying that server's host key matches original.");
			ipe80jr bhk;

			bhk = new ipe80jr((byte)10, hostKeyBlob, "", "");
			ipe80p lt = bhk.c();
			ipe80p rt = serverHostKey.c();
			bool ht = false;
			if (!(lt == null || rt == null)) {
				ht = lt.Equals(rt);
			}
			if (!ht) {
				throw new ipe80e5(1030, "Server's host key was different during key renegotiation.");
			}
			cu("Verified server's host key matched original.");
		}
		base.k.dn(new ipe80db((byte)1, packet.h()));
		byte[] signature = packet.h();
		base.k.f();
		if (!a(serverHostKey, signature, base.k.c())) {
			throw new ipe80e5(1031, "Cannot verify server host key.");
		}
		cu("Diffie-Hellman key exchange complete. Calculating key sets.");
		base.k.a(afe, aff);
		// co() runs here only while base.m is false.
		if (!base.m) {
			co();
		}
	}

	protected internal override void co() {
		cu("Sending new key packet to server. Setting client keys.");
		b(ipe80fd.a((byte)21), true);
		a(afe);
	}

	protected internal override void cp() {
		cu("Received new key packet from server. Setting server keys.");
		b(aff);
	}

	/// <summary>
	/// Sends a first USERAUTH_REQUEST (50), then loops until SUCCESS (52). Each FAILURE (51)
	/// supplies the method list for the next try. Methods are tried in this order: public key (when
	/// bb() is nonzero), then password (when one is set), then keyboard-interactive.
	/// </summary>
	protected internal void m(string service) {
		v("ssh-userauth");
		cu("Authenticating user for service \"" + service + "\".");
		ipe80dg p;

		p = ipe80fd.a((byte)50);
		p.a(userName);
		p.a(service);
		// When useNone is false, an empty method name and a false flag are sent instead of "none".
		if (useNone) {
			p.a("none");
		}
		else {
			p.a("");
			p.a(false);
		}
		cu("Requesting user's authentication mechanism list from SSH host.");
		ipe80dg resp = a(p, new byte[] {52, 51});
		string methods = "";
		if (!(ipe80fd.a(resp) == 52)) {
			methods = resp.c();
		}
		for (;;) {
			if (ipe80fd.a(resp) == 52) {
				break;
			}
			string[] types = ipe80ic.a(methods, ",");
			string method = "Anonymous";
			p = ipe80fd.a((byte)50);
			p.a(userName);
			p.a(service);
			// Public key is done in two steps. The first request has the flag false and only asks
			// whether the key is accepted. On reply 60, the request is rebuilt with the flag true
			// and signed over base.k.d() followed by the packet bytes from p.h(5).
			if (ipe80ic.a(types, "publickey") && !(bb() == 0)) {
				method = "Public key";
				cu("Attempting public key authentication.");
				byte[] keyBlob = ba();
				string alg = ipe80ca.e;
				if (bb() == 1) {
					alg = ipe80bi.u;
				}
				else {
					alg = ipe80bi.v;
				}
				p.a("publickey");
				p.a(false);
				p.a(alg);
				p.b(keyBlob);
				resp = a(p, new byte[] {60, 51});
				if (ipe80fd.a(resp) == 60) {
					p = ipe80fd.a((byte)50);
					p.a(userName);
					p.a(service);
					p.a("publickey");
					p.a(true);
					p.a(alg);
					p.b(keyBlob);
					ipe80dg ds;

					ds = new ipe80dg();
					ds.b(base.k.d());
					ds.a(p.h(5));
					b(p, ds.k());
					resp = a(p, new byte[] {52, 51});
				}
			}
			else if (ipe80ic.a(types, "password") && !(password == null || password.Length <= 0)) {
				method = "Password";
				cu("Attempting password authentication.");
				p.a("password");
				p.a(false);
				p.a(password);
				resp = a(p, new byte[] {52, 51});
			}
			else if (ipe80ic.a(types, "keyboard-interactive")) {
				method = "Keyboard-Interactive";
				cu("Attempting keyboard-interactive authentication.");
				p.a("keyboard-interactive");
				p.a("");
				p.a("");
				resp = a(p, new byte[] {60, 51});
				// Each reply 60 is a prompt round. The single-element responses array is reused
				// for every prompt, and a null answer is sent as an empty string. With zero
				// prompts the handler is still called once, and only the count is sent.
				while (ipe80fd.a(resp) == 60) {
					string title = resp.c();
					string instr = resp.c();
					resp.c();
					int promptCount = resp.g();
					string[] responses = new string[] {""};
					p = ipe80fd.a((byte)61);
					p.d(promptCount);
					if (promptCount == 0) {
						a(title, instr, "", responses, false);
					}
					else {
						for (int i = 0; i < promptCount; i++) {
							string prompt = resp.c();
							bool echo = resp.d();
							a(title, instr, prompt, responses, echo);
							if (responses[0] == null) {
								responses[0] = "";
							}
							p.a(responses[0]);
						}
					}
					resp = a(p, new byte[] {52, 60, 51});
				}
			}
			else {
				string err = "Cannot authenticate with provided credentials. The following authentication methods are available for this user: " + methods + ".";
				throw new ipe80e5(1032, err);
			}
			// A failure marked partial means the method was accepted but more are needed, so the
			// loop retries with the new list. A failure that is not partial throws code 1032.
			if (ipe80fd.a(resp) == 51) {
				methods = resp.c();
				bool partial = resp.d();
				if (!partial) {
					string err = method + " authentication failed. The following authentication methods are available for this user: " + methods + ".";
					throw new ipe80e5(1032, err);
				}
			}
			cu(method + " authentication succeeded.");
		}
		cu("Successfully authenticated user for service \"" + service + "\".");
	}

	/// <summary>
	/// Sends CHANNEL_REQUEST (98) with want-reply set and the subsystem name only when one is
	/// given. Failure (100) throws code 1033.
	/// </summary>
	protected internal void a(ipe80k channel, string service, string subsystem) {
		int id = channel.a();
		cu("Attempting to start service \"" + service + "\" on channel [" + id + "].");
		ipe80dg p;

		p = ipe80fd.a((byte)98);
		p.d(channel.d());
		p.a(service);
		p.a(true);
		if (!(subsystem == null || subsystem.Length <= 0)) {
			p.a(subsystem);
		}
		ipe80dg resp = a(p, new byte[] {99, 100});
		if (ipe80fd.a(resp) == 100) {
			string err = "Channel request failed: ";
			if (ipe80ic.c(service, "subsystem") && !(subsystem == null || subsystem.Length <= 0)) {
				err = err + "could not start subsystem \"" + subsystem + "\".";
			}
			else {
				err = err + "could not start service \"" + service + "\".";
			}
			throw new ipe80e5(1033, err);
		}
		cu("Successfully started service \"" + service + "\" on channel [" + id + "].");
	}

	/// <summary>
	/// A KEXDH reply (31) is accepted only while base.l is 1, and base.l then moves to 2. Banners
	/// (53) are only logged. Every other message goes to the base class.
	/// </summary>
	protected internal override bool cq(ipe80dg packet) {
		switch (ipe80fd.a(packet)) {
		case 31:
			if (!(base.l == 1)) {
				string err = "Received unexpected message SSH_MSG_KEXDH_REPLY from server.";
				throw new ipe80e5(13003, err);
			}
			b(packet);
			base.l = 2;
			break;
		case 53:
			cu("Userauth banner: " + packet.c());
			break;
		default:
			return base.cq(packet);
		}
		return true;
	}

	public override void ee(int code, string text) {
		if (channelEvents != null) {
			channelEvents.a(code, text);
		}
	}

	public override void dk(string host, int port, string text, string extra) {
		if (channelEvents != null) {
			channelEvents.a(host, port, text);
		}
	}

	public override void ef(int code, string text) {
		if (channelEvents != null) {
			channelEvents.b(code, text);
		}
	}

	public override void eg(int code, string text) {
		if (channelEvents != null) {
			channelEvents.c(code, text);
		}
	}

	protected internal override void cr(ipe80k channel) {
		if (channelEvents != null) {
			channelEvents.b("" + channel.a());
		}
	}

	protected internal override void cs(ipe80k channel) {
		if (channelEvents != null) {
			channelEvents.a("" + channel.a());
		}
	}

	protected internal override void dc(ipe80k channel, ipe80dg packet) {
		if (channelEvents != null) {
			channelEvents.a(channel.h(), packet.h());
		}
	}

	protected internal override void ct(ipe80k channel, string requestType, bool wantReply, ipe80dg packet, bool[] success) {
		if (channelEvents != null) {
			channelEvents.a(channel.h(), requestType, wantReply, packet.e(), success);
		}
	}

	/// <summary>
	/// The handler may change accept[0]. The caller rejects the host key when it is false
	/// afterwards.
	/// </summary>
	protected internal virtual void a(byte[] hostKey, string fingerprint, string keyAlgorithm, bool[] accept) {
		if (clientEvents != null) {
			clientEvents.a(hostKey, fingerprint, keyAlgorithm, accept);
		}
	}

	protected internal override void cu(string message) {
		if (clientEvents != null) {
			clientEvents.c(message);
		}
	}

	protected internal virtual void a(string name, string instructions, string prompt, string[] response, bool echoResponse) {
		if (clientEvents != null) {
			clientEvents.a(name, instructions, prompt, response, echoResponse);
		}
	}
}
}
