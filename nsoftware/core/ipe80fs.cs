// Stands in for engine code missing from the first commit: it declares only the members the
// given files call. Values are kept where callers set and read them; protocol operations throw
// the library's own exception, as no protocol is rebuilt here.
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
  /// <summary>
  /// Derives from ipe80d8 and keeps connection settings in internal fields behind short-named
  /// getters and setters. A getter rarely shares its setter's name, so the pairs are noted below.
  /// Apart from Dispose, dv and f(bool) given false, every method that is not a plain field getter
  /// or setter throws the exception EngineStandIn.Fail() returns.
  /// </summary>
  internal class ipe80fs : ipe80d8 {
    /// <summary>
    /// Created along with the object, so a2() returns this instance rather than null unless the
    /// field is reassigned.
    /// </summary>
    internal global::nsoftware.core.j2cs.ipe80f _dirList = new nsoftware.core.j2cs.ipe80f();
    internal ipe80hs _firewall;
    internal ipe80jr _sSLCert;
    /// <summary>
    /// Nothing in this class assigns _sSLServerCert, so bt() returns null unless the internal field
    /// is written from outside.
    /// </summary>
    internal ipe80jr _sSLServerCert;
    internal string _account = "";
    internal string _command = "";
    /// <summary>
    /// _connected, _fileExists, _fileSize, _fileTime, _idle and _lastReply are only read in this
    /// class, through bi, ae, ah(), z, ad and c3. Those getters therefore return false, 0 or the
    /// empty string as initialised.
    /// </summary>
    internal bool _connected = false;
    internal bool _fileExists = false;
    internal long _fileSize = 0;
    internal string _fileTime = "";
    internal bool _idle = false;
    internal string _lastReply = "";
    internal string _localFile = "";
    internal string _localHost = "";
    internal bool _overwrite = false;
    internal bool _passive = false;
    internal string _password = "";
    internal string _remoteFile = "";
    internal string _remoteHost = "";
    internal string _remotePath = "";
    internal string _startByte = "";
    internal int _timeout = 0;
    internal int _transferMode = 0;
    internal string _user = "";
    internal string _ca_string = "";
    internal string _m_string = "";
    /// <summary>
    /// All three constructors hand both arguments to ipe80d8's two-argument constructor and keep
    /// nothing themselves; only the parameter types differ.
    /// </summary>
    public ipe80fs(Ftps a0, Ftps a1) : base(a0, a1) { }
    public ipe80fs(ipe80fm a0, object a1) : base(a0, a1) { }
    public ipe80fs(ipe80gu a0, object a1) : base(a0, a1) { }
    public void AddMDNToLog() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void AddMDNToMessageLog() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void DeleteInDataFile() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void DispatchMDNSent() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// new hides the inherited Dispose, and this version only forwards to it. A call through an
    /// ipe80fs reference therefore does the same work as the inherited method.
    /// </summary>
    public new void Dispose() { base.Dispose(); }
    public ipe80hs GetDecryptionProcessor() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string GetInData() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string GetMDNInDataFile2() { throw nsoftware.core.EngineStandIn.Fail(); }
    public long GetMDNInDataFileSize() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string GetMDNInDataFile() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string GetMDNLog() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string GetMDNText() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string GetMessageId() { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80jr GetMurlClientAuthentication() { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80jr GetMurlResend() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int GetReceiveThrumSequence() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int GetSendThrumSequence() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool IsReceiveThrumEnabled() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void ProcessInboundMessage() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SaveToFile() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetDecryptionProcessor(ipe80hs a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetInBufferSize(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetInDataFile(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetMDNId(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetMDNInDataFile(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetMDNInData(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetMessageId(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetMurlResend(ipe80jr a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetOutAS3Data(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetOutDataFile(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetSaveMessage(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetSecure(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetThreadCount(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetThrowAS3SignatureException(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void Store(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool SupportsMDN() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void UseOutDataFile() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a0() { throw nsoftware.core.EngineStandIn.Fail(); }
    public global::nsoftware.core.j2cs.ipe80f a2() { return _dirList; }
    /// <summary>
    /// Returns the path that o(string) stored; o() with no argument throws instead.
    /// </summary>
    public string a3() { return _remotePath; }
    public string a9(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Returns the mode that d(int) stored, or 0 before that call.
    /// </summary>
    public int aa() { return _transferMode; }
    public bool ad() { return _idle; }
    public bool ae() { return _fileExists; }
    public void af() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Returns the text that p(string) stored, unchecked: after p("abc"), ag() yields "abc", since
    /// the value is never parsed as a number.
    /// </summary>
    public string ag() { return _startByte; }
    /// <summary>
    /// Shares its name with the setter below but not its field: ah() returns _fileSize, while
    /// ah(string) writes _localFile, which c2() reads back.
    /// </summary>
    public long ah() { return _fileSize; }
    public void ah(string a0) { _localFile = a0; }
    public void ai(string a0) { _remoteHost = a0; }
    /// <summary>
    /// Returns the file name that n(string) stored.
    /// </summary>
    public string aj() { return _remoteFile; }
    public void ak() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void al() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void am() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Returns the flag that g(bool) set. The g(string) overload is unrelated and stores the
    /// password that q() returns.
    /// </summary>
    public bool an() { return _passive; }
    public void ap() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void av() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void aw() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// ax returns the user stored by i(string); az returns the account stored by f(string).
    /// </summary>
    public string ax() { return _user; }
    public string az() { return _account; }
    public void a(ipe80hs a0) { _firewall = a0; }
    /// <summary>
    /// Returns the certificate that ca(ipe80jr) stored; the ca(string) overload writes a different
    /// field.
    /// </summary>
    public ipe80jr b9() { return _sSLCert; }
    /// <summary>
    /// _sSLAcceptServerCert, _remotePort and _syncRoot, read by be, bs and d6, are not declared in
    /// this class. Since the class is not partial, they are inherited.
    /// </summary>
    public ipe80jr be() { return _sSLAcceptServerCert; }
    public int bg() { return _sSLStartMode; }
    /// <summary>
    /// Returns what a(ipe80hs) stored; b(ipe80hs) throws rather than setting the same field.
    /// </summary>
    public ipe80hs bh() { return _firewall; }
    public bool bi() { return _connected; }
    public int bs() { return _remotePort; }
    public ipe80jr bt() { return _sSLServerCert; }
    public void b(ipe80hs a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string c2() { return _localFile; }
    public string c3() { return _lastReply; }
    public void ca(string a0) { _ca_string = a0; }
    public void ca(ipe80jr a0) { _sSLCert = a0; }
    /// <summary>
    /// Returns the host that ai(string) stored.
    /// </summary>
    public string ck() { return _remoteHost; }
    public object d6() { return _syncRoot; }
    public void dd(int a0) { _timeout = a0; }
    public void di() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void du() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Assigns through an ipe80ca view of this object, so t resolves to the member that ipe80ca
    /// declares.
    /// </summary>
    public void dv(ipe80e5 a0) { ((ipe80ca)this).t = a0; }
    /// <summary>
    /// Returns what dd(int) stored without any range check, so dd(-1) makes dy() return -1.
    /// </summary>
    public int dy() { return _timeout; }
    public void d(int a0) { _transferMode = a0; }
    public void fl(string a0) { _localHost = a0; }
    public string fm() { return _localHost; }
    public void f(string a0) { _account = a0; }
    /// <summary>
    /// Treats false as a no-op and throws on true; the f(string) overload instead stores the
    /// account.
    /// </summary>
    public void f(bool a0) { if (a0) throw nsoftware.core.EngineStandIn.Fail(); }
    public void g(bool a0) { _passive = a0; }
    public void g(string a0) { _password = a0; }
    public void h(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string impGetMessage(ipe80gz a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void i(string a0) { _user = a0; }
    public void j(string a0) { _command = a0; }
    /// <summary>
    /// k() and k(bool) share _overwrite, while k(string) throws.
    /// </summary>
    public bool k() { return _overwrite; }
    public void k(bool a0) { _overwrite = a0; }
    public void k(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void l(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void m(string a0) { _m_string = a0; }
    public void n(string a0) { _remoteFile = a0; }
    public void o() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void o(string a0) { _remotePath = a0; }
    public void p(string a0) { _startByte = a0; }
    public string q() { return _password; }
    public string z() { return _fileTime; }
    /// <summary>
    /// Being protected internal, this constructor is reachable only from derived or same-assembly
    /// code. It runs ipe80d8's parameterless constructor.
    /// </summary>
    protected internal ipe80fs() { }
  }
}
