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
  internal class ipe80ie {
    internal string _a4 = "";
    internal string _ai_string = "";
    internal bool _i_bool = false;
    internal string _z_string = "";
    public ipe80ie(object a0, ipe80g8 a1) { }
    public ipe80ie(object a0, object a1) { }
    public object mSyncRoot;
    public string GetCurrentValue() { throw nsoftware.core.EngineStandIn.Fail(); }
    public bool HeaderFieldExist(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void InitializeValues() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetHeaderConfig(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetHeaderFieldValue(string a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetInitialized() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void SetNeedsInit(bool a0) { throw nsoftware.core.EngineStandIn.Fail(); }
    public string a4() { return _a4; }
    public void a8() { throw nsoftware.core.EngineStandIn.Fail(); }
    public void ai(string a0) { _ai_string = a0; }
    public void a(ipe80jl a0, string a1) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80jl a0, string a1, int a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80jl a0, string a1, bool a2) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80jl a0, string a1, int a2, bool a3) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void a(ipe80jl a0, string a1, string a2, ipe80jl a3, int a4) { throw nsoftware.core.EngineStandIn.Fail(); }
    public void i(bool a0) { _i_bool = a0; }
    public void z(string a0) { _z_string = a0; }
    protected internal ipe80ie() { }
  }
}
