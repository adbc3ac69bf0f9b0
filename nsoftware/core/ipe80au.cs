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
  /// ipe80b3 subclass holding flags, strings, byte arrays and object references in internal fields
  /// behind short-named setters and getters, while f7, fs, ft and r through y throw the ipe80e5
  /// from EngineStandIn.Fail. Both constructors ignore their arguments. Setters and getters that
  /// share a letter mostly use different fields, so a value passed to one is not returned by the
  /// other. The only setter and getter that share a field are c and d, through encryptingAlgorithm.
  /// </summary>
  internal class ipe80au : ipe80b3 {
    private string encryptingAlgorithm = "";
    internal object _e;
    internal bool _f_bool = false;
    internal bool _a_bool = false;
    internal bool _aa_bool = false;
    internal byte[] _ab;
    internal byte[] _ac;
    internal bool _ad_bool = false;
    internal bool _ae_bool = false;
    internal string _af = "";
    internal string _ag = "";
    internal string _ah = "";
    internal string _ai_string = "";
    internal bool _b_bool = false;
    internal bool _e_bool = false;
    internal byte[] _f;
    internal global::nsoftware.core.j2cs.ipe80h _fu_ipe80h;
    internal global::nsoftware.core.j2cs.ipe80h _fv_ipe80h;
    internal ipe80jr _fw_ipe80jr;
    internal ipe80jr _fx;
    internal ipe80jr _fy_ipe80jr;
    internal ipe80jr _fz;
    internal byte[] _g_byte;
    internal bool _h = false;
    internal bool _i_bool = false;
    /// <summary>
    /// _j, _k_ipe80f and _l start as three separate new ipe80f instances, so j() and l() return an
    /// object from construction on, and k replaces only _k_ipe80f.
    /// </summary>
    internal global::nsoftware.core.j2cs.ipe80f _j = new nsoftware.core.j2cs.ipe80f();
    internal global::nsoftware.core.j2cs.ipe80f _k_ipe80f = new nsoftware.core.j2cs.ipe80f();
    internal global::nsoftware.core.j2cs.ipe80f _l = new nsoftware.core.j2cs.ipe80f();
    internal string _m = "";
    internal bool _n = false;
    internal bool _o_bool = false;
    internal string _p = "";
    internal string _q_string = "";
    internal bool _z_bool = false;
    /// <summary>
    /// Neither constructor stores its arguments.
    /// </summary>
    public ipe80au(object a0, object a1) { }
    public ipe80au(ipe80ff a0, object a1) { }
    /// <summary>
    /// adu and adv are public byte arrays that stay null until a caller assigns them.
    /// </summary>
    public byte[] adu;
    public byte[] adv;
    /// <summary>
    /// e() returns the object in _e, while e(bool) writes the separate _e_bool, so e(true) does not
    /// change what e() returns.
    /// </summary>
    public object e() { return _e; }
    public void f(bool a0) { _f_bool = a0; }
    public void a(bool a0) { _a_bool = a0; }
    public void aa(bool a0) { _aa_bool = a0; }
    public byte[] ab() { return _ab; }
    public byte[] ac() { return _ac; }
    public void ad(bool a0) { _ad_bool = a0; }
    public void ae(bool a0) { _ae_bool = a0; }
    public string af() { return _af; }
    public string ag() { return _ag; }
    public string ah() { return _ah; }
    public void ai(string a0) { _ai_string = a0; }
    public void b(bool a0) { _b_bool = a0; }
    /// <summary>Sets the encryption algorithm.</summary>
    public void c(string a0) { encryptingAlgorithm = a0; }
    /// <summary>The encryption algorithm.</summary>
    public string d() { return encryptingAlgorithm; }
    public void e(bool a0) { _e_bool = a0; }
    public byte[] f() { return _f; }
    public void f7() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void fs(bool a0, bool a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void ft(bool a0, bool a1, bool a2, bool a3, bool a4) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void fu(global::nsoftware.core.j2cs.ipe80h a0) { _fu_ipe80h = a0; }
    public void fv(global::nsoftware.core.j2cs.ipe80h a0) { _fv_ipe80h = a0; }
    public void fw(ipe80jr a0) { _fw_ipe80jr = a0; }
    /// <summary>
    /// fw(x) writes _fw_ipe80jr, but fx() reads _fx, which nothing in this class assigns, so fx()
    /// still returns null after fw(x) unless the internal field is set; fy and fz use separate
    /// fields in the same way.
    /// </summary>
    public ipe80jr fx() { return _fx; }
    public void fy(ipe80jr a0) { _fy_ipe80jr = a0; }
    public ipe80jr fz() { return _fz; }
    public void g(byte[] a0) { _g_byte = a0; }
    public bool h() { return _h; }
    public void i(bool a0) { _i_bool = a0; }
    public global::nsoftware.core.j2cs.ipe80f j() { return _j; }
    public void k(global::nsoftware.core.j2cs.ipe80f a0) { _k_ipe80f = a0; }
    public global::nsoftware.core.j2cs.ipe80f l() { return _l; }
    public string m() { return _m; }
    public bool n() { return _n; }
    public void o(bool a0) { _o_bool = a0; }
    public string p() { return _p; }
    public void q(string a0) { _q_string = a0; }
    public void r() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void s() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void t() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void u() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void v() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void w() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void x() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void y() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void z(bool a0) { _z_bool = a0; }
    protected internal ipe80au() { }
  }
}
