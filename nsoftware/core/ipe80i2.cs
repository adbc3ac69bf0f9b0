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
  /// Keeps connection settings as fields behind short accessors; strings start empty and numbers at
  /// zero, so reads before any write return those defaults.
  /// </summary>
  internal class ipe80i2 : ipe80f2 {
    /// <summary>
    /// Read only through bi; no method here sets it, so it stays false unless code in the assembly
    /// assigns the field directly.
    /// </summary>
    internal bool _connected = false;
    internal string _localHost = "";
    /// <summary>
    /// Written by d(int) and read by af; the d(string) overload sets the password instead, so the
    /// argument type picks the field.
    /// </summary>
    internal int _mailMessageNumber = 0;
    internal string _password = "";
    /// <summary>
    /// Set by h and read by bg; any int is stored without a range check.
    /// </summary>
    internal int _sSLStartMode = 0;
    internal string _user = "";
    /// <summary>
    /// _aa through _av, _o and _q have getters here but no setters, so their values come only from
    /// direct writes to these internal fields.
    /// </summary>
    internal string _aa = "";
    internal int _ah = 0;
    internal string _aj = "";
    internal string _ak = "";
    internal string _al = "";
    internal string _am = "";
    internal string _ao = "";
    internal string _ap = "";
    internal int _av = 0;
    /// <summary>
    /// Written only by a(ipe80hs); bh reads the separate _bh field, so a value passed to a(ipe80hs)
    /// does not come back from bh.
    /// </summary>
    internal ipe80hs _a_ipe80hs;
    internal ipe80hs _bh;
    internal ipe80jr _bt;
    /// <summary>
    /// Stored by c(object) and read by no method in this class.
    /// </summary>
    internal object _c_object;
    internal string _o = "";
    internal string _q = "";
    public ipe80i2(ipe80bt a0, object a1) { }
    public ipe80i2(ipe80gw a0, object a1) { }
    public string aa() { return _aa; }
    public string ad() { return _password; }
    public void ae() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int af() { return _mailMessageNumber; }
    public string ag() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int ah() { return _ah; }
    public void ai() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string aj() { return _aj; }
    public string ak() { return _ak; }
    public string al() { return _al; }
    public string am() { return _am; }
    public string an() { return _user; }
    public string ao() { return _ao; }
    public string ap() { return _ap; }
    public void aq() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int av() { return _av; }
    public void a(ipe80hs a0) { _a_ipe80hs = a0; }
    public ipe80jr b9() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Reads _sSLAcceptServerCert, a field inherited from ipe80f2 rather than declared here.
    /// </summary>
    public ipe80jr be() { return _sSLAcceptServerCert; }
    public void bf() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int bg() { return _sSLStartMode; }
    public ipe80hs bh() { return _bh; }
    public bool bi() { return _connected; }
    public ipe80jr bt() { return _bt; }
    public void b(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c4(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void ca(ipe80jr a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c(object a0) { _c_object = a0; }
    public object dt() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d(int a0) { _mailMessageNumber = a0; }
    public void d(string a0) { _password = a0; }
    /// <summary>
    /// e stores the user name that an returns, and d(string) the password that ad returns.
    /// </summary>
    public void e(string a0) { _user = a0; }
    /// <summary>
    /// fl stores the local host string and fm returns it unchanged.
    /// </summary>
    public void fl(string a0) { _localHost = a0; }
    public string fm() { return _localHost; }
    /// <summary>
    /// Passing false returns at once with no effect; only true throws.
    /// </summary>
    public void f(bool a0) { if (a0) throw nsoftware.core.EngineStandIn.Fail(); }
    public void h(int a0) { _sSLStartMode = a0; }
    public void k() { throw nsoftware.core.EngineStandIn.Fail(); }
    public string o() { return _o; }
    public void p(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string q() { return _q; }
    public byte[] z() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80i2() { }
  }
}
