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
  /// Setters here store into fields that getters read back. Virtual callbacks are either empty or
  /// only record their status argument, so subclasses decide what events do. Many of the other
  /// methods throw rather than act.
  /// </summary>
  internal class ipe80d8 : ipe80f2 {
    internal int _remotePort = 0;
    internal ipe80jr _sSLCert;
    /// <summary>
    /// False at start; c(bool, bool) clears it and bi reports it, and no method in this class sets
    /// it to true.
    /// </summary>
    internal bool _connected = false;
    internal string _localHost = "";
    internal string _remoteHost = "";
    internal int _ei_int = 0;
    internal int _ej_int = 0;
    internal long _c1 = 0;
    internal bool _c7 = false;
    internal string _cb_string = "";
    internal byte[] _c_byte;
    internal byte[] _d_byte;
    internal bool _w_bool = false;
    /// <summary>
    /// fa, ee, dk, ef, fb, el and e9 have empty bodies, so any effect on these callbacks comes only
    /// from overrides.
    /// </summary>
    public virtual void fa(byte[] data, bool putBack) { }
    public virtual void ee(int code, String description) { }
    public virtual void dk(String A_0, int A_1, String A_2, String A_3) { }
    public virtual void ef(int code, String description) { }
    /// <summary>
    /// ei and ej keep only the latest status, so each call overwrites the previous value.
    /// </summary>
    public virtual void ei(int status) { _ei_int = status; }
    public virtual void fb(int direction, long bytes, byte[] data) { }
    public virtual void el(int direction, byte[] data) { }
    public virtual void ej(int status) { _ej_int = status; }
    public virtual void e9() { }
    /// <summary>
    /// The second argument is ignored; only the first is passed on to the ipe80f2 base.
    /// </summary>
    public ipe80d8(object a0, object a1) : base(a0) { }
    /// <summary>
    /// The public fields below are read and written directly by callers, with no accessors or
    /// checks.
    /// </summary>
    public bool au;
    public string e;
    public string g;
    public string h;
    public ipe80bw lb;
    public int m;
    public ReadDelimiterSettings ns;
    public FirewallSettings nt;
    public long n;
    public bool oa;
    public global::nsoftware.core.j2cs.ipe80h oj;
    public TransferProgress[] o;
    public StringByteEncoder s;
    /// <summary>
    /// Hides the base Dispose with new, so it runs only when called through an ipe80d8 reference,
    /// and it just forwards to the base.
    /// </summary>
    public new void Dispose() { base.Dispose(); }
    public string a9(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void ah(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void ai(string a0) { _remoteHost = a0; }
    public static string a(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static object a(ipe80cj a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(byte[] a0, int a1, int a2, int a3) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(byte[] a0, int a1, int a2, byte[] a3) { throw nsoftware.core.EngineStandIn.Fail(); }
    public object a(int a0, long a1, byte[] a2, int a3, int a4) { throw nsoftware.core.EngineStandIn.Fail(); }
    public object a(string a0, string a1, string a2, string a3, string a4) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b4() { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80jr b9() { return _sSLCert; }
    /// <summary>
    /// _sSLAcceptServerCert, _sSLStartMode and _firewall are not declared here, so be, bg and bh
    /// return state held by a base class.
    /// </summary>
    public ipe80jr be() { return _sSLAcceptServerCert; }
    public void bf() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int bg() { return _sSLStartMode; }
    public ipe80hs bh() { return _firewall; }
    public bool bi() { return _connected; }
    public void bj() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Returns whatever j last stored, or zero before any call to j.
    /// </summary>
    public int bs() { return _remotePort; }
    public void b(long a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(byte[] a0, int a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(string a0, int a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// _c1 and _c7 have no setter in this class, so they read 0 and false unless other code in the
    /// assembly writes these internal fields.
    /// </summary>
    public long c1() { return _c1; }
    public string c2() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool c4() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c5() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool c7() { return _c7; }
    public void ca(ipe80jr a0) { _sSLCert = a0; }
    public void cb(string a0) { _cb_string = a0; }
    public string ck() { return _remoteHost; }
    public void cy() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void cz() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// c(byte[]) and d(byte[]) keep the caller's array reference rather than a copy, so later
    /// changes the caller makes to that array show through.
    /// </summary>
    public void c(byte[] a0) { _c_byte = a0; }
    /// <summary>
    /// Both flags are ignored: any call just marks the object as not connected.
    /// </summary>
    public void c(bool a0, bool a1) { _connected = false; }
    public object d6() { return _syncRoot; }
    public void d8() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] dg() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void di() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// The @ prefix lets the C# keyword do serve as the method name.
    /// </summary>
    public int @do() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Stores the error in ipe80ca's t field, resolved through the cast in the same way as in
    /// ipe80cc.dv.
    /// </summary>
    public void dv(ipe80e5 a0) { ((ipe80ca)this).t = a0; }
    public void dz() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d(byte[] a0) { _d_byte = a0; }
    public void fl(string a0) { _localHost = a0; }
    public string fm() { return _localHost; }
    /// <summary>
    /// f(false) returns without effect, while f(true) throws.
    /// </summary>
    public void f(bool a0) { if (a0) throw nsoftware.core.EngineStandIn.Fail(); }
    public void f(ipe80e5 a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void j(int a0) { _remotePort = a0; }
    public void w(bool a0) { _w_bool = a0; }
    public int q;
    protected internal ipe80d8() { }
  }
}
