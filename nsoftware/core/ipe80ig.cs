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
  /// Exposes its _en, _ep, _eq and _er state only through virtual getters, and eo does nothing, so
  /// subclasses can replace each one.
  /// </summary>
  internal class ipe80ig {
    internal int _en = 0;
    internal bool _ep = false;
    internal int _eq = 0;
    /// <summary>
    /// Another ipe80ig returned by er; it is null until assigned, so callers that follow er must
    /// handle null.
    /// </summary>
    internal ipe80ig _er;
    protected internal virtual int en() { return _en; }
    protected internal virtual void eo() { }
    protected internal virtual bool ep() { return _ep; }
    protected internal virtual int eq() { return _eq; }
    protected internal virtual ipe80ig er() { return _er; }
    public ipe80ig(byte[] a0) { }
    public ipe80ig(global::nsoftware.core.j2cs.ipe80h a0, global::nsoftware.core.j2cs.ipe80h a1) { }
    public ipe80ig(byte[] a0, int a1, ipe80ig a2) { }
    public ipe80ig(global::nsoftware.core.j2cs.ipe80h a0, global::nsoftware.core.j2cs.ipe80h a1, int a2, ipe80ig a3) { }
    /// <summary>
    /// The public fields kf through ks are not set by any constructor here: the array and object
    /// references start null, the ints zero and the flags false.
    /// </summary>
    public byte[] kf;
    public int kg;
    public int ki;
    public int kj;
    public int kk;
    public bool kl;
    public bool km;
    public bool kn;
    public ipe80ig kq;
    public global::nsoftware.core.j2cs.ipe80h kr;
    public global::nsoftware.core.j2cs.ipe80h ks;
    public void a(byte[] a0, int a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void b(int a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string e() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] g() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool i() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int n() { throw nsoftware.core.EngineStandIn.Fail(); }
    public byte[] o() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void q() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int r() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool s() { throw nsoftware.core.EngineStandIn.Fail(); }
    public int t() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void u() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void v() { throw nsoftware.core.EngineStandIn.Fail(); }
    protected internal ipe80ig() { }
  }
}
