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
  /// ipe80f2 subclass that keeps the values passed to some setters in internal fields, while its
  /// other operations throw the ipe80e5 from EngineStandIn.Fail. Both public constructors ignore
  /// their arguments, so a new instance has null references, empty strings and a zero int.
  /// Overloads that share a name are chosen by argument type, and only some of them store their
  /// value.
  /// </summary>
  internal class ipe80ar : ipe80f2 {
    internal byte[] _a_byte;
    internal ipe80hs _a_ipe80hs;
    internal ipe80hs _bh;
    internal object _c_object;
    internal string _f_string = "";
    internal int _h_int = 0;
    internal string _j_string = "";
    internal string _n_string = "";
    internal string _q_string = "";
    internal string _s_string = "";
    internal string _t_string = "";
    /// <summary>
    /// Neither constructor stores its ipe80bt, ipe80gw or object argument.
    /// </summary>
    public ipe80ar(ipe80bt a0, object a1) { }
    public ipe80ar(ipe80gw a0, object a1) { }
    public void aa() { throw nsoftware.core.EngineStandIn.Fail(); }
    public object ag() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// a(bytes) sets _a_byte and a(x) with an ipe80hs sets _a_ipe80hs, so neither overload
    /// overwrites the other's field.
    /// </summary>
    public void a(byte[] a0) { _a_byte = a0; }
    public void a(ipe80hs a0) { _a_ipe80hs = a0; }
    public object bg() { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Reads _bh, which no member here writes, so it returns null unless other code sets the
    /// internal field.
    /// </summary>
    public ipe80hs bh() { return _bh; }
    public object c0() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c4(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void ca(ipe80jr a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c(object a0) { _c_object = a0; }
    public void fl(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void f(string a0) { _f_string = a0; }
    public void g(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// h(3) stores 3 in _h_int, but h("x") throws, so the argument type decides between storing the
    /// value and failing.
    /// </summary>
    public void h(int a0) { _h_int = a0; }
    public void h(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void j(string a0) { _j_string = a0; }
    public void l(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void l(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void m(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void n(string a0) { _n_string = a0; }
    public void o(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void p(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void q(string a0) { _q_string = a0; }
    public void s(string a0) { _s_string = a0; }
    public void t(string a0) { _t_string = a0; }
    protected internal ipe80ar() { }
  }
}
