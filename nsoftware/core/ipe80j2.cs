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
  internal class ipe80j2 {
    internal string _a_string = "";
    internal static string _b = "";
    internal string _b_string = "";
    internal int _b_int = 0;
    internal static bool _c = false;
    internal string _d = "";
    internal string _d_string = "";
    internal string _e = "";
    internal string _f = "";
    internal int _g = 0;
    internal bool _h = false;
    internal string _i = "";
    internal int _j = 0;
    internal int _k = 0;
    public string ww;
    public void a(string a0) { _a_string = a0; }
    public void a(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static string b() { return _b; }
    public void b(string a0) { _b_string = a0; }
    public void b(int a0) { _b_int = a0; }
    public static bool c() { return _c; }
    public void c(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string d() { return _d; }
    public void d(string a0) { _d_string = a0; }
    public string e() { return _e; }
    public string f() { return _f; }
    public int g() { return _g; }
    public bool h() { return _h; }
    public string i() { return _i; }
    public int j() { return _j; }
    public int k() { return _k; }
    protected internal ipe80j2() { }
  }
}
