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
  /// Derives from ipe80d8. Its virtual hooks either do nothing, keep their latest argument in an
  /// internal field, or throw, so a subclass changes behaviour by overriding them.
  /// </summary>
  internal class ipe80fd : ipe80d8 {
    internal ipe80dg _cn_ipe80dg;
    internal ipe80k _cr_ipe80k;
    internal ipe80k _cs_ipe80k;
    internal string _cu_string = "";
    internal bool _ab_bool = false;
    internal bool _y_bool = false;
    protected internal virtual void db() { }
    protected internal virtual void cl() { }
    /// <summary>
    /// Both cm and cq throw in this base form, so any call ends in an exception unless a subclass
    /// overrides the method.
    /// </summary>
    protected internal virtual string cm(string[] clientList, string[] serverList) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// Each call overwrites _cn_ipe80dg, so after cn(p1) and then cn(p2) the field holds only p2.
    /// </summary>
    protected internal virtual void cn(ipe80dg packet) { _cn_ipe80dg = packet; }
    protected internal virtual void co() { }
    protected internal virtual void cp() { }
    protected internal virtual bool cq(ipe80dg packet) { throw nsoftware.core.EngineStandIn.Fail(); }
    /// <summary>
    /// cr and cs store into separate fields, so cr(x) followed by cs(y) keeps both channels.
    /// </summary>
    protected internal virtual void cr(ipe80k channel) { _cr_ipe80k = channel; }
    protected internal virtual void cs(ipe80k channel) { _cs_ipe80k = channel; }
    virtual protected internal void dc(ipe80k source, ipe80dg data) { }
    /// <summary>
    /// The empty body leaves success as the caller passed it: given new bool[1], success[0] is
    /// still false after the call.
    /// </summary>
    protected internal virtual void ct(ipe80k channel, string requestType, bool wantReply, ipe80dg packet, bool[] success) { }
    protected internal virtual void cu(string message) { _cu_string = message; }
    /// <summary>
    /// Ignores all three arguments. With no explicit base call, ipe80d8's parameterless constructor
    /// runs.
    /// </summary>
    public ipe80fd(object a0, object a1, object a2) { }
    /// <summary>
    /// Plain public fields with no initialisers: m and oa start false, l starts at zero, and the
    /// rest keep their type's default until assigned.
    /// </summary>
    public ipe80jr afe;
    public ipe80dg aff;
    public string f;
    public ipe80hn k;
    public bool m;
    public bool oa;
    public global::nsoftware.core.j2cs.ipe80h w;
    /// <summary>
    /// ab and y only store their flag; _ab_bool and _y_bool both start false.
    /// </summary>
    public void ab(bool a0) { _ab_bool = a0; }
    /// <summary>
    /// All four static a overloads throw when called, and so does every instance method below
    /// except y.
    /// </summary>
    public static ipe80dg a(byte a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static int a(ipe80dg a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static string a(string[] a0, string[] a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public static ipe80dg a(ipe80dg a0, byte[] a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool a(ipe80jr a0, byte[] a1, byte[] a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] ba() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int bb() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool bi() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void bj() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(ipe80dg a0, bool a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void c(bool a0, bool a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void d8() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void dd(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void di() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void dv(ipe80e5 a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void dz() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void i(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void j(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public ipe80k q(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void r(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void v(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void y(bool a0) { _y_bool = a0; }
    public int l;
    protected internal ipe80fd() { }
  }
}
