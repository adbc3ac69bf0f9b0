/*
 * Runs an SFTP client over an SSH session channel: it sends INIT, negotiates the protocol version,
 * and then performs downloads, uploads, listings, deletes, renames, directory creation and
 * removal, path changes and attribute reads and writes. Each public operation stores its argument
 * in actionArgument and calls RunAction, which under the lock on w rejects overlapping work,
 * records currentAction and dispatches to a helper. Helpers build packets with CreatePacket and
 * send them through SendRequest, which stamps a fresh requestId. Replies arrive through dc, which
 * cuts the channel's byte stream into length-prefixed packets and queues them in incomingPackets
 * for a(int, int, int, string) to check. Events are forwarded to owner when one was supplied.
 */
using nsoftware.core;
using nsoftware.core.j2cs;

using System;
using System.IO;

namespace nsoftware.core
{
internal class ipe80g7 : ipe80gj
{
	/// <summary>
	/// Path.Combine returns relativePath unchanged when it is rooted, so an absolute name overrides
	/// basePath. Any backslashes it adds are then turned into ipe80bi.ad.
	/// </summary>
	private static string CombinePath(string basePath, string relativePath) {
		string path = Path.Combine(basePath, relativePath);
		return path.Replace("\\", ipe80bi.ad);
	}
	/// <summary>
	/// Holds 1970-01-01 00:00 with Kind Utc. ToUniversalTime subtracts the local offset for that
	/// date and the Add puts the same offset back, so FormatFileTime can add milliseconds and then
	/// convert the result with ToLocalTime.
	/// </summary>
	private static DateTime epoch;
	/// <summary>
	/// Indexed by the status code for versions up to 2, where status replies carry no text; index 0
	/// is success, 1 is end of file and 2 is a missing file.
	/// </summary>
	private static string[] statusMessages = new String[]{"OK", "end of file reached", "no such file", "permission denied", "general failure", "bad message", "no connection", "connection lost", "unsupported"};
	static ipe80g7() {
		DateTime start = new DateTime(1970, 1, 1);
		epoch = start.ToUniversalTime().Add(TimeZone.CurrentTimeZone.GetUtcOffset(start));
	}
	/// <summary>
	/// The protocol version negotiated in action 1: the lower of protocolVersion and the server's
	/// version. Packet layouts and flags throughout the file branch on it.
	/// </summary>
	public int afq = 0;
	private int protocolVersion = 3;
	private int transferMode = 0;
	private int lastStatus = 0;
	private int lastResponseId = 0;
	/// <summary>
	/// 0 means idle; RunAction sets it while an action runs and restores the previous value when
	/// the action ends.
	/// </summary>
	private int currentAction = 0;
	private ipe80k channel = null;
	private bool useRealPath = true;
	private String remotePath = "";
	private String remoteFile = ipe80ca.e;
	private String actionArgument = ipe80ca.e;
	private String localFile = ipe80ca.e;
	private bool ignoreMaskCase = true;
	/// <summary>
	/// When null, Download writes to localFile instead.
	/// </summary>
	private ipe80h downloadStream = null;
	private ipe80h uploadStream = null;
	/// <summary>
	/// The remote offset for the next read or write request. OpenRemoteFile sets it from startByte,
	/// or from the remote size when appending.
	/// </summary>
	private long fileOffset = 0L;
	private long startByte = 0L;
	private int maxFileData = 0;
	/// <summary>
	/// Collects the 4-byte length prefix across dc calls while readState is 0.
	/// </summary>
	private byte[] lengthBuffer = null;
	private int lengthRead = 0;
	private int packetLength = 0;
	private byte[] packetBuffer = null;
	private int packetRead = 0;
	/// <summary>
	/// Filled by dc as packets complete and drained in order by a(int, int, int, string).
	/// </summary>
	private ipe80f incomingPackets = new ipe80f();
	/// <summary>
	/// 0 while reading the length prefix, 1 while reading the packet body.
	/// </summary>
	private int readState = 0;
	/// <summary>
	/// Incremented by SendPacket for every packet except INIT; SendRequest expects its reply to
	/// carry this id.
	/// </summary>
	private int requestId = 0;
	/// <summary>
	/// ipe80ca.c marks that no handle is open, and CloseHandle skips the close request for it.
	/// </summary>
	private byte[] fileHandle = ipe80ca.c;
	private byte[] directoryHandle = ipe80ca.c;
	private ipe80jk fileAttributes = null;
	private String fileTimeFormat = ipe80ca.e;
	private ipe80f directoryEntries = new ipe80f();
	private bool overwrite = false;
	private ipe80it owner = null;
	/// <summary>
	/// owner stays null unless component is an ipe80it, and then every event-forwarding method
	/// below does nothing. c(32768) sizes maxFileData and packetBuffer before any transfer.
	/// </summary>
	public ipe80g7(Object component, Object context) : base(component, context){
		if (component is ipe80it) {
			owner = (ipe80it) component;
		}
		lengthBuffer = new byte[4];
		this.y(true);
		this.ab(true);
		this.c(32768);
	}
	public void e(int action) {
		this.RunAction(action);
	}
	public void e(string argument) {
		actionArgument = argument;
	}
	public ipe80f ag() {
		return directoryEntries;
	}
	/// <summary>
	/// True when no action is running.
	/// </summary>
	public bool ap() {
		return currentAction == 0;
	}
	public void g(bool value) {
		ignoreMaskCase = value;
	}
	public bool aq() {
		return ignoreMaskCase;
	}
	/// <summary>
	/// Clamps to the range 4096..131072 and gives the receive buffer 256 bytes of headroom, with a
	/// floor of 32768. For example, 200000 gives 131072 with a 131328-byte buffer, and 1000 gives
	/// 4096 with a 32768-byte buffer.
	/// </summary>
	public void c(int value) {
		maxFileData = Math.Max(4096, Math.Min(value, 131072));
		int bufferSize = Math.Max(maxFileData + 256, 32768);
		packetBuffer = new byte[bufferSize];
	}
	public int an() {
		return maxFileData;
	}
	public void f(int mode) {
		if (!(mode == 0 || mode == 1)) {
			throw new ipe80e5(202, "TransferMode must be either tmBinary or tmASCII.");
		}
		transferMode = mode;
	}
	public int aa() {
		return transferMode;
	}
	public void d(bool value) {
		overwrite = value;
	}
	public bool q() {
		return overwrite;
	}
	public void k(string path) {
		localFile = path;
	}
	public String al() {
		return localFile;
	}
	/// <summary>
	/// Clears the cached attributes so that ak fetches them again for the new file.
	/// </summary>
	public void g(String path) {
		remoteFile = path;
		fileAttributes = null;
	}
	public String o() {
		return remoteFile;
	}
	public long af() {
		return startByte;
	}
	public void b(long value) {
		startByte = value;
	}
	/// <summary>
	/// Runs action 11 to change remotePath. Holding w across both calls keeps the argument from
	/// being replaced before the action reads it.
	/// </summary>
	public void i(String path) {
		lock (w) {
			this.e(path);
			this.RunAction(11);
		}
	}
	public String am() {
		lock (w) {
			return remotePath;
		}
	}
	public void c(bool value) {
		useRealPath = value;
	}
	public bool ah() {
		return useRealPath;
	}
	public void aj() {
		this.RunAction(5);
	}
	public void h(String path) {
		this.e(path);
		this.RunAction(6);
	}
	public void ao() {
		this.RunAction(3);
	}
	public override void e9() {
		this.RunAction(0);
	}
	public void ae() {
		this.RunAction(8);
	}
	protected internal override void db() {
		this.RunAction(1);
	}
	public void j(String path) {
		this.e(path);
		this.RunAction(9);
	}
	public void d(String path) {
		this.e(path);
		this.RunAction(10);
	}
	public void f(String path) {
		this.e(path);
		this.RunAction(7);
	}
	public void b(ipe80h stream) {
		downloadStream = stream;
	}
	public void z() {
		this.RunAction(4);
	}
	public void a(ipe80h stream) {
		uploadStream = stream;
	}
	/// <summary>
	/// Reads a setting when setting.a() is true and returns its value as text; otherwise it applies
	/// the setting and returns ipe80ca.e. DisableRealPath is stored inverted in useRealPath, and
	/// MaxFileData goes through the clamp in c(int). Unknown names fall through to the base class.
	/// </summary>
	protected internal override String fi(ipe80gz setting) {
		if (setting.a("FileTimeFormat")) {
			if (setting.a()) {
				return fileTimeFormat;
			}
			fileTimeFormat = setting.c();
		} else if (setting.a("TransferMode")) {
			if (setting.a()) {
				return "" + aa();
			}
			this.f(setting.b());
		} else if (setting.a("DisableRealPath")) {
			if (setting.a()) {
				return ipe80ca.e + !ah();
			}
			this.c(!setting.d());
		} else if (setting.a("MaxFileData")) {
			if (setting.a()) {
				return ipe80ca.e + an();
			}
			this.c(setting.b());
		} else if (setting.a("ProtocolVersion")) {
			if (setting.a()) {
				return ipe80ca.e + protocolVersion;
			}
			protocolVersion = setting.b();
		} else if (setting.a("IgnoreFileMaskCasing")) {
			if (setting.a()) {
				return ipe80ca.e + aq();
			}
			this.g(setting.d());
		} else if (setting.a("StartByte")) {
			if (setting.a()) {
				return ipe80ca.e + af();
			}
			this.b(setting.e());
		} else {
			return base.fi(setting);
		}
		return ipe80ca.e;
	}
	/// <summary>
	/// previousAction is read before taking the lock and restored in the finally block, so
	/// currentAction always returns to that value whether the action succeeds or fails.
	/// </summary>
	private void RunAction(int action) {
		int previousAction = currentAction;
		lock (w) {
			// Action 0 skips the busy check and calls di() directly.
			if (action == 0) {
				this.di();
				return ;
			}
			if (currentAction != 0) {
				throw new ipe80e5(143, "Busy performing current action.");
			}
			// Actions 1, 2 and 11 run without the bi() check. Every other action first runs action
			// 1 through e(1) when bi() is false.
			switch (action) {
				case 1:
				case 2:
				case 11:
					break;
				default:
					if (!bi()) {
						this.e(1);
					}
					break;
			}
			currentAction = action;
		}
		this.bj();
		try {
			switch (action) {
				// Connect: opens a session channel, starts the sftp subsystem and sends INIT. INIT
				// carries no request id, and its reply is checked against type 2.
				case 1: {
					base.db();
					this.bj();
					channel = this.q("session");
					this.a(channel, "subsystem", "sftp");
					ipe80dg request = CreatePacket((byte) 1);
					request.d(protocolVersion);
					ipe80dg response = SendRequest(request, (byte) 2, 0, "FXP initialization");
					int serverVersion = response.g();
					afq = Math.Min(protocolVersion, serverVersion);
					this.cu("Negotiated SFTP protocol draft version: " + afq);
					// If the stored remotePath cannot be canonicalized, a warning is raised and
					// the server's view of "./" is used instead.
					if (useRealPath) {
						try {
							remotePath = RealPath(remotePath);
						} catch (ipe80e5 ex) {
							string message = "Could not set initial remote path: " + ex.a();
							this.eg(ex.b(), message);
							remotePath = ipe80ca.e;
							remotePath = RealPath("./");
						}
					}
					break;
				}
				case 2:
					break;
				case 3:
					this.Download();
					break;
				case 4:
				case 5:
					this.Upload();
					break;
				case 6: {
					// Delete: a relative argument is resolved against remotePath.
					string path = actionArgument.StartsWith(ipe80ca.q) ? actionArgument : CombinePath(remotePath, actionArgument);
					ipe80dg request = CreatePacket((byte) 13);
					request.a(path);
					SendRequest(request, (byte) 101, 0, "File delete");
					break;
				}
				case 7: {
					string newPath = actionArgument.StartsWith(ipe80ca.q) ? actionArgument : CombinePath(remotePath, actionArgument);
					// Rename is refused when the negotiated version is 1. The source is remoteFile
					// and the target is the argument.
					if (afq == 1) {
						string message = "Server does not support renaming (version " + afq + ").";
						throw new ipe80e5(1104, message);
					}
					string oldPath = CombinePath(remotePath, remoteFile);
					ipe80dg request = CreatePacket((byte) 18);
					request.a(oldPath);
					request.a(newPath);
					SendRequest(request, (byte) 101, 0, "File rename");
					break;
				}
				case 8:
					this.ListDirectory();
					break;
				// Creates each path component in turn and skips the ones l reports as existing.
				// For example, with "a/b" and remotePath "/home/u/", it checks and creates
				// "/home/u/a" and then "/home/u/a/b". An argument starting with ipe80bi.ad is
				// built from "/" instead.
				case 9: {
					string dirPath = actionArgument.StartsWith(ipe80bi.ad) ? "/" : remotePath;
					string[] parts = ipe80ic.a(actionArgument, ipe80bi.ad);
					for (int index = 0; index < parts.Length; index++) {
						dirPath = CombinePath(dirPath, parts[index]);
						if (!this.l(dirPath)) {
							ipe80dg request = CreatePacket((byte) 14);
							request.a(dirPath);
							request.d(0);
							if (afq >= 4) {
								request.b(2);
							}
							SendRequest(request, (byte) 101, 0, "Make directory");
						}
					}
					break;
				}
				case 10: {
					string path = actionArgument.StartsWith(ipe80bi.ad) ? actionArgument : CombinePath(remotePath, actionArgument);
					ipe80dg request = CreatePacket((byte) 15);
					request.a(path);
					SendRequest(request, (byte) 101, 0, "Remove directory");
					break;
				}
				// Change directory: an empty argument means "./". The result always ends with
				// ipe80bi.ad, and it is canonicalized only when bi() is true and useRealPath is
				// set. The cached listing is cleared.
				case 11: {
					string newPath = actionArgument;
					if (newPath == null || newPath.Length == 0) {
						newPath = "." + ipe80bi.ad;
					}
					newPath = CombinePath(remotePath, newPath);
					if (!newPath.EndsWith(ipe80bi.ad)) {
						newPath += ipe80bi.ad;
					}
					if (this.bi() && useRealPath) {
						newPath = RealPath(newPath);
					}
					remotePath = newPath;
					directoryEntries.Clear();
					break;
				}
				// Set attributes: writes fileAttributes through an open handle. The handle is
				// closed even on failure, and the attributes are fetched again afterwards so the
				// cache matches the server.
				case 12:
					if (fileAttributes == null) {
						string message = "FileAttributes must be set to a valid value before attempting to update remote file properties.";
						throw new ipe80e5(1100, message);
					}
					try {
						this.OpenRemoteFile();
						ipe80dg request = CreatePacket((byte) 10);
						request.b(fileHandle);
						fileAttributes.a(request, afq);
						SendRequest(request, (byte) 101, 0, "Set file properties");
					} finally {
						if (this.bi()) {
							this.CloseFile();
						}
					}
					this.FetchFileAttributes();
					break;
				case 13:
					this.FetchFileAttributes();
					break;
			}
		} catch (ipe80e5 ex) {
			this.dv(ex);
		} finally {
			// Clearing actionArgument here means each path argument is used by one action only.
			lock (w) {
				actionArgument = "";
				currentAction = previousAction;
				this.d8();
			}
		}
	}
	private void FetchFileAttributes() {
		string path = CombinePath(remotePath, remoteFile);
		ipe80dg request = CreatePacket((byte) 17);
		request.a(path);
		// For versions 4 and up, a flags word is appended that asks for attributes.
		if (!(afq < 4)) {
			request.d(65535);
		}
		ipe80dg response = SendRequest(request, (byte) 105, 0, "Get file properties");
		fileAttributes = new ipe80jk(response, afq);
	}
	/// <summary>
	/// Writes a zero placeholder for the length and the type byte, plus a zero placeholder for the
	/// request id on every type but INIT. SendPacket fills both placeholders in later.
	/// </summary>
	private ipe80dg CreatePacket(byte type) {
		ipe80dg packet = new ipe80dg();
		packet.d(0);
		packet.a(type);
		if (!(type == 1)) {
			packet.d(0);
		}
		return packet;
	}
	/// <summary>
	/// Resets lastStatus, sends the packet and waits for the reply carrying the id that SendPacket
	/// just assigned.
	/// </summary>
	private ipe80dg SendRequest(ipe80dg request, byte expectedType, int allowedStatus, string operation) {
		lock (w) {
			lastStatus = 0;
			this.SendPacket(request);
			return this.a(expectedType, allowedStatus, requestId, operation);
		}
	}
	private void SendPacket(ipe80dg packet) {
		lock (w) {
			// The length excludes its own 4 bytes; for example, a 13-byte packet gets the length
			// 9. The type byte at offset 4 decides whether a new id is written at offset 5.
			packet.a(0, (long) (packet.i() - 4));
			if (!(packet.f(4) == 1)) {
				packet.a(5, (long) (requestId = requestId + 1));
			}
			channel.a(packet.a(), 0, packet.i());
		}
	}
	/// <summary>
	/// Waits for a queued packet, failing with 1001 once bi() turns false. Packets other than
	/// VERSION must carry expectedId. A status reply is accepted in place of expectedType, but it
	/// throws 1103 unless its code is 0 or allowedStatus; callers then read lastStatus to see which
	/// status arrived.
	/// </summary>
	protected internal ipe80dg a(int expectedType, int allowedStatus, int expectedId, string operation) {
		while (incomingPackets.c() == 0) {
			this.dz();
			if (!this.bi()) {
				throw new ipe80e5(1001, "Encountered error while waiting for packet: server disconnected.");
			}
		}
		string message;
		ipe80dg packet = (ipe80dg) incomingPackets.b(0);
		incomingPackets.a(0);
		if (ipe80fd.a(packet) != 2) {
			lastResponseId = packet.g();
			if (lastResponseId != expectedId) {
				message = "Received invalid response from server (response id " + lastResponseId + " != " + expectedId + ").";
				throw new ipe80e5(1105, message);
			}
		}
		if (ipe80fd.a(packet) != expectedType && ipe80fd.a(packet) != 101) {
			message = "Received invalid response from server (response type " + ipe80fd.a(packet) + " != " + expectedType + ").";
			throw new ipe80e5(1105, message);
		}
		if (ipe80fd.a(packet) == 101) {
			lastStatus = packet.g();
			if (lastStatus != 0 && lastStatus != allowedStatus) {
				string detail = null;
				// Versions above 2 carry error text in the packet; older ones use statusMessages.
				if (afq > 2) {
					detail = packet.c();
				} else {
					detail = statusMessages[lastStatus];
				}
				message = operation + " failed [" + lastStatus + "]";
				if (detail != null && detail.Length > 0) {
					message = message + ": " + detail;
				}
				if (!message.EndsWith(".")) {
					message += ".";
				}
				throw new ipe80e5(1103, message);
			}
		}
		// Keeps calling dz() until channel.e() is positive before returning the packet.
		while (channel.e() <= 0) {
			this.dz();
		}
		return packet;
	}
	private void CloseHandle(byte[] handle) {
		if (!ipe80ak.a(handle, ipe80ca.c)) {
			ipe80dg request = CreatePacket((byte) 4);
			request.b(handle);
			SendRequest(request, (byte) 101, 0, "Close file handle");
		}
	}
	private void OpenDirectory(string path) {
		ipe80dg request = CreatePacket((byte) 11);
		request.a(path);
		ipe80dg response = SendRequest(request, (byte) 102, 0, "Open remote directory");
		directoryHandle = response.h();
	}
	private void CloseDirectory() {
		this.CloseHandle(directoryHandle);
		directoryHandle = ipe80ca.c;
	}
	/// <summary>
	/// Reads pages of entries until a status of 0 or 1 arrives. When remoteFile is set, it is
	/// matched as a mask against each short name, and matching entries are reported through
	/// a(ipe80u). The directory handle is closed even if reading fails.
	/// </summary>
	private void ListDirectory() {
		directoryEntries.Clear();
		String path = remotePath != null && !remotePath.Equals(ipe80ca.e) ? remotePath : "./";
		this.OpenDirectory(path);
		bool done = false;
		try {
			this.d(1);
			do {
				ipe80dg request = CreatePacket((byte) 12);
				request.b(directoryHandle);
				ipe80dg response = SendRequest(request, (byte) 104, 1, "Read remote directory");
				if (ipe80fd.a(response) == 104) {
					int count = response.g();
					for (int index = 0; index < count; index++) {
						String fileName = response.c();
						String longName = fileName;
						// Versions up to 3 send a long name after each short name; later versions
						// send only the short name, so it is used for both.
						if (afq <= 3) {
							longName = response.c();
						}
						ipe80jk entryAttributes = new ipe80jk(response, afq);
						ipe80u entry = new ipe80u(longName, fileName, entryAttributes.ahi, entryAttributes.ahj, this.FormatFileTime(entryAttributes.ahs));
						if (remoteFile == null || remoteFile.Length == 0 || ipe80r.a(fileName, remoteFile, ignoreMaskCase)) {
							this.a(entry);
						}
					}
				} else if (ipe80fd.a(response) == 101) {
					done = lastStatus == 1 || lastStatus == 0;
				}
			} while (!done);
		} finally {
			this.CloseDirectory();
		}
		this.b(1);
	}
	/// <summary>
	/// Opens remotePath combined with remoteFile and stores the handle. Except for actions 4 and
	/// 12, the file's attributes are fetched first; action 5 needs them because it appends from the
	/// remote size. The flag words sent differ by action and by negotiated version.
	/// </summary>
	private void OpenRemoteFile() {
		if (remoteFile.Length == 0) {
			String message = "You must set RemoteFile before attempting a download or upload.";
			throw new ipe80e5(1107, message);
		}
		if (currentAction != 4 && currentAction != 12) {
			this.FetchFileAttributes();
		}
		String path = CombinePath(remotePath, remoteFile);
		ipe80dg request = CreatePacket((byte) 3);
		request.a(path);
		fileOffset = startByte;
		int flags = 0;
		ipe80jk attributes = new ipe80jk();
		attributes.e(1);
		switch (currentAction) {
			case 3:
				if (afq >= 5) {
					request.d(129);
				}
				if (afq > 4) {
					flags = 2;
				} else {
					flags = 1;
				}
				break;
			case 4:
			case 12:
				if (afq >= 5) {
					int access = 258;
					if (startByte > 0L) {
						access |= 4;
					}
					request.d(access);
				}
				if (afq <= 4) {
					flags = 2;
					if (startByte == 0L) {
						flags |= 8;
						if (overwrite) {
							flags |= 16;
						} else {
							flags |= 32;
						}
					}
				} else {
					if (overwrite) {
						flags = 1;
					} else {
						flags = 0;
					}
				}
				break;
			case 5:
				if (afq >= 5) {
					request.d(262);
				}
				if (afq > 4) {
					flags = 11;
				} else {
					flags = 14;
				}
				fileOffset = fileAttributes.ahj;
				break;
		}
		// Text mode adds a further flag only from version 4 on, and its value differs between
		// version 4 and later versions.
		if (transferMode == 1 && afq >= 4) {
			if (afq == 4) {
				flags |= 64;
			} else {
				flags |= 32;
			}
		}
		request.d(flags);
		// The attributes sent with every open except a download are set through a(4) and b(33279).
		if (currentAction != 3) {
			attributes.a(4);
			attributes.b(33279);
		}
		attributes.a(request, afq);
		ipe80dg response = SendRequest(request, (byte) 102, 0, "Open remote file");
		fileHandle = response.h();
	}
	private void CloseFile() {
		this.CloseHandle(fileHandle);
		fileHandle = ipe80ca.c;
	}
	/// <summary>
	/// Writes to downloadStream, or else creates localFile and refuses an existing file unless
	/// overwrite is set. Data requests of maxFileData bytes are sent until the status reply reports
	/// end of file (1). For example, 50000 bytes read of a 200000-byte file reports 25 percent.
	/// startByte is reset afterwards.
	/// </summary>
	private void Download() {
		lock (w) {
			// A caller's stream is closed only when oa is set, while a file created here is always
			// closed.
			bool closeOutput = oa;
			ipe80h output = downloadStream;
			if (output == null) {
				if (localFile.Length == 0) {
					throw new ipe80e5(1107, "You must set LocalFile or DownloadStream before attempting to download.");
				}
				ipe80n file = new ipe80n(localFile);
				if (!overwrite && file.h()) {
					throw new ipe80e5(1108, "Cannot download file: LocalFile exists and Overwrite is set to false.");
				}
				try {
					output = new nsoftware.core.j2cs.ipe80m(localFile, !overwrite);
				} catch (IOException ex) {
					throw new ipe80e5(306, "Cannot create file: " + ipe80e5.c(ex));
				}
				closeOutput = true;
			}
			try {
				this.bj();
				this.OpenRemoteFile();
				this.d(1);
				double fileSize = fileAttributes.ahj;
				int percent = -1;
				bool endOfFile = false;
				do {
					if (!this.bi()) {
						throw new ipe80e5(32000, "Connection closed unexpectedly.");
					}
					ipe80dg request = CreatePacket((byte) 5);
					request.b(fileHandle);
					request.a(fileOffset);
					request.d(maxFileData);
					ipe80dg response = SendRequest(request, (byte) 103, 1, "Remote remote file");
					if (ipe80fd.a(response) == 103) {
						byte[] data = response.h();
						fileOffset += data.Length;
						output.et(data);
						if (transferMode == 1 && afq >= 4) {
							output.et(ipe80ca.kz);
						}
						percent = fileSize != 0d ? (int) ((fileOffset / fileSize) * 100d) : -1;
						this.a(1, fileOffset, percent, data);
					} else if (ipe80fd.a(response) == 101) {
						endOfFile = lastStatus == 1;
					}
				} while (!endOfFile);
			} catch (ipe80e5 ex) {
				this.dv(new ipe80e5((Exception) ex));
			} catch (IOException ex) {
				this.dv(new ipe80e5(304, "Cannot write LocalFile: " + ipe80e5.c(ex)));
			} finally {
				if (output != null && closeOutput) {
					try {
						output.fg();
					} catch (IOException) {
					}
				}
				startByte = 0L;
			}
			// The remote handle stays open only when t holds code 201.
			if (!(t != null && t.b() == 201)) {
				this.CloseFile();
			}
		}
		this.b(1);
	}
	/// <summary>
	/// Writes are pipelined: each write is sent without waiting for its reply, and its id is queued
	/// in pending. Replies already queued are matched in order after each send. The first failure
	/// is kept and stops the loop, all outstanding replies are drained in the finally block, the
	/// handle is closed, and that failure is rethrown.
	/// </summary>
	private void Upload() {
		double fileSize = 0d;
		lock (w) {
			bool closeInput = oa;
			ipe80h input = uploadStream;
			TextReader reader = null;
			if (input == null) {
				if (localFile.Length == 0) {
					throw new ipe80e5(1107, "You must set LocalFile or UploadStream before attempting to upload.");
				}
				ipe80n file = new ipe80n(localFile);
				if (!file.h()) {
					throw new ipe80e5(1107, "Cannot upload file: LocalFile does not exist.");
				}
				fileSize = file.m();
				try {
					input = new nsoftware.core.j2cs.ipe80i(localFile);
				} catch (IOException ex) {
					throw new ipe80e5(303, "Cannot open LocalFile: " + ipe80e5.c(ex));
				}
				if (startByte > 0L) {
					try {
						input.e8(startByte);
					} catch (IOException ex) {
						throw new ipe80e5(303, "Cannot seek into LocalFile: " + ipe80e5.c(ex));
					}
				}
				closeInput = true;
			}
			// Text mode from version 4 on reads the input line by line and sends each line as its
			// own write.
			if (transferMode == 1 && afq >= 4) {
				reader = ipe80fr.a(input);
			}
			ipe80e5 error = null;
			ipe80f pending = new ipe80f();
			try {
				this.bj();
				this.OpenRemoteFile();
				this.d(0);
				int percent = -1;
				long sent = 0L;
				int count = 0;
				byte[] buffer = null, data = null;
				if (transferMode == 0 || afq < 4) {
					buffer = new byte[maxFileData];
				}
				while (true) {
					if (transferMode == 1 && afq >= 4) {
						string line = reader.ReadLine();
						if (line == null) {
							break;
						}
						data = buffer = ipe80ic.d(line);
						count = buffer.Length;
					} else {
						if ((count = input.ff(buffer, 0, buffer.Length)) <= 0) {
							break;
						}
					}
					this.d8();
					ipe80dg request = CreatePacket((byte) 6);
					request.b(fileHandle);
					request.a(fileOffset);
					request.b(buffer, 0, count);
					lastStatus = 0;
					this.SendPacket(request);
					pending.a((object) requestId);
					if (transferMode == 0 || afq < 4) {
						data = new byte[count];
						ipe80j.a(buffer, 0, data, 0, count);
						fileOffset += count;
						sent += count;
						// With uploadStream the size is unknown, so fileSize stays 0 and percent
						// is -1.
						percent = fileSize != 0d ? (int) ((sent / fileSize) * 100d) : -1;
					}
					this.a(0, sent, percent, data);
					while (incomingPackets.c() > 0) {
						try {
							this.a(101, 0, (int) pending.b(0), "Write remote file");
						} catch (ipe80e5 ex) {
							if (error == null) {
								error = ex;
							}
						} finally {
							pending.a(0);
						}
					}
					if (error != null) {
						break;
					}
				}
			} catch (ipe80e5 ex) {
				error = new ipe80e5((Exception) ex);
			} catch (IOException ex) {
				error = new ipe80e5(305, "Cannot read LocalFile: " + ipe80e5.c(ex));
			} finally {
				if (input != null && closeInput) {
					try {
						input.fg();
					} catch (IOException) {
					}
				}
				startByte = 0L;
				while (pending.c() > 0) {
					try {
						this.a(101, 0, (int) pending.b(0), "Write remote file");
					} catch (ipe80e5 ex) {
						if (error == null) {
							error = ex;
						}
					} finally {
						pending.a(0);
					}
				}
				this.CloseFile();
				if (error != null) {
					throw error;
				}
			}
		}
		this.b(0);
	}
	/// <summary>
	/// Status 2 is accepted by the wait so that it can be reported as error 1106. The count field
	/// of the reply is skipped and the first name is returned with a trailing separator.
	/// </summary>
	private String RealPath(string path) {
		ipe80dg request = CreatePacket((byte) 16);
		request.a(path);
		ipe80dg response = SendRequest(request, (byte) 104, 2, "Canonicalize path");
		if (lastStatus == 2) {
			String message = "Cannot resolve path \"" + path + "\": path does not exist.";
			throw new ipe80e5(1106, message);
		}
		response.g();
		path = response.c();
		if (!path.EndsWith(ipe80bi.ad)) {
			path += ipe80bi.ad;
		}
		return path;
	}
	public bool ai() {
		return l(remoteFile);
	}
	/// <summary>
	/// Returns false when bi() is false, and false when the server answers with status 2. For
	/// versions 4 and up, an empty attribute-flags word is sent.
	/// </summary>
	public bool l(String path) {
		if (!this.bi()) {
			return false;
		}
		path = CombinePath(remotePath, path);
		ipe80dg request = CreatePacket((byte) 17);
		request.a(path);
		if (afq >= 4) {
			request.d(0);
		}
		ipe80dg response = SendRequest(request, (byte) 105, 2, "Get file properties");
		if (ipe80fd.a(response) == 101) {
			return lastStatus != 2;
		}
		return ipe80fd.a(response) == 105;
	}
	/// <summary>
	/// Runs action 13 on first use, so this throws the busy error when called while another action
	/// is running.
	/// </summary>
	public ipe80jk ak() {
		if (fileAttributes == null) {
			this.e(13);
		}
		return fileAttributes;
	}
	public void a(ipe80jk attributes) {
		fileAttributes = attributes;
	}
	public void ad() {
		this.e(12);
	}
	/// <summary>
	/// fileTimeFormat overrides the default. Otherwise, a time in the current year or later shows
	/// hour and minute, and an older time shows the year.
	/// </summary>
	private String FormatFileTime(long milliseconds) {
		DateTime now = DateTime.Now;
		DateTime time = epoch.AddMilliseconds(milliseconds).ToLocalTime();
		if (fileTimeFormat.Length > 0) {
			return time.ToString(fileTimeFormat);
		}
		if (time.Year >= now.Year) {
			return time.ToString("MMM dd HH:mm");
		}
		return time.ToString("MMM dd  yyyy");
	}
	public override void ee(int code, String message) {
		if (owner != null) {
			owner.d(code, message);
		}
	}
	/// <summary>
	/// Incoming bytes may split a packet anywhere. For example, 6 bytes completes the 4-byte prefix
	/// and puts 2 bytes into the body, and the next call resumes the body. A zero or negative
	/// length resets the prefix and throws 1105, and packetBuffer grows to fit a longer packet.
	/// </summary>
	override protected internal void dc(ipe80k source, ipe80dg data) {
		int remaining = data.g();
		int chunk = 0;
		while (remaining > 0) {
			if (readState == 0) {
				chunk = Math.Min(remaining, 4 - lengthRead);
				data.d(lengthBuffer, lengthRead, chunk);
				lengthRead += chunk;
				remaining -= chunk;
				if (lengthRead >= 4) {
					packetLength = ipe80ic.a(lengthBuffer, 0);
					if (packetLength <= 0) {
						lengthRead = 0;
						throw new ipe80e5(1105, "Received invalid response from server (packet length " + packetLength + ").");
					}
					if (packetLength > packetBuffer.Length) {
						packetBuffer = new byte[packetLength];
					}
					packetRead = 0;
					readState = 1;
				}
			} else {
				chunk = Math.Min(remaining, packetLength - packetRead);
				data.d(packetBuffer, packetRead, chunk);
				packetRead += chunk;
				remaining -= chunk;
				// Queues the finished packet, resets for the next prefix and passes w to
				// ipe80fr.a.
				if (packetRead == packetLength) {
					ipe80dg packet = new ipe80dg(packetBuffer, 0, packetLength);
					packet.b();
					incomingPackets.a((object) packet);
					lengthRead = 0;
					readState = 0;
					ipe80fr.a(w);
				}
			}
		}
	}
	public override void dk(String host, int port, string text, string extra) {
		if (owner != null) {
			owner.b(host, port, text);
		}
	}
	/// <summary>
	/// Appends the entry to directoryEntries and forwards its fields to owner.
	/// </summary>
	public void a(ipe80u entry) {
		directoryEntries.a(entry);
		if (owner != null) {
			owner.a(entry.mq, entry.mr, entry.ms, entry.mt, entry.mu);
		}
	}
	public override void ef(int code, System.String message) {
		if (owner != null) {
			owner.e(code, message);
		}
	}
	/// <summary>
	/// Direction 1 is used for downloads and listings, and 0 for uploads.
	/// </summary>
	public void b(int direction) {
		if (owner != null) {
			owner.a(direction);
		}
	}
	public override void eg(int code, System.String message) {
		if (owner != null) {
			owner.f(code, message);
		}
	}
	public void d(int direction) {
		if (owner != null) {
			owner.b(direction);
		}
	}
	public void a(int direction, long bytesTransferred, int percentDone, byte[] text) {
		if (owner != null) {
			owner.a(direction, bytesTransferred, percentDone, text);
		}
	}
}
}
